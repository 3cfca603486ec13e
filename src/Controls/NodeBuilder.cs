/*
 * Lets a user enter a node ID and a DCF path, then announce creating or clearing a node through
 * the CreateNode and ClearNode events. Entries are kept per device. Load fills the boxes from the
 * application settings under the DeviceName section, and Create writes them back after raising
 * CreateNode. ActiveNode holds the node whose NMT and identity dialogs the right-hand buttons
 * open, and clearing drops it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Ellalin.Metrology.Common.Settings;

using Ellalin.Metrology.Can.EllalinCan.Bridge;
using Ellalin.Metrology.Can.DS301;

namespace BridgeTest.Controls
{
	public class NodeBuilder : System.Windows.Forms.UserControl
	{
		public NodeBuilder()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region Properties

		/// <summary>
		/// Section name for this control's entries in the application settings; set it before the
		/// control loads, since Load reads saved values under it.
		/// </summary>
		string deviceName;
		public string DeviceName
		{
			get { return deviceName; }
			set { deviceName = value; }
		}

		/// <summary>
		/// Reads the hex box's numeric value narrowed to a byte; the designer default is 7F, i.e.
		/// 127.
		/// </summary>
		public byte NodeId
		{
			get { return (byte)ntbNodeID.Value; }
			set { ntbNodeID.Value = value; }
		}

		public string DcfFileName
		{
			get { return txtDcf.Text; }
			set { txtDcf.Text = value; }
		}

		/// <summary>
		/// Stays null until assigned from outside; while it is null the NMT and Identity buttons do
		/// nothing.
		/// </summary>
		IDS301Device node = null;
		public IDS301Device ActiveNode
		{
			get { return node; }
			set { node = value; }
		}

		#endregion Properties

		private void btnCreateNode_Click( object sender, System.EventArgs e )
		{
			// Once a node is created the button reads "Clear", and a click clears it.
			if( btnCreate.Text == "Clear" )
			{
				btnClearNode_Click( sender, e );
				return;
			}
			// Handlers run before the settings write, so what they read from NodeId and
			// DcfFileName is what gets saved.
			OnCreateNode();
			// With no settings object nothing is stored, but the button still switches to Clear.
			ConfigurationSettings settings = ConfigFile.AppSettings;
			if( null != settings )
			{
				settings[deviceName, "nodeid"] = ntbNodeID.Text;
				settings[deviceName, "dcf"] = txtDcf.Text;
				settings.Save();
			}
			btnCreate.Text = "Clear";
		}

		private void btnClearNode_Click( object sender, System.EventArgs e )
		{
			OnClearNode();
			btnCreate.Text = "Create";
		}

		private void btnGetDcf_Click( object sender, System.EventArgs e )
		{
			if( openFileDialog1.ShowDialog() == DialogResult.OK )
			{
				txtDcf.Text = openFileDialog1.FileName;
			}
		}

		private void NodeBuilder_Load( object sender, System.EventArgs e )
		{
			// Only keys that exist overwrite the boxes; a missing key leaves the designer default,
			// such as 7F for the node ID.
			ConfigurationSettings settings = ConfigFile.AppSettings;
			if( null != settings )
			{
				string nodeIdStr = settings[deviceName, "nodeid"];
				if( null != nodeIdStr )
				{
					ntbNodeID.Text = nodeIdStr;
				}
				string dcfFileName = settings[deviceName, "dcf"];
				if( null != dcfFileName )
				{
					txtDcf.Text = dcfFileName;
				}
			}
		}

		private void btnDcfDialog_Click( object sender, System.EventArgs e )
		{
			// A cancelled dialog leaves the current path unchanged.
			if( openFileDialog1.ShowDialog() == DialogResult.OK )
			{
				txtDcf.Text = openFileDialog1.FileName;
			}
		}

		private void btnNmt_Click( object sender, System.EventArgs e )
		{
			if( null != ActiveNode )
			{
				// The NMT dialog gets the shared bridge instance together with the node.
				frmNodeNmt frm = new frmNodeNmt( EllalinCanBridge.Instance, ActiveNode );
				frm.ShowDialog( this );
			}
		}

		private void btnIdentity_Click( object sender, System.EventArgs e )
		{
			if( null != ActiveNode )
			{
				frmNodeProperties frm = new frmNodeProperties( ActiveNode );
				frm.ShowDialog( this );
			}
		}

		public event EventHandler CreateNode;
		protected void OnCreateNode()
		{
			if( null != CreateNode )
			{
				CreateNode( this, EventArgs.Empty );
			}
		}

		public event EventHandler ClearNode;
		protected void OnClearNode()
		{
			if( ClearNode != null )
			{
				ClearNode( this, EventArgs.Empty );
			}
			// Cleared after the handlers run, so they can still read ActiveNode for the node being
			// removed.
			node = null;
		}

		#region Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// This method is required for Windows.Forms Designer support.
		/// Do not change the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpNode = new System.Windows.Forms.GroupBox();
			this.lblHex = new System.Windows.Forms.Label();
			this.btnIdentity = new System.Windows.Forms.Button();
			this.btnNmt = new System.Windows.Forms.Button();
			this.btnCreate = new System.Windows.Forms.Button();
			this.lblNodeID = new System.Windows.Forms.Label();
			this.btnDcfDialog = new System.Windows.Forms.Button();
			this.txtDcf = new System.Windows.Forms.TextBox();
			this.lblDcf = new System.Windows.Forms.Label();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.ntbNodeID = new BridgeTest.Controls.HexTextBox();
			this.dividerPanel1 = new BridgeTest.Controls.DividerPanel();
			this.grpNode.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpNode
			// 
			this.grpNode.Controls.Add(this.lblHex);
			this.grpNode.Controls.Add(this.ntbNodeID);
			this.grpNode.Controls.Add(this.dividerPanel1);
			this.grpNode.Controls.Add(this.btnIdentity);
			this.grpNode.Controls.Add(this.btnNmt);
			this.grpNode.Controls.Add(this.btnCreate);
			this.grpNode.Controls.Add(this.lblNodeID);
			this.grpNode.Controls.Add(this.btnDcfDialog);
			this.grpNode.Controls.Add(this.txtDcf);
			this.grpNode.Controls.Add(this.lblDcf);
			this.grpNode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpNode.Location = new System.Drawing.Point(0, 0);
			this.grpNode.Name = "grpNode";
			this.grpNode.Size = new System.Drawing.Size(681, 80);
			this.grpNode.TabIndex = 1;
			this.grpNode.TabStop = false;
			this.grpNode.Text = "Node";
			// 
			// lblHex
			// 
			this.lblHex.AutoSize = true;
			this.lblHex.Location = new System.Drawing.Point(260, 51);
			this.lblHex.Name = "lblHex";
			this.lblHex.Size = new System.Drawing.Size(32, 13);
			this.lblHex.TabIndex = 10;
			this.lblHex.Text = "(Hex)";
			// 
			// btnIdentity
			// 
			this.btnIdentity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnIdentity.Location = new System.Drawing.Point(595, 46);
			this.btnIdentity.Name = "btnIdentity";
			this.btnIdentity.Size = new System.Drawing.Size(75, 23);
			this.btnIdentity.TabIndex = 5;
			this.btnIdentity.Text = "Identity";
			this.btnIdentity.UseVisualStyleBackColor = true;
			this.btnIdentity.Click += new System.EventHandler(this.btnIdentity_Click);
			// 
			// btnNmt
			// 
			this.btnNmt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNmt.Location = new System.Drawing.Point(595, 16);
			this.btnNmt.Name = "btnNmt";
			this.btnNmt.Size = new System.Drawing.Size(75, 23);
			this.btnNmt.TabIndex = 4;
			this.btnNmt.Text = "NMT";
			this.btnNmt.UseVisualStyleBackColor = true;
			this.btnNmt.Click += new System.EventHandler(this.btnNmt_Click);
			// 
			// btnCreate
			// 
			this.btnCreate.Location = new System.Drawing.Point(6, 20);
			this.btnCreate.Name = "btnCreate";
			this.btnCreate.Size = new System.Drawing.Size(75, 23);
			this.btnCreate.TabIndex = 3;
			this.btnCreate.Text = "Create";
			this.btnCreate.UseVisualStyleBackColor = true;
			this.btnCreate.Click += new System.EventHandler(this.btnCreateNode_Click);
			// 
			// lblNodeID
			// 
			this.lblNodeID.AutoSize = true;
			this.lblNodeID.Location = new System.Drawing.Point(91, 50);
			this.lblNodeID.Name = "lblNodeID";
			this.lblNodeID.Size = new System.Drawing.Size(50, 13);
			this.lblNodeID.TabIndex = 5;
			this.lblNodeID.Text = "Node ID:";
			// 
			// btnDcfDialog
			// 
			this.btnDcfDialog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDcfDialog.Location = new System.Drawing.Point(525, 20);
			this.btnDcfDialog.Name = "btnDcfDialog";
			this.btnDcfDialog.Size = new System.Drawing.Size(39, 23);
			this.btnDcfDialog.TabIndex = 3;
			this.btnDcfDialog.Text = "...";
			this.btnDcfDialog.UseVisualStyleBackColor = true;
			this.btnDcfDialog.Click += new System.EventHandler(this.btnDcfDialog_Click);
			// 
			// txtDcf
			// 
			this.txtDcf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtDcf.Location = new System.Drawing.Point(154, 21);
			this.txtDcf.Name = "txtDcf";
			this.txtDcf.Size = new System.Drawing.Size(362, 20);
			this.txtDcf.TabIndex = 1;
			// 
			// lblDcf
			// 
			this.lblDcf.AutoSize = true;
			this.lblDcf.Location = new System.Drawing.Point(113, 25);
			this.lblDcf.Name = "lblDcf";
			this.lblDcf.Size = new System.Drawing.Size(27, 13);
			this.lblDcf.TabIndex = 1;
			this.lblDcf.Text = "Dcf:";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			this.openFileDialog1.Filter = "\"DCFs|*.dcf|All files|*.*";
			// 
			// ntbNodeID
			// 
			this.ntbNodeID.AllowSpace = false;
			this.ntbNodeID.Location = new System.Drawing.Point(154, 47);
			this.ntbNodeID.Name = "ntbNodeID";
			this.ntbNodeID.Size = new System.Drawing.Size(100, 20);
			this.ntbNodeID.TabIndex = 2;
			this.ntbNodeID.Text = "7F";
			this.ntbNodeID.Value = ((uint)(127u));
			// 
			// dividerPanel1
			// 
			this.dividerPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dividerPanel1.BorderSide = System.Windows.Forms.Border3DSide.Right;
			this.dividerPanel1.Location = new System.Drawing.Point(571, 14);
			this.dividerPanel1.Name = "dividerPanel1";
			this.dividerPanel1.Size = new System.Drawing.Size(10, 57);
			this.dividerPanel1.TabIndex = 8;
			// 
			// NodeBuilder
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpNode);
			this.Name = "NodeBuilder";
			this.Size = new System.Drawing.Size(681, 80);
			this.Load += new System.EventHandler(this.NodeBuilder_Load);
			this.grpNode.ResumeLayout(false);
			this.grpNode.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		private System.Windows.Forms.GroupBox grpNode;
		private Controls.DividerPanel dividerPanel1;
		private System.Windows.Forms.Button btnIdentity;
		private System.Windows.Forms.Button btnNmt;
		private System.Windows.Forms.Button btnCreate;
		private System.Windows.Forms.Label lblNodeID;
		private System.Windows.Forms.Button btnDcfDialog;
		private System.Windows.Forms.TextBox txtDcf;
		private System.Windows.Forms.Label lblDcf;
		private Controls.HexTextBox ntbNodeID;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Label lblHex;
		private System.ComponentModel.IContainer components;
	}
}
