using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BridgeTest.Controls;
using BridgeTest.Stubs;
using Ellalin.Metrology.Can.EllalinCan.Bridge;
using Ellalin.Metrology.Common;
using Xunit;

namespace BridgeTest.Tests
{
    /// <summary>
    /// Starts the program's main window as Program.Main does, on a fresh load of the stand-in
    /// network (stubs/network.ini), with the settings file in a folder of the test run's own.
    /// </summary>
    internal static class TestSupport
    {
        static TestSupport()
        {
            string settings = Path.Combine(Path.GetTempPath(), "bridgetest-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", settings);
            Environment.SetEnvironmentVariable(SimulatedBridgeApi.NetworkVariable, NetworkFile);
            KnownFolders.Initialize("Ellalin", "BridgeTest");
        }

        /// <summary>
        /// A folder of the test run's own for the files the tests make: the file dialogs show only
        /// these (Mono's dialog can hang making thumbnails of pictures in a shared folder).
        /// </summary>
        public static string TempFolder
        {
            get { return Directory.CreateDirectory(Path.Combine(Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), "files")).FullName; }
        }

        public static string NetworkFile
        {
            get { return UiPump.RepoPath("stubs/network.ini"); }
        }

        /// <summary>The first bridge of the network file (127.0.0.2), as the stand-in holds it.</summary>
        public static SimulatedBridge Bridge1
        {
            get { return SimulatedBridgeApi.Bridges[0]; }
        }

        /// <summary>The main window, shown and disconnected, on a freshly loaded network.</summary>
        public static frmBridgeMain OpenMain()
        {
            if (EllalinCanBridge.Instance.IsConnected)
            {
                EllalinCanBridge.Instance.Disconnect();
            }
            SimulatedBridgeApi.Load(NetworkFile);
            var main = new frmBridgeMain();
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>The main window connected to Bridge1 through Scan Bridges and Connect.</summary>
        public static frmBridgeMain Connect()
        {
            frmBridgeMain main = OpenMain();
            BridgeSelector selector = UiPump.Field<BridgeSelector>(main, "bridgeSelector");
            UiPump.Field<Button>(selector, "btnScanBridges").PerformClick();
            UiPump.Field<ComboBox>(selector, "cbxBridgeList").SelectedIndex = 0;
            UiPump.Field<Button>(selector, "btnConnect").PerformClick();
            UiPump.Until(() => EllalinCanBridge.Instance.IsConnected);
            return main;
        }

        /// <summary>
        /// Runs open, which shows a modal dialog of type T, and acts on that dialog as a user
        /// would once it is up; then closes it, so open returns.
        /// </summary>
        public static void InDialog<T>(Action open, Action<T> act) where T : Form
        {
            Exception failure = null;
            bool done = false;
            EventHandler actor = null;
            actor = (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                if (dialog == null || done)
                {
                    return;
                }
                done = true;
                Application.Idle -= actor;
                try
                {
                    act(dialog);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                dialog.Close();
            };
            Application.Idle += actor;
            try
            {
                open();
            }
            finally
            {
                Application.Idle -= actor;
            }
            if (failure != null)
            {
                throw new Exception("In " + typeof(T).Name + ": " + failure.Message, failure);
            }
            Assert.True(done, typeof(T).Name + " did not open");
        }
    }
}
