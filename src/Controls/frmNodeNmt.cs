/*
 * A small tool window for one DS301 device. Get Status shows the device's NmtState as text, and
 * Command sends the NMT command chosen in the combo box to that device's node through the bridge.
 * Both references come from the two-argument constructor. With the parameterless constructor they
 * stay null, so Get Status only clears the text and Command sends nothing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Ellalin.Metrology.Can;
using Ellalin.Metrology.Can.EllalinCan.Bridge;
using Ellalin.Metrology.Can.DS301;

namespace BridgeTest.Controls
{
	public class frmNodeNmt : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnGetNmtState;
		private System.Windows.Forms.Button btnNmtCommand;
		private System.Windows.Forms.ComboBox cmbNmtCommand;
		private System.Windows.Forms.TextBox txtNmtState;
		private EllalinCanBridge bridge;
		private IDS301Device ds301Device;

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

		private void InitializeComponent()
		{
			this.btnGetNmtState = new System.Windows.Forms.Button();
			this.btnNmtCommand = new System.Windows.Forms.Button();
			this.cmbNmtCommand = new System.Windows.Forms.ComboBox();
			this.txtNmtState = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// btnGetNmtState
			// 
			this.btnGetNmtState.Location = new System.Drawing.Point(12, 26);
			this.btnGetNmtState.Name = "btnGetNmtState";
			this.btnGetNmtState.Size = new System.Drawing.Size(104, 23);
			this.btnGetNmtState.TabIndex = 14;
			this.btnGetNmtState.Text = "Get Status";
			this.btnGetNmtState.Click += new System.EventHandler(this.btnGetNmtState_Click);
			// 
			// btnNmtCommand
			// 
			this.btnNmtCommand.Location = new System.Drawing.Point(12, 65);
			this.btnNmtCommand.Name = "btnNmtCommand";
			this.btnNmtCommand.Size = new System.Drawing.Size(104, 23);
			this.btnNmtCommand.TabIndex = 15;
			this.btnNmtCommand.Text = "Command";
			this.btnNmtCommand.Click += new System.EventHandler(this.btnNmtCommand_Click);
			// 
			// cmbNmtCommand
			// 
			this.cmbNmtCommand.Items.AddRange(new object[] {
															   "Start",
															   "Stop",
															   "PreOperational",
															   "Reset",
															   "ResetComm"});
			this.cmbNmtCommand.Location = new System.Drawing.Point(136, 67);
			this.cmbNmtCommand.Name = "cmbNmtCommand";
			this.cmbNmtCommand.Size = new System.Drawing.Size(121, 21);
			this.cmbNmtCommand.TabIndex = 17;
			// 
			// txtNmtState
			// 
			this.txtNmtState.Location = new System.Drawing.Point(136, 29);
			this.txtNmtState.Name = "txtNmtState";
			this.txtNmtState.ReadOnly = true;
			this.txtNmtState.Size = new System.Drawing.Size(121, 20);
			this.txtNmtState.TabIndex = 16;
			// 
			// frmNodeNmt
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(270, 113);
			this.Controls.Add(this.btnGetNmtState);
			this.Controls.Add(this.btnNmtCommand);
			this.Controls.Add(this.cmbNmtCommand);
			this.Controls.Add(this.txtNmtState);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmNodeNmt";
			this.Text = "NMT";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public frmNodeNmt()
		{
			InitializeComponent();

		} // frmNodeNmt()

		public frmNodeNmt( EllalinCanBridge bridge, IDS301Device device ) : this()
		{
			this.bridge = bridge;
			this.ds301Device = device;

		} // frmNodeNmt( bridge, device )

		// BTNCLICK METHODS /////////////////////////////////////////////////////
		private void btnGetNmtState_Click(object sender, System.EventArgs e)
		{
			UpdateState();
			
		} // btnGetNmtState_Click()

		private void btnNmtCommand_Click(object sender, System.EventArgs e)
		{
			if( bridge != null &&
				cmbNmtCommand.SelectedIndex >= 0 )
			{
				// The enum value is the combo position plus one, so the first item "Start" at
				// index 0 is sent as NmtCommand value 1; the item order in InitializeComponent
				// must match the enum.
				NmtCommand cmd = (NmtCommand)(cmbNmtCommand.SelectedIndex+1);
				bridge.SetNodeState( ds301Device.NodeId, cmd );
			}
		}

		// PUBLIC METHODS ///////////////////////////////////////////////////////
		#region Methods
		public void UpdateState()
		{
			// clear field
			txtNmtState.Clear();

			// Reading NmtState requests the state from the device, and the text is cleared first
			// so an old state never stays on screen.
			if( ds301Device != null )
			{
				// request DS301 device state
				NodeState state = ds301Device.NmtState;

				// update field
				txtNmtState.Text = state.ToString();
			}

		} // UpdateState()
		#endregion Methods
	}
}
