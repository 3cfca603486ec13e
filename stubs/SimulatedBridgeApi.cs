// Stand-in for the bridge maker's native API and the devices on its bus: the real API and
// bridge can't be had here, so this plain simulation is compiled into the program instead.
// It reads the bridges and nodes from the network file named by BRIDGETEST_NETWORK.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using Ellalin.Metrology.Common;

namespace BridgeTest.Stubs
{
    /// <summary>
    /// Entry point of the stand-in: the bridges found on the (simulated) network.
    /// </summary>
    public static class SimulatedBridgeApi
    {
        public const string NetworkVariable = "BRIDGETEST_NETWORK";

        private static readonly object sync = new object();
        private static List<SimulatedBridge> bridges = new List<SimulatedBridge>();
        private static bool loaded;

        /// <summary>
        /// Loads the network file named by BRIDGETEST_NETWORK once; throws DllNotFoundException
        /// when the variable is unset or the file is missing, as the missing native API would.
        /// </summary>
        public static void Initialize()
        {
            lock (sync)
            {
                if (loaded)
                {
                    return;
                }
                string path = Environment.GetEnvironmentVariable(NetworkVariable);
                if (String.IsNullOrEmpty(path) || !File.Exists(path))
                {
                    throw new DllNotFoundException(String.Format(
                        "Bridge API not installed (stand-in network file not found; set {0})", NetworkVariable));
                }
                Load(path);
            }
        }

        /// <summary>(Re)loads every bridge and node from the network file.</summary>
        public static void Load(string networkFile)
        {
            lock (sync)
            {
                var ini = new IniFile(networkFile);
                string folder = Path.GetDirectoryName(Path.GetFullPath(networkFile));
                var list = new List<SimulatedBridge>();
                foreach (IniSection section in ini.Sections)
                {
                    if (section.Name.IndexOf('.') < 0)
                    {
                        list.Add(new SimulatedBridge(section));
                    }
                }
                foreach (IniSection section in ini.Sections)
                {
                    int dot = section.Name.IndexOf('.');
                    if (dot < 0)
                    {
                        continue;
                    }
                    string bridgeName = section.Name.Substring(0, dot);
                    SimulatedBridge bridge = list.Find(b => String.Equals(b.SectionName, bridgeName, StringComparison.OrdinalIgnoreCase));
                    if (bridge == null)
                    {
                        Console.Error.WriteLine("Stand-in network: no section [{0}] for node [{1}]", bridgeName, section.Name);
                        continue;
                    }
                    IniKey dcfKey = section.Keys["Dcf"];
                    IniKey idKey = section.Keys["NodeId"];
                    if (dcfKey == null || idKey == null)
                    {
                        Console.Error.WriteLine("Stand-in network: [{0}] needs NodeId and Dcf", section.Name);
                        continue;
                    }
                    string dcf = Path.Combine(folder, dcfKey.Value.Replace('\\', Path.DirectorySeparatorChar));
                    if (!File.Exists(dcf))
                    {
                        Console.Error.WriteLine("Stand-in network: [{0}] skipped, DCF {1} not found", section.Name, dcf);
                        continue;
                    }
                    try
                    {
                        bridge.AddNode(new SimulatedNode(section, dcf, bridge.BaudRate));
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine("Stand-in network: [{0}] skipped: {1}", section.Name, ex.Message);
                    }
                }
                foreach (SimulatedBridge old in bridges)
                {
                    old.Stop();
                }
                bridges = list;
                loaded = true;
            }
        }

        /// <summary>The bridges, in the order of the network file.</summary>
        public static IList<SimulatedBridge> Bridges
        {
            get
            {
                lock (sync)
                {
                    return new ReadOnlyCollection<SimulatedBridge>(bridges);
                }
            }
        }
    }
}
