using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BridgeTest.Controls;
using BridgeTest.Device;
using Ellalin.Metrology.Can.Device;
using log4net.Appender;
using log4net.Config;
using Xunit;

namespace BridgeTest.Tests
{
    /// <summary>The RFID transceiver, CANcoder and temperature sensor windows on the stand-in's nodes.</summary>
    public class SensorWindowTests
    {
        /// <summary>
        /// Finds the new window by comparing the open forms before and after the menu click, so
        /// Single throws if the click opened no window or more than one; DoEvents lets the clicked
        /// item's window show first.
        /// </summary>
        private static Form Open(frmBridgeMain main, string menuItem)
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            UiPump.Field<ToolStripMenuItem>(main, menuItem).PerformClick();
            Application.DoEvents();
            return Application.OpenForms.Cast<Form>().Except(before).Single();
        }

        /// <summary>
        /// The node ID box takes hex, so "71" here is the node 0x71 that the tests address on
        /// Bridge1; the DCF path is resolved from the project folder by RepoPath.
        /// </summary>
        private static void Create(Form window, string nodeId, string dcf)
        {
            NodeBuilder builder = UiPump.Field<NodeBuilder>(window, "nodeBuilder");
            UiPump.Field<HexTextBox>(builder, "ntbNodeID").Text = nodeId;
            UiPump.Field<TextBox>(builder, "txtDcf").Text = UiPump.RepoPath("stubs/dcf/" + dcf + ".dcf");
            UiPump.Field<Button>(builder, "btnCreate").PerformClick();
        }

        /// <summary>
        /// Reading through Control lets one helper serve text boxes, rich text boxes and any other
        /// control whose Text is checked.
        /// </summary>
        private static string Text(Form window, string box)
        {
            return UiPump.Field<Control>(window, box).Text;
        }

        private static bool Checked(Form window, string box)
        {
            return UiPump.Field<CheckBox>(window, box).Checked;
        }

        [Fact]
        public void RfidWindowShowsReadsAndWritesTheLabel()
        {
            frmBridgeMain main = TestSupport.Connect();
            Form window = Open(main, "rFIDTransceiverToolStripMenuItem");
            Create(window, "71", "RFIdTransceiver");
            // These first values are what the window shows right after the node is created, before
            // any read.
            Assert.Equal("1234567", Text(window, "txtBxSerNum"));
            Assert.Equal("3440", Text(window, "txtBxMemSize"));
            Assert.Equal("BridgeTest sample label", Text(window, "txtBxData"));

            // The serial number goes to 0x2000 sub 0 as a four-byte little-endian int, and the
            // label goes to 0x2002 as ASCII bytes; the window only shows them after btnRead.
            TestSupport.Bridge1.SetDeviceValue(0x71, 0x2000, 0, BitConverter.GetBytes(7654321));
            TestSupport.Bridge1.SetDeviceValue(0x71, 0x2002, 0, Encoding.ASCII.GetBytes("new tag"));
            UiPump.Field<Button>(window, "btnRead").PerformClick();
            Assert.Equal("7654321", Text(window, "txtBxSerNum"));
            Assert.Equal("new tag", Text(window, "txtBxData"));

            UiPump.Field<RichTextBox>(window, "txtBxData").Text = "written label";
            UiPump.Field<Button>(window, "btnWrite").PerformClick();
            Assert.Equal("written label", Encoding.ASCII.GetString(TestSupport.Bridge1.GetDeviceValue(0x71, 0x2002, 0)));

            // 3441 characters is one more than the 3440 memory size the window showed, so the
            // write must be refused with a single message box.
            UiPump.Field<RichTextBox>(window, "txtBxData").Text = new string('x', 3441);
            var messages = UiPump.MessageBoxes(() => UiPump.Field<Button>(window, "btnWrite").PerformClick());
            Assert.Equal("Cannot Write a byte array longer than 3440 bytes to the label.", messages.Single());
            // After the refused write, both the box and the device still hold the last label
            // written.
            Assert.Equal("written label", Text(window, "txtBxData"));
            Assert.Equal("written label", Encoding.ASCII.GetString(TestSupport.Bridge1.GetDeviceValue(0x71, 0x2002, 0)));
            main.Close();
        }

