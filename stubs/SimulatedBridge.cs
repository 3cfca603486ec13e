// Stand-in for the bridge maker's native API and the devices on its bus: one simulated
// Ethernet-to-CAN bridge, its own services and the CANopen nodes on its bus. Frames from the
// nodes reach the host on a dispatcher thread of the bridge's own, as from the real device.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Ellalin.Metrology.Common;

namespace BridgeTest.Stubs
{
    public class SimulatedBridge
    {
        /// <summary>LastResetTypes bits.</summary>
        public const uint ResetPowerOn = 1;
        public const uint ResetSoftware = 2;

        /// <summary>LastError after an SDO that no node answered (CiA 301 abort code "SDO protocol timed out").</summary>
        public const uint ErrorSdoTimeout = 0x05040000;

        private readonly object sync = new object();
        private readonly object queueLock = new object();
        private readonly Queue<KeyValuePair<uint, byte[]>> queue = new Queue<KeyValuePair<uint, byte[]>>();
        private readonly List<SimulatedNode> nodes = new List<SimulatedNode>();
        private readonly Thread dispatcher;
        private volatile bool connected;
        private bool stopped;

        internal SimulatedBridge(IniSection section)
        {
            SectionName = section.Name;
            IPAddress = Value(section, "IPAddress", "127.0.0.2");
            string mac = Value(section, "MacAddress", "000000000000");
            MacAddress = new byte[6];
            for (int i = 0; i < 6 && 2 * i + 1 < mac.Length; i++)
            {
                MacAddress[i] = Byte.Parse(mac.Substring(2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            FirmwareVersion = Value(section, "FirmwareVersion", "");
            NodeId = (byte)SimulatedEntry.ParseInteger(Value(section, "NodeId", "127"), 0);
            BaudRate = (int)SimulatedEntry.ParseInteger(Value(section, "BaudRate", "500"), 0);
            TcpTimeout = (int)SimulatedEntry.ParseInteger(Value(section, "TcpTimeout", "2000"), 0);
            PdoBufferSize = 256;
            LastResetTypes = ResetPowerOn;
            dispatcher = new Thread(Dispatch);
            dispatcher.IsBackground = true;
            dispatcher.Name = "Stand-in bridge " + IPAddress;
            dispatcher.Start();
        }

        internal string SectionName { get; private set; }

        public string IPAddress { get; set; }

        public byte[] MacAddress { get; private set; }

        public string FirmwareVersion { get; private set; }

        public byte NodeId { get; set; }

        /// <summary>kbit/s</summary>
        public int BaudRate { get; set; }

        /// <summary>ms</summary>
        public int TcpTimeout { get; set; }

        public uint LastResetTypes { get; private set; }

        public uint LastError { get; set; }

        public bool IsConnected
        {
            get { return connected; }
        }

        /// <summary>Frames queued for the host beyond this many are dropped.</summary>
        public int PdoBufferSize { get; set; }

        /// <summary>Frames from the bus (cobId, data), raised on the bridge's dispatcher thread while connected.</summary>
        public event Action<uint, byte[]> FrameReceived;

        private static string Value(IniSection section, string key, string fallback)
        {
            IniKey k = section.Keys[key];
            return k == null || k.Value.Length == 0 ? fallback : k.Value;
        }

        internal void AddNode(SimulatedNode node)
        {
            node.Transmit = Enqueue;
            lock (sync)
            {
                nodes.Add(node);
            }
        }

        internal void Stop()
        {
            connected = false;
            lock (queueLock)
            {
                stopped = true;
                queue.Clear();
                Monitor.PulseAll(queueLock);
            }
        }

        public void Connect()
        {
            connected = true;
        }

        public void Disconnect()
        {
            connected = false;
            lock (queueLock)
            {
                queue.Clear();
            }
        }

        /// <summary>Software reset: every node resets (dictionary reloaded, boot-up frame).</summary>
        public void Reset()
        {
            lock (sync)
            {
                LastResetTypes |= ResetSoftware;
                foreach (SimulatedNode node in nodes)
                {
                    node.Reset(false);
                }
            }
        }

        private void Enqueue(uint cobId, byte[] data)
        {
            if (!connected)
            {
                return;
            }
            lock (queueLock)
            {
                if (queue.Count >= PdoBufferSize)
                {
                    return;
                }
                queue.Enqueue(new KeyValuePair<uint, byte[]>(cobId, data));
                Monitor.Pulse(queueLock);
            }
        }

        private void Dispatch()
        {
            while (true)
            {
                KeyValuePair<uint, byte[]> frame;
                lock (queueLock)
                {
                    while (queue.Count == 0 && !stopped)
                    {
                        Monitor.Wait(queueLock);
                    }
                    if (stopped)
                    {
                        return;
                    }
                    frame = queue.Dequeue();
                }
                Action<uint, byte[]> handler = FrameReceived;
                if (connected && handler != null)
                {
                    try
                    {
                        handler(frame.Key, frame.Value);
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine("Stand-in bridge {0}: frame handler failed: {1}", IPAddress, ex);
                    }
                }
            }
        }

        /// <summary>Host to bus: NMT (0x000), SYNC (0x080), LSS (0x7E5) or an RPDO.</summary>
        public void Send(uint cobId, byte[] data)
        {
            if (data == null || data.Length > 8)
            {
                throw new ArgumentException("A CAN frame carries 0 to 8 bytes", "data");
            }
            data = (byte[])data.Clone();
            lock (sync)
            {
                foreach (SimulatedNode node in nodes)
                {
                    if (cobId == 0x000)
                    {
                        if (data.Length >= 2 && (data[1] == 0 || data[1] == node.ActiveId))
                        {
                            node.Nmt(data[0]);
                        }
                    }
                    else if (cobId == 0x080)
                    {
                        node.Sync();
                    }
                    else if (cobId == 0x7E5)
                    {
                        node.Lss(data);
                    }
                    else
                    {
                        node.ReceivePdo(cobId, data);
                    }
                }
            }
        }

        /// <summary>RTR: the node owning this TPDO COB-ID sends it.</summary>
        public void RequestRemote(uint cobId)
        {
            lock (sync)
            {
                foreach (SimulatedNode node in nodes)
                {
                    if (node.RemoteRequest(cobId))
                    {
                        return;
                    }
                }
            }
        }

        private SimulatedNode FindNode(byte nodeId)
        {
            return nodes.Find(n => n.ActiveId == nodeId);
        }

        private SimulatedNode SdoServer(byte nodeId)
        {
            SimulatedNode node = FindNode(nodeId);
            if (node == null || !node.AnswersSdo)
            {
                LastError = ErrorSdoTimeout;
                throw new TimeoutException(String.Format("SDO timeout: node {0} does not answer", nodeId));
            }
            return node;
        }

        /// <summary>SDO upload of any length: 0 or the CiA 301 abort code.</summary>
        public uint SdoUpload(byte nodeId, ushort index, byte subIndex, out byte[] data)
        {
            lock (sync)
            {
                uint abort = SdoServer(nodeId).SdoUpload(index, subIndex, out data);
                if (abort != 0)
                {
                    LastError = abort;
                }
                return abort;
            }
        }

        /// <summary>SDO download of any length: 0 or the CiA 301 abort code.</summary>
        public uint SdoDownload(byte nodeId, ushort index, byte subIndex, byte[] data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            lock (sync)
            {
                uint abort = SdoServer(nodeId).SdoDownload(index, subIndex, data);
                if (abort != 0)
                {
                    LastError = abort;
                }
                return abort;
            }
        }

        /// <summary>NMT state as heartbeat reports it (0x04, 0x05, 0x7F); null when no node has that id.</summary>
        public byte? GetNodeState(byte nodeId)
        {
            lock (sync)
            {
                SimulatedNode node = FindNode(nodeId);
                return node != null && node.IsConfigured ? node.NmtState : (byte?)null;
            }
        }

        /// <summary>Ids of the (configured) nodes on the bus, ascending.</summary>
        public IList<byte> NodeIds
        {
            get
            {
                lock (sync)
                {
                    var ids = new List<byte>();
                    foreach (SimulatedNode node in nodes)
                    {
                        if (node.IsConfigured && !ids.Contains(node.ActiveId))
                        {
                            ids.Add(node.ActiveId);
                        }
                    }
                    ids.Sort();
                    return ids;
                }
            }
        }

        /// <summary>Changes an entry as the device would; a TPDO follows where it is mapped.</summary>
        public void SetDeviceValue(byte nodeId, ushort index, byte subIndex, byte[] value)
        {
            lock (sync)
            {
                SimulatedNode node = FindNode(nodeId);
                if (node == null || !node.SetDeviceValue(index, subIndex, value))
                {
                    throw new ArgumentException(String.Format("No entry 0x{0:X4}sub{1:X} on node {2}", index, subIndex, nodeId));
                }
            }
        }

        /// <summary>An entry's raw value; null when the node or the entry is missing.</summary>
        public byte[] GetDeviceValue(byte nodeId, ushort index, byte subIndex)
        {
            lock (sync)
            {
                SimulatedNode node = FindNode(nodeId);
                return node == null ? null : node.GetDeviceValue(index, subIndex);
            }
        }

        /// <summary>The node's stored LSS bit timing (CiA 305 table 0 index); null when no node has that id.</summary>
        public byte? GetStoredBitTiming(byte nodeId)
        {
            lock (sync)
            {
                SimulatedNode node = FindNode(nodeId);
                return node == null ? (byte?)null : node.StoredBitTiming;
            }
        }
    }
}
