/*
 * Tests the LSS window and its inquiry dialog against nodes 0x15 and 0x16 on Bridge1, and also
 * calls the shared LSS master singleton directly to check the state the window left. Each test
 * connects, opens a new LSS window from the Tools menu and usually selects one node with Enable,
 * which types an identity and presses Enable LSS. Configuring and storing then act on the selected
 * node only. Closing the window shuts the master's service down, as the last test checks.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BridgeTest.Controls;
using Ellalin.Metrology.Can.Lss;
using Xunit;

namespace BridgeTest.Tests
{
    /// <summary>Tools > LSS and its inquiry dialog, against the stand-in's nodes (their 0x1018).</summary>
    public class LssTests
    {
        /// <summary>
        /// IDs of the two nodes the tests select, with product codes 0x15 and 0x16.
        /// </summary>
        private const byte DiffuserDiskId = 0x15;
        private const byte NDWheelId = 0x16;

        private static frmLss OpenLss(frmBridgeMain main)
        {
            // Forms already open are set aside so that exactly one new LSS window must appear;
            // Single fails if the menu opened none or several.
            var before = Application.OpenForms.OfType<frmLss>().ToList();
            UiPump.Field<ToolStripMenuItem>(main, "lSSToolStripMenuItem").PerformClick();
            Application.DoEvents();
            return Application.OpenForms.OfType<frmLss>().Except(before).Single();
        }

        private static void Set(frmLss lss, string field, string text)
        {
            UiPump.Field<TextBox>(lss, field).Text = text;
        }

        /// <summary>Types the identity of the node, as its DCF gives it, and clicks Enable LSS.</summary>
        private static System.Collections.Generic.List<string> Enable(frmLss lss, string product, string serial, bool ellalinFormat)
        {
            // Vendor ID and revision 1.0 are the same for both nodes; only the product code and
            // serial differ.
            Set(lss, "txtVendorId", "0x6F67795A");
            Set(lss, "txtProductCode", product);
            Set(lss, "txtMajorRevision", "1");
            Set(lss, "txtMinorRevision", "0");
            Set(lss, "txtSerialNumber", serial);
            // The serial-format box decides how txtSerialNumber is read: a number such as "0x15"
            // when off, a formatted serial such as "AB2310042" when on.
            UiPump.Field<CheckBox>(lss, "chkEllalinSerialFormat").Checked = ellalinFormat;
            // Returns the text of any message box the Enable click raises, so callers can check
            // for none or for the error.
            return UiPump.MessageBoxes(() => UiPump.Field<Button>(lss, "ubtEnableLss").PerformClick());
        }

        private static string Status(frmLss lss)
        {
            return UiPump.Field<StatusBar>(lss, "stbLss").Text;
        }

        private static void Close(frmLss lss, frmBridgeMain main)
        {
            lss.Close();
            main.Close();
        }

        [Fact]
        public void EnableLssSelectsTheNodeWithThatIdentity()
        {
            frmBridgeMain main = TestSupport.Connect();
            frmLss lss = OpenLss(main);

            // Product and serial 0x15 select the node with ID 0x15, as the master's inquiry
            // confirms; each selection is undone with Disable before the next one.
            Assert.Empty(Enable(lss, "0x15", "0x15", false));
            Assert.Equal("Configuration Enabled", Status(lss));
            Assert.Equal(DiffuserDiskId, LssMaster.Instance.InquireNodeId());
            UiPump.Field<Button>(lss, "btnDisableLss").PerformClick();

            Assert.Empty(Enable(lss, "0x16", "AB2310042", true));
            Assert.Equal("Configuration Enabled", Status(lss));
            Assert.Equal(NDWheelId, LssMaster.Instance.InquireNodeId());
            UiPump.Field<Button>(lss, "btnDisableLss").PerformClick();

            // An identity that matches no node, here the product of one node and the serial of the
            // other, gives one message and leaves the status bar empty.
            var messages = Enable(lss, "0x15", "0x16", false);
            Assert.Contains("No node acknowledged", messages.Single());
            Assert.Equal("", Status(lss));
            Close(lss, main);
        }

        [Fact]
        public void ConfigureNodeIdMovesTheNodeAtItsNextResetCommunication()
        {
            frmBridgeMain main = TestSupport.Connect();
            frmLss lss = OpenLss(main);
            Enable(lss, "0x15", "0x15", false);

            var uneNodeId = UiPump.Field<NumericTextBox>(lss, "uneConfigNodeId");
            foreach (int refused in new[] { 0, 127 })
            {
                // Both 0 and 127 get the same message box from the window.
                uneNodeId.IntValue = refused;
                var messages = UiPump.MessageBoxes(() => UiPump.Field<Button>(lss, "btnConfigNodeId").PerformClick());
                Assert.Equal("Node ID out of range.", messages.Single());
            }
            // 0x50 is accepted, but the node moves to it only at a reset communication, sent below
            // from the main window.
            uneNodeId.IntValue = 0x50;
            UiPump.Field<Button>(lss, "btnConfigNodeId").PerformClick();
            UiPump.Field<Button>(lss, "btnDisableLss").PerformClick();

            // Main window: NMT ResetComm to all nodes, then Scan Nodes.
            UiPump.Field<CheckBox>(main, "chkAllNodes").Checked = true;
            UiPump.Field<ComboBox>(main, "cmbNmtCommand").SelectedIndex = 4;
            UiPump.Field<Button>(main, "btnNmtCommand").PerformClick();
            // HasValue becomes true once a node at 0x50 has a state on the bridge, which shows the
            // new ID took effect.
            Assert.True(UiPump.Until(() => TestSupport.Bridge1.GetNodeState(0x50).HasValue));
            UiPump.Field<Button>(main, "btnScanNodes").PerformClick();
            // Rows with more than two sub-items are kept; IDs appear as hex text without a prefix,
            // so 0x50 is "50" and the old "15" must be gone.
            var found = UiPump.Field<ListView>(main, "lsvNodes").Items.Cast<ListViewItem>()
                .Where(i => i.SubItems.Count > 2).Select(i => i.Text).ToList();
            Assert.Contains("50", found);
            Assert.DoesNotContain("15", found);
            Close(lss, main);
        }

        [Fact]
        public void ConfigureBitTimingAndStoreKeepTheBitRateInTheNode()
        {
            frmBridgeMain main = TestSupport.Connect();
            frmLss lss = OpenLss(main);
            Enable(lss, "0x16", "AB2310042", true);

            UiPump.Field<ComboBox>(lss, "cbxBaudRate").Text = "250";
            // Configure sets the rate in the selected node and Store keeps it; the store raises no
            // message box.
            UiPump.Field<Button>(lss, "btnConfigureBaudRate").PerformClick();
            Assert.Empty(UiPump.MessageBoxes(() => UiPump.Field<Button>(lss, "btnStoreConfig").PerformClick()));

            // CiA 305 table 0: index 3 is 250 kbit/s. Only the selected node changed.
            Assert.Equal((byte)3, TestSupport.Bridge1.GetStoredBitTiming(NDWheelId));
            Assert.Equal((byte)2, TestSupport.Bridge1.GetStoredBitTiming(DiffuserDiskId));
            Close(lss, main);
        }

        [Fact]
        public void DisableLssReturnsToWaitingAndStopsEveryNode()
        {
            frmBridgeMain main = TestSupport.Connect();
            frmLss lss = OpenLss(main);
            Enable(lss, "0x15", "0x15", false);

            // Disable clears the status bar and leaves every node on the bridge at state 0x04.
            UiPump.Field<Button>(lss, "btnDisableLss").PerformClick();

            Assert.Equal("", Status(lss));
            Assert.All(TestSupport.Bridge1.NodeIds, id => Assert.Equal((byte?)0x04, TestSupport.Bridge1.GetNodeState(id)));
            // Waiting: no node answers an inquiry any more, and a store is refused as not acknowledged.
            Assert.Throws<LssCommandNotAcknowledgedException>(() => LssMaster.Instance.InquireNodeId());
            var messages = UiPump.MessageBoxes(() => UiPump.Field<Button>(lss, "btnStoreConfig").PerformClick());
            Assert.Contains("No node answered LSS store configuration", messages.Single());
            Close(lss, main);
        }

        [Fact]
        public void InquiryShowsTheSelectedNodesIdentityAndUpdateAsksAgain()
        {
            frmBridgeMain main = TestSupport.Connect();
            frmLss lss = OpenLss(main);
            Enable(lss, "0x16", "AB2310042", true);

            // InDialog presses the button that opens the modal inquiry dialog and runs the checks
            // while it is shown.
            TestSupport.InDialog<frmLssInquiry>(() => UiPump.Field<Button>(lss, "btnInquiry").PerformClick(), inquiry =>
            {
                Func<string, TextBox> box = name => UiPump.Field<TextBox>(inquiry, name);
                // Vendor ID and product code are shown in decimal, so 0x16 appears as "22", while
                // the node ID is shown in hex with a 0x prefix.
                Assert.Equal(0x6F67795A.ToString(), box("txtVendorId").Text);
                Assert.Equal("22", box("txtProductCode").Text);
                Assert.Equal("1", box("txtMajorRevision").Text);
                Assert.Equal("0", box("txtMinorRevision").Text);
                // The serial box holds the parsed serial, two spaces, then the raw value in hex in
                // parentheses.
                Assert.Equal(EllalinSerial.ParseEllalinSerialNumber(0x607B62u) + "  (607B62)", box("txtSerialNumber").Text);
                Assert.Equal("0x16", box("txtNodeId").Text);

                // Two boxes are blanked so that Update must refill them from a new inquiry.
                box("txtNodeId").Text = "";
                box("txtProductCode").Text = "";
                UiPump.Field<Button>(inquiry, "btnUpdate").PerformClick();
                Assert.Equal("0x16", box("txtNodeId").Text);
                Assert.Equal("22", box("txtProductCode").Text);
            });
            Close(lss, main);
        }

        [Fact]
        public void LssWithNoBridgeConnectedSaysWhyAndStaysDisabled()
        {
            frmBridgeMain main = TestSupport.OpenMain();
            frmLss lss = null;
            // OpenMain gives a window with no bridge connected; lss is assigned inside the lambda
            // so the form can still be checked after its message box is captured.
            var messages = UiPump.MessageBoxes(() => lss = OpenLss(main));

            Assert.Contains("no bridge is connected", messages.Single());
            // The window still opens, but disabled.
            Assert.False(lss.Enabled);
            Close(lss, main);
        }

        [Fact]
        public void TheMasterRefusesWhatCiA305Refuses()
        {
            frmBridgeMain main = TestSupport.Connect();
            frmLss lss = OpenLss(main);
            Enable(lss, "0x15", "0x15", false);

            // The node answers error code 1 for an id outside 1..127; 100 kbit/s has no table 0 entry.
            Assert.Throws<LssResponseException>(() => LssMaster.Instance.ConfigureNodeId(128));
            // The master itself refuses 100 with ArgumentOutOfRangeException, while 128 reaches
            // the node and comes back as an LSS error.
            Assert.Throws<ArgumentOutOfRangeException>(() => LssMaster.Instance.ConfigureBitTiming((Ellalin.Metrology.Can.Network.BaudRate)100));
            // After both refusals the same node is still selected and answers with ID 0x15.
            Assert.Equal(DiffuserDiskId, LssMaster.Instance.InquireNodeId());

            Close(lss, main);
            // Closing the LSS window shut the master's service down, so a second shutdown and any
            // inquiry raise LssInvalidOperationException.
            Assert.Throws<LssInvalidOperationException>(() => LssMaster.Instance.ShutdownService());
            Assert.Throws<LssInvalidOperationException>(() => LssMaster.Instance.InquireNodeId());
        }
    }
}
