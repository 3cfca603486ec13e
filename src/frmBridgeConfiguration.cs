/*
 * A tool window for one CAN bridge, with three tabs: IP address and bridge settings, last reset
 * and error status, and firmware version. Each button handler reads or checks its text boxes,
 * calls one method on the shared EllalinCanBridge, and shows the result in the form's controls. An
 * EllalinCanOpenException from the bridge is shown in a message box. Results go out through
 * StatusMessage, and ConfigurationUpdated and IpAddressSet are raised after a set. The IP handlers
 * read and change the address object that frmBridgeMain exposes as SelectedBridgeAddress.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BridgeTest.Controls;
using Ellalin.Metrology.Can.EllalinCan.Bridge;

namespace BridgeTest
{
	/// <summary>
	/// Reads and writes bridge settings through ellalinCanBridge and reports results through
	/// StatusMessage. The selected bridge address comes from parentForm.
	/// </summary>
	public class frmBridgeConfiguration : System.Windows.Forms.Form
	{
        /// <summary>
        /// The bridge every handler talks to; it is passed in by the owner and shared with it.
        /// </summary>
        private EllalinCanBridge ellalinCanBridge;
        /// <summary>
        /// Owner form, read for SelectedBridgeAddress by the two IP handlers.
        /// </summary>
        private frmBridgeMain parentForm;

        #region Events
        /// <summary>
        /// Several handlers raise this without a null check, so a subscriber must be attached
        /// before those buttons are used.
        /// </summary>
        public event StatusMessageEventHandler StatusMessage;
        /// <summary>
        /// Raised by the bridge Set button once the set call has been tried.
        /// </summary>
        public event EventHandler ConfigurationUpdated;
        /// <summary>
        /// Raised by the IP Set button after the address change has been tried.
        /// </summary>
        public event EventHandler IpAddressSet;
        #endregion

	    private System.ComponentModel.Container components = null;

        private TabPage tabPageConfiguration;
        private TabPage tabPageStatus;
        private TextBox txtIp1;
        private TextBox txtIp2;
        private TextBox txtIp3;
        private TextBox txtIp4;
        private GroupBox grpIpAddress;
        private Label lblResetCode;
        private Label lblLastError;
        private Label lblTcpTimeout;
        private Label lblBridgeVersion;
        private Button btnSetTcpTimeout;
        private Button btnSetIp;
        private Button btnGetIpAddress;
        private Button btnGetBridgeVersion;
        private Button btnUpdateStatus;
        private GroupBox grpBridge;
        private Button btnSetBridgeConfiguration;
        private Button btnGetBridgeConfiguration;
        private Label lblBridgeBaudRate;
        private Label lblBridgeNodeId;
        private TextBox txtResetCode;
        private TextBox txtLastError;
        private TextBox txtBridgeVersion;
        private TextBox txtBridgeNodeId;
        private TextBox txtTcpTimeout;
        private TabControl tabControl;
        private ComboBox cbxBaudRAte;
    
		/// <summary>
		/// Leaves the bridge and parent form null; the handlers dereference both, so working use
		/// needs the two-argument constructor.
		/// </summary>
		public frmBridgeConfiguration()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the references are
        /// stored.
        /// </summary>
        public frmBridgeConfiguration(frmBridgeMain f, EllalinCanBridge bridge)
            : this()
        {
            parentForm = f;
            ellalinCanBridge = bridge;
        }


        #region Event Handlers
        /// <summary>
        /// Reads node id and baud rate from the bridge and shows them. The combo box is matched by
        /// string, so a rate of 500 selects the item "500".
        /// </summary>
        private void btnGetBridgeConfiguration_Click(object sender, EventArgs e)
        {
            byte nodeId = 0;
            int baudRate = 0;

            try
            {
                ellalinCanBridge.GetBridgeConfiguration(out nodeId, out baudRate);

                txtBridgeNodeId.Text = nodeId.ToString();
                cbxBaudRAte.SelectedItem = baudRate.ToString();

                StatusMessage(this, new StatusMessageEventArgs("CAN_GetBridgeConfiguration: nodeId - " +
                    nodeId + " baud rate - " + baudRate + "\r\n"));
            }
            catch (EllalinCanOpenException ex)
            {
                MessageBox.Show(ex.Message, "Ellalin CAN Open Error");
                return;
            }
        }

        /// <summary>
        /// Checks that both fields are filled, that the node id is in range, and that the rate
        /// parses, then writes both to the bridge in one call.
        /// </summary>
        private void btnSetBridgeConfiguration_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtBridgeNodeId.Text))
            {
                MessageBox.Show("Unable to configure bridge, please specify a node id.");
                return;
            }

            if (string.IsNullOrWhiteSpace(cbxBaudRAte.Text))
            {
                MessageBox.Show("Unable to configure bridge, please specify valid baud rate.");
                return;
            }

            byte nodeId;

            // Node ids above 127 are refused here, and so is text that is no byte, e.g. 300.
            if (!byte.TryParse(txtBridgeNodeId.Text, out nodeId) || nodeId > 127)
            {
                MessageBox.Show("Unable to configure bridge, please specify a valid node id.");
                return;
            }

            // The combo box is a DropDownList, so its text is one of the five listed rates, such
            // as "250", and the conversion yields 250.
            int baudRate = Convert.ToInt32(cbxBaudRAte.Text);

            try
            {
                ellalinCanBridge.SetBridgeConfiguration(nodeId, baudRate);
            }
            catch (EllalinCanOpenException ex)
            {
                MessageBox.Show(ex.Message, "Ellalin CAN Open Error");
            }

            // The catch above does not return, so this event is raised also when the bridge
            // refused the settings.
            if (ConfigurationUpdated != null)
            {
                ConfigurationUpdated(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Any text int.TryParse accepts, such as "5000", is sent to the bridge unchanged.
        /// </summary>
        private void btnSetTcpTimeout_Click(object sender, EventArgs e)
        {
            int timeout;
            if (!int.TryParse(txtTcpTimeout.Text, out timeout))
            {
                MessageBox.Show("Unable to set the TCP timeout, please specify a valid timeout.");
                return;
            }

            try
            {
                ellalinCanBridge.SetTcpTimeout(timeout);
            }
            catch (EllalinCanOpenException ex)
            {
                MessageBox.Show(ex.Message, "Ellalin CAN Open Error");
            }
        }

        /// <summary>
        /// Splits the selected bridge's address into its first four bytes, one per text box.
        /// Nothing changes when no bridge is selected or its address is empty.
        /// </summary>
        private void btnGetIpAddress_Click(object sender, EventArgs e)
        {
            BridgeAddress bridge = parentForm.SelectedBridgeAddress;

            if ((bridge != null) && (bridge.IsEmpty == false))
            {
                txtIp1.Text = bridge.IPAddress.GetAddressBytes()[0].ToString();
                txtIp2.Text = bridge.IPAddress.GetAddressBytes()[1].ToString();
                txtIp3.Text = bridge.IPAddress.GetAddressBytes()[2].ToString();
                txtIp4.Text = bridge.IPAddress.GetAddressBytes()[3].ToString();
            }
        }

        /// <summary>
        /// Parses four octets, writes them into the selected bridge's address, and sends it. Text
        /// such as "256" raises OverflowException, and text such as "abc" or an empty box raises
        /// FormatException; each shows the same error.
        /// </summary>
        private void btnSetIpAddress_Click(object sender, EventArgs e)
        {
            byte a = 0, b = 0, c = 0, d = 0;

            try
            {
                a = Convert.ToByte(txtIp1.Text);
                b = Convert.ToByte(txtIp2.Text);
                c = Convert.ToByte(txtIp3.Text);
                d = Convert.ToByte(txtIp4.Text);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Invalid ip address.", "IP Configuration error.");
                return;
            }
            catch (ArgumentNullException)
            {
                MessageBox.Show("Invalid ip address.", "IP Configuration error.");
                return;
            }
            catch (FormatException)
            {
                MessageBox.Show("Invalid ip address.", "IP Configuration error.");
                return;
            }

            byte[] addr = new byte[] { a, b, c, d };

            BridgeAddress bridge = this.parentForm.SelectedBridgeAddress;

            if ((bridge == null) || bridge.IsEmpty)
            {
                MessageBox.Show("Bridge not selected.", "IP Configuration error.");
                return;
            }

            // This changes the address object the parent form holds, before the bridge is sent the
            // new address; if the bridge refuses it, the old address is put back.
            BridgeIPAddress oldIp = bridge.IPAddress;
            bridge.IPAddress = new BridgeIPAddress(addr);

            try
            {
                ellalinCanBridge.SetIPAddress(bridge);
            }
            catch (EllalinCanOpenException ex)
            {
                bridge.IPAddress = oldIp;
                MessageBox.Show(ex.Message, "Ellalin CAN Open Error");
            }

            if (StatusMessage != null)
            {
                string msg = string.Format("SetIpAddress - IP: {0} MAC: {1} [old IP: {2}]", bridge.IPAddress.ToString(),
                    bridge.MacAddress.ToString("X"), oldIp.ToString());

                StatusMessage(this, new StatusMessageEventArgs(msg));
            }

            if (this.IpAddressSet != null)
            {
                IpAddressSet(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Shows the version as major.minor, so major 1 and minor 4 give "1.4".
        /// </summary>
        private void btnGetVersion_Click(object sender, EventArgs e)
        {
            try
            {
                byte majorVersion, minorVersion;

                ellalinCanBridge.GetFirmwareVersion(out majorVersion, out minorVersion);

                txtBridgeVersion.Text = Convert.ToString(majorVersion) + '.' + Convert.ToString(minorVersion);

                StatusMessage(this, new StatusMessageEventArgs("GetFirmwareVersion: " + txtBridgeVersion.Text + "\r\n"));
            }
            catch (EllalinCanOpenException ex)
            {
                MessageBox.Show(ex.Message, "Ellalin CAN Open Error");
                return;
            }
        }

        /// <summary>
        /// Makes two separate bridge calls. If the second throws, the reset code is already shown
        /// and the error box is left empty by the Clear.
        /// </summary>
        private void btnUpdateStatus_Click(object sender, EventArgs e)
        {
            try
            {
                BridgeResetTypes resetTypes = ellalinCanBridge.GetLastBridgeResetTypes();

                txtResetCode.Text = resetTypes.ToString();

                txtLastError.Clear();

                BridgeErrorCode lastError = ellalinCanBridge.GetLastBridgeError();

                txtLastError.Text = lastError.ToString();
                StatusMessage(this, new StatusMessageEventArgs("ellalinCanBridge.GetLastBridgeError: " + lastError.ToString() + "\r\n"));
            }
            catch (EllalinCanOpenException ex)
            {
                MessageBox.Show(ex.Message, "Ellalin CAN Open Error");
                return;
            }
        }
        #endregion

        /// <summary>
        /// Releases the designer component container, if there is one, only on an explicit dispose,
        /// and then runs the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				{
					components.Dispose();
				}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
	    /// <summary>
	    /// Builds the three tabs. The Version tab is a local and is reached only through
	    /// tabControl. The IP boxes start as 128, 1, 1, 1, and the baud rate list offers only 1000,
	    /// 800, 500, 250 and 125. Layout is suspended while the controls are added and resumed at
	    /// the end.
	    /// </summary>
	    private void InitializeComponent()
	    {
            this.txtBridgeVersion = new System.Windows.Forms.TextBox();
            this.btnGetBridgeVersion = new System.Windows.Forms.Button();
            this.lblBridgeVersion = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageConfiguration = new System.Windows.Forms.TabPage();
            this.txtTcpTimeout = new System.Windows.Forms.TextBox();
            this.grpBridge = new System.Windows.Forms.GroupBox();
            this.txtBridgeNodeId = new System.Windows.Forms.TextBox();
            this.btnSetBridgeConfiguration = new System.Windows.Forms.Button();
            this.btnGetBridgeConfiguration = new System.Windows.Forms.Button();
            this.lblBridgeBaudRate = new System.Windows.Forms.Label();
            this.lblBridgeNodeId = new System.Windows.Forms.Label();
            this.btnSetTcpTimeout = new System.Windows.Forms.Button();
            this.lblTcpTimeout = new System.Windows.Forms.Label();
            this.grpIpAddress = new System.Windows.Forms.GroupBox();
            this.btnSetIp = new System.Windows.Forms.Button();
            this.btnGetIpAddress = new System.Windows.Forms.Button();
            this.txtIp3 = new System.Windows.Forms.TextBox();
            this.txtIp2 = new System.Windows.Forms.TextBox();
            this.txtIp4 = new System.Windows.Forms.TextBox();
            this.txtIp1 = new System.Windows.Forms.TextBox();
            this.tabPageStatus = new System.Windows.Forms.TabPage();
            this.txtResetCode = new System.Windows.Forms.TextBox();
            this.txtLastError = new System.Windows.Forms.TextBox();
            this.btnUpdateStatus = new System.Windows.Forms.Button();
            this.lblLastError = new System.Windows.Forms.Label();
            this.lblResetCode = new System.Windows.Forms.Label();
            this.cbxBaudRAte = new System.Windows.Forms.ComboBox();
            System.Windows.Forms.TabPage tabPageVersion = new System.Windows.Forms.TabPage();
            tabPageVersion.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageConfiguration.SuspendLayout();
            this.grpBridge.SuspendLayout();
            this.grpIpAddress.SuspendLayout();
            this.tabPageStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPageVersion
            // 
            tabPageVersion.Controls.Add(this.txtBridgeVersion);
            tabPageVersion.Controls.Add(this.btnGetBridgeVersion);
            tabPageVersion.Controls.Add(this.lblBridgeVersion);
            tabPageVersion.Location = new System.Drawing.Point(4, 22);
            tabPageVersion.Name = "tabPageVersion";
            tabPageVersion.Size = new System.Drawing.Size(280, 268);
            tabPageVersion.TabIndex = 2;
            tabPageVersion.Text = "Version";
            // 
            // txtBridgeVersion
            // 
            this.txtBridgeVersion.BackColor = System.Drawing.SystemColors.Control;
            this.txtBridgeVersion.Location = new System.Drawing.Point(94, 26);
            this.txtBridgeVersion.Name = "txtBridgeVersion";
            this.txtBridgeVersion.Size = new System.Drawing.Size(100, 20);
            this.txtBridgeVersion.TabIndex = 34;
            // 
            // btnGetBridgeVersion
            // 
            this.btnGetBridgeVersion.Location = new System.Drawing.Point(200, 24);
            this.btnGetBridgeVersion.Name = "btnGetBridgeVersion";
            this.btnGetBridgeVersion.Size = new System.Drawing.Size(75, 23);
            this.btnGetBridgeVersion.TabIndex = 31;
            this.btnGetBridgeVersion.Text = "Update";
            this.btnGetBridgeVersion.UseVisualStyleBackColor = true;
            this.btnGetBridgeVersion.Click += new System.EventHandler(this.btnGetVersion_Click);
            // 
            // lblBridgeVersion
            // 
            this.lblBridgeVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblBridgeVersion.Location = new System.Drawing.Point(11, 28);
            this.lblBridgeVersion.Name = "lblBridgeVersion";
            this.lblBridgeVersion.Size = new System.Drawing.Size(54, 23);
            this.lblBridgeVersion.TabIndex = 30;
            this.lblBridgeVersion.Text = "Version:";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageConfiguration);
            this.tabControl.Controls.Add(this.tabPageStatus);
            this.tabControl.Controls.Add(tabPageVersion);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(288, 294);
            this.tabControl.TabIndex = 22;
            // 
            // tabPageConfiguration
            // 
            this.tabPageConfiguration.Controls.Add(this.txtTcpTimeout);
            this.tabPageConfiguration.Controls.Add(this.grpBridge);
            this.tabPageConfiguration.Controls.Add(this.btnSetTcpTimeout);
            this.tabPageConfiguration.Controls.Add(this.lblTcpTimeout);
            this.tabPageConfiguration.Controls.Add(this.grpIpAddress);
            this.tabPageConfiguration.Location = new System.Drawing.Point(4, 22);
            this.tabPageConfiguration.Name = "tabPageConfiguration";
            this.tabPageConfiguration.Size = new System.Drawing.Size(280, 268);
            this.tabPageConfiguration.TabIndex = 0;
            this.tabPageConfiguration.Text = "Configuration";
            // 
            // txtTcpTimeout
            // 
            this.txtTcpTimeout.Location = new System.Drawing.Point(96, 216);
            this.txtTcpTimeout.Name = "txtTcpTimeout";
            this.txtTcpTimeout.Size = new System.Drawing.Size(100, 20);
            this.txtTcpTimeout.TabIndex = 42;
            // 
            // grpBridge
            // 
            this.grpBridge.BackColor = System.Drawing.Color.Transparent;
            this.grpBridge.Controls.Add(this.cbxBaudRAte);
            this.grpBridge.Controls.Add(this.txtBridgeNodeId);
            this.grpBridge.Controls.Add(this.btnSetBridgeConfiguration);
            this.grpBridge.Controls.Add(this.btnGetBridgeConfiguration);
            this.grpBridge.Controls.Add(this.lblBridgeBaudRate);
            this.grpBridge.Controls.Add(this.lblBridgeNodeId);
            this.grpBridge.Location = new System.Drawing.Point(8, 102);
            this.grpBridge.Name = "grpBridge";
            this.grpBridge.Size = new System.Drawing.Size(256, 89);
            this.grpBridge.TabIndex = 36;
            this.grpBridge.TabStop = false;
            this.grpBridge.Text = "Bridge";
            // 
            // txtBridgeNodeId
            // 
            this.txtBridgeNodeId.Location = new System.Drawing.Point(88, 20);
            this.txtBridgeNodeId.Name = "txtBridgeNodeId";
            this.txtBridgeNodeId.Size = new System.Drawing.Size(100, 20);
            this.txtBridgeNodeId.TabIndex = 41;
            // 
            // btnSetBridgeConfiguration
            // 
            this.btnSetBridgeConfiguration.Location = new System.Drawing.Point(200, 49);
            this.btnSetBridgeConfiguration.Name = "btnSetBridgeConfiguration";
            this.btnSetBridgeConfiguration.Size = new System.Drawing.Size(40, 23);
            this.btnSetBridgeConfiguration.TabIndex = 40;
            this.btnSetBridgeConfiguration.Text = "Set";
            this.btnSetBridgeConfiguration.UseVisualStyleBackColor = true;
            this.btnSetBridgeConfiguration.Click += new System.EventHandler(this.btnSetBridgeConfiguration_Click);
            // 
            // btnGetBridgeConfiguration
            // 
            this.btnGetBridgeConfiguration.Location = new System.Drawing.Point(200, 17);
            this.btnGetBridgeConfiguration.Name = "btnGetBridgeConfiguration";
            this.btnGetBridgeConfiguration.Size = new System.Drawing.Size(40, 23);
            this.btnGetBridgeConfiguration.TabIndex = 39;
            this.btnGetBridgeConfiguration.Text = "Get";
            this.btnGetBridgeConfiguration.UseVisualStyleBackColor = true;
            this.btnGetBridgeConfiguration.Click += new System.EventHandler(this.btnGetBridgeConfiguration_Click);
            // 
            // lblBridgeBaudRate
            // 
            this.lblBridgeBaudRate.AutoSize = true;
            this.lblBridgeBaudRate.Location = new System.Drawing.Point(13, 55);
            this.lblBridgeBaudRate.Name = "lblBridgeBaudRate";
            this.lblBridgeBaudRate.Size = new System.Drawing.Size(61, 13);
            this.lblBridgeBaudRate.TabIndex = 38;
            this.lblBridgeBaudRate.Text = "Baud Rate:";
            // 
            // lblBridgeNodeId
            // 
            this.lblBridgeNodeId.AutoSize = true;
            this.lblBridgeNodeId.Location = new System.Drawing.Point(13, 23);
            this.lblBridgeNodeId.Name = "lblBridgeNodeId";
            this.lblBridgeNodeId.Size = new System.Drawing.Size(48, 13);
            this.lblBridgeNodeId.TabIndex = 37;
            this.lblBridgeNodeId.Text = "Node Id:";
            // 
            // btnSetTcpTimeout
            // 
            this.btnSetTcpTimeout.Location = new System.Drawing.Point(208, 214);
            this.btnSetTcpTimeout.Name = "btnSetTcpTimeout";
            this.btnSetTcpTimeout.Size = new System.Drawing.Size(40, 23);
            this.btnSetTcpTimeout.TabIndex = 35;
            this.btnSetTcpTimeout.Text = "Set";
            this.btnSetTcpTimeout.UseVisualStyleBackColor = true;
            this.btnSetTcpTimeout.Click += new System.EventHandler(this.btnSetTcpTimeout_Click);
            // 
            // lblTcpTimeout
            // 
            this.lblTcpTimeout.BackColor = System.Drawing.Color.Transparent;
            this.lblTcpTimeout.Location = new System.Drawing.Point(24, 220);
            this.lblTcpTimeout.Name = "lblTcpTimeout";
            this.lblTcpTimeout.Size = new System.Drawing.Size(72, 23);
            this.lblTcpTimeout.TabIndex = 31;
            this.lblTcpTimeout.Text = "Tcp Timeout:";
            // 
            // grpIpAddress
            // 
            this.grpIpAddress.BackColor = System.Drawing.Color.Transparent;
            this.grpIpAddress.Controls.Add(this.btnSetIp);
            this.grpIpAddress.Controls.Add(this.btnGetIpAddress);
            this.grpIpAddress.Controls.Add(this.txtIp3);
            this.grpIpAddress.Controls.Add(this.txtIp2);
            this.grpIpAddress.Controls.Add(this.txtIp4);
            this.grpIpAddress.Controls.Add(this.txtIp1);
            this.grpIpAddress.Location = new System.Drawing.Point(8, 8);
            this.grpIpAddress.Name = "grpIpAddress";
            this.grpIpAddress.Size = new System.Drawing.Size(256, 88);
            this.grpIpAddress.TabIndex = 24;
            this.grpIpAddress.TabStop = false;
            this.grpIpAddress.Text = "IP Address";
            // 
            // btnSetIp
            // 
            this.btnSetIp.Location = new System.Drawing.Point(200, 54);
            this.btnSetIp.Name = "btnSetIp";
            this.btnSetIp.Size = new System.Drawing.Size(40, 23);
            this.btnSetIp.TabIndex = 36;
            this.btnSetIp.Text = "Set";
            this.btnSetIp.UseVisualStyleBackColor = true;
            this.btnSetIp.Click += new System.EventHandler(this.btnSetIpAddress_Click);
            // 
            // btnGetIpAddress
            // 
            this.btnGetIpAddress.Location = new System.Drawing.Point(200, 22);
            this.btnGetIpAddress.Name = "btnGetIpAddress";
            this.btnGetIpAddress.Size = new System.Drawing.Size(40, 23);
            this.btnGetIpAddress.TabIndex = 35;
            this.btnGetIpAddress.Text = "Get";
            this.btnGetIpAddress.UseVisualStyleBackColor = true;
            this.btnGetIpAddress.Click += new System.EventHandler(this.btnGetIpAddress_Click);
            // 
            // txtIp3
            // 
            this.txtIp3.Location = new System.Drawing.Point(96, 24);
            this.txtIp3.Name = "txtIp3";
            this.txtIp3.Size = new System.Drawing.Size(32, 20);
            this.txtIp3.TabIndex = 12;
            this.txtIp3.Text = "1";
            // 
            // txtIp2
            // 
            this.txtIp2.Location = new System.Drawing.Point(56, 24);
            this.txtIp2.Name = "txtIp2";
            this.txtIp2.Size = new System.Drawing.Size(32, 20);
            this.txtIp2.TabIndex = 11;
            this.txtIp2.Text = "1";
            // 
            // txtIp4
            // 
            this.txtIp4.Location = new System.Drawing.Point(136, 24);
            this.txtIp4.Name = "txtIp4";
            this.txtIp4.Size = new System.Drawing.Size(32, 20);
            this.txtIp4.TabIndex = 13;
            this.txtIp4.Text = "1";
            // 
            // txtIp1
            // 
            this.txtIp1.Location = new System.Drawing.Point(16, 24);
            this.txtIp1.Name = "txtIp1";
            this.txtIp1.Size = new System.Drawing.Size(32, 20);
            this.txtIp1.TabIndex = 10;
            this.txtIp1.Text = "128";
            // 
            // tabPageStatus
            // 
            this.tabPageStatus.Controls.Add(this.txtResetCode);
            this.tabPageStatus.Controls.Add(this.txtLastError);
            this.tabPageStatus.Controls.Add(this.btnUpdateStatus);
            this.tabPageStatus.Controls.Add(this.lblLastError);
            this.tabPageStatus.Controls.Add(this.lblResetCode);
            this.tabPageStatus.Location = new System.Drawing.Point(4, 22);
            this.tabPageStatus.Name = "tabPageStatus";
            this.tabPageStatus.Size = new System.Drawing.Size(280, 268);
            this.tabPageStatus.TabIndex = 1;
            this.tabPageStatus.Text = "Status";
            // 
            // txtResetCode
            // 
            this.txtResetCode.BackColor = System.Drawing.SystemColors.Control;
            this.txtResetCode.Location = new System.Drawing.Point(86, 57);
            this.txtResetCode.Name = "txtResetCode";
            this.txtResetCode.Size = new System.Drawing.Size(183, 20);
            this.txtResetCode.TabIndex = 34;
            // 
            // txtLastError
            // 
            this.txtLastError.BackColor = System.Drawing.SystemColors.Control;
            this.txtLastError.Location = new System.Drawing.Point(86, 25);
            this.txtLastError.Name = "txtLastError";
            this.txtLastError.Size = new System.Drawing.Size(100, 20);
            this.txtLastError.TabIndex = 33;
            // 
            // btnUpdateStatus
            // 
            this.btnUpdateStatus.Location = new System.Drawing.Point(194, 22);
            this.btnUpdateStatus.Name = "btnUpdateStatus";
            this.btnUpdateStatus.Size = new System.Drawing.Size(75, 23);
            this.btnUpdateStatus.TabIndex = 32;
            this.btnUpdateStatus.Text = "Update";
            this.btnUpdateStatus.UseVisualStyleBackColor = true;
            this.btnUpdateStatus.Click += new System.EventHandler(this.btnUpdateStatus_Click);
            // 
            // lblLastError
            // 
            this.lblLastError.BackColor = System.Drawing.Color.Transparent;
            this.lblLastError.Location = new System.Drawing.Point(8, 27);
            this.lblLastError.Name = "lblLastError";
            this.lblLastError.Size = new System.Drawing.Size(72, 23);
            this.lblLastError.TabIndex = 28;
            this.lblLastError.Text = "Last Error:";
            // 
            // lblResetCode
            // 
            this.lblResetCode.BackColor = System.Drawing.Color.Transparent;
            this.lblResetCode.Location = new System.Drawing.Point(8, 60);
            this.lblResetCode.Name = "lblResetCode";
            this.lblResetCode.Size = new System.Drawing.Size(72, 23);
            this.lblResetCode.TabIndex = 27;
            this.lblResetCode.Text = "Reset Code:";
            // 
            // cbxBaudRAte
            // 
            this.cbxBaudRAte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBaudRAte.FormattingEnabled = true;
            this.cbxBaudRAte.Items.AddRange(new object[] {
            "1000",
            "800",
            "500",
            "250",
            "125"});
            this.cbxBaudRAte.Location = new System.Drawing.Point(88, 50);
            this.cbxBaudRAte.Name = "cbxBaudRAte";
            this.cbxBaudRAte.Size = new System.Drawing.Size(100, 21);
            this.cbxBaudRAte.TabIndex = 42;
            // 
            // frmBridgeConfiguration
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(288, 294);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmBridgeConfiguration";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Bridge Configuration";
            tabPageVersion.ResumeLayout(false);
            tabPageVersion.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPageConfiguration.ResumeLayout(false);
            this.tabPageConfiguration.PerformLayout();
            this.grpBridge.ResumeLayout(false);
            this.grpBridge.PerformLayout();
            this.grpIpAddress.ResumeLayout(false);
            this.grpIpAddress.PerformLayout();
            this.tabPageStatus.ResumeLayout(false);
            this.tabPageStatus.PerformLayout();
            this.ResumeLayout(false);

	    }
		#endregion
	}
}
