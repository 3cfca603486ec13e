/*
 * Windows form that lets a user set CANopen Layer Setting Services values on a node through a
 * shared LssMaster, using an EllalinCanBridge to send NMT state commands. The bridge constructor
 * starts the LSS service, and closing the form shuts it down and stops the nodes. Enable LSS
 * builds an identity from the text boxes, moves the nodes to pre-operational and selects the
 * matching node. Once a node is selected, the node ID, bit timing and store buttons act on it, and
 * Disable LSS returns the nodes to waiting and stopped states.
 */
using Ellalin.Metrology.Can.EllalinCan.Bridge;
using Ellalin.Metrology.Can.Lss;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BridgeTest.Controls;

namespace BridgeTest
{
	public class frmLss : Form
	{


    /// <summary>
    /// Builds the controls only and leaves the bridge and LSS master fields unset. Selecting index
    /// 0 makes "1000" the initial baud rate.
    /// </summary>
    public frmLss()
		{
         //
         // Required for Windows Form Designer support
		   //
  		 InitializeComponent();
       SystemStyle.SetFlatStyleSystem(this);
       cbxBaudRate.SelectedIndex = 0;
    }

    /// <summary>
    /// Chains to the parameterless constructor so the controls exist before the service is started.
    /// If StartService fails, the message shows any inner exception and the whole form is disabled,
    /// so none of its buttons can send LSS commands.
    /// </summary>
    public frmLss(EllalinCanBridge bridge) : this()
    {
      ellalinCanBridge = bridge;
      lssMaster = LssMaster.Instance;

      try
      {
        lssMaster.StartService();
      }
      catch(LssInvalidOperationException ex)
      {
        string mesg = ex.Message;
        if (ex.InnerException != null)
          mesg = mesg + Environment.NewLine + ex.InnerException.Message;
        MessageBox.Show(mesg, "LSS error");
        this.Enabled = false;
      }

    }
   
    private void ubtEnableLss_Click(object sender, System.EventArgs e)
    {
      Ellalin.Metrology.Can.DS301.IdentityObjectFeatures identityFeatures = Ellalin.Metrology.Can.DS301.IdentityObjectFeatures.ProductCode | Ellalin.Metrology.Can.DS301.IdentityObjectFeatures.RevisionNumber | Ellalin.Metrology.Can.DS301.IdentityObjectFeatures.VendorId;
      uint vendorId = ParseUInt32(txtVendorId.Text);
      uint productCode = ParseUInt32(txtProductCode.Text);
      uint majorRevision = ParseUInt32(txtMajorRevision.Text);
      uint minorRevision = ParseUInt32(txtMinorRevision.Text);

      // Major revision goes in the upper 16 bits and minor in the lower 16 bits, e.g. major 2,
      // minor 5 gives 0x00020005 = 131077.
      uint revision = minorRevision + (majorRevision << 16);
      uint serialNumber = 0;

      try
      {
        // Because ParseUInt32 swallows its own errors, the catches below only fire for the Ellalin
        // format.
        if (chkEllalinSerialFormat.Checked)
           serialNumber = ParseEllalinSerialNumber(txtSerialNumber.Text);
        else
           serialNumber = ParseUInt32(txtSerialNumber.Text);
      }
      catch (FormatException )
      {
        MessageBox.Show("Serial Number is not in correct format.");
        return;
      }
      catch (OverflowException )
      {
        MessageBox.Show("Serial Number is not in correct format.");
        return;
      }
      catch(ArgumentNullException )
      {
        MessageBox.Show("Serial Number is not in correct format.");
        return;
      }
      catch (ArgumentOutOfRangeException )
      {
        MessageBox.Show("Serial Number is not in correct format.");
        return;
      }

      // The feature flags mark vendor, product code and revision as present in the identity,
      // alongside the serial number.
      Ellalin.Metrology.Can.DS301.IdentityObject identity = new Ellalin.Metrology.Can.DS301.IdentityObject(identityFeatures, vendorId, productCode, revision, serialNumber);

      // node must be in pre-operational state to initiate LSS service.
      ellalinCanBridge.SetNodeState(0, Ellalin.Metrology.Can.DS301.NmtCommand.EnterPreOperational);
      try
      {
        lssMaster.SwitchModeSelective(identity);
        stbLss.Text = "Configuration Enabled";
      }
      catch (LssCommandNotAcknowledgedException ex)
      {
        MessageBox.Show(ex.Message, "LSS Error");
      }
    }