        [Fact]
        public void CanCoderWindowShowsTheNodeDrivesItAndFollowsItsChanges()
        {
            frmBridgeMain main = TestSupport.Connect();
            Form window = Open(main, "cANcoderEncoderToolStripMenuItem");
            Create(window, "30", "CanCoder");
            Assert.True(UiPump.Field<RadioButton>(window, "idleStatus").Checked);
            Assert.True(Checked(window, "isMeasure1Present") && Checked(window, "isReferencePresent") && Checked(window, "isDllLock"));
            Assert.True(Checked(window, "isLaserLocked") && Checked(window, "isHomeRequired"));
            Assert.False(Checked(window, "isSystemError") || Checked(window, "isMeasure2Present") || Checked(window, "isBusy"));
            Assert.Equal("0", Text(window, "buffSizeBox"));
            Assert.Equal("0", Text(window, "chan1PosBox"));
            Assert.Equal("0", Text(window, "chan2VelocityBox"));
            Assert.Equal("0.25", Text(window, "stepResBox"));
            Assert.Equal(0, ((DataTable)UiPump.Field<DataGridView>(window, "captureBuffGrid").DataSource).Rows.Count);

            // The two reset buttons each write the single byte 1, and setting a NumericUpDown
            // writes its value at once: the presets as uint32 and the capture trigger as uint16.
            UiPump.Field<Button>(window, "resetHomeButton").PerformClick();
            UiPump.Field<Button>(window, "resetButton").PerformClick();
            UiPump.Field<NumericUpDown>(window, "chan1PresetBox").Value = 42;
            UiPump.Field<NumericUpDown>(window, "chan2PresetBox").Value = 17;
            UiPump.Field<NumericUpDown>(window, "captureTriggerBox").Value = 9;
            Assert.Equal(new byte[] { 1 }, TestSupport.Bridge1.GetDeviceValue(0x30, 0x200C, 0));
            Assert.Equal(new byte[] { 1 }, TestSupport.Bridge1.GetDeviceValue(0x30, 0x200D, 0));
            Assert.Equal(42u, BitConverter.ToUInt32(TestSupport.Bridge1.GetDeviceValue(0x30, 0x2009, 0), 0));
            Assert.Equal(17u, BitConverter.ToUInt32(TestSupport.Bridge1.GetDeviceValue(0x30, 0x200A, 0), 0));
            Assert.Equal(9, BitConverter.ToUInt16(TestSupport.Bridge1.GetDeviceValue(0x30, 0x200B, 0), 0));

            // The status word, signed position, velocity and float step resolution are pushed by
            // the node with no button press, so the test waits for the step resolution, the last
            // value set, and then checks the others directly.
            TestSupport.Bridge1.SetDeviceValue(0x30, 0x2000, 0, BitConverter.GetBytes(0x00007030));
            TestSupport.Bridge1.SetDeviceValue(0x30, 0x2004, 0, BitConverter.GetBytes(-1500));
            TestSupport.Bridge1.SetDeviceValue(0x30, 0x2007, 0, BitConverter.GetBytes(320));
            TestSupport.Bridge1.SetDeviceValue(0x30, 0x2008, 0, BitConverter.GetBytes(0.5f));
            Assert.True(UiPump.Until(() => Text(window, "stepResBox") == "0.5"));
            Assert.True(Checked(window, "isSystemError"));
            Assert.False(Checked(window, "isHomeRequired"));
            Assert.Equal("-1500", Text(window, "chan1PosBox"));
            Assert.Equal("320", Text(window, "chan2VelocityBox"));

            // The byte 1 at 0x2001 is checked to show as the armed state.
            TestSupport.Bridge1.SetDeviceValue(0x30, 0x2001, 0, new byte[] { 1 });
            Assert.True(UiPump.Until(() => UiPump.Field<RadioButton>(window, "armedStatus").Checked));
            var samples = new[] { 5, -7, 123456 };
            // Three int32 samples make a 12-byte buffer at 0x2003; the buffer and its count of 3
            // are set before the status turns Ready, and the grid must list the samples in the
            // same order.
            TestSupport.Bridge1.SetDeviceValue(0x30, 0x2003, 0, samples.SelectMany(BitConverter.GetBytes).ToArray());
            TestSupport.Bridge1.SetDeviceValue(0x30, 0x2002, 0, BitConverter.GetBytes((ushort)3));
            TestSupport.Bridge1.SetDeviceValue(0x30, 0x2001, 0, new byte[] { (byte)CanCoderCaptureBufferStatus.Ready });
            DataGridView grid = UiPump.Field<DataGridView>(window, "captureBuffGrid");
            Assert.True(UiPump.Until(() => ((DataTable)grid.DataSource).Rows.Count == 3));
            Assert.Equal(samples, ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => (int)r["Value"]).ToArray());
            Assert.Equal("3", Text(window, "buffSizeBox"));
            main.Close();
        }

        [Fact]
        public void TemperatureSensorWindowShowsReadsAndFollowsChannel2()
        {
            frmBridgeMain main = TestSupport.Connect();
            Form window = Open(main, "temperatureSensorToolStripMenuItem");
            Create(window, "70", "TemperatureSensor");
            Assert.Equal("23.4", Text(window, "textBox1"));

            // The window shows the raw short in tenths of a degree, so -45 reads as -4.5.
            TestSupport.Bridge1.SetDeviceValue(0x70, 0x2000, 2, BitConverter.GetBytes((short)-45));
            UiPump.Field<Button>(window, "btnReadTemperature").PerformClick();
            Assert.Equal("-4.5", Text(window, "textBox1"));

            // Channel 1 is not the window's channel; channel 2 then comes in a TPDO.
            TestSupport.Bridge1.SetDeviceValue(0x70, 0x2000, 1, BitConverter.GetBytes((short)300));
            TestSupport.Bridge1.SetDeviceValue(0x70, 0x2000, 2, BitConverter.GetBytes((short)251));
            // 251 on channel 2 reaches the window without btnReadTemperature, so the test waits
            // for 25.1 to show.
            Assert.True(UiPump.Until(() => Text(window, "textBox1") == "25.1"));
            main.Close();
        }

        [Fact]
        public void TheTrackerTheSectionNamesLogsTheSensorsEmcy()
        {
            // The MemoryAppender keeps log4net events in memory, so the test can search the
            // rendered messages for the EMCY line.
            var memory = new MemoryAppender();
            BasicConfigurator.Configure(memory);
            frmBridgeMain main = TestSupport.Connect();
            Form window = Open(main, "temperatureSensorToolStripMenuItem");
            Create(window, "70", "TemperatureSensor");

            // The node sends an EMCY (0x4210: temperature too high), as its own frame on the bus.
            MethodInfo send = TestSupport.Bridge1.GetType().GetMethod("Enqueue", BindingFlags.Instance | BindingFlags.NonPublic);
            // Enqueue is non-public and is called by reflection. The COB-ID 0x80 + 0x70 is the
            // EMCY identifier of node 0x70. The first two data bytes are the little-endian error
            // code 0x4210, and the third is the CANopen error register.
            send.Invoke(TestSupport.Bridge1, new object[] { 0x80u + 0x70, new byte[] { 0x10, 0x42, 0x09, 0, 0, 0, 0, 0 } });
            // Node 112 is the decimal form of node ID 0x70.
            Assert.True(UiPump.Until(() => memory.GetEvents().Any(e => e.RenderedMessage.Contains("Node 112: EMCY 0x4210 (Temperature)"))));
            main.Close();
        }
    }
}
