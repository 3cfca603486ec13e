/*
 * Lets a user build an RFID transceiver node on the shared CAN bridge and read or write its label
 * data as ASCII text. Creating a node reads the device configuration from the chosen DCF file,
 * wraps a DS301 device for the chosen node ID in an RFIdTransceiver, initializes it and subscribes
 * to its state-change event. The text boxes are refreshed from the transceiver's serial number,
 * buffer size and label data right after creation and whenever that event fires, so a read shows
 * its result only through the event. Which controls are enabled depends on the bridge connection
 * and on whether a transceiver exists.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Ellalin.Metrology.Can.EllalinCan.Bridge;
using Ellalin.Metrology.Can.Device;
using Ellalin.Metrology.Can.Dcf;

namespace BridgeTest.Device
{
    public partial class frmRFIdTransceiver : Form
    {
        /// <summary>
        /// Taken from the bridge singleton at construction; a null or disconnected bridge disables
        /// the whole form.
        /// </summary>
        private EllalinCanBridge ellalinCanBridge = null;
        private RFIdTransceiver transceiver = null;

        public frmRFIdTransceiver()
        {
            InitializeComponent();

            this.ellalinCanBridge = EllalinCanBridge.Instance;
            this.SetEnabledControls();
        }

        /// <summary>
        /// Raised by the transceiver; refreshes all three text boxes from its current state.
        /// </summary>
        void RFIdTransceiverStateChanged(object sender, RFIdTransceiverChangedEventArgs e)
        {
            this.UpdateLabelDisplay();
        }

        private void nodeCreator_CreateNode(object sender, EventArgs e)
        {
            byte nodeId = nodeBuilder.NodeId;
            DcfReader reader = new DcfReader(nodeBuilder.DcfFileName);
            Ellalin.Metrology.Can.Configuration.DeviceConfiguration deviceConfig = reader.Read();
            Ellalin.Metrology.Can.DS301.IDS301Device device = new EllalinCanDS301Device(nodeId, deviceConfig, EllalinCanBridge.Instance);
            this.transceiver = new RFIdTransceiver(device);
            this.transceiver.Initialize();
            // The handler is attached only after Initialize, so the explicit refresh below is what
            // shows the state Initialize produced.
            this.transceiver.RFIdTransceiverStateChanged += new EventHandler<RFIdTransceiverChangedEventArgs>(RFIdTransceiverStateChanged);
            this.UpdateLabelDisplay();
            this.SetEnabledControls();

            nodeBuilder.ActiveNode = this.transceiver;
        }

        private void UpdateLabelDisplay()
        {
            if (this.transceiver != null)
            {
                this.txtBxSerNum.Text = this.transceiver.SerialNumber.ToString();
                this.txtBxMemSize.Text = this.transceiver.LabelDataBufferSize.ToString();
               
                // Null label data, for example before any read, leaves the data box empty.
                if (this.transceiver.LabelData != null)
                {
                    System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
                    this.txtBxData.Text = ascii.GetString(this.transceiver.LabelData);
                }
                else
                {
                    this.txtBxData.Text = string.Empty;
                }
            }
            else
            {
                this.txtBxSerNum.Text = string.Empty;
                this.txtBxMemSize.Text = string.Empty;
                this.txtBxData.Text = string.Empty;
            }
        }

        private void nodeCreator_ClearNode(object sender, EventArgs e)
        {
            if (this.transceiver != null)
            {
                // The text boxes are not cleared here and keep their last values until the next
                // refresh.
                this.transceiver.Dispose();
                this.transceiver = null;
            }

            this.SetEnabledControls();
        }

        private void SetEnabledControls()
        {
            // With no connected bridge every control, including the node builder, is disabled;
            // otherwise only the Read button is toggled.
            if ((this.ellalinCanBridge == null) || (this.ellalinCanBridge.IsConnected == false))
            {
                foreach (Control control in this.Controls)
                {
                    control.Enabled = false;
                }
            }
            else if (this.transceiver == null)
            {
                this.btnRead.Enabled = false;
            }
            else
            {
                this.btnRead.Enabled = true;
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            if (this.transceiver != null)
            {
                this.transceiver.ReadLabel();
            }
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
            byte[] data = ascii.GetBytes(this.txtBxData.Text);

            // ASCII gives one byte per character, so a 3441-character text is rejected and the box
            // is reset to the transceiver's last known label data, or emptied if there is none.
            if (data.Length > 3440)
            {
                MessageBox.Show("Cannot Write a byte array longer than 3440 bytes to the label.");
                this.UpdateLabelDisplay();
                return;
            }

            if (this.transceiver != null)
            {
                this.transceiver.WriteLabelDataBuffer(data);
            }
        }
    }
}
