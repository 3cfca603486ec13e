using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BridgeTest.Controls;
using BridgeTest.Device;
using Ellalin.Metrology.Can.Device;
using Ellalin.Metrology.Can.EllalinCan.Bridge;
using Xunit;

namespace BridgeTest.Tests
{
    /// <summary>Nodes > Dual Motor: DM Diffuser Disk (node 0x15) and DM ND Wheel (node 0x16).</summary>
    public class DualMotorTests
    {
        private static T Open<T>(frmBridgeMain main, string menuItem, string builderField, string nodeId, string dcf) where T : Form
        {
            UiPump.Field<ToolStripMenuItem>(main, menuItem).PerformClick();
            Application.DoEvents();
            T window = Application.OpenForms.OfType<T>().Last();
            NodeBuilder builder = UiPump.Field<NodeBuilder>(window, builderField);
            UiPump.Field<HexTextBox>(builder, "ntbNodeID").Text = nodeId;
            UiPump.Field<TextBox>(builder, "txtDcf").Text = UiPump.RepoPath("stubs/dcf/" + dcf);
            UiPump.Field<Button>(builder, "btnCreate").PerformClick();
            Application.DoEvents();
            return window;
        }

        /// <summary>A mouse click on the check box: it toggles, then Click is raised.</summary>
        private static void Click(CheckBox box)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
        }

        /// <summary>Each Checked value the box shows, in order.</summary>
        private static List<bool> Record(CheckBox box)
        {
            var shown = new List<bool>();
            box.CheckedChanged += (s, e) => shown.Add(box.Checked);
            return shown;
        }

