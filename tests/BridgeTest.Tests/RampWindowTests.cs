/*
 * Runs the Triple PZT window, its DAC window and the Virtual Node window against
 * TestSupport.Bridge1, pressing their controls as a user would. Each test checks both the text the
 * window shows and the raw bytes the bridge holds at each object index and sub-index. Open creates
 * the node through the window's NodeBuilder; Click, Type, Text and Checked work controls found by
 * field name; and InFileDialog answers the file dialogs that a button opens. RampJobs is the ramp
 * round both windows share. The tests set device values directly on the bridge to play the node's
 * part, then check that the window reads them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BridgeTest.Controls;
using BridgeTest.Device;
using Xunit;

namespace BridgeTest.Tests
{
    /// <summary>Nodes > Triple PZT (and its DAC window) and Nodes > Virtual Node, on Bridge1.</summary>
    public class RampWindowTests
    {
        /// <summary>
        /// Node IDs as bytes: 62 is the hex "3E" typed into the Triple PZT builder, and 127 is the
        /// "7F" of the Virtual Node.
        /// </summary>
        private const byte Pzt = 62;
        private const byte Vn = 127;

        /// <summary>
        /// Opens the window through its menu item and creates its node at once, from the given hex
        /// ID and a DCF file under stubs/dcf.
        /// </summary>
        private static T Open<T>(frmBridgeMain main, string menuItem, string nodeId, string dcf) where T : Form
        {
            UiPump.Field<ToolStripMenuItem>(main, menuItem).PerformClick();
            Application.DoEvents();
            // Last takes the most recent open form of type T, which is taken to be the one this
            // click opened.
            T window = Application.OpenForms.OfType<T>().Last();
            NodeBuilder builder = UiPump.Field<NodeBuilder>(window, "nodeBuilder");
            UiPump.Field<HexTextBox>(builder, "ntbNodeID").Text = nodeId;
            UiPump.Field<TextBox>(builder, "txtDcf").Text = UiPump.RepoPath("stubs/dcf/" + dcf);
            UiPump.Field<Button>(builder, "btnCreate").PerformClick();
            // Lets the window process what the create queued before the caller inspects it.
            Application.DoEvents();
            return window;
        }

        private static void Click(Form window, string button)
        {
            var control = UiPump.Field<Control>(window, button);
            // Buttons are clicked through IButtonControl; every other control goes through the
            // reflected OnClick below.
            if (control is IButtonControl)
            {
                ((IButtonControl)control).PerformClick();
            }
            else
            {
                // A check box has no PerformClick: OnClick toggles it and raises Click, as a mouse click does.
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
            }
            Application.DoEvents();
        }

        private static string Text(Form window, string box)
        {
            return UiPump.Field<Control>(window, box).Text;
        }

        private static void Type(Form window, string box, string text)
        {
            UiPump.Field<Control>(window, box).Text = text;
        }

        private static bool Checked(Form window, string box)
        {
            object c = UiPump.Field<object>(window, box);
            // Only radio buttons and check boxes are expected here; any other control makes the
            // cast throw.
            return c is RadioButton ? ((RadioButton)c).Checked : ((CheckBox)c).Checked;
        }

        private static byte[] Device(byte node, ushort index, byte sub)
        {
            // Raw bytes of the value at node, index and sub-index, which the tests compare with
            // byte arrays or decode with BitConverter.
            return TestSupport.Bridge1.GetDeviceValue(node, index, sub);
        }

        /// <summary>Clicks the button, and picks path in the file dialog it opens, as a user would.</summary>
        private static void InFileDialog(Form window, string dialogField, string path, string button)
        {
            // The FileDialog is fetched from the window by field name; its private fields are
            // reached below with these flags.
            var dialog = UiPump.Field<FileDialog>(window, dialogField);
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            bool done = false;
            EventHandler actor = null;
            // Runs on Application.Idle, which keeps firing from the message loop while the file
            // dialog is open. It waits until the dialog's private form exists and is visible, then
            // types the path into the name box and presses the open or save button.
            actor = (s, e) =>
            {
                var form = (Form)typeof(CommonDialog).GetField("form", flags).GetValue(dialog);
                if (done || form == null || !form.Visible)
                {
                    return;
                }
                // done is set and the handler is removed before the click, so a later Idle cannot
                // enter the path a second time.
                done = true;
                Application.Idle -= actor;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog)).PerformClick();
            };
            Application.Idle += actor;
            // The finally unhooks the handler even if the click throws or no dialog ever appeared.
            try
            {
                Click(window, button);
            }
            finally
            {
                Application.Idle -= actor;
            }
            // done stays false if the button opened no file dialog.
            Assert.True(done, "no file dialog");
        }

        private static string TempFile(string text)
        {
            // A GUID in N format (32 hex digits) gives each call its own file under TempFolder.
            string path = Path.Combine(TestSupport.TempFolder, "ramp-" + Guid.NewGuid().ToString("N") + ".txt");
            // With null text only a path is made and no file is written, so it can serve as a save
            // target.
            if (text != null)
            {
                File.WriteAllText(path, text);
            }
            return path;
        }

        /// <summary>Jobs 2-4 on either window: select a ramp, download and upload it, options, play, abort, VSync.</summary>
        private static void RampJobs(Form window, byte node, bool gains)
        {
            // Selecting ramp 3 writes 3 to index 0x2000, sub 0.
            Click(window, "rdoR3Selected");
            Assert.Equal(new byte[] { 3 }, Device(node, 0x2000, 0));
            // Four lines give a ramp size of 4, each value stored in two bytes, low byte first, at
            // 0x2007 sub 3: 100 gives 100,0; 200 gives 200,0; 65535 gives 255,255; and 0 gives
            // 0,0.
            string file = TempFile("100\n200\n65535\n0\n");
            InFileDialog(window, "ofdDownloadRamp", file, "btnDownloadRamp");
            Assert.Equal("4", Text(window, "txtR3Size"));
            Assert.True(Checked(window, "chkR3Valid"));
            // Only the ramp that was downloaded turns valid; ramp 1 stays unchecked.
            Assert.False(Checked(window, "chkR1Valid"));
            Assert.Equal(new byte[] { 100, 0, 200, 0, 255, 255, 0, 0 }, Device(node, 0x2007, 3));
            // A file with a line that is no number is refused with a message; the ramp stays as it was.
            Assert.Single(UiPump.MessageBoxes(() => InFileDialog(window, "ofdDownloadRamp", TempFile("1\nx\n2\n"), "btnDownloadRamp")));
            Assert.Equal("4", Text(window, "txtR3Size"));
            Assert.Equal(new byte[] { 100, 0, 200, 0, 255, 255, 0, 0 }, Device(node, 0x2007, 3));
            // Uploading into a fresh path must give back the same lines that were downloaded.
            string back = TempFile(null);
            InFileDialog(window, "sfdUploadRamp", back, "btnUploadRamp");
            Assert.Equal(File.ReadAllLines(file), File.ReadAllLines(back));

            // Rates sit at 0x2003, with the ramp number as sub-index, so 400 written to sub 4 must
            // appear in the ramp 4 rate box after Get.
            TestSupport.Bridge1.SetDeviceValue(node, 0x2003, 4, BitConverter.GetBytes(400f));
            // The node now finds ramp 3 invalid.
            TestSupport.Bridge1.SetDeviceValue(node, 0x2004, 3, new byte[] { 0 });
            Click(window, "btnGetRampOptions");
            Assert.Equal("400", Text(window, "txtR4Rate"));
            Assert.False(Checked(window, "chkR3Valid"));
            // For ramp 2, rate 250 must reach 0x2003 sub 2 as a float, and trigger 7 must reach
            // 0x2008 sub 2 as a 32-bit unsigned value.
            Type(window, "txtR2Rate", "250");
            Type(window, "txtR2Trigger", "7");
            // Only the Triple PZT window has gain boxes; its caller checks that gain C of ramp 2
            // reached 0x2021 sub 6.
            if (gains)
            {
                Type(window, "txtR2GainC", "42");
            }
            Click(window, "btnSetRampOptions");
            Assert.Equal(250f, BitConverter.ToSingle(Device(node, 0x2003, 2), 0));
            Assert.Equal(7u, BitConverter.ToUInt32(Device(node, 0x2008, 2), 0));
            // Text that is no number is refused with a message.
            Type(window, "txtR3Rate", "fast");
            Assert.Single(UiPump.MessageBoxes(() => Click(window, "btnSetRampOptions")));

            Click(window, "btnPlay");
            // Until is used because the state radio button may change only after the click has
            // returned.
            Assert.True(UiPump.Until(() => Checked(window, "rdoRampStateStart")), "start");
            // Play writes 1 to 0x2001, sub 0.
            Assert.Equal(new byte[] { 1 }, Device(node, 0x2001, 0));
            Click(window, "btnAbort");
            Assert.True(UiPump.Until(() => Checked(window, "rdoRampStateAbort")), "abort");

            // The VSync value is a float at 0x2009 sub 0; Get shows 59.5 as "59.5".
            TestSupport.Bridge1.SetDeviceValue(node, 0x2009, 0, BitConverter.GetBytes(59.5f));
            Click(window, "btnGetVsync");
            Assert.Equal("59.5", Text(window, "txtVSync"));
        }

        [Fact]
        public void TriplePztCreatesShowsTheNodeAndDrivesItsRamps()
        {
            frmBridgeMain main = TestSupport.Connect();
            // "3E" is node 62, the Pzt constant.
            var window = Open<frmTriplePzt>(main, "triplePZTToolStripMenuItem", "3E", "TriplePzt.dcf");
            // Once the window has created the node, the bridge reports state 5 for it and the ramp
            // control group is enabled.
            Assert.Equal((byte)5, TestSupport.Bridge1.GetNodeState(Pzt));
            Assert.True(UiPump.Field<GroupBox>(window, "grpRampControl").Enabled);
            Assert.True(Checked(window, "chkHighVoltage"));
            Assert.False(Checked(window, "chkLargeAperture"));
            Assert.True(Checked(window, "rdoR1Selected"));
            Assert.Equal("100", Text(window, "txtR1Rate"));
            Assert.Equal("0", Text(window, "txtR4Trigger"));
            Assert.Equal("1000", Text(window, "txtR3GainB"));
            Assert.Equal("0", Text(window, "txtR2Size"));
            Assert.True(Checked(window, "rdoRampStateIdle"));
            Assert.Equal("60", Text(window, "txtVSync"));

            RampJobs(window, Pzt, true);
            // Gain C of ramp 2, typed as 42 in RampJobs, lands at 0x2021 sub 6 as the two bytes
            // 42, 0.
            Assert.Equal(new byte[] { 42, 0 }, Device(Pzt, 0x2021, 6));

            // The node reports a new ramp state by itself: TPDO 1 brings it to the window.
            TestSupport.Bridge1.SetDeviceValue(Pzt, 0x2001, 0, new byte[] { 5 });
            Assert.True(UiPump.Until(() => Checked(window, "rdoRampStateReturn")), "return");
            window.Close();
            main.Close();
        }

        [Fact]
        public void TriplePztDacWindowReadsSetsAndFollowsTheInputs()
        {
            frmBridgeMain main = TestSupport.Connect();
            var window = Open<frmTriplePzt>(main, "triplePZTToolStripMenuItem", "3E", "TriplePzt.dcf");
            Click(window, "btnDacs");
            // The DAC window is held in the Triple PZT window's triplePztDacForm field, and it is
            // visible after the button is pressed.
            var dac = UiPump.Field<frmTriplePztDac>(window, "triplePztDacForm");
            Assert.True(dac.Visible);
            Assert.Equal("128", Text(dac, "uneRdac"));
            Assert.Equal("2048", Text(dac, "uneMdacB"));
            Assert.Equal("150", Text(dac, "uneHighVoltInput"));

            Type(dac, "uneRdac", "200");
            Type(dac, "uneMdacC", "3000");
            // Mdac A is left empty, and its sub 1 keeps 2048 after Set, while R goes to 0x2022 and
            // Mdac C to 0x2023 sub 3.
            Type(dac, "uneMdacA", "");
            Click(dac, "btnSetDac");
            Assert.Equal(new byte[] { 200, 0 }, Device(Pzt, 0x2022, 0));
            Assert.Equal(BitConverter.GetBytes((ushort)3000), Device(Pzt, 0x2023, 3));
            Assert.Equal(BitConverter.GetBytes((ushort)2048), Device(Pzt, 0x2023, 1));
            // Read must replace the box with what the node holds at that moment.
            TestSupport.Bridge1.SetDeviceValue(Pzt, 0x2023, 2, BitConverter.GetBytes((ushort)1234));
            Click(dac, "btnReadDac");
            Assert.Equal("1234", Text(dac, "uneMdacB"));

            // Channel voltages are floats at 0x2025; sub 1 is shown as channel A and sub 3 as
            // channel C.
            TestSupport.Bridge1.SetDeviceValue(Pzt, 0x2025, 1, BitConverter.GetBytes(12.5f));
            Click(dac, "btnReadInputs");
            Assert.Equal("12.5", Text(dac, "uneChnAVoltInput"));

            // With updating on, inputs changed on the bridge (high voltage at 0x2024 and channel C
            // at 0x2025 sub 3) reach the boxes without any button, so Until waits for both.
            UiPump.Field<CheckBox>(dac, "chkUpdateInputs").Checked = true;
            TestSupport.Bridge1.SetDeviceValue(Pzt, 0x2024, 0, BitConverter.GetBytes(148f));
            TestSupport.Bridge1.SetDeviceValue(Pzt, 0x2025, 3, BitConverter.GetBytes(-3.25f));
            Assert.True(UiPump.Until(() => Text(dac, "uneHighVoltInput") == "148" && Text(dac, "uneChnCVoltInput") == "-3.25"));
            // Closing the Triple PZT window also hides its DAC window.
            window.Close();
            Assert.False(dac.Visible);
            main.Close();
        }

        [Fact]
        public void VirtualNodeCreatesAndDrivesTheBridgesOwnNode()
        {
            frmBridgeMain main = TestSupport.Connect();
            // "7F" is node 127, the Vn constant.
            var window = Open<frmVirtualNode>(main, "virtualNodeToolStripMenuItem", "7F", "VirtualNode.dcf");
            Assert.Equal("2", Text(window, "txtBridgeVersion"));
            Assert.Equal("3", Text(window, "txtBridgeRevision"));
            Assert.True(Checked(window, "chkBridgeStateExt12VPower"));
            Assert.False(Checked(window, "chkBridgeStateEStop"));
            Assert.True(Checked(window, "chkBridgeConfigResetPower"));
            Assert.False(Checked(window, "chkBridgeConfigCan2Disabled"));
            Assert.Equal("30.000", Text(window, "uneSyncGenerator"));
            Assert.Equal("11400", Text(window, "une12VSupplyLowLimit"));
            Assert.Equal("1000", Text(window, "uneExtCanBusCurrentLimit"));
            Assert.Equal(500m, UiPump.Field<NumericUpDown>(window, "uneMaximumVelocity").Value);

            // The ramp jobs run with the ramp tab selected, and the bridge jobs below with the
            // bridge tab selected.
            var tabs = UiPump.Field<TabControl>(window, "tabControl");
            tabs.SelectedTab = UiPump.Field<TabPage>(window, "tabPageRamp");
            RampJobs(window, Vn, false);
            // Starting position and maximum travel go to 0x2106 subs 1 and 3 as 16-bit values;
            // Update reads maximum velocity from sub 2, so 321 written there shows as 321.
            UiPump.Field<NumericUpDown>(window, "uneStartingPosition").Value = 1200;
            UiPump.Field<NumericUpDown>(window, "uneMaximumTravel").Value = 750;
            Click(window, "btnSet");
            Assert.Equal(BitConverter.GetBytes((ushort)1200), Device(Vn, 0x2106, 1));
            Assert.Equal(BitConverter.GetBytes((ushort)750), Device(Vn, 0x2106, 3));
            TestSupport.Bridge1.SetDeviceValue(Vn, 0x2106, 2, BitConverter.GetBytes((ushort)321));
            Click(window, "btnUpdate");
            Assert.Equal(321m, UiPump.Field<NumericUpDown>(window, "uneMaximumVelocity").Value);

            tabs.SelectedTab = UiPump.Field<TabPage>(window, "tabPageBridge");

            // State byte 0x05 must check EStop and Neg12VTrip and clear Ext12VPower.
            TestSupport.Bridge1.SetDeviceValue(Vn, 0x2103, 0, new byte[] { 0x05 });
            Click(window, "btnUpdateBridgeState");
            Assert.True(Checked(window, "chkBridgeStateEStop") && Checked(window, "chkBridgeStateNeg12VTrip"));
            Assert.False(Checked(window, "chkBridgeStateExt12VPower"));
            // Configuration byte 0x0D at sub 3, with 1 at sub 2, must check Can2Disabled and
            // TriggerLevel and leave Can1Disabled clear.
            TestSupport.Bridge1.SetDeviceValue(Vn, 0x2104, 3, new byte[] { 0x0D });
            TestSupport.Bridge1.SetDeviceValue(Vn, 0x2104, 2, new byte[] { 1 });
            Click(window, "btnUpdateBridgeConfiguration");
            Assert.True(Checked(window, "chkBridgeConfigCan2Disabled") && Checked(window, "chkBridgeConfigTriggerLevel"));
            Assert.False(Checked(window, "chkBridgeConfigCan1Disabled"));
            // The float 12.25 is shown with three decimals in the current culture, hence
            // ToString("f3") rather than a literal.
            TestSupport.Bridge1.SetDeviceValue(Vn, 0x2105, 0, BitConverter.GetBytes(12.25f));
            Click(window, "btnUpdateSyncGenerator");
            Assert.Equal(12.25.ToString("f3"), Text(window, "uneSyncGenerator"));

            // Digital output 1 goes to 0x6200 sub 1 as one byte, so 165 is stored as 165.
            Type(window, "txtDigitalOutput1", "165");
            Click(window, "btnSetDigitalOutput1");
            Assert.Equal(new byte[] { 165 }, Device(Vn, 0x6200, 1));
            // Input byte 0x81 shows as decimal 129, while the same raw 512 shows as 12 on analog
            // input 5 here and as 2.5 on analog input 1 below.
            TestSupport.Bridge1.SetDeviceValue(Vn, 0x6000, 1, new byte[] { 0x81 });
            TestSupport.Bridge1.SetDeviceValue(Vn, 0x6401, 5, BitConverter.GetBytes((ushort)512));
            Click(window, "btnUpdateIo");
            Assert.Equal("129", Text(window, "txtDigitalInput1"));
            Assert.Equal("12", Text(window, "txtAnalogInput5"));
            // With polling on, analog input 1 updates without a button; 2.5 is formatted in the
            // current culture to match the box.
            UiPump.Field<CheckBox>(window, "chkPollIo").Checked = true;
            TestSupport.Bridge1.SetDeviceValue(Vn, 0x6401, 1, BitConverter.GetBytes((ushort)512));
            Assert.True(UiPump.Until(() => Text(window, "txtAnalogInput1") == 2.5.ToString()));
            // Polling is turned off so it does not run during the steps below.
            UiPump.Field<CheckBox>(window, "chkPollIo").Checked = false;

            // Clicking the trigger-enable check box writes 1 to 0x2104 sub 4 at once, with no Set
            // button.
            Click(window, "chkBridgeConfigTriggerEnable");
            Assert.Equal(new byte[] { 1 }, Device(Vn, 0x2104, 4));

            // Set All Limits writes une12VSupplyLowLimit to 0x2100 sub 1 and
            // uneIntCanBusCurrentLimit to 0x2100 sub 4, each as 16 bits.
            Type(window, "une12VSupplyLowLimit", "11000");
            Type(window, "uneIntCanBusCurrentLimit", "1500");
            Click(window, "btnSetAllLimits");
            Assert.Equal(BitConverter.GetBytes((ushort)11000), Device(Vn, 0x2100, 1));
            Assert.Equal(BitConverter.GetBytes((ushort)1500), Device(Vn, 0x2100, 4));
            // Emptying the box and then pressing Get Ramp Options on the ramp tab brings 11000
            // back, so that button also re-reads the limits.
            Type(window, "une12VSupplyLowLimit", "");
            tabs.SelectedTab = UiPump.Field<TabPage>(window, "tabPageRamp");
            Click(window, "btnGetRampOptions");
            Assert.Equal("11000", Text(window, "une12VSupplyLowLimit"));

            // Poll on, then Clear: the 250 ms poll timer ticks on without a node.
            UiPump.Field<CheckBox>(window, "chkPollIo").Checked = true;
            UiPump.Field<Button>(UiPump.Field<NodeBuilder>(window, "nodeBuilder"), "btnCreate").PerformClick();
            // Clear sets the virtualNode field to null while the poll timer is still running.
            Assert.Null(UiPump.Field<object>(window, "virtualNode"));
            // A condition that is never true makes Until keep pumping messages for its whole 600
            // limit; the test then only needs the timer ticks to raise no exception.
            UiPump.Until(() => false, 600);
            window.Close();
            main.Close();
        }

        [Fact]
        public void ARampDownloadThatFailsShowsWhyAndLeavesTheRampAsItWas()
        {
            frmBridgeMain main = TestSupport.Connect();
            var window = Open<frmTriplePzt>(main, "triplePZTToolStripMenuItem", "3E", "TriplePzt.dcf");
            // The node is stopped through the bridge itself, and the test waits for the bridge to
            // report state 4 before downloading.
            Ellalin.Metrology.Can.EllalinCan.Bridge.EllalinCanBridge.Instance.SetNodeState(Pzt, Ellalin.Metrology.Can.DS301.NmtCommand.EnterStopped);
            Assert.True(UiPump.Until(() => TestSupport.Bridge1.GetNodeState(Pzt) == 4));
            // The SDO write to the stopped node times out, which gives one message box naming the
            // timeout, an SDO Write error in the main status box, and ramp 1 still not valid.
            var messages = UiPump.MessageBoxes(() => InFileDialog(window, "ofdDownloadRamp", TempFile("1\n2\n"), "btnDownloadRamp"));
            Assert.Contains("ResultCode: Timeout", messages.Single());
            Assert.Contains("SDO Write error", Text(main, "txtStatus"));
            Assert.False(Checked(window, "chkR1Valid"));
            window.Close();
            main.Close();
        }

        [Fact]
        public void ATriplePztThatDoesNotAnswerIsNotCreated()
        {
            frmBridgeMain main = TestSupport.Connect();
            frmTriplePzt window = null;
            // "3F" is node 63, one past Pzt; window is assigned inside the lambda so it can be
            // used after MessageBoxes returns.
            List<string> messages = UiPump.MessageBoxes(() => window = Open<frmTriplePzt>(main, "triplePZTToolStripMenuItem", "3F", "TriplePzt.dcf"));
            Assert.StartsWith("Error initializing triple pzt device.", messages.Single());
            // The window stays open, with no triplePzt object and with its ramp controls disabled.
            Assert.Null(UiPump.Field<object>(window, "triplePzt"));
            Assert.False(UiPump.Field<GroupBox>(window, "grpRampControl").Enabled);
            window.Close();
            main.Close();
        }
    }
}
