/*
 * Drives the LED window, opened from the main window's Candelabra menu item, through its private
 * controls, and checks each action against the object dictionary of node 61 on Bridge1. Created
 * connects, opens the window and creates the node from Led.dcf. The tests then press buttons,
 * toggle boxes or type slider values, and read the node's bytes back with Node. Where a result
 * reaches the window only after network traffic, UiPump.Until pumps messages until it shows. Each
 * test closes its LED window before the main window.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BridgeTest.Controls;
using BridgeTest.Device;
using Xunit;

namespace BridgeTest.Tests
{
    /// <summary>Nodes > Candelabra: the LED window on the stand-in's LED node (61 = 0x3D).</summary>
    public class LedWindowTests
    {
        /// <summary>
        /// Node ID used for every read and write here; the window is given the same ID as the hex
        /// text "3D", so the two must change together.
        /// </summary>
        private const byte LedNode = 61;

        private static frmLed Open(frmBridgeMain main)
        {
            UiPump.Field<ToolStripMenuItem>(main, "candelabraToolStripMenuItem").PerformClick();
            // DoEvents lets the menu handler's window come up before the open-forms list is
            // searched; Last takes the final entry when more than one LED window is open.
            Application.DoEvents();
            return Application.OpenForms.OfType<frmLed>().Last();
        }

        /// <summary>The main window connected, and its LED window with the node created from Led.dcf.</summary>
        private static frmLed Created(out frmBridgeMain main)
        {
            main = TestSupport.Connect();
            frmLed led = Open(main);
            Create(led, "3D", UiPump.RepoPath("stubs/dcf/Led.dcf"));
            return led;
        }

        private static void Create(frmLed led, string nodeId, string dcf)
        {
            // Fills in the ID and DCF path and presses Create; with a bad path the window reports
            // through a message box, which callers capture with UiPump.MessageBoxes.
            UiPump.Field<TextBox>(led, "txtNodeId").Text = nodeId;
            UiPump.Field<TextBox>(led, "txtDcf").Text = dcf;
            UiPump.Field<Button>(led, "btnCreateLed").PerformClick();
        }

        private static T Get<T>(frmLed led, string name)
        {
            return UiPump.Field<T>(led, name);
        }

        /// <summary>A mouse click on a check box: it toggles and raises Click.</summary>
        private static void Click(Control control)
        {
            // OnClick is protected, so reflection calls it, and a check box flips Checked there;
            // setting Checked directly, as several tests do for other boxes, raises CheckedChanged
            // but no Click.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Types the value into the slider's number box.</summary>
        private static void Slide(frmLed led, string slider, decimal value)
        {
            // numericEditor is a private field of NumericSlider reached by name, so renaming it
            // breaks every slider test.
            UiPump.Field<NumericUpDown>(Get<NumericSlider>(led, slider), "numericEditor").Value = value;
        }

        /// <summary>Enable LED and Phase Lock, which bring up the synced options.</summary>
        private static void LockPhase(frmLed led)
        {
            // Enable comes first, in the same order the other tests use when they turn Phase Lock
            // on by hand.
            Click(Get<CheckBox>(led, "chkLedEnable"));
            Click(Get<CheckBox>(led, "chkPhaseLock"));
        }

        private static byte[] Node(ushort index, byte subIndex)
        {
            // Reads the bytes the node holds, bypassing the window, so asserts compare raw
            // encodings decoded with BitConverter.
            return TestSupport.Bridge1.GetDeviceValue(LedNode, index, subIndex);
        }

        private static void Close(frmBridgeMain main, frmLed led)
        {
            led.Close();
            main.Close();
        }

        [Fact]
        public void CreateFromTheDcfKeepsIdAndDcfRejectsABadDcfAndClears()
        {
            frmBridgeMain main;
            frmLed led = Created(out main);
            // After a good create the control group is enabled and shows values read from the
            // node: type II, Operational, and a max average current of 1000.
            Assert.True(Get<GroupBox>(led, "grpLedControl").Enabled);
            Assert.True(Get<RadioButton>(led, "rdoLedTypeII").Checked);
            Assert.Equal("Operational", Get<TextBox>(led, "txtNmtState").Text);
            Assert.Equal("1000", Get<NumericUpDown>(led, "uneMaxAvgCurrent").Value.ToString());
            // Create shows the node's PWM frequency and writes nothing back.
            Assert.Equal(10000.0, Convert.ToDouble(Get<NumericSlider>(led, "pwmSlider").Value));
            Assert.Equal(10000u, BitConverter.ToUInt32(Node(0x2004, 0), 0));
            led.Close();

            // The reopened window is a new instance that still shows the last node ID and DCF
            // path, so both are kept outside the window itself.
            led = Open(main);
            Assert.Equal("3D", Get<TextBox>(led, "txtNodeId").Text);
            Assert.Equal(UiPump.RepoPath("stubs/dcf/Led.dcf"), Get<TextBox>(led, "txtDcf").Text);
            // A path that does not exist yields exactly one message box naming the path, and the
            // control group stays disabled.
            var messages = UiPump.MessageBoxes(() => Create(led, "3D", "/no/such/led.dcf"));
            Assert.Contains("/no/such/led.dcf", messages.Single());
            Assert.False(Get<GroupBox>(led, "grpLedControl").Enabled);

            Create(led, "3D", UiPump.RepoPath("stubs/dcf/Led.dcf"));
            Assert.True(Get<GroupBox>(led, "grpLedControl").Enabled);
            Get<Button>(led, "btnClearLed").PerformClick();
            // Clear sets the window's private llc reference to null as well as disabling the
            // group; Get<object> reads it without needing its type.
            Assert.Null(Get<object>(led, "llc"));
            Assert.False(Get<GroupBox>(led, "grpLedControl").Enabled);
            Close(main, led);
        }

        [Fact]
        public void NmtCommandAndGetStateReachTheLedNode()
        {
            frmBridgeMain main;
            frmLed led = Created(out main);
            // Index 1 of the NMT list is Stop; the node reaches state 0x04, and Until pumps
            // messages until the bridge reports it.
            Get<ComboBox>(led, "cmbNmtCommand").SelectedIndex = 1;
            Get<Button>(led, "btnNmtCommand").PerformClick();
            Assert.True(UiPump.Until(() => TestSupport.Bridge1.GetNodeState(LedNode) == 0x04));
            Get<Button>(led, "btnGetNmtState").PerformClick();
            Assert.Equal("Stopped", Get<TextBox>(led, "txtNmtState").Text);

            // Index 2 gives PreOperational; no wait comes before Get State here, so the read right
            // after the command already sees the new state.
            Get<ComboBox>(led, "cmbNmtCommand").SelectedIndex = 2;
            Get<Button>(led, "btnNmtCommand").PerformClick();
            Get<Button>(led, "btnGetNmtState").PerformClick();
            Assert.Equal("PreOperational", Get<TextBox>(led, "txtNmtState").Text);
            Close(main, led);
        }

        [Fact]
        public void EachSettingReachesTheNodeAndShowsAgainAfterCreate()
        {
            frmBridgeMain main;
            frmLed led = Created(out main);
            // Each control writes its own object at sub-index 0 as one byte, 1 for on: enable
            // 0x2000, Iy ext-Vin 0x2001, phase lock 0x2008, external input 0x2009, falling edge
            // 0x200A, pulse width 0x200B, pulse integration 0x200E, constant current 0x2002.
            Click(Get<CheckBox>(led, "chkLedEnable"));
            Assert.Equal(new byte[] { 1 }, Node(0x2000, 0));
            Get<RadioButton>(led, "rdoIyCntrlExtVin").Checked = true;
            Assert.Equal(new byte[] { 1 }, Node(0x2001, 0));
            Click(Get<CheckBox>(led, "chkPhaseLock"));
            Assert.Equal(new byte[] { 1 }, Node(0x2008, 0));
            // The sync options group opens only once Phase Lock is on, so 0x2009 to 0x200B are set
            // while it is.
            Assert.True(Get<GroupBox>(led, "grpPwmSyncOptions").Enabled);
            Get<RadioButton>(led, "rdoSignalExtInp").Checked = true;
            Assert.Equal(new byte[] { 1 }, Node(0x2009, 0));
            Get<RadioButton>(led, "rdoEdgeFalling").Checked = true;
            Assert.Equal(new byte[] { 1 }, Node(0x200A, 0));
            Get<CheckBox>(led, "chkPulseWidth").Checked = true;
            Assert.Equal(new byte[] { 1 }, Node(0x200B, 0));
            // Turning Phase Lock off writes 0 to 0x2008 but leaves 0x2009 to 0x200B at 1, which
            // the checks after the re-create rely on.
            Click(Get<CheckBox>(led, "chkPhaseLock"));
            Assert.Equal(new byte[] { 0 }, Node(0x2008, 0));
            Get<CheckBox>(led, "chkPulseIntegration").Checked = true;
            Assert.Equal(new byte[] { 1 }, Node(0x200E, 0));
            Get<RadioButton>(led, "rdoModeConstCurrent").Checked = true;
            Assert.Equal(new byte[] { 1 }, Node(0x2002, 0));

            // Clear, then Create again with the ID and DCF still in their boxes; the new node
            // object reads each setting back from the node, so the boxes below reflect what was
            // written above.
            Get<Button>(led, "btnClearLed").PerformClick();
            Get<Button>(led, "btnCreateLed").PerformClick();
            Assert.True(Get<CheckBox>(led, "chkLedEnable").Checked);
            Assert.True(Get<RadioButton>(led, "rdoIyCntrlExtVin").Checked);
            Assert.False(Get<CheckBox>(led, "chkPhaseLock").Checked);
            Assert.True(Get<RadioButton>(led, "rdoSignalExtInp").Checked);
            Assert.True(Get<RadioButton>(led, "rdoEdgeFalling").Checked);
            Assert.True(Get<CheckBox>(led, "chkPulseWidth").Checked);
            Assert.True(Get<CheckBox>(led, "chkPulseIntegration").Checked);
            Assert.True(Get<RadioButton>(led, "rdoModeConstCurrent").Checked);
            Close(main, led);
        }

        [Fact]
        public void SlidersAndLimitBoxesSendTheirValues()
        {
            frmBridgeMain main;
            frmLed led = Created(out main);
            // LED Enable goes on before the sliders; Phase Lock and Pulse Width are then needed
            // before the pulse width slider is enabled.
            Click(Get<CheckBox>(led, "chkLedEnable"));
            // Encodings per object: 0x2003 single, 0x2004 uint32, 0x2007 uint16, 0x200C single;
            // 42.5 is exact in a float, so the equality holds.
            Slide(led, "llcSlider", 42.5m);
            Assert.Equal(42.5f, BitConverter.ToSingle(Node(0x2003, 0), 0));
            Slide(led, "pwmSlider", 20000);
            Assert.Equal(20000u, BitConverter.ToUInt32(Node(0x2004, 0), 0));
            Click(Get<CheckBox>(led, "chkPhaseLock"));
            Get<CheckBox>(led, "chkPulseWidth").Checked = true;
            Assert.True(Get<NumericSlider>(led, "pulseWidthSlider").Enabled);
            Slide(led, "phaseSlider", 90);
            Assert.Equal((ushort)90, BitConverter.ToUInt16(Node(0x2007, 0), 0));
            Slide(led, "pulseWidthSlider", 120);
            Assert.Equal(120f, BitConverter.ToSingle(Node(0x200C, 0), 0));

            // The three limit boxes each write an int16 as soon as they change: 0x2011 average
            // current, 0x2012 peak current, 0x2013 forward voltage.
            Get<NumericUpDown>(led, "uneMaxAvgCurrent").Value = 800;
            Get<NumericUpDown>(led, "uneMaxPeakCurrent").Value = 1500;
            Get<NumericUpDown>(led, "uneMaxFwVolt").Value = 3300;
            Assert.Equal((short)800, BitConverter.ToInt16(Node(0x2011, 0), 0));
            Assert.Equal((short)1500, BitConverter.ToInt16(Node(0x2012, 0), 0));
            Assert.Equal((short)3300, BitConverter.ToInt16(Node(0x2013, 0), 0));
            Close(main, led);
        }

        [Fact]
        public void GetSyncAndExtFreqShowTheNodesFrequencies()
        {
            frmBridgeMain main;
            frmLed led = Created(out main);
            // After create the Vsync box already shows 59.94, before any Get is pressed.
            Assert.Equal("59.94", Get<NumericTextBox>(led, "uneVsyncFreq").Text);
            // New frequencies go straight into the node as floats, 0x200F for Vsync and 0x2010 for
            // the external input, so the window can only show them by asking.
            TestSupport.Bridge1.SetDeviceValue(LedNode, 0x200F, 0, BitConverter.GetBytes(50.0f));
            TestSupport.Bridge1.SetDeviceValue(LedNode, 0x2010, 0, BitConverter.GetBytes(1234.5f));
            LockPhase(led);
            Get<Button>(led, "btnGetVsyncFreq").PerformClick();
            // External input is chosen before Get Ext Freq is pressed.
            Get<RadioButton>(led, "rdoSignalExtInp").Checked = true;
            Get<Button>(led, "btnGetExtFreq").PerformClick();
            Assert.Equal(50.0, Get<NumericTextBox>(led, "uneVsyncFreq").DoubleValue);
            Assert.Equal(1234.5, Get<NumericTextBox>(led, "uneExtFreq").DoubleValue);
            Close(main, led);
        }

        [Fact]
        public void AStoppedNodeLeavesTheFrequencyBoxEmpty()
        {
            frmBridgeMain main;
            frmLed led = Created(out main);
            LockPhase(led);
            Get<ComboBox>(led, "cmbNmtCommand").SelectedIndex = 1;
            Get<Button>(led, "btnNmtCommand").PerformClick();
            UiPump.Until(() => TestSupport.Bridge1.GetNodeState(LedNode) == 0x04);
            // Get on a stopped node clears the box, replacing the 59.94 shown after create.
            Get<Button>(led, "btnGetVsyncFreq").PerformClick();
            Assert.Equal(string.Empty, Get<NumericTextBox>(led, "uneVsyncFreq").Text);
            Close(main, led);
        }

        [Fact]
        public void TheReadingBoxesFollowTheNodesReports()
        {
            frmBridgeMain main;
            frmLed led = Created(out main);
            // Sub-indexes 1 to 3 of 0x6401 hold average current, peak current and forward voltage;
            // the window learns of them from the node's reports, not from a read, so the test has
            // to wait.
            TestSupport.Bridge1.SetDeviceValue(LedNode, 0x6401, 1, BitConverter.GetBytes((short)350));
            TestSupport.Bridge1.SetDeviceValue(LedNode, 0x6401, 2, BitConverter.GetBytes((short)1200));
            TestSupport.Bridge1.SetDeviceValue(LedNode, 0x6401, 3, BitConverter.GetBytes((short)3150));
            // The wait is on the value written last; the other two are then checked without
            // waiting.
            Assert.True(UiPump.Until(() => Get<TextBox>(led, "txtActFwVolt").Text == "3150"));
            Assert.Equal("350", Get<TextBox>(led, "txtActAvgCurrent").Text);
            Assert.Equal("1200", Get<TextBox>(led, "txtActPeakCurrent").Text);
            Close(main, led);
        }
    }
}
