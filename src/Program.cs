/*
 * Logging and the application's known folders are set up before the main bridge form runs. If an
 * exception escapes the form, its message is shown in a message box.
 */
using System;
using System.Windows.Forms;
using Ellalin.Metrology.Can.EllalinCan.Bridge;
using Ellalin.Metrology.Common;
using Ellalin.Metrology.Common.Logging;

namespace BridgeTest
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            LogManager.Initialize();
            KnownFolders.Initialize(@"Ellalin", "BridgeTest");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                Application.Run(new frmBridgeMain());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // This finally block also runs after a caught exception, so a connected bridge is
                // disconnected before logging shuts down, even when the form fails.
                if (EllalinCanBridge.Instance.IsConnected)
                {
                    EllalinCanBridge.Instance.Disconnect();
                }
                LogManager.Shutdown();
            }
        }
    }
}