    private void frmLss_Closed(object sender, System.EventArgs e)
    {
      try
      {
        // Errors from both steps are ignored so the form can still close if the service or bus is
        // already down.
        lssMaster.ShutdownService();
      }
      catch (LssInvalidOperationException )
			{
			}
      try
      {
        ellalinCanBridge.SetNodeState(0, Ellalin.Metrology.Can.DS301.NmtCommand.EnterStopped);
      }
      catch (EllalinCanOpenException )
      {
      }
    }

    private void btnConfigureNodeId_Click(object sender, System.EventArgs e)
    {
      int nodeId = uneConfigNodeId.IntValue;
      // Only IDs 1 to 126 are accepted; anything else is rejected before any LSS traffic is sent.
      if ((nodeId <= 0) || (nodeId > 126))
      {
        MessageBox.Show("Node ID out of range.");
        return;
      }
      lssMaster.ConfigureNodeId((byte)nodeId);
    }

    private void btnConfigureBaudRate_Click(object sender, EventArgs e)
    {
      int baudInt;
      // The combo box is editable, so typed text may not parse; a parsed number is cast straight
      // to the enum value.
      if (!int.TryParse(cbxBaudRate.Text, out baudInt))
      {
        MessageBox.Show("Baud rate not valid.");
        return;
      }
      Ellalin.Metrology.Can.Network.BaudRate baudRate = (Ellalin.Metrology.Can.Network.BaudRate) baudInt;
      lssMaster.ConfigureBitTiming(baudRate);
    }

    private void btnDisableLss_Click(object sender, System.EventArgs e)
    {
      // Reverses Enable LSS by putting all LSS nodes back in waiting state, clearing the status
      // text, then stopping every node.
      lssMaster.SwitchModeGlobal(Ellalin.Metrology.Can.Lss.LssMode.WaitState);
      stbLss.Text = String.Empty;
      ellalinCanBridge.SetNodeState(0, Ellalin.Metrology.Can.DS301.NmtCommand.EnterStopped);
    }

    private void btnStoreConfig_Click(object sender, System.EventArgs e)
    {
      try
      {
        lssMaster.StoreConfiguration();
      }
      catch (LssCommandNotAcknowledgedException ex)
      {
        MessageBox.Show(ex.Message, "LSS Store Configuration Error.");
      }
      catch(LssResponseException ex)
      {
        MessageBox.Show(ex.Message, "LSS Store Configuration Error.");
      }
    }

    private void btnInquiry_Click(object sender, System.EventArgs e)
    {
      frmLssInquiry inquiry = new frmLssInquiry();
      // ShowDialog blocks until the inquiry form closes; Dispose is needed because a modally shown
      // form is not disposed on close.
      inquiry.ShowDialog(this);
      inquiry.Dispose();
    }

    /// <summary>
    /// Expects two letters, then digits at positions 2–3, 4–5 and 6–8. Example "AB0312005":
    /// (0*26+1)*5300000 = 5300000, plus 3*1000 + 12*100000 + 5 gives 6503005. Input shorter than
    /// nine characters throws ArgumentOutOfRangeException, and non-digit text throws
    /// FormatException; the caller catches both.
    /// </summary>
    private uint ParseEllalinSerialNumber(string serial)
    {
      uint serialNum = 0;

      serial = serial.Trim();

      string first = serial.Substring(0, 2).ToUpper();

      serialNum = (uint)(first[0] - 'A') * 26;
      serialNum += (uint)(first[1] - 'A');
      
      serialNum *= 5300000;

      uint year = uint.Parse(serial.Substring(2, 2));
      uint week = uint.Parse(serial.Substring(4, 2));
      uint offset = uint.Parse(serial.Substring(6, 3)); 

      serialNum += year*1000 + week*100000 + offset;

      return serialNum;
    }