        /// <summary>How many devices of type T still take the bridge's PDOs: none once their window is closed.</summary>
        private static int OnTheBridge<T>()
        {
            var handlers = (Delegate)typeof(EllalinCanBridge).GetField("PdoReceived", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(EllalinCanBridge.Instance);
            return handlers == null ? 0 : handlers.GetInvocationList().Count(d => d.Target is T);
        }

        private static byte[] Device(byte node, ushort index)
        {
            return TestSupport.Bridge1.GetDeviceValue(node, index, 0);
        }

        [Fact]
        public void DiffuserDiskShowsTheNodeAndSendsEnable()
        {
            frmBridgeMain main = TestSupport.Connect();
            var window = Open<frmDiffuserDisk>(main, "dMDiffuserDiskToolStripMenuItem", "nodeBuilder1", "15", "DiffuserDisk.dcf");
            CheckBox enable = UiPump.Field<CheckBox>(window, "chkEnable");

            Assert.False(enable.Checked);
            Assert.True(enable.Enabled);
            Assert.True(UiPump.Field<RadioButton>(window, "rdoModeVelocity").Checked);
            Assert.Equal(10m, UiPump.Field<NumericUpDown>(window, "uneTargetVelocity").Value);
            Assert.Equal(0m, UiPump.Field<NumericUpDown>(window, "uneActualVelocity").Value);

            Click(enable);
            Assert.Equal(new byte[] { 1 }, Device(0x15, 0x2000));
            Click(enable);
            Assert.Equal(new byte[] { 0 }, Device(0x15, 0x2000));

            // The node reports a new actual velocity (TPDO1).
            TestSupport.Bridge1.SetDeviceValue(0x15, 0x2003, 0, BitConverter.GetBytes(12.5f));
            Assert.True(UiPump.Until(() => UiPump.Field<NumericUpDown>(window, "uneActualVelocity").Value == 12.5m));
            // Velocities past the boxes' first range of 0 to 100 rps show as well.
            TestSupport.Bridge1.SetDeviceValue(0x15, 0x2003, 0, BitConverter.GetBytes(-120.25f));
            Assert.True(UiPump.Until(() => UiPump.Field<NumericUpDown>(window, "uneActualVelocity").Value == -120.25m));
            NodeBuilder builder = UiPump.Field<NodeBuilder>(window, "nodeBuilder1");
            UiPump.Field<Button>(builder, "btnCreate").PerformClick();
            TestSupport.Bridge1.SetDeviceValue(0x15, 0x2002, 0, BitConverter.GetBytes(150f));
            UiPump.Field<Button>(builder, "btnCreate").PerformClick();
            Assert.Equal(150m, UiPump.Field<NumericUpDown>(window, "uneTargetVelocity").Value);
            Assert.True(enable.Enabled);

            // Closed with the node still created, the window lets go of the disk.
            window.Close();
            Assert.Equal(0, OnTheBridge<DiffuserDisk>());
            main.Close();
        }

        [Fact]
        public void NDWheelMovesAndHomesAsTheNodeReports()
        {
            frmBridgeMain main = TestSupport.Connect();
            // Before a node is created there is no wheel to home or move: Home and the slider are off.
            UiPump.Field<ToolStripMenuItem>(main, "dMNDWheelToolStripMenuItem").PerformClick();
            var empty = Application.OpenForms.OfType<frmDualMotorNDWheel>().Last();
            UiPump.Field<Button>(empty, "btnHome").PerformClick();
            Assert.False(UiPump.Field<NumericSlider>(empty, "nslLightLevel").Enabled);
            empty.Close();
            var window = Open<frmDualMotorNDWheel>(main, "dMNDWheelToolStripMenuItem", "nodeBuilder", "16", "NDWheel.dcf");
            var slider = UiPump.Field<NumericSlider>(window, "nslLightLevel");
            CheckBox homed = UiPump.Field<CheckBox>(window, "chkIsHomed");

            // No homing at creation.
            Assert.Equal(new byte[] { 0 }, Device(0x16, 0x2003));
            Assert.False(homed.Checked);
            Assert.False(UiPump.Field<CheckBox>(window, "chkHoming").Checked);
            Assert.True(UiPump.Field<CheckBox>(window, "chkEnabled").Checked);
            Assert.Equal(50.0, Convert.ToDouble(slider.Value));

            // Create shows the target it read back without sending it to the wheel again.
            CheckBox movingBox = UiPump.Field<CheckBox>(window, "chkMoving");
            Assert.True(UiPump.Until(() => !movingBox.Checked));
            List<bool> moving = Record(movingBox);
            slider.Value = 75.25;
            Assert.True(UiPump.Until(() => moving.Count == 2));
            Assert.Equal(new[] { true, false }, moving);
            Assert.Equal(BitConverter.GetBytes(75.25f), Device(0x16, 0x2002));
            Assert.Equal(75.25, Convert.ToDouble(slider.Value));

            List<bool> homing = Record(UiPump.Field<CheckBox>(window, "chkHoming"));
            UiPump.Field<Button>(window, "btnHome").PerformClick();
            Assert.Equal(new byte[] { 1 }, Device(0x16, 0x2004));
            Assert.True(UiPump.Until(() => homing.Count == 2 && homed.Checked));
            Assert.Equal(new[] { true, false }, homing);

            homing.Clear();
            UiPump.Field<Button>(window, "btnHomeAsync").PerformClick();
            Assert.True(UiPump.Until(() => homing.Count == 2));
            Assert.Equal(new byte[] { 2 }, Device(0x16, 0x2004));
            Assert.True(homed.Checked);

            // A move ends as the node is cleared: its update, still queued, runs without a wheel and leaves
            // the slider sending its changes. After Clear the node builder stays usable, and creates the node again.
            slider.Value = 20;
            System.Threading.Thread.Sleep(300);
            NodeBuilder builder = UiPump.Field<NodeBuilder>(window, "nodeBuilder");
            UiPump.Field<Button>(builder, "btnCreate").PerformClick();
            UiPump.Until(() => false, 300);
            Assert.True(UiPump.Field<bool>(window, "syncLLWithHardware"));
            Assert.True(builder.Enabled);
            UiPump.Field<Button>(builder, "btnCreate").PerformClick();
            Assert.NotNull(UiPump.Field<object>(window, "ndWheel"));
            // The re-created wheel can be homed: Home is enabled, and the node echoes its third request.
            Button home = UiPump.Field<Button>(window, "btnHome");
            Assert.True(home.Enabled);
            Assert.True(UiPump.Until(() => !movingBox.Checked));
            homing.Clear();
            home.PerformClick();
            Assert.Equal(new byte[] { 3 }, Device(0x16, 0x2004));
            Assert.True(UiPump.Until(() => homing.Count == 2));

            // Closed with the node still created, the window lets go of the wheel.
            window.Close();
            Assert.Equal(0, OnTheBridge<NDWheel>());
            main.Close();
        }
    }
}
