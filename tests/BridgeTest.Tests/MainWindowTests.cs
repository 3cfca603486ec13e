/*
 * Exercises the main window against Bridge1: bridge scan and connect, node scan and find, NMT
 * commands, SDO reads and writes of each type, PDO transmit and request with their log, EMCY
 * logging and the bridge configuration dialog. Controls are reached by field name through F and
 * pressed with Click, which first brings up any tab page holding the button. Results are checked
 * both on the window and directly on Bridge1 or the bridge singleton. Settle is used where frames
 * arrive asynchronously, and also where a check is for a row that must not appear.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BridgeTest.Controls;
using Ellalin.Metrology.Can.EllalinCan.Bridge;
using Xunit;

namespace BridgeTest.Tests
{
    /// <summary>The main window's jobs, on the stand-in network's Bridge1 (DefaultProfile at node 1).</summary>
    public class MainWindowTests
    {
        private static T F<T>(object owner, string name)
        {
            // Short alias for UiPump.Field, which reads a private field of owner by name.
            return UiPump.Field<T>(owner, name);
        }

        private static void Click(object owner, string button)
        {
            Button control = F<Button>(owner, button);
            // A button on a hidden tab page can't be clicked: its page is brought up first.
            for (Control parent = control.Parent; parent != null; parent = parent.Parent)
            {
                // Each enclosing tab page is selected, outer ones too, so a button on a nested tab
                // becomes visible before it is clicked.
                if (parent is TabPage)
                {
                    ((TabControl)parent.Parent).SelectedTab = (TabPage)parent;
                }
            }
            control.PerformClick();
            // DoEvents lets work the click posts to the message queue finish before the caller
            // checks results.
            Application.DoEvents();
        }

        /// <summary>Lets the frames on their way reach the window.</summary>
        private static void Settle()
        {
            // The condition never holds, so Until pumps messages for its whole limit of 400.
            UiPump.Until(() => false, 400);
        }

        private static string Status(frmBridgeMain main)
        {
            return F<TextBox>(main, "txtStatus").Text;
        }

        private static void SelectNode(frmBridgeMain main, string hexId)
        {
            F<TextBox>(main, "txtNodeSelection").Text = hexId;
        }

        private static void Entry(frmBridgeMain main, string index, string subIndex, string typeRadio)
        {
            F<TextBox>(main, "txtSDOIndex").Text = index;
            F<TextBox>(main, "txtSDOSubIndex").Text = subIndex;
            F<RadioButton>(main, typeRadio).Checked = true;
        }

        private static string Read(frmBridgeMain main, string index, string typeRadio)
        {
            // Sub-index is always 0 for reads made through this helper.
            Entry(main, index, "0", typeRadio);
            // Clearing first keeps an old value from passing for the result of a read that failed.
            F<TextBox>(main, "txtSDORead").Clear();
            Click(main, "btnSDORead");
            return F<TextBox>(main, "txtSDORead").Text;
        }

        [Fact]
        public void ScanConnectRemembersTheBridgeThenDisconnectAndReset()
        {
            frmBridgeMain main = TestSupport.OpenMain();
            BridgeSelector selector = F<BridgeSelector>(main, "bridgeSelector");
            ComboBox bridges = F<ComboBox>(selector, "cbxBridgeList");
            Click(selector, "btnScanBridges");
            Assert.Equal(2, bridges.Items.Count);
            Assert.StartsWith("127.0.0.3", bridges.Items[1].ToString());
            bridges.SelectedIndex = 1;
            Click(selector, "btnConnect");
            StatusStrip strip = F<StatusStrip>(main, "statusStrip1");
            // The status strip shows the state, the IP address and the bridge's hardware string in
            // its first three items.
            Assert.Equal("Connected", strip.Items[0].Text);
            Assert.Equal("127.0.0.3", strip.Items[1].Text);
            Assert.Equal("000A35010002", strip.Items[2].Text);

            Click(selector, "btnBridgeReset");
            // After the reset, the last reset types have both PowerOn and Software set.
            Assert.Equal(BridgeResetTypes.PowerOn | BridgeResetTypes.Software, EllalinCanBridge.Instance.GetLastBridgeResetTypes());
            Click(selector, "btnDisconnect");
            Assert.Equal("Disconnected", strip.Items[0].Text);
            Assert.False(EllalinCanBridge.Instance.IsConnected);
            main.Close();

            main = TestSupport.OpenMain();
            selector = F<BridgeSelector>(main, "bridgeSelector");
            Click(selector, "btnScanBridges");
            // A new window scans and preselects index 1, the bridge connected to before the first
            // window was closed.
            Assert.Equal(1, F<ComboBox>(selector, "cbxBridgeList").SelectedIndex);
            main.Close();
        }

        [Fact]
        public void ScanNodesListsNamesAndFindNodeTellsPresentFromAbsent()
        {
            frmBridgeMain main = TestSupport.Connect();
            ListView nodes = F<ListView>(main, "lsvNodes");
            // The first row is node 1 with its DCF name in the third column, and the number of
            // Found rows equals the number of nodes Bridge1 holds.
            ListViewItem first = nodes.Items[0];
            Assert.Equal("1", first.Text);
            Assert.Equal("Found", first.SubItems[1].Text);
            Assert.Equal("Default Profile", first.SubItems[2].Text);
            Assert.Equal(TestSupport.Bridge1.NodeIds.Count, nodes.Items.Cast<ListViewItem>().Count(i => i.SubItems[1].Text == "Found"));

            SelectNode(main, "1");
            Click(main, "btnFindNode");
            Assert.Equal("Found", F<TextBox>(main, "txtNodeState").Text);
            // Node 7 gets NotFound.
            SelectNode(main, "7");
            Click(main, "btnFindNode");
            Assert.Equal("NotFound", F<TextBox>(main, "txtNodeState").Text);
            main.Close();
        }

        [Fact]
        public void NmtCommandsChangeTheStateGetStateShows()
        {
            frmBridgeMain main = TestSupport.Connect();
            ComboBox command = F<ComboBox>(main, "cmbNmtCommand");
            SelectNode(main, "");
            // With no node ID typed and All Nodes off, Stop (index 1) leaves node 23 at 0x7F,
            // CANopen's pre-operational code.
            command.SelectedIndex = 1;
            Click(main, "btnNmtCommand");
            Assert.Equal((byte)0x7F, TestSupport.Bridge1.GetNodeState(23));
            SelectNode(main, "1");
            // Index 0 is Start; it changes node 1 only, since node 23 still shows 0x7F afterwards.
            command.SelectedIndex = 0;
            Click(main, "btnNmtCommand");
            Click(main, "btnGetNmtState");
            Assert.Equal("Operational", F<TextBox>(main, "txtNmtState").Text);
            Assert.Equal((byte)0x7F, TestSupport.Bridge1.GetNodeState(23));

            // With All Nodes on, Stop reaches node 1 and node 23 alike, and both end at 0x04.
            F<CheckBox>(main, "chkAllNodes").Checked = true;
            command.SelectedIndex = 1;
            Click(main, "btnNmtCommand");
            Click(main, "btnGetNmtState");
            Assert.Equal("Stopped", F<TextBox>(main, "txtNmtState").Text);
            Assert.Equal((byte)0x04, TestSupport.Bridge1.GetNodeState(23));
            main.Close();
        }

        [Fact]
        public void SdoReadShowsEachTypeAndTheAbortOfAMissingObject()
        {
            frmBridgeMain main = TestSupport.Connect();
            SelectNode(main, "1");
            // The type radio picks how many bytes are read and how they show: byte 0x5A shows as
            // 5A with 90 in decimal, and signed byte FE as -2.
            Assert.Equal("5A", Read(main, "2004", "rdoSdoByte"));
            Assert.Equal("90", F<TextBox>(main, "txtSDOReadDecimal").Text);
            Assert.Equal("FE", Read(main, "2005", "rdoSdoSByte"));
            Assert.Equal("-2", F<TextBox>(main, "txtSDOReadDecimal").Text);
            // The hex box shows raw two's-complement digits: FED4 is -300 as an int16, and
            // FFFE7960 is -100000 as an int32.
            Assert.Equal("FED4", Read(main, "2006", "rdoSdoInt16"));
            Assert.Equal("1234", Read(main, "2002", "rdoSdoUint16"));
            // The binary box pads with leading zeros and groups the digits with spaces; stripping
            // both leaves 0x1234 as 1001000110100.
            Assert.Equal("1001000110100", F<TextBox>(main, "txtSDOReadBin").Text.Replace(" ", "").TrimStart('0'));
            Assert.Equal("FFFE7960", Read(main, "2007", "rdoSdoInt32"));
            Assert.Equal("0", Read(main, "2001", "rdoSdoUInt32"));
            Assert.Equal("10203040506", Read(main, "2008", "rdoSdoUInt48"));
            Assert.Equal("102030405060708", Read(main, "2009", "rdoSdoUInt64"));
            // Single and double go through ToString so the expected text uses the current
            // culture's decimal separator.
            Assert.Equal(1.5.ToString(), Read(main, "200A", "rdoSdoSingle"));
            Assert.Equal(2.25.ToString(), Read(main, "200B", "rdoSdoDouble"));
            Assert.Equal("Hello", Read(main, "200C", "rdoSdoString"));
            Assert.Equal("01 02 03 04 05", Read(main, "200D", "rdoSdoOctect").Trim());

            // Index 0x2FFF does not exist on node 1: the read shows one message with the abort
            // code 0x06020000 written in decimal, and the bridge's last error becomes
            // ObjectDoesNotExist.
            var messages = UiPump.MessageBoxes(() => Read(main, "2FFF", "rdoSdoByte"));
            Assert.Contains("ResultCode: Aborted", messages.Single());
            Assert.Contains("AbortCode: " + 0x06020000u, messages.Single());
            Assert.Equal(BridgeErrorCode.ObjectDoesNotExist, EllalinCanBridge.Instance.GetLastBridgeError());
            main.Close();
        }

        [Fact]
        public void SdoWriteOfEachTypeInHexAndDecimalReachesTheNode()
        {
            frmBridgeMain main = TestSupport.Connect();
            SelectNode(main, "1");
            TextBox hex = F<TextBox>(main, "txtSDOWrite");
            TextBox dec = F<TextBox>(main, "txtSDOWriteDecimal");
            // Types the value into whichever box is editable, presses Write and requires no
            // message box; btnHex and btnDecimal decide which box is read-only.
            Action<string, string, string> write = (index, radio, text) =>
            {
                Entry(main, index, "0", radio);
                Assert.Empty(UiPump.MessageBoxes(() =>
                {
                    (hex.ReadOnly ? dec : hex).Text = text;
                    Click(main, "btnSDOWrite");
                }));
            };
            Click(main, "btnHex");
            // Hex input is written little-endian: 8001 as an int16 gives bytes 01 80, BEEF gives
            // EF BE, and A1A2A3A4A5A6 as a uint48 gives the six bytes reversed.
            write("2004", "rdoSdoByte", "A5");
            // For a signed byte, 80 is accepted and stored as the raw byte 0x80.
            write("2005", "rdoSdoSByte", "80");
            write("2006", "rdoSdoInt16", "8001");
            write("2000", "rdoSdoUint16", "BEEF");
            write("2001", "rdoSdoUInt32", "FFFFFFFE");
            write("2008", "rdoSdoUInt48", "A1A2A3A4A5A6");
            write("2009", "rdoSdoUInt64", "1122334455667788");
            write("200A", "rdoSdoSingle", 0.5.ToString());
            write("200B", "rdoSdoDouble", 0.125.ToString());
            // A string goes out as its character bytes, and octets are typed as space-separated
            // hex pairs.
            write("200C", "rdoSdoString", "Bye");
            write("200D", "rdoSdoOctect", "0A FF");
            Func<ushort, byte[]> node = index => TestSupport.Bridge1.GetDeviceValue(1, index, 0);
            Assert.Equal(new byte[] { 0xA5 }, node(0x2004));
            Assert.Equal(new byte[] { 0x80 }, node(0x2005));
            Assert.Equal(new byte[] { 0x01, 0x80 }, node(0x2006));
            Assert.Equal(new byte[] { 0xEF, 0xBE }, node(0x2000));
            Assert.Equal(BitConverter.GetBytes(0xFFFFFFFEu), node(0x2001));
            Assert.Equal(new byte[] { 0xA6, 0xA5, 0xA4, 0xA3, 0xA2, 0xA1 }, node(0x2008));
            Assert.Equal(BitConverter.GetBytes(0x1122334455667788ul), node(0x2009));
            Assert.Equal(BitConverter.GetBytes(0.5f), node(0x200A));
            Assert.Equal(BitConverter.GetBytes(0.125), node(0x200B));
            Assert.Equal(new byte[] { (byte)'B', (byte)'y', (byte)'e' }, node(0x200C));
            Assert.Equal(new byte[] { 0x0A, 0xFF }, node(0x200D));
            // A value that is no hex number is refused, and nothing is written.
            Entry(main, "2000", "0", "rdoSdoUint16");
            Assert.NotEmpty(UiPump.MessageBoxes(() => { hex.Text = "12G"; Click(main, "btnSDOWrite"); }));
            Assert.Equal(new byte[] { 0xEF, 0xBE }, node(0x2000));

            // In decimal mode -5 becomes 0xFB, -2 as an int16 becomes FE FF, and 281474976710655,
            // the largest uint48, becomes six FF bytes.
            Click(main, "btnDecimal");
            write("2004", "rdoSdoByte", "17");
            write("2005", "rdoSdoSByte", "-5");
            write("2006", "rdoSdoInt16", "-2");
            write("2000", "rdoSdoUint16", "65535");
            write("2001", "rdoSdoUInt32", "4000000000");
            write("2008", "rdoSdoUInt48", "281474976710655");
            write("2009", "rdoSdoUInt64", "1234567890123456789");
            Assert.Equal(new byte[] { 17 }, node(0x2004));
            Assert.Equal(new byte[] { 0xFB }, node(0x2005));
            Assert.Equal(new byte[] { 0xFE, 0xFF }, node(0x2006));
            Assert.Equal(new byte[] { 0xFF, 0xFF }, node(0x2000));
            Assert.Equal(BitConverter.GetBytes(4000000000u), node(0x2001));
            Assert.Equal(Enumerable.Repeat((byte)0xFF, 6), node(0x2008));
            Assert.Equal(BitConverter.GetBytes(1234567890123456789ul), node(0x2009));

            Entry(main, "2000", "0", "rdoSdoUint16");
            // A decimal value containing a letter is refused with exactly one message box, and
            // 0x2000 keeps FF FF.
            dec.Text = "12x";
            Assert.Single(UiPump.MessageBoxes(() => Click(main, "btnSDOWrite")));
            Assert.Equal(new byte[] { 0xFF, 0xFF }, node(0x2000));
            main.Close();
        }

        [Fact]
        public void PdoCobIdRegisterTransmitRequestAndTheLogMenus()
        {
            frmBridgeMain main = TestSupport.Connect();
            ListView log = F<ListView>(main, "lsvPdo");
            ComboBox function = F<ComboBox>(main, "cbxPdoFunc");
            SelectNode(main, "1");
            // Node 1 is started directly through the bridge, since in CANopen a node handles PDOs
            // only while operational.
            EllalinCanBridge.Instance.SetNodeState(1, Ellalin.Metrology.Can.DS301.NmtCommand.StartRemoteNode);

            // Function index 4 computes 201 for node 1, CANopen's receive PDO 1 COB-ID of 0x200
            // plus the node ID.
            function.SelectedIndex = 4;
            Click(main, "btnCalcCobId");
            Assert.Equal("201", F<TextBox>(main, "txtCobId").Text);
            F<TextBox>(main, "txtPdoSize").Text = "6";
            // As the reads below show, the node's mapping puts bytes 1-2 into 0x2000 and bytes 3-6
            // into 0x2001, little-endian: 34 12 reads as 1234 and 78 56 34 12 as 12345678.
            string[] bytes = { "34", "12", "78", "56", "34", "12" };
            for (int i = 0; i < bytes.Length; i++)
            {
                F<TextBox>(main, "txtPDOByte" + (i + 1)).Text = bytes[i];
            }
            Click(main, "btnTransmitPdo");
            Assert.Equal("1234", Read(main, "2000", "rdoSdoUint16"));
            Assert.Equal("12345678", Read(main, "2001", "rdoSdoUInt32"));

            // Function index 0 gives 181, transmit PDO 1 for node 1 (0x180 + 1).
            function.SelectedIndex = 0;
            Click(main, "btnCalcCobId");
            Click(main, "btnRequestPdo");
            // A request for a COB-ID not yet registered logs nothing; after Register, the same
            // request adds one row.
            Settle();
            Assert.Empty(log.Items);
            Click(main, "btnRegPDO");
            Assert.Equal("181", F<ComboBox>(main, "cbxRegPdos").Items[0]);
            Click(main, "btnRequestPdo");
            Settle();
            Assert.Single(log.Items);
            // The row has the COB-ID in column 3 and the data bytes in column 4, here 0x2000's
            // value 1234 sent as 34 12.
            Assert.Equal("181", log.Items[0].SubItems[3].Text);
            Assert.Equal("34 12", log.Items[0].SubItems[4].Text);

            F<TextBox>(main, "txtPDOBufSize").Text = "50";
            // The buffer size typed in the window is applied on Bridge1 at once.
            Click(main, "btnSetPdoBufSize");
            Assert.Equal(50, TestSupport.Bridge1.PdoBufferSize);

            F<MenuItem>(main, "mnuClearPdoEvents").PerformClick();
            Assert.Empty(log.Items);
            // The log menu item toggles: this click stops logging, so the request adds no row, and
            // the next click turns logging back on.
            F<MenuItem>(main, "mnuLogPdoEvents").PerformClick();
            Click(main, "btnRequestPdo");
            Settle();
            Assert.Empty(log.Items);
            F<MenuItem>(main, "mnuLogPdoEvents").PerformClick();
            F<MenuItem>(main, "mnuAutoScrollPdoEvents").PerformClick();
            // Filter Unregistered starts checked and this click clears it; with logging back on,
            // the request below adds one row to the cleared log.
            F<MenuItem>(main, "mnuFilterUnregisteredPdoEvents").PerformClick();
            Assert.False(F<MenuItem>(main, "mnuFilterUnregisteredPdoEvents").Checked);
            Click(main, "btnRequestPdo");
            Settle();
            Assert.Single(log.Items);
            main.Close();
        }

        [Fact]
        public void AShortRpdoGivesAnEmcyInTheLogOnceAfterAReconnect()
        {
            frmBridgeMain main = TestSupport.Connect();
            BridgeSelector selector = F<BridgeSelector>(main, "bridgeSelector");
            // Connect is pressed again on a window that is already connected; the single EMCY row
            // below shows the handlers were not added twice.
            Click(selector, "btnConnect");
            ListView log = F<ListView>(main, "lsvEmcy");
            SelectNode(main, "1");
            EllalinCanBridge.Instance.SetNodeState(1, Ellalin.Metrology.Can.DS301.NmtCommand.StartRemoteNode);
            F<ComboBox>(main, "cbxPdoFunc").SelectedIndex = 4;
            Click(main, "btnCalcCobId");
            // Only two bytes go to RPDO 201, fewer than the six its mapping takes, so node 1
            // answers with an EMCY.
            F<TextBox>(main, "txtPdoSize").Text = "2";
            F<TextBox>(main, "txtPDOByte1").Text = "1";
            F<TextBox>(main, "txtPDOByte2").Text = "2";
            Click(main, "btnTransmitPdo");
            Settle();
            Assert.Single(log.Items);
            Assert.Equal("1", log.Items[0].SubItems[1].Text);
            // Column 1 holds node ID 1 and column 5 the code 8210, CANopen's emergency code for a
            // PDO not processed because of its length.
            Assert.Equal("8210", log.Items[0].SubItems[5].Text);

            F<MenuItem>(main, "mnuClearEmcyEvents").PerformClick();
            Assert.Empty(log.Items);
            // Logging is switched off, so the second short PDO leaves the cleared log empty.
            F<MenuItem>(main, "mnuLogEmcyEvents").PerformClick();
            F<MenuItem>(main, "mnuAutoScrollEmcyEvents").PerformClick();
            Click(main, "btnTransmitPdo");
            Settle();
            Assert.Empty(log.Items);
            F<MenuItem>(main, "mnuStatusClear").PerformClick();
            Assert.Equal("", Status(main));
            main.Close();
            // The closed window's handlers are off the shared bridge.
            foreach (string bridgeEvent in new[] { "PdoReceived", "EllalinCanEmcyReceived" })
            {
                // F reads the event's backing delegate field on the bridge singleton; null means
                // no handler is attached at all.
                Delegate handlers = F<Delegate>(EllalinCanBridge.Instance, bridgeEvent);
                Assert.DoesNotContain(main, handlers == null ? new object[0] : handlers.GetInvocationList().Select(h => h.Target));
            }
        }

        [Fact]
        public void BridgeConfigurationGetsAndSetsTheBridgesSettings()
        {
            frmBridgeMain main = TestSupport.Connect();
            ToolStripMenuItem item = F<ToolStripMenuItem>(main, "bridgeConfigurationToolStripMenuItem");
            // InDialog presses the menu item that opens the modal configuration dialog and runs
            // the checks while it is shown.
            TestSupport.InDialog<frmBridgeConfiguration>(() => item.PerformClick(), dialog =>
            {
                Click(dialog, "btnGetBridgeConfiguration");
                Assert.Equal("127", F<TextBox>(dialog, "txtBridgeNodeId").Text);
                Assert.Equal("500", F<ComboBox>(dialog, "cbxBaudRAte").Text);
                Click(dialog, "btnGetBridgeVersion");
                Assert.Equal("2.3", F<TextBox>(dialog, "txtBridgeVersion").Text);
                Click(dialog, "btnUpdateStatus");
                Assert.Equal(BridgeResetTypes.PowerOn.ToString(), F<TextBox>(dialog, "txtResetCode").Text);
                Assert.Equal(BridgeErrorCode.None.ToString(), F<TextBox>(dialog, "txtLastError").Text);
                // Set TCP Timeout before a value is typed gives one message box; 3500 is then
                // accepted.
                Assert.Single(UiPump.MessageBoxes(() => Click(dialog, "btnSetTcpTimeout")));
                F<TextBox>(dialog, "txtTcpTimeout").Text = "3500";
                Click(dialog, "btnSetTcpTimeout");
                Click(dialog, "btnGetIpAddress");
                Assert.Equal("2", F<TextBox>(dialog, "txtIp4").Text);
                F<TextBox>(dialog, "txtIp4").Text = "9";
                Click(dialog, "btnSetIp");
            });
            Assert.Equal(3500, TestSupport.Bridge1.TcpTimeout);
            Assert.Equal("127.0.0.9", TestSupport.Bridge1.IPAddress);
            Assert.False(EllalinCanBridge.Instance.IsConnected, "an IP change of the connected bridge disconnects");

            main.Close();
            main = TestSupport.Connect();
            item = F<ToolStripMenuItem>(main, "bridgeConfigurationToolStripMenuItem");
            TestSupport.InDialog<frmBridgeConfiguration>(() => item.PerformClick(), dialog =>
            {
                F<ComboBox>(dialog, "cbxBaudRAte").SelectedItem = "250";
                // Node ID 300 is refused with one message box; 100 with 250 kbit/s is applied,
                // after which the main window shows Disconnected.
                F<TextBox>(dialog, "txtBridgeNodeId").Text = "300";
                Assert.Single(UiPump.MessageBoxes(() => Click(dialog, "btnSetBridgeConfiguration")));
                F<TextBox>(dialog, "txtBridgeNodeId").Text = "100";
                Click(dialog, "btnSetBridgeConfiguration");
            });
            Assert.Equal(100, TestSupport.Bridge1.NodeId);
            Assert.Equal(250, TestSupport.Bridge1.BaudRate);
            Assert.Equal("Disconnected", F<StatusStrip>(main, "statusStrip1").Items[0].Text);
            main.Close();
        }
    }
}