    /// <summary>
    /// A "0x" prefix, in either case, selects base 16, e.g. "0x1F" gives 31; otherwise the text is
    /// read as decimal. Unparsable or out-of-range text yields 0 instead of an error.
    /// </summary>
    private static uint ParseUInt32(string value)
    {
      uint result = 0;
      try
      {
        string v = value.Trim().ToUpper();
        if (v.StartsWith("0X"))
          result = Convert.ToUInt32(v, 16);
        else 
           result = Convert.ToUInt32(value);
      }
      catch (FormatException )
      {
      }
      catch (OverflowException )
      {
      }
      catch  (ArgumentNullException)
      {
      }
      return result;
    }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.lblMinorRevisionNumber = new System.Windows.Forms.Label();
      this.txtMinorRevision = new System.Windows.Forms.TextBox();
      this.lblSerialNumber = new System.Windows.Forms.Label();
      this.txtSerialNumber = new System.Windows.Forms.TextBox();
      this.lblMajorRevisionNumber = new System.Windows.Forms.Label();
      this.txtMajorRevision = new System.Windows.Forms.TextBox();
      this.lblProductCode = new System.Windows.Forms.Label();
      this.txtProductCode = new System.Windows.Forms.TextBox();
      this.lblVendorId = new System.Windows.Forms.Label();
      this.txtVendorId = new System.Windows.Forms.TextBox();
      this.chkEllalinSerialFormat = new System.Windows.Forms.CheckBox();
      this.ubtEnableLss = new System.Windows.Forms.Button();
      this.btnConfigNodeId = new System.Windows.Forms.Button();
      this.uneConfigNodeId = new BridgeTest.Controls.NumericTextBox();
      this.btnStoreConfig = new System.Windows.Forms.Button();
      this.frmLss_Fill_Panel = new System.Windows.Forms.Panel();
      this.btnInquiry = new System.Windows.Forms.Button();
      this.grpIdentity = new System.Windows.Forms.GroupBox();
      this.grpConfiguration = new System.Windows.Forms.GroupBox();
      this.btnConfigureBaudRate = new System.Windows.Forms.Button();
      this.btnActivate = new System.Windows.Forms.Button();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.btnDisableLss = new System.Windows.Forms.Button();
      this.stbLss = new System.Windows.Forms.StatusBar();
      this.cbxBaudRate = new System.Windows.Forms.ComboBox();
      this.frmLss_Fill_Panel.SuspendLayout();
      this.grpIdentity.SuspendLayout();
      this.grpConfiguration.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblMinorRevisionNumber
      // 
      this.lblMinorRevisionNumber.Location = new System.Drawing.Point(16, 96);
      this.lblMinorRevisionNumber.Name = "lblMinorRevisionNumber";
      this.lblMinorRevisionNumber.Size = new System.Drawing.Size(144, 16);
      this.lblMinorRevisionNumber.TabIndex = 52;
      this.lblMinorRevisionNumber.Text = "Minor Revision Number:";
      // 
      // txtMinorRevision
      // 
      this.txtMinorRevision.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.txtMinorRevision.Location = new System.Drawing.Point(184, 96);
      this.txtMinorRevision.Name = "txtMinorRevision";
      this.txtMinorRevision.Size = new System.Drawing.Size(50, 13);
      this.txtMinorRevision.TabIndex = 51;
      this.txtMinorRevision.Text = "0";
      // 
      // lblSerialNumber
      // 
      this.lblSerialNumber.Location = new System.Drawing.Point(16, 120);
      this.lblSerialNumber.Name = "lblSerialNumber";
      this.lblSerialNumber.Size = new System.Drawing.Size(160, 16);
      this.lblSerialNumber.TabIndex = 50;
      this.lblSerialNumber.Text = "Serial Number:";
      // 
      // txtSerialNumber
      // 
      this.txtSerialNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.txtSerialNumber.Location = new System.Drawing.Point(184, 120);
      this.txtSerialNumber.Name = "txtSerialNumber";
      this.txtSerialNumber.Size = new System.Drawing.Size(112, 13);
      this.txtSerialNumber.TabIndex = 49;
      this.txtSerialNumber.Text = "OS0520001";
      // 
      // lblMajorRevisionNumber
      // 
      this.lblMajorRevisionNumber.Location = new System.Drawing.Point(16, 72);
      this.lblMajorRevisionNumber.Name = "lblMajorRevisionNumber";
      this.lblMajorRevisionNumber.Size = new System.Drawing.Size(144, 16);
      this.lblMajorRevisionNumber.TabIndex = 48;
      this.lblMajorRevisionNumber.Text = "Major Revision Number:";
      // 
      // txtMajorRevision
      // 
      this.txtMajorRevision.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.txtMajorRevision.Location = new System.Drawing.Point(184, 72);
      this.txtMajorRevision.Name = "txtMajorRevision";
      this.txtMajorRevision.Size = new System.Drawing.Size(50, 13);
      this.txtMajorRevision.TabIndex = 47;
      this.txtMajorRevision.Text = "0";
      // 
      // lblProductCode
      // 
      this.lblProductCode.Location = new System.Drawing.Point(16, 48);
      this.lblProductCode.Name = "lblProductCode";
      this.lblProductCode.Size = new System.Drawing.Size(160, 16);
      this.lblProductCode.TabIndex = 46;
      this.lblProductCode.Text = "Product Code:";
      // 
      // txtProductCode
      // 
      this.txtProductCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.txtProductCode.Location = new System.Drawing.Point(184, 48);
      this.txtProductCode.Name = "txtProductCode";
      this.txtProductCode.Size = new System.Drawing.Size(112, 13);
      this.txtProductCode.TabIndex = 45;
      this.txtProductCode.TabStop = false;
      this.txtProductCode.Text = "645012101";
      // 
      // lblVendorId
      // 
      this.lblVendorId.Location = new System.Drawing.Point(16, 24);
      this.lblVendorId.Name = "lblVendorId";
      this.lblVendorId.Size = new System.Drawing.Size(144, 16);
      this.lblVendorId.TabIndex = 44;
      this.lblVendorId.Text = "Vendor ID:";
      // 
      // txtVendorId
      // 
      this.txtVendorId.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.txtVendorId.Location = new System.Drawing.Point(184, 24);
      this.txtVendorId.Name = "txtVendorId";
      this.txtVendorId.Size = new System.Drawing.Size(112, 13);
      this.txtVendorId.TabIndex = 43;
      this.txtVendorId.Text = "1869052250";
      // 
      // chkEllalinSerialFormat
      // 
      this.chkEllalinSerialFormat.Checked = true;
      this.chkEllalinSerialFormat.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkEllalinSerialFormat.Location = new System.Drawing.Point(184, 136);
      this.chkEllalinSerialFormat.Name = "chkEllalinSerialFormat";
      this.chkEllalinSerialFormat.Size = new System.Drawing.Size(120, 20);
      this.chkEllalinSerialFormat.TabIndex = 68;
      this.chkEllalinSerialFormat.Text = "Ellalin Serial Format";
      // 
      // ubtEnableLss
      // 
      this.ubtEnableLss.Location = new System.Drawing.Point(16, 8);
      this.ubtEnableLss.Name = "ubtEnableLss";
      this.ubtEnableLss.Size = new System.Drawing.Size(88, 23);
      this.ubtEnableLss.TabIndex = 61;
      this.ubtEnableLss.Text = "Enable LSS";
      this.ubtEnableLss.Click += new System.EventHandler(this.ubtEnableLss_Click);
      // 
      // btnConfigNodeId
      // 
      this.btnConfigNodeId.Location = new System.Drawing.Point(8, 56);
      this.btnConfigNodeId.Name = "btnConfigNodeId";
      this.btnConfigNodeId.Size = new System.Drawing.Size(88, 24);
      this.btnConfigNodeId.TabIndex = 63;
      this.btnConfigNodeId.Text = "Configure";
      this.btnConfigNodeId.Click += new System.EventHandler(this.btnConfigureNodeId_Click);
      // 
      // uneConfigNodeId
      // 
      this.uneConfigNodeId.Location = new System.Drawing.Point(184, 30);
      this.uneConfigNodeId.Name = "uneConfigNodeId";
      this.uneConfigNodeId.Size = new System.Drawing.Size(112, 17);
      this.uneConfigNodeId.TabIndex = 64;
      // 
      // btnStoreConfig
      // 
      this.btnStoreConfig.Location = new System.Drawing.Point(8, 176);
      this.btnStoreConfig.Name = "btnStoreConfig";
      this.btnStoreConfig.Size = new System.Drawing.Size(88, 24);
      this.btnStoreConfig.TabIndex = 65;
      this.btnStoreConfig.Text = "Store";
      this.btnStoreConfig.Click += new System.EventHandler(this.btnStoreConfig_Click);
      // 
      // frmLss_Fill_Panel
      // 
      this.frmLss_Fill_Panel.BackColor = System.Drawing.SystemColors.Control;
      this.frmLss_Fill_Panel.Controls.Add(this.btnInquiry);
      this.frmLss_Fill_Panel.Controls.Add(this.grpIdentity);
      this.frmLss_Fill_Panel.Controls.Add(this.grpConfiguration);
      this.frmLss_Fill_Panel.Controls.Add(this.btnDisableLss);
      this.frmLss_Fill_Panel.Controls.Add(this.stbLss);
      this.frmLss_Fill_Panel.Controls.Add(this.ubtEnableLss);
      this.frmLss_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
      this.frmLss_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.frmLss_Fill_Panel.Location = new System.Drawing.Point(0, 0);
      this.frmLss_Fill_Panel.Name = "frmLss_Fill_Panel";
      this.frmLss_Fill_Panel.Size = new System.Drawing.Size(344, 494);
      this.frmLss_Fill_Panel.TabIndex = 0;
      // 
      // btnInquiry
      // 
      this.btnInquiry.Location = new System.Drawing.Point(24, 438);
      this.btnInquiry.Name = "btnInquiry";
      this.btnInquiry.Size = new System.Drawing.Size(75, 23);
      this.btnInquiry.TabIndex = 70;
      this.btnInquiry.Text = "Inquiry";
      this.btnInquiry.UseVisualStyleBackColor = true;
      this.btnInquiry.Click += new System.EventHandler(this.btnInquiry_Click);
      // 
      // grpIdentity
      // 
      this.grpIdentity.Controls.Add(this.txtVendorId);
      this.grpIdentity.Controls.Add(this.lblVendorId);
      this.grpIdentity.Controls.Add(this.txtProductCode);
      this.grpIdentity.Controls.Add(this.lblProductCode);
      this.grpIdentity.Controls.Add(this.txtMajorRevision);
      this.grpIdentity.Controls.Add(this.lblMajorRevisionNumber);
      this.grpIdentity.Controls.Add(this.txtSerialNumber);
      this.grpIdentity.Controls.Add(this.lblSerialNumber);
      this.grpIdentity.Controls.Add(this.txtMinorRevision);
      this.grpIdentity.Controls.Add(this.lblMinorRevisionNumber);
      this.grpIdentity.Controls.Add(this.chkEllalinSerialFormat);
      this.grpIdentity.Location = new System.Drawing.Point(16, 40);
      this.grpIdentity.Name = "grpIdentity";
      this.grpIdentity.Size = new System.Drawing.Size(312, 176);
      this.grpIdentity.TabIndex = 69;
      this.grpIdentity.TabStop = false;
      this.grpIdentity.Text = "Identity";
      // 
      // grpConfiguration
      // 
      this.grpConfiguration.Controls.Add(this.cbxBaudRate);
      this.grpConfiguration.Controls.Add(this.btnConfigureBaudRate);
      this.grpConfiguration.Controls.Add(this.btnActivate);
      this.grpConfiguration.Controls.Add(this.label2);
      this.grpConfiguration.Controls.Add(this.label1);
      this.grpConfiguration.Controls.Add(this.uneConfigNodeId);
      this.grpConfiguration.Controls.Add(this.btnConfigNodeId);
      this.grpConfiguration.Controls.Add(this.btnStoreConfig);
      this.grpConfiguration.Location = new System.Drawing.Point(16, 224);
      this.grpConfiguration.Name = "grpConfiguration";
      this.grpConfiguration.Size = new System.Drawing.Size(312, 208);
      this.grpConfiguration.TabIndex = 68;
      this.grpConfiguration.TabStop = false;
      this.grpConfiguration.Text = "Configuration";
      // 
      // btnConfigureBaudRate
      // 
      this.btnConfigureBaudRate.Location = new System.Drawing.Point(8, 120);
      this.btnConfigureBaudRate.Name = "btnConfigureBaudRate";
      this.btnConfigureBaudRate.Size = new System.Drawing.Size(88, 24);
      this.btnConfigureBaudRate.TabIndex = 74;
      this.btnConfigureBaudRate.Text = "Configure";
      this.btnConfigureBaudRate.Click += new System.EventHandler(this.btnConfigureBaudRate_Click);
      // 
      // btnActivate
      // 
      this.btnActivate.Location = new System.Drawing.Point(208, 120);
      this.btnActivate.Name = "btnActivate";
      this.btnActivate.Size = new System.Drawing.Size(88, 23);
      this.btnActivate.TabIndex = 73;
      this.btnActivate.Text = "Activate";
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(8, 96);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(160, 16);
      this.label2.TabIndex = 69;
      this.label2.Text = "Baud Rate:";
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(8, 32);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(160, 16);
      this.label1.TabIndex = 67;
      this.label1.Text = "Node ID:";
      // 
      // btnDisableLss
      // 
      this.btnDisableLss.Location = new System.Drawing.Point(224, 8);
      this.btnDisableLss.Name = "btnDisableLss";
      this.btnDisableLss.Size = new System.Drawing.Size(88, 23);
      this.btnDisableLss.TabIndex = 67;
      this.btnDisableLss.Text = "Disable LSS";
      this.btnDisableLss.Click += new System.EventHandler(this.btnDisableLss_Click);
      // 
      // stbLss
      // 
      this.stbLss.Location = new System.Drawing.Point(0, 471);
      this.stbLss.Name = "stbLss";
      this.stbLss.Size = new System.Drawing.Size(344, 23);
      this.stbLss.TabIndex = 66;
      // 
      // cbxBaudRate
      // 
      this.cbxBaudRate.FormattingEnabled = true;
      this.cbxBaudRate.Items.AddRange(new object[] {
            "1000",
            "800",
            "500",
            "250",
            "125",
            "50",
            "20",
            "10"});
      this.cbxBaudRate.Location = new System.Drawing.Point(184, 93);
      this.cbxBaudRate.Name = "cbxBaudRate";
      this.cbxBaudRate.Size = new System.Drawing.Size(112, 21);
      this.cbxBaudRate.TabIndex = 75;
      // 
      // frmLss
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(344, 494);
      this.Controls.Add(this.frmLss_Fill_Panel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = "frmLss";
      this.Text = "Layer Setting Services (LSS)";
      this.Closed += new System.EventHandler(this.frmLss_Closed);
      this.frmLss_Fill_Panel.ResumeLayout(false);
      this.grpIdentity.ResumeLayout(false);
      this.grpIdentity.PerformLayout();
      this.grpConfiguration.ResumeLayout(false);
      this.grpConfiguration.PerformLayout();
      this.ResumeLayout(false);

    }
		#endregion

