/*
 * Drives the plain node windows from the main window's menus and checks that the NodeBuilder
 * inside each one creates a node from a hex ID and a DCF path, opens its NMT and identity dialogs,
 * clears the node again and reports a missing DCF file. Open finds the new window by comparing
 * Application.OpenForms before and after the menu click. Create fills the builder's ID and DCF
 * boxes and presses its create button, and Exercise runs that whole round on one builder. Each
 * test connects first and closes the main window at its end.
 */
using System.Linq;
using System.Windows.Forms;
using BridgeTest.Controls;
using BridgeTest.Device;
using Ellalin.Metrology.Can.DS301;
using Xunit;

namespace BridgeTest.Tests
{
    /// <summary>NodeBuilder and its NMT and Identity dialogs, through the plain node windows.</summary>
    public class NodeWindowTests
    {
        /// <summary>
        /// Returns the NodeBuilder held in the window's nodeBuilder field, and hands the window
        /// back through out so the caller can close it.
        /// </summary>
        private static NodeBuilder Open(frmBridgeMain main, string menuItem, out Form window)
        {
            // Snapshots the open forms before the click, so the window the menu item adds can be
            // told apart from those already open.
            var before = Application.OpenForms.Cast<Form>().ToList();
            UiPump.Field<ToolStripMenuItem>(main, menuItem).PerformClick();
            // Processes the messages the click queued before the open forms are compared again.
            Application.DoEvents();
            // Single throws unless the click opened exactly one new form, so a menu item that
            // opens nothing, or two windows, fails here.
            window = Application.OpenForms.Cast<Form>().Except(before).Single();
            return UiPump.Field<NodeBuilder>(window, "nodeBuilder");
        }

        /// <summary>
        /// Only fills the boxes and clicks; the caller checks the outcome, which is either a node
        /// or a message box for a bad file.
        /// </summary>
        private static void Create(NodeBuilder builder, string nodeId, string dcf)
        {
            // The ID box is a HexTextBox, so the text is read as hexadecimal: "17" becomes node
            // 0x17, which is 23.
            UiPump.Field<HexTextBox>(builder, "ntbNodeID").Text = nodeId;
            UiPump.Field<TextBox>(builder, "txtDcf").Text = dcf;
            UiPump.Field<Button>(builder, "btnCreate").PerformClick();
        }

        [Fact]
        public void EachPlainWindowCreatesItsNodeOpensItsDialogsAndClears()
        {
            frmBridgeMain main = TestSupport.Connect();
            // The three arrays run in step: index i pairs a menu item with its node ID and the
            // stem of its DCF file under stubs/dcf.
            var windows = new[] { "hrTurretToolStripMenuItem", "dMFocusToolStripMenuItem", "dMRingSpotToolStripMenuItem" };
            var files = new[] { "HrTurret", "DualMotorFocus", "RingSpot" };
            var ids = new[] { "17", "18", "19" };
            for (int i = 0; i < windows.Length; i++)
            {
                Form window;
                NodeBuilder builder = Open(main, windows[i], out window);
                Exercise(builder, window, ids[i], files[i]);
                // Closing each window before the next Open keeps that Open's comparison down to
                // one new form.
                window.Close();
            }
            // The default profile opens as a modal dialog, so Exercise runs inside the InDialog
            // callback while that dialog is showing, here with node ID 1.
            TestSupport.InDialog<frmDefaultNodeProfile>(() => UiPump.Field<ToolStripMenuItem>(main, "defaultProfileToolStripMenuItem").PerformClick(),
                profile => Exercise(UiPump.Field<NodeBuilder>(profile, "nodeBuilder"), profile, "1", "DefaultProfile"));
            main.Close();
        }

