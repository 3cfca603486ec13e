/*
 * Tests the dual turret window against node 0x14 on the test bridge. Open clicks the main form's
 * menu item and picks out the single new form. Create types the node id and a DCF path into the
 * window's NodeBuilder and presses its button. The tests either push the window's controls and
 * read back the bytes stored in the bridge's device dictionary, or write device values with
 * SetDeviceValue and wait with Until for the window to show them. With a node active, the same
 * button clears it, as the tests use it. Each test connects a main form and closes the window
 * before the main form.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BridgeTest.Controls;
using BridgeTest.Device;
using Ellalin.Metrology.Can.Device;
using Ellalin.Metrology.Can.DS301;
using Ellalin.Metrology.Can.EllalinCan.Bridge;
using Xunit;

namespace BridgeTest.Tests
{
    /// <summary>Nodes > Objective/Zoom Turret on the stand-in's dual turret node (id 0x14).</summary>
    public class DualTurretTests
    {
        /// <summary>
        /// Matches the "14" typed as hex into the node id box in Create.
        /// </summary>
        private const byte Node = 0x14;

        /// <summary>
        /// Comparing OpenForms before and after the click isolates the window the click opened;
        /// Single throws if none or more than one new form appears.
        /// </summary>
        private static frmDualTurret Open(out frmBridgeMain main)
        {
            main = TestSupport.Connect();
            var before = Application.OpenForms.Cast<Form>().ToList();
            UiPump.Field<ToolStripMenuItem>(main, "dualTurretToolStripMenuItem").PerformClick();
            Application.DoEvents();
            return (frmDualTurret)Application.OpenForms.Cast<Form>().Except(before).Single();
        }

        private static frmDualTurret OpenWithNode(out frmBridgeMain main)
        {
            frmDualTurret window = Open(out main);
            Create(window, UiPump.RepoPath("stubs/dcf/DualTurret.dcf"));
            return window;
        }

        /// <summary>
        /// The node id is entered as hex text, so "14" is node 0x14 (20). This helper does not
        /// check whether creation succeeded; callers assert on the result.
        /// </summary>
        private static void Create(frmDualTurret window, string dcf)
        {
            NodeBuilder builder = UiPump.Field<NodeBuilder>(window, "nodeBuilder");
            UiPump.Field<HexTextBox>(builder, "ntbNodeID").Text = "14";
            UiPump.Field<TextBox>(builder, "txtDcf").Text = dcf;
            UiPump.Field<Button>(builder, "btnCreate").PerformClick();
        }

        private static T C<T>(object owner, string name)
        {
            return UiPump.Field<T>(owner, name);
        }

        /// <summary>
        /// Only the first byte of subindex 0 is returned, which suits the one-byte values these
        /// tests compare.
        /// </summary>
        private static byte Stored(ushort index)
        {
            return TestSupport.Bridge1.GetDeviceValue(Node, index, 0)[0];
        }

        /// <summary>
        /// The window is closed before the main form that opened it.
        /// </summary>
        private static void Close(frmDualTurret window, frmBridgeMain main)
        {
            window.Close();
            main.Close();
        }

        [Fact]
        public void CreateShowsBothTurretsAndClearDisablesThem()
        {
            frmBridgeMain main;
            frmDualTurret window = Open(out main);
            // A Guid in the name keeps the temporary DCF unique per run. The file lists only
            // object 0x1000, and the single message raised is expected to mention 1000.
            string bad = Path.Combine(TestSupport.TempFolder, "turret-bad-" + Guid.NewGuid() + ".dcf");
            File.WriteAllText(bad, "[MandatoryObjects]\nSupportedObjects=1\n1=0x1000\n");
            var messages = UiPump.MessageBoxes(() => Create(window, bad));
            // The file is deleted right after Create, before any assertion can fail and leave it
            // behind.
            File.Delete(bad);
            Assert.Contains("1000", messages.Single());
            // A failed creation leaves the objective tab disabled.
            Assert.False(C<TabPage>(window, "tabPageObjective").Enabled);
            UiPump.Field<Button>(C<NodeBuilder>(window, "nodeBuilder"), "btnCreate").PerformClick();

            // With the repository DCF the node is created, and the builder's active node carries
            // id 0x14.
            Create(window, UiPump.RepoPath("stubs/dcf/DualTurret.dcf"));
            NodeBuilder builder = C<NodeBuilder>(window, "nodeBuilder");
            Assert.Equal(Node, builder.ActiveNode.NodeId);
            Assert.True(C<TabPage>(window, "tabPageObjective").Enabled);
            // Objective state 0x1A: zero velocity, in position, in detent.
            Assert.True(C<CheckBox>(window, "chkObjTurretStateZeroVelocity").Checked);
            Assert.True(C<CheckBox>(window, "chkObjTurretStateInPosition").Checked);
            Assert.True(C<CheckBox>(window, "chkObjTurretStateDetent").Checked);
            Assert.False(C<CheckBox>(window, "chkObjTurretStateMoving").Checked);
            Assert.Equal("1", C<TextBox>(window, "uneObjectiveActualPosition").Text);
            Assert.True(C<CheckBox>(window, "chkObjectiveTurretMotorized").Checked);
            Assert.Equal("6", C<TextBox>(window, "txtObjectiveTurretPositions").Text);
            // The desired position's Maximum follows the six positions the turret reports.
            Assert.Equal(6m, C<NumericUpDown>(window, "uneObjectiveDesiredPosition").Maximum);
            // Zoom state 0xC4: zero velocity, in position, in detent.
            Assert.True(C<CheckBox>(window, "chkZoomTurretStateZeroVelocity").Checked);
            Assert.True(C<CheckBox>(window, "chkZoomTurretStateDetent").Checked);
            Assert.False(C<CheckBox>(window, "chkZoomTurretStateDoor").Checked);
            Assert.Equal("1", C<TextBox>(window, "uneZoomActualPosition").Text);
            Assert.Equal("3", C<TextBox>(window, "txtZoomTurretPositions").Text);
            // The encoder table fills in later than the other boxes, so it is awaited instead of
            // read at once.
            Assert.True(UiPump.Until(() => C<TextBox>(window, "txtZoomEncoderTable").Text == "4-2-7"));

            // Pressing the button with a node active clears it: no active node, both tabs
            // disabled, and the power panel holds no objective turret.
            UiPump.Field<Button>(builder, "btnCreate").PerformClick();
            Assert.Null(builder.ActiveNode);
            Assert.False(C<TabPage>(window, "tabPageObjective").Enabled);
            Assert.False(C<TabPage>(window, "tabPageZoom").Enabled);
            Assert.Null(C<frmDualTurretPower>(window, "frmDualTurretPower1").ObjectiveTurret);

            // A turret with more positions than before, at a position past the old last one.
            TestSupport.Bridge1.SetDeviceValue(Node, DTObjectiveTurret.PositionsIndex, 0, new byte[] { 8 });
            // Both values are changed before re-creating. The expected result is Maximum 8 and
            // Value 7, and a NumericUpDown accepts a Value of 7 only once its Maximum is at least
            // 7.
            TestSupport.Bridge1.SetDeviceValue(Node, DTObjectiveTurret.ActualPositionIndex, 0, new byte[] { 7 });
            Create(window, UiPump.RepoPath("stubs/dcf/DualTurret.dcf"));
            Assert.Equal(8m, C<NumericUpDown>(window, "uneObjectiveDesiredPosition").Maximum);
            Assert.Equal(7m, C<NumericUpDown>(window, "uneObjectiveDesiredPosition").Value);
            Assert.True(C<TabPage>(window, "tabPageObjective").Enabled);
            Close(window, main);
        }

        [Fact]
        public void ObjectiveJogsAndFollowsTheReportedPosition()
        {
            frmBridgeMain main;
            frmDualTurret window = OpenWithNode(out main);
            // A clockwise jog stores 1 at the objective's jog index.
            C<Button>(window, "ubnObjectiveJogClockwise").PerformClick();
            Assert.Equal(1, Stored(DTObjectiveTurret.JogClockwiseIndex));

            // Setting the desired position writes to the device at once, while the actual position
            // box only follows later and is awaited.
            C<NumericUpDown>(window, "uneObjectiveDesiredPosition").Value = 4;
            Assert.Equal(4, Stored(DTObjectiveTurret.DesiredPositionIndex));
            Assert.True(UiPump.Until(() => C<TextBox>(window, "uneObjectiveActualPosition").Text == "4"));
            Close(window, main);
        }

        [Fact]
        public void ZoomJogsMovesAndHomes()
        {
            frmBridgeMain main;
            frmDualTurret window = OpenWithNode(out main);
            // The zoom tab is selected before its controls are used.
            C<TabControl>(window, "tabControl").SelectedTab = C<TabPage>(window, "tabPageZoom");
            C<Button>(window, "ubnZoomJogClockwise").PerformClick();
            Assert.Equal(1, Stored(DTZoomTurret.JogIndex));

            C<NumericUpDown>(window, "uneZoomDesiredPosition").Value = 2;
            Assert.Equal(2, Stored(DTZoomTurret.DesiredPositionIndex));
            Assert.True(UiPump.Until(() => C<TextBox>(window, "uneZoomActualPosition").Text == "2"));

            // Home stores 1 at the zoom turret's home index.
            C<Button>(window, "btnHomeZoom").PerformClick();
            Assert.Equal(1, Stored(DTZoomTurret.HomeIndex));
            Close(window, main);
        }

        [Fact]
        public void StateAndPositionTheNodeReportsReachTheTabs()
        {
            frmBridgeMain main;
            frmDualTurret window = OpenWithNode(out main);
            // Objective: rotating clockwise and moving (0x05), now at position 5.
            TestSupport.Bridge1.SetDeviceValue(Node, DTObjectiveTurret.StateIndex, 0, new byte[] { 0x05 });
            TestSupport.Bridge1.SetDeviceValue(Node, DTObjectiveTurret.ActualPositionIndex, 0, new byte[] { 5 });
            // The state byte is written before the position, so once the new position shows, the
            // state boxes are checked without a further wait.
            Assert.True(UiPump.Until(() => C<TextBox>(window, "uneObjectiveActualPosition").Text == "5"));
            Assert.True(C<CheckBox>(window, "chkObjTurretStateClockWise").Checked);
            Assert.True(C<CheckBox>(window, "chkObjTurretStateMoving").Checked);
            Assert.False(C<CheckBox>(window, "chkObjTurretStateInPosition").Checked);
            // Zoom: door open and homing (0x28), at position 3.
            TestSupport.Bridge1.SetDeviceValue(Node, DTZoomTurret.StateIndex, 0, new byte[] { 0x28 });
            TestSupport.Bridge1.SetDeviceValue(Node, DTZoomTurret.ActualPositionIndex, 0, new byte[] { 3 });
            // The same ordering holds for the zoom turret's state and position.
            Assert.True(UiPump.Until(() => C<TextBox>(window, "uneZoomActualPosition").Text == "3"));
            Assert.True(C<CheckBox>(window, "chkZoomTurretStateDoor").Checked);
            Assert.True(C<CheckBox>(window, "chkZoomTurretStateHoming").Checked);
            Assert.False(C<CheckBox>(window, "chkZoomTurretStateDetent").Checked);
            Close(window, main);
        }

        [Fact]
        public void PowerStatusShowsWhatTheNodeMeasures()
        {
            frmBridgeMain main;
            frmDualTurret window = OpenWithNode(out main);
            frmDualTurretPower power = C<frmDualTurretPower>(window, "frmDualTurretPower1");
            // Live update is switched on before the measurements are written, so the panel picks
            // up the new values.
            C<CheckBox>(power, "chkLiveUpdate").Checked = true;
            // The voltage shows as thousandths: 11875 appears as "11.875", while the two currents
            // appear as stored.
            TestSupport.Bridge1.SetDeviceValue(Node, DTZoomTurret.SupplyVoltageIndex, 0, BitConverter.GetBytes((ushort)11875));
            TestSupport.Bridge1.SetDeviceValue(Node, DTObjectiveTurret.MotorCurrentIndex, 0, BitConverter.GetBytes((ushort)250));
            TestSupport.Bridge1.SetDeviceValue(Node, DTZoomTurret.ZoomMotorCurrentIndex, 0, BitConverter.GetBytes((ushort)90));
            Assert.True(UiPump.Until(() => C<TextBox>(power, "txt12VSupplyVoltage").Text == "11.875"));
            Assert.Equal("250", C<TextBox>(power, "txtObjectiveMotorCurrent").Text);
            Assert.Equal("90", C<TextBox>(power, "txtZoomMotorCurrent").Text);

            // A stopped node answers no SDO: the panel clears its boxes.
            EllalinCanBridge.Instance.SetNodeState(Node, NmtCommand.EnterStopped);
            // Only the voltage box is awaited; the current box is read directly after it clears.
            Assert.True(UiPump.Until(() => C<TextBox>(power, "txt12VSupplyVoltage").Text == ""));
            Assert.Equal("", C<TextBox>(power, "txtObjectiveMotorCurrent").Text);
            Close(window, main);
        }
    }
}