    /// <summary>
    /// Set only by the bridge constructor; used to send NMT state commands to all nodes.
    /// </summary>
    private EllalinCanBridge ellalinCanBridge;
    /// <summary>
    /// Taken from LssMaster.Instance, so it is the same object other code receives, and closing
    /// this form shuts that service down.
    /// </summary>
    private LssMaster lssMaster;
    
    private System.ComponentModel.Container components;
    private Label lblMinorRevisionNumber;
    private TextBox txtMinorRevision;
    private Label lblSerialNumber;
    private TextBox txtSerialNumber;
    private Label lblMajorRevisionNumber;
    private TextBox txtMajorRevision;
    private Label lblProductCode;
    private TextBox txtProductCode;
    private Label lblVendorId;
    private TextBox txtVendorId;
    private Button ubtEnableLss;
    private NumericTextBox uneConfigNodeId;
    private Button btnConfigNodeId;
    private Button btnStoreConfig;
    private Panel frmLss_Fill_Panel;
    private StatusBar stbLss;
    private Button btnDisableLss;
    private CheckBox chkEllalinSerialFormat;
    private Label label1;
    private Label label2;
    private Button btnActivate;
    private GroupBox grpIdentity;
    private GroupBox grpConfiguration;
    private Button btnConfigureBaudRate;
    private Button btnInquiry;
    private ComboBox cbxBaudRate;
  }
}
