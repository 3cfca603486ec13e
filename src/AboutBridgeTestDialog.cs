/*
 * Builds the About dialog: it shows the entry assembly's version and build number, and lists every
 * assembly loaded in the current AppDomain with its version and location. The constructor fills
 * both views once, so assemblies loaded after the dialog is built are not listed. The Copy button
 * reads the list view back into clipboard text. The System Info button starts an external program.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Text;
using System.Diagnostics;

using BridgeTest.Controls;

/*
 * This class is the "About BridgeTest" dialog.  It shows the application version
 * and the assemblies loaded in the current AppDomain.
 */
namespace BridgeTest
{
	public class AboutBridgeTestDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private BridgeTest.Controls.DividerPanel dividerPanel1;
		private System.Windows.Forms.Label lblBuild;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.ListView lsvAssemblies;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Button btnSystemInfo;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnCopy;
		private System.Windows.Forms.TextBox txtBuild;
		private System.Windows.Forms.TextBox txtVersion;

		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only when disposing and when it is non-null.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutBridgeTestDialog));
            this.lblBuild = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.lsvAssemblies = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnSystemInfo = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCopy = new System.Windows.Forms.Button();
            this.dividerPanel1 = new BridgeTest.Controls.DividerPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtBuild = new System.Windows.Forms.TextBox();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.dividerPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBuild
            // 
            this.lblBuild.Location = new System.Drawing.Point(118, 87);
            this.lblBuild.Name = "lblBuild";
            this.lblBuild.Size = new System.Drawing.Size(48, 21);
            this.lblBuild.TabIndex = 12;
            this.lblBuild.Text = "Build:";
            this.lblBuild.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(391, 297);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(83, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lsvAssemblies
            // 
            this.lsvAssemblies.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lsvAssemblies.GridLines = true;
            this.lsvAssemblies.Location = new System.Drawing.Point(12, 112);
            this.lsvAssemblies.Name = "lsvAssemblies";
            this.lsvAssemblies.Size = new System.Drawing.Size(368, 171);
            this.lsvAssemblies.TabIndex = 4;
            this.lsvAssemblies.UseCompatibleStateImageBehavior = false;
            this.lsvAssemblies.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Version";
            this.columnHeader2.Width = 77;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Assembly";
            this.columnHeader3.Width = 187;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(12, 87);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(56, 21);
            this.lblVersion.TabIndex = 8;
            this.lblVersion.Text = "Version:";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSystemInfo
            // 
            this.btnSystemInfo.Location = new System.Drawing.Point(391, 326);
            this.btnSystemInfo.Name = "btnSystemInfo";
            this.btnSystemInfo.Size = new System.Drawing.Size(83, 23);
            this.btnSystemInfo.TabIndex = 2;
            this.btnSystemInfo.Text = "System Info";
            this.btnSystemInfo.Click += new System.EventHandler(this.btnSystemInfo_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 297);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(368, 72);
            this.label1.TabIndex = 16;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(391, 112);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(83, 23);
            this.btnCopy.TabIndex = 3;
            this.btnCopy.Text = "Copy";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // dividerPanel1
            // 
            this.dividerPanel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dividerPanel1.BorderSide = System.Windows.Forms.Border3DSide.Bottom;
            this.dividerPanel1.Controls.Add(this.pictureBox1);
            this.dividerPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dividerPanel1.Location = new System.Drawing.Point(0, 0);
            this.dividerPanel1.Name = "dividerPanel1";
            this.dividerPanel1.Size = new System.Drawing.Size(486, 73);
            this.dividerPanel1.TabIndex = 14;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::BridgeTest.BitMapResources.EllalinLogoPictureBox_Image;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(157, 48);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // txtBuild
            // 
            this.txtBuild.BackColor = System.Drawing.SystemColors.Control;
            this.txtBuild.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBuild.Location = new System.Drawing.Point(151, 91);
            this.txtBuild.Name = "txtBuild";
            this.txtBuild.ReadOnly = true;
            this.txtBuild.Size = new System.Drawing.Size(56, 13);
            this.txtBuild.TabIndex = 17;
            // 
            // txtVersion
            // 
            this.txtVersion.BackColor = System.Drawing.SystemColors.Control;
            this.txtVersion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtVersion.Location = new System.Drawing.Point(56, 91);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.ReadOnly = true;
            this.txtVersion.Size = new System.Drawing.Size(56, 13);
            this.txtVersion.TabIndex = 18;
            // 
            // AboutBridgeTestDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(486, 373);
            this.Controls.Add(this.txtVersion);
            this.Controls.Add(this.txtBuild);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSystemInfo);
            this.Controls.Add(this.dividerPanel1);
            this.Controls.Add(this.lblBuild);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lsvAssemblies);
            this.Controls.Add(this.lblVersion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AboutBridgeTestDialog";
            this.Text = "About Bridge Test";
            this.dividerPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		public AboutBridgeTestDialog()
		{
			// InitializeComponent must run first, because both update methods write into controls
			// it creates.
			InitializeComponent();
			UpdateVersionInfo();
			UpdateAssemblyListView();
		}

		/// <summary>
		/// Clicking OK closes a dialog shown with ShowDialog, because the button's DialogResult is
		/// set in InitializeComponent, so this handler has nothing to do.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
		}

		private void btnSystemInfo_Click(object sender, System.EventArgs e)
		{
			try
			{
				Process.Start("winmsd.exe");
			}
			catch (System.ComponentModel.Win32Exception ex)
			{
				MessageBox.Show(ex.Message, "System Info");
			}
		}

		private void btnCopy_Click(object sender, System.EventArgs e)
		{
			StringBuilder sb = new StringBuilder();
			foreach (ListViewItem item in lsvAssemblies.Items)
			{
				sb.Append(item.Text + " ");
				sb.Append(item.SubItems[1].Text + " ");
				sb.Append(item.SubItems[2].Text);
				sb.Append(Environment.NewLine);
			}

			Clipboard.SetText(sb.ToString());
		}

		private void UpdateAssemblyListView()
		{
			// BeginUpdate and EndUpdate suppress repainting while rows are added, so the list
			// redraws once.
			lsvAssemblies.BeginUpdate();
			// List all the assemblies loaded in the current AppDomain
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				// Get the name of the assembly
				AssemblyName assemblyName = assembly.GetName();
				// Create a new ListViewItem initialized with assemby name
				ListViewItem item = new ListViewItem(assemblyName.Name);
				// Add the version of the assembly
				item.SubItems.Add(assemblyName.Version.ToString());
				// Add the location of the assembly
				// This will throw an exception if the assembly is dynamic (from Reflection.Emit).
				try
				{
					item.SubItems.Add(assembly.Location);
				}
				catch (Exception)
				{
					item.SubItems.Add("dynamic");
				}
				lsvAssemblies.Items.Add(item);
			}
			lsvAssemblies.EndUpdate();
		}

		private void UpdateVersionInfo()
		{
			Version appVer = Assembly.GetEntryAssembly().GetName().Version;
			txtVersion.Text = appVer.Major + "." + appVer.Minor + "." + appVer.Build;
			txtBuild.Text = appVer.Revision.ToString();
		}
	}
}
