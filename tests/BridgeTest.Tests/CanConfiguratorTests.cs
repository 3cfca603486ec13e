using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ellalin.Metrology.Can.Configuration;
using Ellalin.Metrology.Common;
using Ellalin.Metrology.Common.Settings;
using Xunit;

namespace BridgeTest.Tests
{
    /// <summary>Tools > Can Configurator on Bridge1 of the stand-in (DefaultProfile at node 1).</summary>
    public class CanConfiguratorTests
    {
        private static T F<T>(object owner, string name)
        {
            return UiPump.Field<T>(owner, name);
        }

        /// <summary>A private field declared on a base class of the owner.</summary>
        private static T Inherited<T>(object owner, Type declaring, string name)
        {
            return (T)declaring.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>The program's settings file (ConfigFile.AppSettings).</summary>
        private static ConfigurationSettings Settings
        {
            get
            {
                return (ConfigurationSettings)typeof(frmCanConfiguration).Assembly.GetType("BridgeTest.ConfigFile")
                    .GetProperty("AppSettings", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            }
        }

        /// <summary>The configurator as the main window's Tools menu opens it, on a connected bridge.</summary>
        private static frmCanConfiguration Open(out frmBridgeMain main)
        {
            main = TestSupport.Connect();
            F<ToolStripMenuItem>(main, "canConfiguratorToolStripMenuItem").PerformClick();
            Application.DoEvents();
            return Application.OpenForms.OfType<frmCanConfiguration>().Last();
        }

        /// <summary>Runs open, which shows the common dialog; types text into its name box (if any) and clicks OK.</summary>
        private static void InFileDialog(CommonDialog dialog, Action open, string text)
        {
            bool done = false;
            EventHandler actor = (s, e) =>
            {
                Form form = Inherited<Form>(dialog, typeof(CommonDialog), "form");
                if (done || form == null || !form.Visible)
                {
                    return;
                }
                done = true;
                if (dialog is FileDialog)
                {
                    Inherited<ComboBox>(dialog, typeof(FileDialog), "fileNameComboBox").Text = text;
                    Inherited<Button>(dialog, typeof(FileDialog), "openSaveButton").PerformClick();
                }
                else
                {
                    F<Button>(dialog, "okButton").PerformClick();
                }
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
            Assert.True(done, dialog.GetType().Name + " did not open");
        }

        private static string TempDcfs()
        {
            string dir = Path.Combine(Path.GetTempPath(), "cfg-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(UiPump.RepoPath("stubs/dcf/DefaultProfile.dcf"), Path.Combine(dir, "DefaultProfile.dcf"));
            IniFile absent = new IniFile(Path.Combine(dir, "DefaultProfile.dcf"));
            absent.Sections["DeviceComissioning"].Keys["NodeID"].Value = "0x7E";
            absent.Sections["DeviceInfo"].Keys["ProductName"].Value = "Absent Node";
            absent.FileName = Path.Combine(dir, "Absent.dcf");
            absent.Save(true);
            return dir;
        }

        [Fact]
        public void OpenDcfsAndDirectoryListNodesAndShowTheSelectedDcf()
        {
            frmBridgeMain main;
            frmCanConfiguration form = Open(out main);
            string dir = TempDcfs();
            InFileDialog(F<OpenFileDialog>(form, "ofdDcf"), () => F<ToolStripMenuItem>(form, "dcfToolStripMenuItem").PerformClick(),
                "\"" + Path.Combine(dir, "DefaultProfile.dcf") + "\" \"" + Path.Combine(dir, "Absent.dcf") + "\"");
            TreeView tree = F<TreeView>(form, "treeView1");
            Assert.Equal(new[] { "(0x1) Default Profile", "(0x7E) Absent Node" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            PropertyGrid grid = F<PropertyGrid>(form, "propertyGrid1");
            Assert.Equal(Path.Combine(dir, "DefaultProfile.dcf"), ((DeviceConfiguration)grid.SelectedObject).FileName);
            tree.SelectedNode = tree.Nodes[0].Nodes[1];
            Assert.Equal("Absent Node", ((DeviceConfiguration)grid.SelectedObject).DeviceInformation.ProductName);

            // The folder browser opens on the folder last used; OK loads each .dcf in it.
            File.Move(Path.Combine(dir, "Absent.dcf"), Path.Combine(dir, "ABSENT.DCF"));
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "not a dcf");
            Settings["Can Configuration Options", "networkDcfWorkingDirectory"] = dir;
            InFileDialog(F<FolderBrowserDialog>(form, "fbdDcf"), () => F<ToolStripMenuItem>(form, "directoryToolStripMenuItem").PerformClick(), null);
            Assert.Equal(new[] { "(0x1) Default Profile", "(0x7E) Absent Node" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
            Assert.Null(grid.SelectedObject);
            main.Close();
        }
    }
}
