/*
 * Shows a node's LSS identity in read-only boxes: RunInquiry asks the shared LssMaster for vendor,
 * product code, revision, serial and node ID, and runs on load and on each Update click.
 */
using System;
using System.Windows.Forms;

using Ellalin.Metrology.Can.Lss;


namespace BridgeTest
{
    public partial class frmLssInquiry : Form
    {

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public frmLssInquiry()
        {
            InitializeComponent();
        }

        #endregion


        public const int EllalinVendorId = 0x6F67795A;

        /// <summary>
        /// Runs and updates all attributes.
        /// </summary>
        void RunInquiry()
        {
            LssMaster lss = LssMaster.Instance;

            // Each inquiry has its own try, so one that throws leaves its box unchanged while the
            // rest still run.
            try
            {
                txtVendorId.Text = lss.InquireVendorId().ToString();
            }
            catch {}

            try
            {
                txtProductCode.Text = lss.InquireProductCode().ToString();
            }
            catch {}

            try
            {
                uint rev = lss.InquireRevisionNumber();
                // Low 16 bits are the minor number, high 16 the major; 0x00020005 shows major 2,
                // minor 5.
                uint minor = ((rev & 0x0000FFFF) >> 0);
                uint major = ((rev & 0xFFFF0000) >> 16);
                txtMinorRevision.Text = minor.ToString();
                txtMajorRevision.Text = major.ToString();
            }
            catch {}

            try
            {
                // The vendor ID is asked again; a match adds a parsed serial before the hex value.
                uint serial = lss.InquireSerialNumber();
                // See if its a Ellalin vendor
                if (EllalinVendorId == lss.InquireVendorId())
                {
                    txtSerialNumber.Text = EllalinSerial.ParseEllalinSerialNumber(serial)
                        + "  (" + serial.ToString("X") + ")";
                }
                else
                {
                    txtSerialNumber.Text = serial.ToString("X");
                }
            }
            catch {}

            try
            {
                // Node 10 is shown as "0xA".
                txtNodeId.Text = "0x" + lss.InquireNodeId().ToString("X");
            }
            catch {}
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            RunInquiry();
        }

        private void frmLssInquiry_Load(object sender, EventArgs e)
        {
            RunInquiry();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

    }
}
