/*
 * Windows Forms user control that shows a DS301 device's NMT state and sends it NMT commands
 * through the bridge. The bridge and device are held in fields set by the constructor, SetBridge
 * and SetDS301Device, and the buttons act only once they are set. Reading the state needs just the
 * device; sending a command needs both.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using log4net;

using Ellalin.Metrology.Can.EllalinCan.Bridge;
using Ellalin.Metrology.Can.DS301;

#endregion

namespace BridgeTest.Controls
{
	public class NmtState : System.Windows.Forms.UserControl
	{
		private EllalinCanBridge bridge;
		private IDS301Device ds301Device;
		private System.Windows.Forms.Button btnGetNmtState;
		private System.Windows.Forms.Button btnNmtCommand;
		private System.Windows.Forms.ComboBox cmbNmtCommand;
		private System.Windows.Forms.TextBox txtNmtState;
		private System.Windows.Forms.GroupBox grpNmtState;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public NmtState()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.bridge = null;
			this.ds301Device = null;
		}

		public NmtState( EllalinCanBridge bridge )
			: this()
		{
			this.bridge = bridge;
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnGetNmtState = new System.Windows.Forms.Button();
			this.btnNmtCommand = new System.Windows.Forms.Button();
			this.cmbNmtCommand = new System.Windows.Forms.ComboBox();
			this.txtNmtState = new System.Windows.Forms.TextBox();
			this.grpNmtState = new System.Windows.Forms.GroupBox();
			this.grpNmtState.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnGetNmtState
			// 
			this.btnGetNmtState.Location = new System.Drawing.Point(16, 24);
			this.btnGetNmtState.Name = "btnGetNmtState";
			this.btnGetNmtState.TabIndex = 0;
			this.btnGetNmtState.Text = "Get State";
			this.btnGetNmtState.Click += new System.EventHandler(this.btnGetNmtState_Click);
			// 
			// btnNmtCommand
			// 
			this.btnNmtCommand.Location = new System.Drawing.Point(144, 24);
			this.btnNmtCommand.Name = "btnNmtCommand";
			this.btnNmtCommand.Size = new System.Drawing.Size(104, 23);
			this.btnNmtCommand.TabIndex = 1;
			this.btnNmtCommand.Text = "NMT Command";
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
			this.cmbNmtCommand.Location = new System.Drawing.Point(144, 56);
			this.cmbNmtCommand.Name = "cmbNmtCommand";
			this.cmbNmtCommand.Size = new System.Drawing.Size(121, 21);
			this.cmbNmtCommand.TabIndex = 13;
			// 
			// txtNmtState
			// 
			this.txtNmtState.Location = new System.Drawing.Point(16, 56);
			this.txtNmtState.Name = "txtNmtState";
			this.txtNmtState.ReadOnly = true;
			this.txtNmtState.Size = new System.Drawing.Size(72, 20);
			this.txtNmtState.TabIndex = 12;
			this.txtNmtState.Text = "";
			// 
			// grpNmtState
			// 
			this.grpNmtState.Controls.Add(this.btnGetNmtState);
			this.grpNmtState.Controls.Add(this.btnNmtCommand);
			this.grpNmtState.Controls.Add(this.cmbNmtCommand);
			this.grpNmtState.Controls.Add(this.txtNmtState);
			this.grpNmtState.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpNmtState.Location = new System.Drawing.Point(0, 0);
			this.grpNmtState.Name = "grpNmtState";
			this.grpNmtState.Size = new System.Drawing.Size(276, 104);
			this.grpNmtState.TabIndex = 14;
			this.grpNmtState.TabStop = false;
			this.grpNmtState.Text = "NMT State Machine";
			// 
			// NmtState
			// 
			this.Controls.Add(this.grpNmtState);
			this.Name = "NmtState";
			this.Size = new System.Drawing.Size(276, 104);
			this.grpNmtState.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnGetNmtState_Click(object sender, System.EventArgs e)
		{
			this.UpdateState();
		}

		private void btnNmtCommand_Click(object sender, System.EventArgs e)
		{
			// Does nothing, with no message, while the bridge or device is unset or no command is
			// selected.
			if ( this.bridge != null && this.ds301Device != null && this.cmbNmtCommand.SelectedIndex >= 0 )
			{
				// The combo index plus one becomes the enum value, so the mapping relies on item
				// order: "Stop" at index 1 becomes (NmtCommand)2.
				NmtCommand command = ( NmtCommand ) ( this.cmbNmtCommand.SelectedIndex + 1 );
				this.bridge.SetNodeState( this.ds301Device.NodeId, command );
			}
		}

		public void UpdateState()
		{
			// Clearing first leaves the box empty rather than stale when no device is set.
			this.txtNmtState.Clear();

			if ( this.ds301Device != null )
			{
				NodeState nodeState = this.ds301Device.NmtState;
				this.txtNmtState.Text = nodeState.ToString();
			}
		}

		public void SetBridge( EllalinCanBridge bridge )
		{
			this.bridge = bridge;
		}

		/// <summary>
		/// Does not refresh the text box; call UpdateState to show the new device's state.
		/// </summary>
		public void SetDS301Device( IDS301Device ds301Device )
		{
			this.ds301Device = ds301Device;
		}

	}
}
