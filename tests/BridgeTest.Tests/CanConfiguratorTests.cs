/*
 * Exercises the CAN configurator window, opened from the main window's Tools menu on a connected
 * bridge, and reaches its private controls by reflection. Each test writes DCF files into a fresh
 * temp folder as INI variants of DefaultProfile.dcf and loads them through the real Open dialog,
 * which is driven from Application.Idle. It then sets the six options, clicks a button and checks
 * the status log, any message boxes, the DCF files written and the values node 1 holds. Node
 * values are preset with SDO writes through the bridge singleton.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ellalin.Metrology.Can.Configuration;
using Ellalin.Metrology.Can.DS301;
using Ellalin.Metrology.Can.EllalinCan.Bridge;
using Ellalin.Metrology.Common;
using Ellalin.Metrology.Common.Settings;
using Xunit;

namespace BridgeTest.Tests
{
    /// <summary>Tools > Can Configurator on Bridge1 of the stand-in (DefaultProfile at node 1).</summary>
    public class CanConfiguratorTests
    {
        /// <summary>
        /// Short alias for UiPump.Field, which reads a named private control or field of the owner.
        /// </summary>
        private static T F<T>(object owner, string name)
        {
            return UiPump.Field<T>(owner, name);
        }

        /// <summary>A private field declared on a base class of the owner.</summary>
        private static T Inherited<T>(object owner, Type declaring, string name)
        {
            // The lookup goes through the declaring type because private fields of a base class
            // aren't found through the derived type; if the name doesn't exist, GetField returns
            // null and the GetValue call throws.
            return (T)declaring.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>The program's settings file (ConfigFile.AppSettings).</summary>
        private static ConfigurationSettings Settings
        {
            get
            {
                // ConfigFile isn't public in the program assembly, so the type is found by name
                // and its non-public static AppSettings property is read; the tests both set
                // values through it and read its FileName.
                return (ConfigurationSettings)typeof(frmCanConfiguration).Assembly.GetType("BridgeTest.ConfigFile")
                    .GetProperty("AppSettings", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            }
        }

        /// <summary>The configurator as the main window's Tools menu opens it, on a connected bridge.</summary>
        private static frmCanConfiguration Open(out frmBridgeMain main)
        {
            // Connect returns the main window already connected, and the menu click opens the
            // configurator as a separate form; DoEvents lets it appear before Last picks the
            // newest one.
            main = TestSupport.Connect();
            F<ToolStripMenuItem>(main, "canConfiguratorToolStripMenuItem").PerformClick();
            Application.DoEvents();
            return Application.OpenForms.OfType<frmCanConfiguration>().Last();
        }

        /// <summary>Runs open, which shows the common dialog; types text into its name box (if any) and clicks OK.</summary>
        private static void InFileDialog(CommonDialog dialog, Action open, string text)
        {
            // The common dialog runs modally inside open, so the actor runs from Application.Idle
            // within that modal loop; done makes it act only once, and it waits until the dialog's
            // inner form exists and is visible.
            bool done = false;
            EventHandler actor = (s, e) =>
            {
                Form form = Inherited<Form>(dialog, typeof(CommonDialog), "form");
                if (done || form == null || !form.Visible)
                {
                    return;
                }
                done = true;
                // File dialogs take the text in their name box (several quoted names for a
                // multi-select) and are confirmed with Open/Save; any other dialog, such as the
                // folder browser, ignores text and is confirmed with its own OK button.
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
                // Removing the handler in finally keeps it from acting on later idles, even when
                // open throws.
                Application.Idle -= actor;
            }
            // If open returned without the dialog ever becoming visible, done is still false and
            // the test fails here with the dialog's type name.
            Assert.True(done, dialog.GetType().Name + " did not open");
        }

        /// <summary>A fresh folder with a copy of the stand-in's DefaultProfile.dcf and of Absent.dcf (node 0x7E, not on the bus).</summary>
        private static string TempDcfs()
        {
            string dir = Path.Combine(TestSupport.TempFolder, "cfg-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(UiPump.RepoPath("stubs/dcf/DefaultProfile.dcf"), Path.Combine(dir, "DefaultProfile.dcf"));
            Variant(dir, "Absent.dcf", ("DeviceComissioning", "NodeID", "0x7E"), ("DeviceInfo", "ProductName", "Absent Node"));
            return dir;
        }

        /// <summary>Writes a copy of dir's DefaultProfile.dcf with the keys set (sections made where missing).</summary>
        private static string Variant(string dir, string name, params (string Section, string Key, string Value)[] keys)
        {
            // Each variant starts from the folder's DefaultProfile.dcf, so the keys of one variant
            // never carry into the next.
            IniFile ini = new IniFile(Path.Combine(dir, "DefaultProfile.dcf"));
            foreach (var key in keys)
            {
                // Missing sections are created first so that keys for an object the profile lacks,
                // such as 2FFF, can be added.
                if (ini.Sections[key.Section] == null)
                {
                    ini.Sections.Add(new IniSection(key.Section));
                }
                ini.Sections[key.Section].Keys.Add(new IniKey(key.Key, key.Value, ""));
            }
            // Changing FileName before saving writes the variant as a new file and leaves
            // DefaultProfile.dcf as copied, which later variants build on.
            ini.FileName = Path.Combine(dir, name);
            ini.Save(true);
            return ini.FileName;
        }

        [Fact]
        public void OpenDcfsAndDirectoryListNodesAndShowTheSelectedDcf()
        {
            frmBridgeMain main;
            frmCanConfiguration form = Open(out main);
            string dir = TempDcfs();
            // Both names go into one space-separated string with each path quoted, as the
            // multi-select Open dialog accepts.
            InFileDialog(F<OpenFileDialog>(form, "ofdDcf"), () => F<ToolStripMenuItem>(form, "dcfToolStripMenuItem").PerformClick(),
                "\"" + Path.Combine(dir, "DefaultProfile.dcf") + "\" \"" + Path.Combine(dir, "Absent.dcf") + "\"");
            TreeView tree = F<TreeView>(form, "treeView1");
            // Each loaded DCF becomes a child of the first root node, labelled with its node ID in
            // hex and its product name, in the order the files were opened.
            Assert.Equal(new[] { "(0x1) Default Profile", "(0x7E) Absent Node" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            PropertyGrid grid = F<PropertyGrid>(form, "propertyGrid1");
            // After loading, the first DCF is selected and shown in the property grid.
            Assert.Equal(Path.Combine(dir, "DefaultProfile.dcf"), ((DeviceConfiguration)grid.SelectedObject).FileName);
            tree.SelectedNode = tree.Nodes[0].Nodes[1];
            Assert.Equal("Absent Node", ((DeviceConfiguration)grid.SelectedObject).DeviceInformation.ProductName);

            // The folder browser opens on the folder last used; OK loads each .dcf in it.
            File.Move(Path.Combine(dir, "Absent.dcf"), Path.Combine(dir, "ABSENT.DCF"));
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "not a dcf");
            Settings["Can Configuration Options", "networkDcfWorkingDirectory"] = dir;
            InFileDialog(F<FolderBrowserDialog>(form, "fbdDcf"), () => F<ToolStripMenuItem>(form, "directoryToolStripMenuItem").PerformClick(), null);
            // OrderBy is used because the folder's listing order isn't fixed; after a folder load,
            // nothing is selected in the grid.
            Assert.Equal(new[] { "(0x1) Default Profile", "(0x7E) Absent Node" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
            Assert.Null(grid.SelectedObject);
            main.Close();
        }
    
        [Fact]
        public void ValidateDcfReportsAGoodAWarningAndAMalformedFile()
        {
            frmBridgeMain main;
            frmCanConfiguration form = Open(out main);
            string dir = TempDcfs();
            // The profile lists 14 manufacturer objects, so SupportedObjects 13 gives only a
            // warning; the added entry 15 = 0x200E points to an object with no section, which is
            // an error.
            string warning = Variant(dir, "Warning.dcf", ("ManufacturerObjects", "SupportedObjects", "13"));
            string malformed = Variant(dir, "Malformed.dcf", ("ManufacturerObjects", "15", "0x200E"));
            TextBox status = F<TextBox>(form, "txtStatus");
            Func<string, string> validate = file =>
            {
                // Clearing before each run leaves only that validation's log in the returned text.
                status.Clear();
                InFileDialog(F<OpenFileDialog>(form, "ofdDcf"), () => F<Button>(form, "btnValidateDcf").PerformClick(), file);
                return status.Text;
            };

            string good = validate(Path.Combine(dir, "DefaultProfile.dcf"));
            Assert.StartsWith("Validating format of dcf, " + Path.Combine(dir, "DefaultProfile.dcf"), good);
            // Log lines end in CRLF.
            Assert.EndsWith("Validation of dcf complete, format is valid.\r\n", good);
            Assert.DoesNotContain("warning", good);
            string warned = validate(warning);
            Assert.Contains("Dcf warning...\t" + warning + ": [ManufacturerObjects] lists 14 objects, SupportedObjects says 13", warned);
            Assert.EndsWith("format is valid.\r\n", warned);
            string failed = validate(malformed);
            Assert.Contains(malformed + ": object [200E] is listed but has no section", failed);
            Assert.EndsWith("Validation of dcf complete, errors found.\r\n", failed);
            main.Close();
        }
    
        /// <summary>Opens the files through File > Open > Dcf and selects the root, so the buttons act on all of them.</summary>
        private static void Load(frmCanConfiguration form, params string[] files)
        {
            InFileDialog(F<OpenFileDialog>(form, "ofdDcf"), () => F<ToolStripMenuItem>(form, "dcfToolStripMenuItem").PerformClick(),
                string.Join(" ", files.Select(f => "\"" + f + "\"")));
            TreeView tree = F<TreeView>(form, "treeView1");
            tree.SelectedNode = tree.Nodes[0];
        }

        private static string Click(frmCanConfiguration form, string button)
        {
            TextBox status = F<TextBox>(form, "txtStatus");
            status.Clear();
            F<Button>(form, button).PerformClick();
            // DoEvents lets any work the click posted finish before the log is read.
            Application.DoEvents();
            return status.Text;
        }

        [Fact]
        public void DifferenceScanReportsAChangedEntryAndSkipsAnAbsentNode()
        {
            frmBridgeMain main;
            frmCanConfiguration form = Open(out main);
            string dir = TempDcfs();
            // Node 1 is preset to 0x11 at 2004 while the DCF expects 0x5A, and the scan reports
            // exactly 1 difference, so the DCF's 2006 and 1017 values don't count as differences.
            string dcf = Variant(dir, "Node1.dcf", ("2004", "ParameterValue", "0x5A"), ("2006", "ParameterValue", "-300"), ("1017", "ParameterValue", "0"));
            Load(form, dcf, Path.Combine(dir, "Absent.dcf"));
            EllalinCanBridge.Instance.SdoWrite(new Sdo(1, 0x2004, 0, new byte[] { 0x11 }));

            string log = Click(form, "btnDifferenceScan");
            Assert.Contains("Difference scan of node (1) started.", log);
            Assert.Contains("[2004,0]\t(Unsigned8)", log);
            Assert.Contains("[Expected: 0x5A, Actual: 0x11]", log);
            Assert.Contains("Difference scan (1) found 1 differences", log);
            // Node 0x7E gets an error line and no scan of its own, but the scan still completes
            // for the other node.
            Assert.Contains("Error, unable to configure node (7E) - not found on network.", log);
            Assert.DoesNotContain("Difference scan of node (7E)", log);
            Assert.Contains("Difference scan completed", log);
            main.Close();
        }
    
        /// <summary>Options: sets the six boxes in the dialog and presses OK.</summary>
        private static void Options(frmCanConfiguration form, bool allowUpdate, bool saveDialog, bool includeEmpty, bool skipUnused, bool store, bool verify)
        {
            TestSupport.InDialog<frmCanConfigurationOptions>(() => F<ToolStripMenuItem>(form, "optionsToolStripMenuItem").PerformClick(), dialog =>
            {
                F<CheckBox>(dialog, "uchkAllowDcfUpdate").Checked = allowUpdate;
                F<CheckBox>(dialog, "uchkSaveDialogOnDcfUpdate").Checked = saveDialog;
                F<CheckBox>(dialog, "uchkUpdateEmptyParamValues").Checked = includeEmpty;
                F<CheckBox>(dialog, "uchkSkipUnusedPdoMappingObjects").Checked = skipUnused;
                F<CheckBox>(dialog, "uchkSaveOnConfig").Checked = store;
                F<CheckBox>(dialog, "uchkSupportVerifyConfig").Checked = verify;
                F<Button>(dialog, "ubtnOk").PerformClick();
            });
        }

        [Fact]
        public void UpdateDcfWritesTheNodeValuesIntoTheFileOrTheChosenOne()
        {
            frmBridgeMain main;
            frmCanConfiguration form = Open(out main);
            string dir = TempDcfs();
            string dcf = Variant(dir, "Node1.dcf", ("2004", "ParameterValue", "0x5A"), ("2006", "ParameterValue", "-300"), ("1600sub1", "ParameterValue", "0x20000010"),
                ("1A00sub0", "ParameterValue", "2"));
            Load(form, dcf);
            // The arguments run allowUpdate, saveDialog, includeEmpty, skipUnused, store, verify;
            // with updating off, the click only shows the message box.
            Options(form, false, false, false, false, true, false);
            Assert.Equal(new[] { "Dcf update is disabled." }, UiPump.MessageBoxes(() => Click(form, "btnUpdateDcf")));

            Options(form, true, false, false, false, true, false);
            EllalinCanBridge.Instance.SdoWrite(new Sdo(1, 0x2004, 0, new byte[] { 0x11 }));
            // Bytes FB FF are little-endian 0xFFFB, which is -5 as a signed 16-bit value, so the
            // file records "-5" in place of -300.
            EllalinCanBridge.Instance.SdoWrite(new Sdo(1, 0x2006, 0, new byte[] { 0xFB, 0xFF }));
            // The DCF has no ParameterValue for 2005, and without the include-empty option the
            // update doesn't add one, as the check on 2005 below shows.
            EllalinCanBridge.Instance.SdoWrite(new Sdo(1, 0x2005, 0, new byte[] { 0x07 }));
            string log = Click(form, "btnUpdateDcf");
            Assert.Contains("Update scan detected 3 difference(s) from node (1)", log);
            IniFile file = new IniFile(dcf);
            Assert.Equal("0x11", file.Sections["2004"].Keys["ParameterValue"].Value);
            Assert.Equal("-5", file.Sections["2006"].Keys["ParameterValue"].Value);
            Assert.Equal("0x20000010", file.Sections["1600sub1"].Keys["ParameterValue"].Value);
            // A record's sub-index 0 goes to its own "sub0" section, not to the record's.
            Assert.Equal("1", file.Sections["1A00sub0"].Keys["ParameterValue"].Value);
            Assert.Null(file.Sections["1A00"].Keys["ParameterValue"]);
            Assert.Null(file.Sections["2005"].Keys["ParameterValue"]);

            // Empty values included, to a file chosen in the save dialog: 2005 gains its value in hex.
            Options(form, true, true, true, false, true, false);
            string chosen = Path.Combine(dir, "Chosen.dcf");
            // With the save-dialog option on, the update goes to the chosen file, and the original
            // Node1.dcf still has no value for 2005.
            InFileDialog(F<SaveFileDialog>(form, "sfdUpdateDcf"), () => Click(form, "btnUpdateDcf"), chosen);
            file = new IniFile(chosen);
            // The value 7 is written in hex without padding, as 0x7.
            Assert.Equal("0x7", file.Sections["2005"].Keys["ParameterValue"].Value);
            Assert.Equal("0x11", file.Sections["2004"].Keys["ParameterValue"].Value);
            Assert.Null(new IniFile(dcf).Sections["2005"].Keys["ParameterValue"]);

            // With the connection lost, Update DCF says so and goes no further.
            EllalinCanBridge.Instance.Disconnect();
            Assert.Equal(new[] { "Bridge connection required." }, UiPump.MessageBoxes(() => Click(form, "btnUpdateDcf")));
            main.Close();
        }
    
        private static byte[] Node(ushort index, byte subIndex)
        {
            // Reads the value that node 1 holds at the given index and sub-index from
            // TestSupport.Bridge1.
            return TestSupport.Bridge1.GetDeviceValue(1, index, subIndex);
        }

        [Fact]
        public void ConfigureWritesTheDcfValuesAndStoresThemWhenAsked()
        {
            frmBridgeMain main;
            frmCanConfiguration form = Open(out main);
            string dcf = Variant(TempDcfs(), "Node1.dcf", ("2004", "ParameterValue", "0x22"), ("2006", "ParameterValue", "-7"),
                ("200C", "ParameterValue", "Config"), ("2007", "ParameterValue", "5"), ("1A00sub0", "ParameterValue", "1"), ("1A00sub1", "ParameterValue", "0x20040008"));
            Load(form, dcf);
            Options(form, false, false, false, false, false, false);
            string log = Click(form, "btnConfigure");
            Assert.Contains("Store Parameters: False", log);
            Assert.Contains("Node (1): 5 entries written.", log);
            Assert.Contains("Configuration of node (1) completed", log);
            Assert.Equal(new byte[] { 0x22 }, Node(0x2004, 0));
            // The DCF's -7 arrives as the little-endian 16-bit bytes F9 FF.
            Assert.Equal(new byte[] { 0xF9, 0xFF }, Node(0x2006, 0));
            // The string value is written as its ASCII bytes.
            Assert.Equal("Config", System.Text.Encoding.ASCII.GetString(Node(0x200C, 0)));
            Assert.Equal(BitConverter.GetBytes(0x20040008), Node(0x1A00, 1));
            Assert.Equal(BitConverter.GetBytes(-100000), Node(0x2007, 0));
            // Without the store option, written values don't survive a reset: Until waits for 2004
            // to read 0x5A again.
            EllalinCanBridge.Instance.SetNodeState(1, NmtCommand.ResetNode);
            Assert.True(UiPump.Until(() => Node(0x2004, 0)[0] == 0x5A));

            // With store and verify on, the node lacks object 0x1020, so only a log line results,
            // and storing makes 0x22 and -7 survive the reset; Until returning false after 300 ms
            // means 2004 never changed.
            Options(form, false, false, false, false, true, true);
            log = Click(form, "btnConfigure");
            Assert.Contains("Node (1) has no verify configuration object (0x1020); date and time not written.", log);
            Assert.Contains("Node (1): parameters stored.", log);
            EllalinCanBridge.Instance.SetNodeState(1, NmtCommand.ResetNode);
            Assert.False(UiPump.Until(() => Node(0x2004, 0)[0] != 0x22, 300));
            Assert.Equal(new byte[] { 0xF9, 0xFF }, Node(0x2006, 0));
            main.Close();
        }

        [Fact]
        public void OptionsPersistAndTheScanSkipsUnusedMappingEntriesOnlyWhenAsked()
        {
            frmBridgeMain main;
            frmCanConfiguration form = Open(out main);
            // A mix of true and false shows, after the dialog is reopened, that each box kept its
            // own value rather than a shared one.
            Options(form, true, false, true, true, false, true);
            bool[] shown = null;
            TestSupport.InDialog<frmCanConfigurationOptions>(() => F<ToolStripMenuItem>(form, "optionsToolStripMenuItem").PerformClick(), dialog =>
                shown = new[] { "uchkAllowDcfUpdate", "uchkSaveDialogOnDcfUpdate", "uchkUpdateEmptyParamValues", "uchkSkipUnusedPdoMappingObjects", "uchkSaveOnConfig", "uchkSupportVerifyConfig" }
                    .Select(box => F<CheckBox>(dialog, box).Checked).ToArray());
            Assert.Equal(new[] { true, false, true, true, false, true }, shown);
            // The options are also written to the settings file under these key names.
            string saved = File.ReadAllText(Settings.FileName);
            Assert.Contains("skipUnusedPdoMappingObjects", saved);
            Assert.Contains("supportVerifyConfiguration", saved);

            // The node maps one object where its DCF says two; the second mapping entry then is unused.
            string dcf = Variant(TempDcfs(), "Node1.dcf", ("1600sub0", "ParameterValue", "2"), ("1600sub2", "ParameterValue", "0x20010020"));
            Load(form, dcf);
            // Sub-index 0 is zeroed before sub-index 2 changes and set to 1 afterwards, the order
            // CANopen PDO mapping uses for editing entries; the node then maps one object and has
            // a zeroed second entry.
            EllalinCanBridge.Instance.SdoWrite(new Sdo(1, 0x1600, 0, new byte[] { 0 }));
            EllalinCanBridge.Instance.SdoWrite(new Sdo(1, 0x1600, 2, new byte[4]));
            EllalinCanBridge.Instance.SdoWrite(new Sdo(1, 0x1600, 0, new byte[] { 1 }));
            string log = Click(form, "btnDifferenceScan");
            // With skipping on, only the count in sub-index 0 differs; with it off, the unused
            // entry [1600,2] is compared too, which makes 2.
            Assert.Contains("found 1 differences", log);
            Assert.DoesNotContain("[1600,2]", log);
            Options(form, true, false, true, false, false, true);
            log = Click(form, "btnDifferenceScan");
            Assert.Contains("found 2 differences", log);
            Assert.Contains("[1600,2]", log);
            main.Close();
        }

        [Fact]
        public void ApplyToLimitsScanAndConfigurationToTheCheckedCategory()
        {
            frmBridgeMain main;
            frmCanConfiguration form = Open(out main);
            string dcf = Variant(TempDcfs(), "Node1.dcf", ("1800sub2", "ParameterValue", "0xFF"), ("2004", "ParameterValue", "0x5A"), ("1017", "ParameterValue", "0"));
            Load(form, dcf);
            Options(form, false, false, false, false, false, false);
            // Every category but TPDO communication is unchecked, which leaves 1800 in scope; the
            // SDO server box is disabled and the TPDO box stays checked.
            foreach (string box in new[] { "StandardizedIndicesCheckBox", "ManufacturerIndicesCheckBox", "SdoIndicesCheckBox", "NormalCommIndicesCheckBox", "PdoMapIndicesCheckBox", "RPdoCommIndicesCheckBox" })
            {
                F<CheckBox>(form, box).Checked = false;
            }
            Assert.False(F<CheckBox>(form, "SdoServerIndicesCheckBox").Enabled);
            Assert.True(F<CheckBox>(form, "TPdoCommIndicesCheckBox").Checked);
            EllalinCanBridge.Instance.SdoWrite(new Sdo(1, 0x1800, 2, new byte[] { 0xFE }));
            EllalinCanBridge.Instance.SdoWrite(new Sdo(1, 0x2004, 0, new byte[] { 0x11 }));
            // 2004 and 1017 now differ from the DCF as well, yet neither is reported or rewritten,
            // since they fall outside the checked category.
            EllalinCanBridge.Instance.SdoWrite(new Sdo(1, 0x1017, 0, new byte[] { 100, 0 }));

            string log = Click(form, "btnDifferenceScan");
            Assert.Contains("[1800,2]", log);
            Assert.Contains("found 1 differences", log);
            log = Click(form, "btnConfigure");
            Assert.Contains("Node (1): 1 entries written.", log);
            Assert.Equal(new byte[] { 0xFF }, Node(0x1800, 2));
            Assert.Equal(new byte[] { 0x11 }, Node(0x2004, 0));
            Assert.Equal(new byte[] { 100, 0 }, Node(0x1017, 0));
            main.Close();
        }
    
        [Fact]
        public void AnEntryTheNodeLacksIsLoggedByTheScanAndStopsTheConfigurationWhenNotContinued()
        {
            frmBridgeMain main;
            frmCanConfiguration form = Open(out main);
            // SupportedObjects rises to 15 to cover the added 2FFF entry, which node 1 doesn't
            // have.
            string dcf = Variant(TempDcfs(), "Node1.dcf", ("ManufacturerObjects", "SupportedObjects", "15"), ("ManufacturerObjects", "15", "0x2FFF"),
                ("2FFF", "ParameterName", "Missing"), ("2FFF", "DataType", "0x0005"), ("2FFF", "AccessType", "rw"), ("2FFF", "ParameterValue", "1"),
                ("2004", "ParameterValue", "0x33"));
            Load(form, dcf);
            Options(form, false, false, false, false, true, false);
            string log = Click(form, "btnDifferenceScan");
            // The failed read is logged and the scan carries on to its count.
            Assert.Contains("Error scanning [2FFF,0] (Missing): SDO read of node 0x1 entry 0x2FFFsub0 failed: Aborted 0x06020000", log);
            Assert.Contains("found 1 differences", log);

            List<string> asked = null;
            // UiPump.MessageBoxes answers the continue prompt without continuing, so the node's
            // configuration aborts before storing; 2004 already holds 0x33 from this run, so
            // writes made before the failure stay in place.
            asked = UiPump.MessageBoxes(() => log = Click(form, "btnConfigure"));
            Assert.Contains("Error writing [2FFF,0] (Missing)", asked.Single());
            Assert.EndsWith("Do you wish to continue?", asked.Single());
            Assert.Contains("Configuration error, aborting configuration of node (1).", log);
            Assert.DoesNotContain("parameters stored", log);
            Assert.Equal(new byte[] { 0x33 }, Node(0x2004, 0));

            // A node in the CANopen stopped state doesn't answer SDO requests, so the scan reports
            // a network error instead of reading entries.
            EllalinCanBridge.Instance.SetNodeState(1, NmtCommand.EnterStopped);
            log = Click(form, "btnDifferenceScan");
            Assert.Contains("Network scanning error, aborting configuration of node (1).", log);
            main.Close();
        }
    }
}
