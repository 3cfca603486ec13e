/*
 * Runs a test window for a diffuser disk node on the CAN bridge. The NodeBuilder control raises
 * CreateNode, which reads a DCF file and builds the device, and ClearNode, which disposes it. The
 * disk field is the shared state. SetControlValues copies the disk's enable flag, target velocity,
 * mode and actual velocity into the controls. SetEnabledControls chooses which controls are usable
 * from the bridge's connection state and whether a disk exists. Actual-velocity updates arrive
 * through the disk's event and are posted to the form's thread with BeginInvoke before the
 * read-only box is written.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Ellalin.Metrology.Can.Device;
using Ellalin.Metrology.Can.EllalinCan.Bridge;
using BridgeTest.Controls;

namespace BridgeTest.Device
{
	public class frmDiffuserDisk : System.Windows.Forms.Form
	{
		#region Designer Generated Code

		/// <summary>
		/// Static, so every instance shares one manager over the assembly's
		/// BridgeTest.BitMapResources; CustomInitializeComponent takes the window icon from it.
		/// </summary>
		private static System.Resources.ResourceManager imageResourceManager =
			new System.Resources.ResourceManager("BridgeTest.BitMapResources", System.Reflection.Assembly.GetExecutingAssembly());
	
	
		private System.Windows.Forms.GroupBox grpMode;
		private System.Windows.Forms.RadioButton rdoModeSync;
		private System.Windows.Forms.RadioButton rdoModeVelocity;
		private System.Windows.Forms.Label lblTargetVelocity;
		private System.Windows.Forms.CheckBox chkEnable;
		private System.Windows.Forms.Label lblActualVelocity;
		private System.ComponentModel.IContainer components;
		private BridgeTest.Controls.NodeBuilder nodeBuilder1;
		private System.Windows.Forms.NumericUpDown uneTargetVelocity;
		private System.Windows.Forms.NumericUpDown uneActualVelocity;
		
		#endregion
		
		#region Constructors

		public frmDiffuserDisk()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			CustomInitializeComponent();

			// Built once and reused for every BeginInvoke in diffuserDisk_ActualVelocityChanged,
			// so a velocity event does not need a new delegate each time.
			actualVelocityChangedHandler = new EventHandler<Ellalin.Metrology.Common.DoubleValueEventArgs>(OnActualVelocityChanged);

			BridgeTest.Controls.SystemStyle.SetFlatStyleSystem(this);
		}

		/// <summary>
		/// The stored bridge only decides which controls are enabled. CreateNode builds the device
		/// on EllalinCanBridge.Instance.
		/// </summary>
		public frmDiffuserDisk(frmBridgeMain f, Ellalin.Metrology.Can.EllalinCan.Bridge.EllalinCanBridge bridge) : this()
		{
			parentForm = f;

			ellalinCanBridge = bridge;
		}
		#endregion
		
		/// <summary>
		/// The as cast leaves Icon null if the resource is missing or is not an Icon.
		/// </summary>
		private void CustomInitializeComponent()
		{
			this.Icon = imageResourceManager.GetObject("Icons.DiffuserDisk") as System.Drawing.Icon;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				// nodeCreator_ClearNode nulls disk after disposing it, so a node that was already
				// cleared is not disposed again here.
				if (disk != null)
				{
					disk.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpMode = new System.Windows.Forms.GroupBox();
			this.rdoModeSync = new System.Windows.Forms.RadioButton();
			this.rdoModeVelocity = new System.Windows.Forms.RadioButton();
			this.chkEnable = new System.Windows.Forms.CheckBox();
			this.lblTargetVelocity = new System.Windows.Forms.Label();
			this.lblActualVelocity = new System.Windows.Forms.Label();
			this.nodeBuilder1 = new BridgeTest.Controls.NodeBuilder();
			this.uneTargetVelocity = new System.Windows.Forms.NumericUpDown();
			this.uneActualVelocity = new System.Windows.Forms.NumericUpDown();
			this.grpMode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneTargetVelocity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneActualVelocity)).BeginInit();
			this.SuspendLayout();
			// 
			// grpMode
			// 
			this.grpMode.Controls.Add(this.rdoModeSync);
			this.grpMode.Controls.Add(this.rdoModeVelocity);
			this.grpMode.Location = new System.Drawing.Point(12, 130);
			this.grpMode.Name = "grpMode";
			this.grpMode.Size = new System.Drawing.Size(152, 72);
			this.grpMode.TabIndex = 57;
			this.grpMode.TabStop = false;
			this.grpMode.Text = "Mode Options";
			// 
			// rdoModeSync
			// 
			this.rdoModeSync.Location = new System.Drawing.Point(8, 40);
			this.rdoModeSync.Name = "rdoModeSync";
			this.rdoModeSync.Size = new System.Drawing.Size(112, 24);
			this.rdoModeSync.TabIndex = 1;
			this.rdoModeSync.Text = "Sync";
			// 
			// rdoModeVelocity
			// 
			this.rdoModeVelocity.Location = new System.Drawing.Point(8, 16);
			this.rdoModeVelocity.Name = "rdoModeVelocity";
			this.rdoModeVelocity.Size = new System.Drawing.Size(104, 24);
			this.rdoModeVelocity.TabIndex = 0;
			this.rdoModeVelocity.Text = "Velocity";
			// 
			// chkEnable
			// 
			this.chkEnable.Location = new System.Drawing.Point(12, 98);
			this.chkEnable.Name = "chkEnable";
			this.chkEnable.Size = new System.Drawing.Size(104, 24);
			this.chkEnable.TabIndex = 58;
			this.chkEnable.Text = "Enable";
			this.chkEnable.Click += new System.EventHandler(this.chkEnable_Click);
			// 
			// lblTargetVelocity
			// 
			this.lblTargetVelocity.Location = new System.Drawing.Point(193, 146);
			this.lblTargetVelocity.Name = "lblTargetVelocity";
			this.lblTargetVelocity.Size = new System.Drawing.Size(112, 23);
			this.lblTargetVelocity.TabIndex = 61;
			this.lblTargetVelocity.Text = "Target Velocity (rps):";
			this.lblTargetVelocity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblActualVelocity
			// 
			this.lblActualVelocity.Location = new System.Drawing.Point(193, 178);
			this.lblActualVelocity.Name = "lblActualVelocity";
			this.lblActualVelocity.Size = new System.Drawing.Size(112, 23);
			this.lblActualVelocity.TabIndex = 62;
			this.lblActualVelocity.Text = "Actual Velocity (rps):";
			this.lblActualVelocity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// nodeBuilder1
			// 
			this.nodeBuilder1.ActiveNode = null;
			this.nodeBuilder1.DcfFileName = "";
			this.nodeBuilder1.DeviceName = "Diffuser Disk";
			this.nodeBuilder1.Location = new System.Drawing.Point(12, 12);
			this.nodeBuilder1.Name = "nodeBuilder1";
			this.nodeBuilder1.NodeId = ((byte)(127));
			this.nodeBuilder1.Size = new System.Drawing.Size(419, 80);
			this.nodeBuilder1.TabIndex = 63;
			this.nodeBuilder1.CreateNode += new System.EventHandler(this.nodeCreator_CreateNode);
			this.nodeBuilder1.ClearNode += new System.EventHandler(this.nodeCreator_ClearNode);
			// 
			// uneTargetVelocity
			// 
			this.uneTargetVelocity.DecimalPlaces = 2;
			this.uneTargetVelocity.Location = new System.Drawing.Point(311, 150);
			this.uneTargetVelocity.Maximum = decimal.MaxValue;
			this.uneTargetVelocity.Minimum = decimal.MinValue;
			this.uneTargetVelocity.Name = "uneTargetVelocity";
			this.uneTargetVelocity.ReadOnly = true;
			this.uneTargetVelocity.Size = new System.Drawing.Size(120, 20);
			this.uneTargetVelocity.TabIndex = 64;
			// 
			// uneActualVelocity
			// 
			this.uneActualVelocity.DecimalPlaces = 2;
			this.uneActualVelocity.Location = new System.Drawing.Point(311, 181);
			this.uneActualVelocity.Maximum = decimal.MaxValue;
			this.uneActualVelocity.Minimum = decimal.MinValue;
			this.uneActualVelocity.Name = "uneActualVelocity";
			this.uneActualVelocity.ReadOnly = true;
			this.uneActualVelocity.Size = new System.Drawing.Size(120, 20);
			this.uneActualVelocity.TabIndex = 65;
			// 
			// frmDiffuserDisk
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(442, 227);
			this.Controls.Add(this.uneActualVelocity);
			this.Controls.Add(this.uneTargetVelocity);
			this.Controls.Add(this.nodeBuilder1);
			this.Controls.Add(this.lblActualVelocity);
			this.Controls.Add(this.lblTargetVelocity);
			this.Controls.Add(this.chkEnable);
			this.Controls.Add(this.grpMode);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmDiffuserDisk";
			this.Text = "Diffuser Disk";
			this.Load += new System.EventHandler(this.frmDiffuserDisk_Load);
			this.grpMode.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uneTargetVelocity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneActualVelocity)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		
		private Ellalin.Metrology.Can.Device.DiffuserDisk disk;
		EventHandler<Ellalin.Metrology.Common.DoubleValueEventArgs> actualVelocityChangedHandler;
		private frmBridgeMain parentForm = null;
		private EllalinCanBridge ellalinCanBridge = null;

		/// <summary>
		/// Order matters: the handler is attached before Initialize, so any velocity change raised
		/// during initialization reaches the form. ActiveNode and the controls are set only after
		/// Initialize returns. If the DCF read or Initialize throws, the later steps are skipped.
		/// </summary>
		private void nodeCreator_CreateNode(object sender, System.EventArgs e)
		{
			byte nodeId = nodeBuilder1.NodeId;

			Ellalin.Metrology.Can.Dcf.DcfReader dcfReader = new Ellalin.Metrology.Can.Dcf.DcfReader(nodeBuilder1.DcfFileName);
			Ellalin.Metrology.Can.Configuration.DeviceConfiguration config = dcfReader.Read();

			Ellalin.Metrology.Can.DS301.IDS301Device device = new EllalinCanDS301Device(nodeId, config, EllalinCanBridge.Instance);
			disk = new Ellalin.Metrology.Can.Device.DiffuserDisk(device);
			disk.ActualVelocityChanged += new EventHandler<Ellalin.Metrology.Common.DoubleValueEventArgs>(diffuserDisk_ActualVelocityChanged);
			disk.Initialize();

			nodeBuilder1.ActiveNode = disk;

			SetControlValues();
			SetEnabledControls();
		}

		private void nodeCreator_ClearNode(object sender, System.EventArgs e)
		{
			if (disk != null)
			{
				disk.Dispose();
				disk = null;
			}
			SetEnabledControls();
		}


		/// <summary>
		/// Three states are checked in order. With no bridge or a disconnected one, every top-level
		/// control is disabled. With a connected bridge but no disk, all controls but nodeBuilder1
		/// are disabled, and nodeBuilder1's Enabled is left as it was. With a disk, the enable box,
		/// mode group and velocity controls are enabled. Disabling grpMode also makes its two radio
		/// buttons unusable.
		/// </summary>
		private void SetEnabledControls()
		{
			if (ellalinCanBridge == null || (ellalinCanBridge.IsConnected == false))
			{
				foreach (Control c in Controls)
					c.Enabled = false;
				return;
			}

			if (disk == null)
			{
				foreach (Control c in Controls)
					if (!c.Equals(nodeBuilder1))
						c.Enabled = false;
				return;
			}

			// If we got here then everything is available.

			chkEnable.Enabled = true;

			grpMode.Enabled = true;
			lblActualVelocity.Enabled = true;
			uneActualVelocity.Enabled = true;


			if (rdoModeVelocity.Checked == true)
			{
				lblTargetVelocity.Enabled = true;
				uneTargetVelocity.Enabled = true;
			}
			else
			{
				lblTargetVelocity.Enabled = true;
				uneTargetVelocity.Enabled = true;
			}
		}

		/// <summary>
		/// Does nothing without a disk; each value is read from the device at the time of the call.
		/// </summary>
		private void SetControlValues()
		{
			if (disk != null)
			{
				chkEnable.Checked = disk.IsEnabled;
				// Convert.ToDecimal throws on NaN. Minimum..Maximum spans every decimal, so a
				// velocity of 120 rps or -1 rps is shown as it is.
				uneTargetVelocity.Value = Convert.ToDecimal(disk.GetTargetVelocity());

				// Checking one radio button clears the other because both sit in grpMode, so any
				// mode other than VelocityMode shows as Sync.
				if (disk.ModeOfOperation == DiffuserDiskMode.VelocityMode)
				{
					rdoModeVelocity.Checked = true;
				}
				else
				{
					rdoModeSync.Checked = true;
				}

				UpdateActualVelocity(disk.ActualVelocity);
			}
		}

		/// <summary>
		/// Called from SetControlValues and, on the form's thread, from OnActualVelocityChanged.
		/// Convert.ToDecimal also throws OverflowException for infinity or for a value beyond
		/// decimal range, such as 1e30.
		/// </summary>
		private void UpdateActualVelocity(double value)
		{
			uneActualVelocity.Value = Convert.ToDecimal(value);
		}

		private void frmDiffuserDisk_Load(object sender, System.EventArgs e)
		{
			SetEnabledControls();
		}

		/// <summary>
		/// Click fires after the CheckBox has toggled Checked, so the new state is the one written
		/// to the disk. chkEnable is enabled only after SetEnabledControls has found a disk.
		/// </summary>
		private void chkEnable_Click(object sender, System.EventArgs e)
		{
			if (chkEnable.Checked == true)
			{
				disk.IsEnabled = true;
			}
			else
			{
				disk.IsEnabled = false;
			}

			SetEnabledControls();
		}

		/// <summary>
		/// May run on whatever thread the disk raises the event from. BeginInvoke queues
		/// OnActualVelocityChanged on the form's thread and returns at once, so the raiser does not
		/// wait for the UI.
		/// </summary>
		void diffuserDisk_ActualVelocityChanged(object sender, Ellalin.Metrology.Common.DoubleValueEventArgs e)
		{
			this.BeginInvoke(actualVelocityChangedHandler, new object[] { sender, e });
		}

		void OnActualVelocityChanged(object sender, Ellalin.Metrology.Common.DoubleValueEventArgs e)
		{
			UpdateActualVelocity(e.Value);
		}
	}
}
