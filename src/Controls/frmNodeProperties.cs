/*
 * Shows the identity and version fields of an IDS301Device's communication profile in read-only
 * text boxes. The device is supplied through the second constructor, which chains to the
 * parameterless one. On Load the values are filled first, then every control is disabled if there
 * is no device. Each field is filled only when the profile reports it as supported; otherwise it
 * stays blank. The serial number is shown in hex, with a parsed form added in front when the
 * vendor id matches this class's constant.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Ellalin.Metrology.Can.DS301;

namespace BridgeTest.Controls
{
	public class frmNodeProperties : System.Windows.Forms.Form
	{

		/// <summary>
		/// The identity's vendor id is compared with this value to choose how the serial number is
		/// formatted.
		/// </summary>
		public const int EllalinVendorId = 0x6F67795A;

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label lblManHwVersion;
		private System.Windows.Forms.TextBox txtManDeviceName;
		private System.Windows.Forms.TextBox txtManSwVersion;
		private System.Windows.Forms.TextBox txtManHwVersion;
		private System.Windows.Forms.Label lblManSwVersion;
		private System.Windows.Forms.Label lblManDeviceName;
		private System.Windows.Forms.GroupBox grpIdentity;
		private System.Windows.Forms.TextBox txtMinorRevision;
		private System.Windows.Forms.Label lblSerialNumber;
		private System.Windows.Forms.TextBox txtSerialNumber;
		private System.Windows.Forms.Label lblMajorRevisionNumber;
		private System.Windows.Forms.TextBox txtMajorRevision;
		private System.Windows.Forms.Label lblProductCode;
		private System.Windows.Forms.TextBox txtProductCode;
		private System.Windows.Forms.Label lblVendorId;
		private System.Windows.Forms.TextBox txtVendorId;
		private System.Windows.Forms.Label lblMinorRevisionNumber;
        private GroupBox grpVersion;
		/// <summary>
		/// This stays null when the form is built with the parameterless constructor.
		/// </summary>
		private IDS301Device ds301CommDev;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.grpVersion = new System.Windows.Forms.GroupBox();
			this.lblManHwVersion = new System.Windows.Forms.Label();
			this.txtManDeviceName = new System.Windows.Forms.TextBox();
			this.txtManSwVersion = new System.Windows.Forms.TextBox();
			this.txtManHwVersion = new System.Windows.Forms.TextBox();
			this.lblManSwVersion = new System.Windows.Forms.Label();
			this.lblManDeviceName = new System.Windows.Forms.Label();
			this.grpIdentity = new System.Windows.Forms.GroupBox();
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
			this.grpVersion.SuspendLayout();
			this.grpIdentity.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpVersion
			// 
			this.grpVersion.Controls.Add(this.lblManHwVersion);
			this.grpVersion.Controls.Add(this.txtManDeviceName);
			this.grpVersion.Controls.Add(this.txtManSwVersion);
			this.grpVersion.Controls.Add(this.txtManHwVersion);
			this.grpVersion.Controls.Add(this.lblManSwVersion);
			this.grpVersion.Controls.Add(this.lblManDeviceName);
			this.grpVersion.Location = new System.Drawing.Point(12, 12);
			this.grpVersion.Name = "grpVersion";
			this.grpVersion.Size = new System.Drawing.Size(324, 104);
			this.grpVersion.TabIndex = 60;
			this.grpVersion.TabStop = false;
			this.grpVersion.Text = "Version";
			// 
			// lblManHwVersion
			// 
			this.lblManHwVersion.Location = new System.Drawing.Point(8, 48);
			this.lblManHwVersion.Name = "lblManHwVersion";
			this.lblManHwVersion.Size = new System.Drawing.Size(168, 16);
			this.lblManHwVersion.TabIndex = 45;
			this.lblManHwVersion.Text = "Manufacturer hardware version:";
			// 
			// txtManDeviceName
			// 
			this.txtManDeviceName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtManDeviceName.Location = new System.Drawing.Point(176, 24);
			this.txtManDeviceName.Name = "txtManDeviceName";
			this.txtManDeviceName.ReadOnly = true;
			this.txtManDeviceName.Size = new System.Drawing.Size(100, 13);
			this.txtManDeviceName.TabIndex = 42;
			// 
			// txtManSwVersion
			// 
			this.txtManSwVersion.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtManSwVersion.Location = new System.Drawing.Point(176, 72);
			this.txtManSwVersion.Name = "txtManSwVersion";
			this.txtManSwVersion.ReadOnly = true;
			this.txtManSwVersion.Size = new System.Drawing.Size(100, 13);
			this.txtManSwVersion.TabIndex = 46;
			// 
			// txtManHwVersion
			// 
			this.txtManHwVersion.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtManHwVersion.Location = new System.Drawing.Point(176, 48);
			this.txtManHwVersion.Name = "txtManHwVersion";
			this.txtManHwVersion.ReadOnly = true;
			this.txtManHwVersion.Size = new System.Drawing.Size(100, 13);
			this.txtManHwVersion.TabIndex = 44;
			// 
			// lblManSwVersion
			// 
			this.lblManSwVersion.Location = new System.Drawing.Point(8, 72);
			this.lblManSwVersion.Name = "lblManSwVersion";
			this.lblManSwVersion.Size = new System.Drawing.Size(160, 16);
			this.lblManSwVersion.TabIndex = 47;
			this.lblManSwVersion.Text = "Manufacturer software version:";
			// 
			// lblManDeviceName
			// 
			this.lblManDeviceName.Location = new System.Drawing.Point(8, 24);
			this.lblManDeviceName.Name = "lblManDeviceName";
			this.lblManDeviceName.Size = new System.Drawing.Size(144, 16);
			this.lblManDeviceName.TabIndex = 43;
			this.lblManDeviceName.Text = "Manufacturer device name:";
			// 
			// grpIdentity
			// 
			this.grpIdentity.Controls.Add(this.lblMinorRevisionNumber);
			this.grpIdentity.Controls.Add(this.txtMinorRevision);
			this.grpIdentity.Controls.Add(this.lblSerialNumber);
			this.grpIdentity.Controls.Add(this.txtSerialNumber);
			this.grpIdentity.Controls.Add(this.lblMajorRevisionNumber);
			this.grpIdentity.Controls.Add(this.txtMajorRevision);
			this.grpIdentity.Controls.Add(this.lblProductCode);
			this.grpIdentity.Controls.Add(this.txtProductCode);
			this.grpIdentity.Controls.Add(this.lblVendorId);
			this.grpIdentity.Controls.Add(this.txtVendorId);
			this.grpIdentity.Location = new System.Drawing.Point(12, 122);
			this.grpIdentity.Name = "grpIdentity";
			this.grpIdentity.Size = new System.Drawing.Size(320, 149);
			this.grpIdentity.TabIndex = 59;
			this.grpIdentity.TabStop = false;
			this.grpIdentity.Text = "Identity";
			// 
			// lblMinorRevisionNumber
			// 
			this.lblMinorRevisionNumber.Location = new System.Drawing.Point(8, 96);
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
			this.txtMinorRevision.ReadOnly = true;
			this.txtMinorRevision.Size = new System.Drawing.Size(50, 13);
			this.txtMinorRevision.TabIndex = 51;
			// 
			// lblSerialNumber
			// 
			this.lblSerialNumber.Location = new System.Drawing.Point(8, 120);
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
			this.txtSerialNumber.ReadOnly = true;
			this.txtSerialNumber.Size = new System.Drawing.Size(130, 13);
			this.txtSerialNumber.TabIndex = 49;
			// 
			// lblMajorRevisionNumber
			// 
			this.lblMajorRevisionNumber.Location = new System.Drawing.Point(8, 72);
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
			this.txtMajorRevision.ReadOnly = true;
			this.txtMajorRevision.Size = new System.Drawing.Size(50, 13);
			this.txtMajorRevision.TabIndex = 47;
			// 
			// lblProductCode
			// 
			this.lblProductCode.Location = new System.Drawing.Point(8, 48);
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
			this.txtProductCode.ReadOnly = true;
			this.txtProductCode.Size = new System.Drawing.Size(100, 13);
			this.txtProductCode.TabIndex = 45;
			// 
			// lblVendorId
			// 
			this.lblVendorId.Location = new System.Drawing.Point(8, 24);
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
			this.txtVendorId.ReadOnly = true;
			this.txtVendorId.Size = new System.Drawing.Size(100, 13);
			this.txtVendorId.TabIndex = 43;
			// 
			// frmNodeProperties
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(343, 285);
			this.Controls.Add(this.grpVersion);
			this.Controls.Add(this.grpIdentity);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmNodeProperties";
			this.Text = "Device Properties";
			this.Load += new System.EventHandler(this.frmNodeProperties_Load);
			this.grpVersion.ResumeLayout(false);
			this.grpVersion.PerformLayout();
			this.grpIdentity.ResumeLayout(false);
			this.grpIdentity.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		public frmNodeProperties()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			SystemStyle.SetFlatStyleSystem(this);
			ds301CommDev = null;
		}

		public frmNodeProperties(IDS301Device ds301Dev): this()
		{
			ds301CommDev = ds301Dev;
		}

		private void SetEnabledControls()
		{
			// Only top-level controls are disabled, which are the two group boxes; their children
			// then appear disabled too. Nothing here re-enables controls when a device is present.
			if (ds301CommDev == null)
			{
				foreach(Control ctl in this.Controls)
				{
					ctl.Enabled = false;
				}
			}
		}

		private void SetControlValues()
		{
			// This guard is needed because SetIdentityValues dereferences the device without
			// checking for null.
			if (ds301CommDev != null)
			{
				SetIdentityValues();
			}
		}

		private void SetIdentityValues()
		{
			if (ds301CommDev.CommunicationProfile.IsManufacturerDeviceNameSupported)
			{
				txtManDeviceName.Text = ds301CommDev.CommunicationProfile.ManufacturerDeviceName;
			}
			if (ds301CommDev.CommunicationProfile.IsManufacturerHardwareVersionSupported)
			{
				txtManHwVersion.Text = ds301CommDev.CommunicationProfile.ManufacturerHardwareVersion;
			}
			if (ds301CommDev.CommunicationProfile.IsManufacturerSoftwareVersionSupported)
			{
				txtManSwVersion.Text = ds301CommDev.CommunicationProfile.ManufacturerSoftwareVersion;
			}
			if (ds301CommDev.CommunicationProfile.IsIdentitySupported)
			{
				IdentityObject id = ds301CommDev.CommunicationProfile.Identity;
				// The {0:X} format gives uppercase hex with no prefix, e.g. 255 becomes "FF".
				txtVendorId.Text = String.Format("{0:X}", id.VendorId);
				if (id.IsProductCodeSupported)
				{
					txtProductCode.Text = id.ProductCode.ToString();
				}
				if (id.IsRevisionNumberSupported)
				{
					// A single support flag covers both the major and minor revision numbers.
					txtMajorRevision.Text = id.MajorRevisionNumber.ToString();
					txtMinorRevision.Text = id.MinorRevisionNumber.ToString();
				}
				if (id.IsSerialNumberSupported)
				{
					// On a match the result reads as the parsed serial, two spaces, then the raw
					// hex in parentheses; otherwise only the raw hex is shown.
					if (EllalinVendorId == id.VendorId)
					{
						txtSerialNumber.Text = EllalinSerial.ParseEllalinSerialNumber(id.SerialNumber)
							+ "  (" + id.SerialNumber.ToString("X") + ")";
					}
					else
					{
						txtSerialNumber.Text = id.SerialNumber.ToString("X");
					}
				}
			}
		}

		private void frmNodeProperties_Load(object sender, System.EventArgs e)
		{
			// Values are filled before controls are disabled; with no device the first call does
			// nothing and the form is left blank and disabled.
			SetControlValues();
			SetEnabledControls();		
		}
	}
}