        private static void Exercise(NodeBuilder builder, Form window, string id, string file)
        {
            Create(builder, id, UiPump.RepoPath("stubs/dcf/" + file + ".dcf"));
            // After a successful create the same button reads Clear, and the node ID is the hex
            // value of the text, e.g. "18" gives 0x18, which is 24.
            Assert.Equal("Clear", UiPump.Field<Button>(builder, "btnCreate").Text);
            Assert.Equal(System.Convert.ToByte(id, 16), builder.ActiveNode.NodeId);

            // The NMT dialog is modal; sending the first command in its list and then reading the
            // state must give Operational.
            TestSupport.InDialog<frmNodeNmt>(() => UiPump.Field<Button>(builder, "btnNmt").PerformClick(), nmt =>
            {
                UiPump.Field<ComboBox>(nmt, "cmbNmtCommand").SelectedIndex = 0;
                UiPump.Field<Button>(nmt, "btnNmtCommand").PerformClick();
                UiPump.Field<Button>(nmt, "btnGetNmtState").PerformClick();
                Assert.Equal("Operational", UiPump.Field<TextBox>(nmt, "txtNmtState").Text);
            });
            // The identity dialog's device name is expected to equal the window's title.
            TestSupport.InDialog<frmNodeProperties>(() => UiPump.Field<Button>(builder, "btnIdentity").PerformClick(), identity =>
                Assert.Equal(window.Text, UiPump.Field<TextBox>(identity, "txtManDeviceName").Text));

            // A second click on the button, now labelled Clear, drops the node and sets the label
            // back to Create.
            UiPump.Field<Button>(builder, "btnCreate").PerformClick();
            Assert.Null(builder.ActiveNode);
            Assert.Equal("Create", UiPump.Field<Button>(builder, "btnCreate").Text);

            // A DCF path that does not exist must raise exactly one message box naming the path,
            // and must leave the builder without a node.
            var messages = UiPump.MessageBoxes(() => Create(builder, id, "/no/such/file.dcf"));
            Assert.Contains("/no/such/file.dcf", messages.Single());
            Assert.Null(builder.ActiveNode);
        }

        [Fact]
        public void TheNodeBuilderRemembersIdAndDcfPerDeviceName()
        {
            frmBridgeMain main = TestSupport.Connect();
            Form window;
            NodeBuilder builder = Open(main, "dMFocusToolStripMenuItem", out window);
            string dcf = UiPump.RepoPath("stubs/dcf/DualMotorFocus.dcf");
            Create(builder, "18", dcf);
            window.Close();

            // A new window of the same kind comes back with the ID and DCF last used under its
            // device name.
            builder = Open(main, "dMFocusToolStripMenuItem", out window);
            Assert.Equal(0x18, builder.NodeId);
            Assert.Equal(dcf, builder.DcfFileName);
            window.Close();
            // A window for a different device keeps its own DCF, so the remembered values are not
            // shared between devices.
            builder = Open(main, "dMRingSpotToolStripMenuItem", out window);
            Assert.NotEqual(dcf, builder.DcfFileName);
            window.Close();
            main.Close();
        }

        [Fact]
        public void IdentityShowsTheDecodedEllalinSerialAndLeavesMissingEntriesEmpty()
        {
            frmBridgeMain main = TestSupport.Connect();
            Form window;
            NodeBuilder builder = Open(main, "dMRingSpotToolStripMenuItem", out window);
            Create(builder, "19", UiPump.RepoPath("stubs/dcf/RingSpot.dcf"));
            // The serial box shows the EllalinSerial text for the raw number, then two spaces and
            // the number in hex in parentheses: 0x01234567 shows as (1234567).
            TestSupport.InDialog<frmNodeProperties>(() => UiPump.Field<Button>(builder, "btnIdentity").PerformClick(), identity =>
            {
                Assert.Equal("2.0", UiPump.Field<TextBox>(identity, "txtManHwVersion").Text);
                Assert.Equal("2.1.0", UiPump.Field<TextBox>(identity, "txtManSwVersion").Text);
                Assert.Equal("6F67795A", UiPump.Field<TextBox>(identity, "txtVendorId").Text);
                Assert.Equal("37", UiPump.Field<TextBox>(identity, "txtProductCode").Text);
                Assert.Equal("1", UiPump.Field<TextBox>(identity, "txtMajorRevision").Text);
                Assert.Equal("2", UiPump.Field<TextBox>(identity, "txtMinorRevision").Text);
                Assert.Equal(EllalinSerial.ParseEllalinSerialNumber(0x01234567u) + "  (1234567)", UiPump.Field<TextBox>(identity, "txtSerialNumber").Text);
            });
            window.Close();

            builder = Open(main, "hrTurretToolStripMenuItem", out window);
            Create(builder, "17", UiPump.RepoPath("stubs/dcf/HrTurret.dcf"));
            // For the HR Turret DCF the version boxes stay empty, and the serial shows as plain
            // 12345, without a decoded form or parentheses.
            TestSupport.InDialog<frmNodeProperties>(() => UiPump.Field<Button>(builder, "btnIdentity").PerformClick(), identity =>
            {
                Assert.Equal("HR Turret", UiPump.Field<TextBox>(identity, "txtManDeviceName").Text);
                Assert.Equal("", UiPump.Field<TextBox>(identity, "txtManHwVersion").Text);
                Assert.Equal("", UiPump.Field<TextBox>(identity, "txtManSwVersion").Text);
                Assert.Equal("12345", UiPump.Field<TextBox>(identity, "txtSerialNumber").Text);
            });
            window.Close();
            main.Close();
        }
    }
}
