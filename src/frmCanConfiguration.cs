/*
 * Implements a CANopen configuration window: DCF files are read into device configurations, listed
 * in a tree under a single root, and then compared with, written to, or used to update the nodes
 * found through the Ellalin CAN bridge. The networkConfiguration array is the shared state between
 * the tree and the actions. It is filled by OpenDcfFiles, and tree node names are parsed back into
 * array slots by GetSelectedNodes. Difference scan, DCF update and configuration all register
 * handlers on a scanner or configuration manager. Each of those runs asks CheckFilter, through its
 * entry event, whether an object index may be processed. CheckFilter answers from the "Apply To"
 * checkboxes, whose handlers keep parent and child boxes consistent.
 */
namespace BridgeTest
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using BridgeTest.Controls;
	using Ellalin.Metrology;
	using Ellalin.Metrology.Can.Configuration;
	using Ellalin.Metrology.Can.DS301;
	using Ellalin.Metrology.Can.Dcf;
	using Ellalin.Metrology.Can.Network;
	using Ellalin.Metrology.Can.EllalinCan.Bridge;
	using Ellalin.Metrology.Common;
	using Ellalin.Metrology.Common.Settings;

	public class frmCanConfiguration : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds one loaded DCF per slot, with the slot number being the device's node id; empty
		/// slots stay null. It is replaced with a fresh 128-slot array each time a set of files is
		/// opened.
		/// </summary>
		DeviceConfiguration[] networkConfiguration;
		#region designer generated form code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.OpenFileDialog	ofdDcf;
		private System.Windows.Forms.TextBox			txtStatus;
		private System.Windows.Forms.Panel				panel1;
		private System.Windows.Forms.Label				lblNetScan;
		private System.Windows.Forms.Label				lblConfiguration;
		private System.Windows.Forms.Label				lblDcfConfig;
		private System.Windows.Forms.Button				btnUpdateDcf;
		private System.Windows.Forms.Button				btnDifferenceScan;
		private System.Windows.Forms.Button				btnConfigure;
		private System.Windows.Forms.Button				btnValidateDcf;
		private System.Windows.Forms.SaveFileDialog		sfdDcf;
		private System.Windows.Forms.FolderBrowserDialog fbdDcf;
		private System.Windows.Forms.PropertyGrid		propertyGrid1;
		private System.Windows.Forms.SaveFileDialog		sfdUpdateDcf;
		private System.Windows.Forms.GroupBox FilterGroupBox;
		private System.Windows.Forms.CheckBox SdoClientIndicesCheckBox;
		private System.Windows.Forms.CheckBox RPdoMapIndicesCheckBox;
		private System.Windows.Forms.CheckBox NormalCommIndicesCheckBox;
		private System.Windows.Forms.CheckBox PdoCommIndicesCheckBox;
		private System.Windows.Forms.CheckBox PdoMapIndicesCheckBox;
		private System.Windows.Forms.CheckBox PdoIndicesCheckBox;
		private System.Windows.Forms.CheckBox SdoIndicesCheckBox;
		private System.Windows.Forms.CheckBox CommIndicesCheckBox;
		private System.Windows.Forms.CheckBox ManufacturerIndicesCheckBox;
		private System.Windows.Forms.CheckBox StandardizedIndicesCheckBox;
		private System.Windows.Forms.CheckBox SdoServerIndicesCheckBox;
		private System.Windows.Forms.CheckBox TPdoMapIndicesCheckBox;
		private System.Windows.Forms.CheckBox TPdoCommIndicesCheckBox;
		private System.Windows.Forms.CheckBox RPdoCommIndicesCheckBox;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dcfToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem directoryToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.TabControl tabControl2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TreeView treeView1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.SplitContainer splitContainer1;


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.TreeNode rootTreeNode = new System.Windows.Forms.TreeNode("Nodes");
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblDcfConfig = new System.Windows.Forms.Label();
			this.lblConfiguration = new System.Windows.Forms.Label();
			this.btnConfigure = new System.Windows.Forms.Button();
			this.btnValidateDcf = new System.Windows.Forms.Button();
			this.btnDifferenceScan = new System.Windows.Forms.Button();
			this.btnUpdateDcf = new System.Windows.Forms.Button();
			this.lblNetScan = new System.Windows.Forms.Label();
			this.FilterGroupBox = new System.Windows.Forms.GroupBox();
			this.SdoServerIndicesCheckBox = new System.Windows.Forms.CheckBox();
			this.TPdoMapIndicesCheckBox = new System.Windows.Forms.CheckBox();
			this.TPdoCommIndicesCheckBox = new System.Windows.Forms.CheckBox();
			this.RPdoCommIndicesCheckBox = new System.Windows.Forms.CheckBox();
			this.SdoClientIndicesCheckBox = new System.Windows.Forms.CheckBox();
			this.RPdoMapIndicesCheckBox = new System.Windows.Forms.CheckBox();
			this.NormalCommIndicesCheckBox = new System.Windows.Forms.CheckBox();
			this.PdoCommIndicesCheckBox = new System.Windows.Forms.CheckBox();
			this.PdoMapIndicesCheckBox = new System.Windows.Forms.CheckBox();
			this.PdoIndicesCheckBox = new System.Windows.Forms.CheckBox();
			this.SdoIndicesCheckBox = new System.Windows.Forms.CheckBox();
			this.CommIndicesCheckBox = new System.Windows.Forms.CheckBox();
			this.ManufacturerIndicesCheckBox = new System.Windows.Forms.CheckBox();
			this.StandardizedIndicesCheckBox = new System.Windows.Forms.CheckBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
			this.panel2 = new System.Windows.Forms.Panel();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.tabControl2 = new System.Windows.Forms.TabControl();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.txtStatus = new System.Windows.Forms.TextBox();
			this.ofdDcf = new System.Windows.Forms.OpenFileDialog();
			this.sfdDcf = new System.Windows.Forms.SaveFileDialog();
			this.fbdDcf = new System.Windows.Forms.FolderBrowserDialog();
			this.sfdUpdateDcf = new System.Windows.Forms.SaveFileDialog();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dcfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.directoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.FilterGroupBox.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.panel2.SuspendLayout();
			this.tabControl2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 24);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
			this.splitContainer1.Panel1.Controls.Add(this.panel2);
			this.splitContainer1.Panel2.Controls.Add(this.tabControl2);
			this.splitContainer1.Size = new System.Drawing.Size(1032, 557);
			this.splitContainer1.SplitterDistance = 375;
			this.splitContainer1.TabIndex = 0;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(200, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(832, 375);
			this.tabControl1.TabIndex = 80;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage1.Controls.Add(this.panel1);
			this.tabPage1.Controls.Add(this.FilterGroupBox);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(824, 349);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Configuration";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.lblDcfConfig);
			this.panel1.Controls.Add(this.lblConfiguration);
			this.panel1.Controls.Add(this.btnConfigure);
			this.panel1.Controls.Add(this.btnValidateDcf);
			this.panel1.Controls.Add(this.btnDifferenceScan);
			this.panel1.Controls.Add(this.btnUpdateDcf);
			this.panel1.Controls.Add(this.lblNetScan);
			this.panel1.Location = new System.Drawing.Point(16, 16);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(416, 100);
			this.panel1.TabIndex = 73;
			// 
			// lblDcfConfig
			// 
			this.lblDcfConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDcfConfig.Location = new System.Drawing.Point(273, 8);
			this.lblDcfConfig.Name = "lblDcfConfig";
			this.lblDcfConfig.Size = new System.Drawing.Size(100, 20);
			this.lblDcfConfig.TabIndex = 76;
			this.lblDcfConfig.Text = "DCF";
			this.lblDcfConfig.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblConfiguration
			// 
			this.lblConfiguration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblConfiguration.Location = new System.Drawing.Point(152, 8);
			this.lblConfiguration.Name = "lblConfiguration";
			this.lblConfiguration.Size = new System.Drawing.Size(100, 20);
			this.lblConfiguration.TabIndex = 75;
			this.lblConfiguration.Text = "Configuration";
			this.lblConfiguration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnConfigure
			// 
			this.btnConfigure.Location = new System.Drawing.Point(168, 32);
			this.btnConfigure.Name = "btnConfigure";
			this.btnConfigure.Size = new System.Drawing.Size(75, 23);
			this.btnConfigure.TabIndex = 0;
			this.btnConfigure.Text = "Configure";
			this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
			// 
			// btnValidateDcf
			// 
			this.btnValidateDcf.Location = new System.Drawing.Point(304, 32);
			this.btnValidateDcf.Name = "btnValidateDcf";
			this.btnValidateDcf.Size = new System.Drawing.Size(80, 23);
			this.btnValidateDcf.TabIndex = 1;
			this.btnValidateDcf.Text = "Validate DCF";
			this.btnValidateDcf.Click += new System.EventHandler(this.btnValidateDcf_Click);
			// 
			// btnDifferenceScan
			// 
			this.btnDifferenceScan.Location = new System.Drawing.Point(16, 32);
			this.btnDifferenceScan.Name = "btnDifferenceScan";
			this.btnDifferenceScan.Size = new System.Drawing.Size(96, 23);
			this.btnDifferenceScan.TabIndex = 0;
			this.btnDifferenceScan.Text = "Difference Scan";
			this.btnDifferenceScan.Click += new System.EventHandler(this.btnDifferenceScan_Click);
			// 
			// btnUpdateDcf
			// 
			this.btnUpdateDcf.Location = new System.Drawing.Point(16, 64);
			this.btnUpdateDcf.Name = "btnUpdateDcf";
			this.btnUpdateDcf.Size = new System.Drawing.Size(96, 23);
			this.btnUpdateDcf.TabIndex = 1;
			this.btnUpdateDcf.Text = "Update DCF";
			this.btnUpdateDcf.Click += new System.EventHandler(this.btnUpdateDcf_Click);
			// 
			// lblNetScan
			// 
			this.lblNetScan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNetScan.Location = new System.Drawing.Point(16, 8);
			this.lblNetScan.Name = "lblNetScan";
			this.lblNetScan.Size = new System.Drawing.Size(100, 20);
			this.lblNetScan.TabIndex = 74;
			this.lblNetScan.Text = "Network Scanning";
			this.lblNetScan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// FilterGroupBox
			// 
			this.FilterGroupBox.BackColor = System.Drawing.SystemColors.Control;
			this.FilterGroupBox.Controls.Add(this.SdoServerIndicesCheckBox);
			this.FilterGroupBox.Controls.Add(this.TPdoMapIndicesCheckBox);
			this.FilterGroupBox.Controls.Add(this.TPdoCommIndicesCheckBox);
			this.FilterGroupBox.Controls.Add(this.RPdoCommIndicesCheckBox);
			this.FilterGroupBox.Controls.Add(this.SdoClientIndicesCheckBox);
			this.FilterGroupBox.Controls.Add(this.RPdoMapIndicesCheckBox);
			this.FilterGroupBox.Controls.Add(this.NormalCommIndicesCheckBox);
			this.FilterGroupBox.Controls.Add(this.PdoCommIndicesCheckBox);
			this.FilterGroupBox.Controls.Add(this.PdoMapIndicesCheckBox);
			this.FilterGroupBox.Controls.Add(this.PdoIndicesCheckBox);
			this.FilterGroupBox.Controls.Add(this.SdoIndicesCheckBox);
			this.FilterGroupBox.Controls.Add(this.CommIndicesCheckBox);
			this.FilterGroupBox.Controls.Add(this.ManufacturerIndicesCheckBox);
			this.FilterGroupBox.Controls.Add(this.StandardizedIndicesCheckBox);
			this.FilterGroupBox.Location = new System.Drawing.Point(16, 122);
			this.FilterGroupBox.Name = "FilterGroupBox";
			this.FilterGroupBox.Size = new System.Drawing.Size(416, 204);
			this.FilterGroupBox.TabIndex = 74;
			this.FilterGroupBox.TabStop = false;
			this.FilterGroupBox.Text = "Apply To";
			// 
			// SdoServerIndicesCheckBox
			// 
			this.SdoServerIndicesCheckBox.AutoSize = true;
			this.SdoServerIndicesCheckBox.Checked = true;
			this.SdoServerIndicesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.SdoServerIndicesCheckBox.Location = new System.Drawing.Point(278, 88);
			this.SdoServerIndicesCheckBox.Name = "SdoServerIndicesCheckBox";
			this.SdoServerIndicesCheckBox.Size = new System.Drawing.Size(120, 17);
			this.SdoServerIndicesCheckBox.TabIndex = 13;
			this.SdoServerIndicesCheckBox.Text = "SDO Server Indices";
			this.SdoServerIndicesCheckBox.UseVisualStyleBackColor = true;
			this.SdoServerIndicesCheckBox.CheckedChanged += new System.EventHandler(this.SdoServerIndicesCheckBox_CheckedChanged);
			// 
			// TPdoMapIndicesCheckBox
			// 
			this.TPdoMapIndicesCheckBox.AutoSize = true;
			this.TPdoMapIndicesCheckBox.Checked = true;
			this.TPdoMapIndicesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.TPdoMapIndicesCheckBox.Location = new System.Drawing.Point(278, 134);
			this.TPdoMapIndicesCheckBox.Name = "TPdoMapIndicesCheckBox";
			this.TPdoMapIndicesCheckBox.Size = new System.Drawing.Size(117, 17);
			this.TPdoMapIndicesCheckBox.TabIndex = 12;
			this.TPdoMapIndicesCheckBox.Text = "TPDO Map Indices";
			this.TPdoMapIndicesCheckBox.UseVisualStyleBackColor = true;
			this.TPdoMapIndicesCheckBox.CheckedChanged += new System.EventHandler(this.TPdoMapIndicesCheckBox_CheckedChanged);
			// 
			// TPdoCommIndicesCheckBox
			// 
			this.TPdoCommIndicesCheckBox.AutoSize = true;
			this.TPdoCommIndicesCheckBox.Checked = true;
			this.TPdoCommIndicesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.TPdoCommIndicesCheckBox.Location = new System.Drawing.Point(278, 155);
			this.TPdoCommIndicesCheckBox.Name = "TPdoCommIndicesCheckBox";
			this.TPdoCommIndicesCheckBox.Size = new System.Drawing.Size(128, 17);
			this.TPdoCommIndicesCheckBox.TabIndex = 11;
			this.TPdoCommIndicesCheckBox.Text = "TPDO Comm. Indices";
			this.TPdoCommIndicesCheckBox.UseVisualStyleBackColor = true;
			this.TPdoCommIndicesCheckBox.CheckedChanged += new System.EventHandler(this.TPdoCommIndicesCheckBox_CheckedChanged);
			// 
			// RPdoCommIndicesCheckBox
			// 
			this.RPdoCommIndicesCheckBox.AutoSize = true;
			this.RPdoCommIndicesCheckBox.Checked = true;
			this.RPdoCommIndicesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.RPdoCommIndicesCheckBox.Location = new System.Drawing.Point(143, 157);
			this.RPdoCommIndicesCheckBox.Name = "RPdoCommIndicesCheckBox";
			this.RPdoCommIndicesCheckBox.Size = new System.Drawing.Size(129, 17);
			this.RPdoCommIndicesCheckBox.TabIndex = 10;
			this.RPdoCommIndicesCheckBox.Text = "RPDO Comm. Indices";
			this.RPdoCommIndicesCheckBox.UseVisualStyleBackColor = true;
			this.RPdoCommIndicesCheckBox.CheckedChanged += new System.EventHandler(this.RPdoCommIndicesCheckBox_CheckedChanged);
			// 
			// SdoClientIndicesCheckBox
			// 
			this.SdoClientIndicesCheckBox.AutoSize = true;
			this.SdoClientIndicesCheckBox.Checked = true;
			this.SdoClientIndicesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.SdoClientIndicesCheckBox.Location = new System.Drawing.Point(143, 88);
			this.SdoClientIndicesCheckBox.Name = "SdoClientIndicesCheckBox";
			this.SdoClientIndicesCheckBox.Size = new System.Drawing.Size(115, 17);
			this.SdoClientIndicesCheckBox.TabIndex = 9;
			this.SdoClientIndicesCheckBox.Text = "SDO Client Indices";
			this.SdoClientIndicesCheckBox.UseVisualStyleBackColor = true;
			this.SdoClientIndicesCheckBox.CheckedChanged += new System.EventHandler(this.SdoClientIndicesCheckBox_CheckedChanged);
			// 
			// RPdoMapIndicesCheckBox
			// 
			this.RPdoMapIndicesCheckBox.AutoSize = true;
			this.RPdoMapIndicesCheckBox.Checked = true;
			this.RPdoMapIndicesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.RPdoMapIndicesCheckBox.Location = new System.Drawing.Point(143, 134);
			this.RPdoMapIndicesCheckBox.Name = "RPdoMapIndicesCheckBox";
			this.RPdoMapIndicesCheckBox.Size = new System.Drawing.Size(118, 17);
			this.RPdoMapIndicesCheckBox.TabIndex = 8;
			this.RPdoMapIndicesCheckBox.Text = "RPDO Map Indices";
			this.RPdoMapIndicesCheckBox.UseVisualStyleBackColor = true;
			this.RPdoMapIndicesCheckBox.CheckedChanged += new System.EventHandler(this.RPdoMapIndicesCheckBox_CheckedChanged);
			// 
			// NormalCommIndicesCheckBox
			// 
			this.NormalCommIndicesCheckBox.AutoSize = true;
			this.NormalCommIndicesCheckBox.Checked = true;
			this.NormalCommIndicesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.NormalCommIndicesCheckBox.Location = new System.Drawing.Point(6, 180);
			this.NormalCommIndicesCheckBox.Name = "NormalCommIndicesCheckBox";
			this.NormalCommIndicesCheckBox.Size = new System.Drawing.Size(131, 17);
			this.NormalCommIndicesCheckBox.TabIndex = 7;
			this.NormalCommIndicesCheckBox.Text = "Normal Comm. Indices";
			this.NormalCommIndicesCheckBox.UseVisualStyleBackColor = true;
			this.NormalCommIndicesCheckBox.CheckedChanged += new System.EventHandler(this.NormalCommIndicesCheckBox_CheckedChanged);
			// 
			// PdoCommIndicesCheckBox
			// 
			this.PdoCommIndicesCheckBox.AutoSize = true;
			this.PdoCommIndicesCheckBox.Checked = true;
			this.PdoCommIndicesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.PdoCommIndicesCheckBox.Location = new System.Drawing.Point(6, 157);
			this.PdoCommIndicesCheckBox.Name = "PdoCommIndicesCheckBox";
			this.PdoCommIndicesCheckBox.Size = new System.Drawing.Size(121, 17);
			this.PdoCommIndicesCheckBox.TabIndex = 6;
			this.PdoCommIndicesCheckBox.Text = "PDO Comm. Indices";
			this.PdoCommIndicesCheckBox.UseVisualStyleBackColor = true;
			this.PdoCommIndicesCheckBox.CheckedChanged += new System.EventHandler(this.PdoCommIndicesCheckBox_CheckedChanged);
			// 
			// PdoMapIndicesCheckBox
			// 
			this.PdoMapIndicesCheckBox.AutoSize = true;
			this.PdoMapIndicesCheckBox.Checked = true;
			this.PdoMapIndicesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.PdoMapIndicesCheckBox.Location = new System.Drawing.Point(6, 134);
			this.PdoMapIndicesCheckBox.Name = "PdoMapIndicesCheckBox";
			this.PdoMapIndicesCheckBox.Size = new System.Drawing.Size(110, 17);
			this.PdoMapIndicesCheckBox.TabIndex = 5;
			this.PdoMapIndicesCheckBox.Text = "PDO Map Indices";
			this.PdoMapIndicesCheckBox.UseVisualStyleBackColor = true;
			this.PdoMapIndicesCheckBox.CheckedChanged += new System.EventHandler(this.PdoMapIndicesCheckBox_CheckedChanged);
			// 
			// PdoIndicesCheckBox
			// 
			this.PdoIndicesCheckBox.AutoSize = true;
			this.PdoIndicesCheckBox.Checked = true;
			this.PdoIndicesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.PdoIndicesCheckBox.Location = new System.Drawing.Point(6, 111);
			this.PdoIndicesCheckBox.Name = "PdoIndicesCheckBox";
			this.PdoIndicesCheckBox.Size = new System.Drawing.Size(86, 17);
			this.PdoIndicesCheckBox.TabIndex = 4;
			this.PdoIndicesCheckBox.Text = "PDO Indices";
			this.PdoIndicesCheckBox.UseVisualStyleBackColor = true;
			this.PdoIndicesCheckBox.CheckedChanged += new System.EventHandler(this.PdoIndicesCheckBox_CheckedChanged);
			// 
			// SdoIndicesCheckBox
			// 
			this.SdoIndicesCheckBox.AutoSize = true;
			this.SdoIndicesCheckBox.Checked = true;
			this.SdoIndicesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.SdoIndicesCheckBox.Location = new System.Drawing.Point(6, 88);
			this.SdoIndicesCheckBox.Name = "SdoIndicesCheckBox";
			this.SdoIndicesCheckBox.Size = new System.Drawing.Size(86, 17);
			this.SdoIndicesCheckBox.TabIndex = 3;
			this.SdoIndicesCheckBox.Text = "SDO Indices";
			this.SdoIndicesCheckBox.UseVisualStyleBackColor = true;
			this.SdoIndicesCheckBox.CheckedChanged += new System.EventHandler(this.SdoIndicesCheckBox_CheckedChanged);
			// 
			// CommIndicesCheckBox
			// 
			this.CommIndicesCheckBox.AutoSize = true;
			this.CommIndicesCheckBox.Checked = true;
			this.CommIndicesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CommIndicesCheckBox.Location = new System.Drawing.Point(6, 65);
			this.CommIndicesCheckBox.Name = "CommIndicesCheckBox";
			this.CommIndicesCheckBox.Size = new System.Drawing.Size(89, 17);
			this.CommIndicesCheckBox.TabIndex = 2;
			this.CommIndicesCheckBox.Text = "CommIndices";
			this.CommIndicesCheckBox.UseVisualStyleBackColor = true;
			this.CommIndicesCheckBox.CheckedChanged += new System.EventHandler(this.CommIndicesCheckBox_CheckedChanged);
			// 
			// ManufacturerIndicesCheckBox
			// 
			this.ManufacturerIndicesCheckBox.AutoSize = true;
			this.ManufacturerIndicesCheckBox.Checked = true;
			this.ManufacturerIndicesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ManufacturerIndicesCheckBox.Location = new System.Drawing.Point(6, 42);
			this.ManufacturerIndicesCheckBox.Name = "ManufacturerIndicesCheckBox";
			this.ManufacturerIndicesCheckBox.Size = new System.Drawing.Size(126, 17);
			this.ManufacturerIndicesCheckBox.TabIndex = 1;
			this.ManufacturerIndicesCheckBox.Text = "Manufacturer Indices";
			this.ManufacturerIndicesCheckBox.UseVisualStyleBackColor = true;
			// 
			// StandardizedIndicesCheckBox
			// 
			this.StandardizedIndicesCheckBox.AutoSize = true;
			this.StandardizedIndicesCheckBox.Checked = true;
			this.StandardizedIndicesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.StandardizedIndicesCheckBox.Location = new System.Drawing.Point(6, 19);
			this.StandardizedIndicesCheckBox.Name = "StandardizedIndicesCheckBox";
			this.StandardizedIndicesCheckBox.Size = new System.Drawing.Size(125, 17);
			this.StandardizedIndicesCheckBox.TabIndex = 0;
			this.StandardizedIndicesCheckBox.Text = "Standardized Indices";
			this.StandardizedIndicesCheckBox.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.propertyGrid1);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(824, 354);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "DCF Properties";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// propertyGrid1
			// 
			this.propertyGrid1.Cursor = System.Windows.Forms.Cursors.HSplit;
			this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.propertyGrid1.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.propertyGrid1.Location = new System.Drawing.Point(3, 3);
			this.propertyGrid1.Name = "propertyGrid1";
			this.propertyGrid1.Size = new System.Drawing.Size(818, 348);
			this.propertyGrid1.TabIndex = 79;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.treeView1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Padding = new System.Windows.Forms.Padding(3);
			this.panel2.Size = new System.Drawing.Size(200, 375);
			this.panel2.TabIndex = 75;
			// 
			// treeView1
			// 
			this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView1.HideSelection = false;
			this.treeView1.Location = new System.Drawing.Point(3, 3);
			this.treeView1.Margin = new System.Windows.Forms.Padding(5);
			this.treeView1.Name = "treeView1";
			rootTreeNode.Name = "Node0";
			rootTreeNode.Text = "Nodes";
			this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
			rootTreeNode});
			this.treeView1.Size = new System.Drawing.Size(194, 369);
			this.treeView1.TabIndex = 82;
			this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
			// 
			// tabControl2
			// 
			this.tabControl2.Controls.Add(this.tabPage3);
			this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl2.Location = new System.Drawing.Point(0, 0);
			this.tabControl2.Margin = new System.Windows.Forms.Padding(5);
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.SelectedIndex = 0;
			this.tabControl2.Size = new System.Drawing.Size(1032, 178);
			this.tabControl2.TabIndex = 81;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.txtStatus);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(1024, 152);
			this.tabPage3.TabIndex = 0;
			this.tabPage3.Text = "Status";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// txtStatus
			// 
			this.txtStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtStatus.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtStatus.Location = new System.Drawing.Point(3, 3);
			this.txtStatus.MaxLength = int.MaxValue;
			this.txtStatus.Multiline = true;
			this.txtStatus.Name = "txtStatus";
			this.txtStatus.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtStatus.Size = new System.Drawing.Size(1018, 146);
			this.txtStatus.TabIndex = 71;
			// 
			// ofdDcf
			// 
			this.ofdDcf.Filter = "DCF|*.dcf|All Files|*.*";
			this.ofdDcf.Multiselect = true;
			// 
			// sfdUpdateDcf
			// 
			this.sfdUpdateDcf.Filter = "DCF|*.dcf|All Files|*.*";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.optionsToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.menuStrip1.Size = new System.Drawing.Size(1032, 24);
			this.menuStrip1.TabIndex = 75;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.openToolStripMenuItem,
			this.toolStripSeparator1,
			this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.fileToolStripMenuItem.Text = "&File";
			// 
			// openToolStripMenuItem
			// 
			this.openToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.dcfToolStripMenuItem,
			this.directoryToolStripMenuItem});
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
			this.openToolStripMenuItem.Text = "&Open";
			// 
			// dcfToolStripMenuItem
			// 
			this.dcfToolStripMenuItem.Name = "dcfToolStripMenuItem";
			this.dcfToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
			this.dcfToolStripMenuItem.Text = "&Dcf";
			this.dcfToolStripMenuItem.Click += new System.EventHandler(this.dcfToolStripMenuItem_Click);
			// 
			// directoryToolStripMenuItem
			// 
			this.directoryToolStripMenuItem.Name = "directoryToolStripMenuItem";
			this.directoryToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
			this.directoryToolStripMenuItem.Text = "D&irectory";
			this.directoryToolStripMenuItem.Click += new System.EventHandler(this.directoryToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(100, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// optionsToolStripMenuItem
			// 
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
			this.optionsToolStripMenuItem.Text = "&Options";
			this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Location = new System.Drawing.Point(0, 581);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(1032, 22);
			this.statusStrip1.TabIndex = 75;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// frmCanConfiguration
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1032, 603);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "frmCanConfiguration";
			this.Text = "Can Open Configuration";
			this.Load += new System.EventHandler(this.frmCanConfiguration_Load);
			this.Closed += new System.EventHandler(this.frmCanConfiguration_Closed);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.FilterGroupBox.ResumeLayout(false);
			this.FilterGroupBox.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.tabControl2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
		/// <summary>
		/// InitializeComponent must run before SetEnabledControls, because that method walks the
		/// controls it creates. The array allocated here is empty until a DCF or directory is
		/// opened.
		/// </summary>
		public frmCanConfiguration()
		{
			InitializeComponent();
			SystemStyle.SetFlatStyleSystem( this );

			SetEnabledControls();

			networkConfiguration = new DeviceConfiguration[128];
		}

		#region Events
		private void dcfToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenDcf();
		}

		private void directoryToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenNetworkDirectory();
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmCanConfigurationOptions form = new frmCanConfigurationOptions();
			form.ShowDialog(this);
			form.Dispose();
		}

		/// <summary>
		/// Walks only the form's top-level controls (the split container, status strip and menu
		/// strip), so disabling them also disables everything they contain. It runs only from the
		/// constructor, so a bridge that connects later does not re-enable the form.
		/// </summary>
		private void SetEnabledControls()
		{
			EllalinCanBridge bridge = EllalinCanBridge.Instance;
			if (bridge == null || bridge.IsConnected == false)
			{
				foreach (Control ctrl in this.Controls)
				{
					ctrl.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Compares each selected node's live object dictionary with its DCF and logs every
		/// mismatching entry through scanner_ParameterDifference. scanner_ScanningEntry lets only
		/// the indices passed by CheckFilter be scanned.
		/// </summary>
		private void btnDifferenceScan_Click(object sender, EventArgs e)
		{
			string status;
			HighResolutionTimer configTimer = new HighResolutionTimer();
			HighResolutionTimer deviceTimer = new HighResolutionTimer();

			if (EllalinCanBridge.Instance == null || EllalinCanBridge.Instance.IsConnected == false)
			{
				status = string.Format("Active CAN connection required.\r\n");
				txtStatus.AppendText(status);
				return;
			}

			List<DeviceConfiguration> configurations = GetSelectedNodes();
			if (configurations.Count == 0)
			{
				status = string.Format("Select a node(s) to perform difference scan.\r\n");
				txtStatus.AppendText(status);
				return;
			}

			NetworkScanner scanner = new NetworkScanner();
			scanner.ParameterDifference += scanner_ParameterDifference;
			scanner.ScanError += scanner_ScanError;
			scanner.ScanningEntry += scanner_ScanningEntry;
			ConfigurationSettings config = ConfigFile.AppSettings;
			if (config != null)
			{
				// The setting is stored as text and parsed with bool.Parse, so it must read "True"
				// or "False" in any letter case; "False" is the default when the key is absent.
				scanner.SkipUnusedPdoMappingObjects = bool.Parse(config["Can Configuration Options\\Network Scan"].GetValue("skipUnusedPdoMappingObjects", "False"));
			}

			txtStatus.Clear();
			txtStatus.AppendText("Difference Scan started\r\n");
			configTimer.Start();

			NodeSearchResult[] nodes;
			try
			{
				// The result is indexed directly by node id, so node 0x1A is checked as nodes[26].
				nodes = EllalinCanBridge.Instance.EnumerateNodes();
			}
			catch (EllalinCanOpenException ex)
			{
				txtStatus.AppendText("Error, unable to perform difference scan.  Enumerate nodes - " + ex.Message + Environment.NewLine);
				return;
			}
			foreach (DeviceConfiguration cfg in configurations)
			{
				// A configured node that is absent from the bus is reported and skipped, and the
				// remaining selected nodes are still scanned.
				if (nodes[cfg.DevCommissioning.NodeId] != NodeSearchResult.Found)
				{
					status = string.Format("Error, unable to configure node ({0:X}) - not found on network.", cfg.DevCommissioning.NodeId);
					txtStatus.AppendText(status + Environment.NewLine);
					continue;
				}

				deviceTimer.Start();
				status = string.Format("Difference scan of node ({0}) started.\r\n", cfg.DevCommissioning.NodeId.ToString("X"));
				txtStatus.AppendText(status);

				IDS301Device device = MakeDS301Device(cfg);

				ReadOnlyDictionaryObjectCollection differences;
				try
				{
					differences = scanner.DifferenceScan(device, device.Dictionary);
				}
				catch (NetworkScanException)
				{
					txtStatus.AppendText("Network scanning error, aborting configuration of node (" +
						cfg.DevCommissioning.NodeId.ToString("X") + ").\r\n");
					// A scanner exception stops the whole run, not only this node, but the
					// completion time is still reported and the handlers are detached.
					break;
				}
				txtStatus.AppendText(Environment.NewLine);

				status = string.Format("Difference scan ({0}) found {1} differences in {2:f2}ms.\r\n",
					cfg.DevCommissioning.NodeId.ToString("X"), differences.Count, deviceTimer.SplitMilliseconds);
				txtStatus.AppendText(status);
			}
			status = string.Format("Difference scan completed in {0:f2}ms.\r\n", configTimer.ElapsedMilliseconds);
			txtStatus.AppendText(status);

			scanner.ParameterDifference -= scanner_ParameterDifference;
			scanner.ScanError -= scanner_ScanError;
			scanner.ScanningEntry -= scanner_ScanningEntry;
		}

		/// <summary>
		/// Logs one mismatch. The device value is decoded from its raw bytes using the entry's data
		/// type.
		/// </summary>
		private void scanner_ParameterDifference(object sender, ParameterValueDifferenceEventArgs e)
		{
			string nodeValue = e.VarObject.ParameterValue.ToLower();
			// The DCF text decides the display style. For an expected value of "0x1F" the actual
			// value is shown in hex, and for "31" it is shown in the default form, so both columns
			// read alike.
			if (nodeValue.IndexOf("x") > -1)
			{
				nodeValue = DictionaryEntryConverter.ToString(e.VarObject.DataType, e.GetNodeValueBytes(), "x");
			}
			else
			{
				nodeValue = DictionaryEntryConverter.ToString(e.VarObject.DataType, e.GetNodeValueBytes());
			}
			// Produces lines such as "[1600,2]" followed by a tab, then the parenthesised
			// parameter name left-aligned in 45 characters, then the expected and actual values.
			string status = string.Format("[{0},{1}]\t{2,-45}[Expected: {3}, Actual: {4}]\r\n",
				e.VarObject.Index.ToString("X"), e.VarObject.SubIndex.ToString("X"), "(" + e.VarObject.ParameterName + ")",
				e.VarObject.ParameterValue, nodeValue);
			txtStatus.AppendText(status);
		}

		/// <summary>
		/// Logs the error text without a trailing newline. It sets IgnoreEvent, the same flag the
		/// configuration error handler sets when the user chooses to continue.
		/// </summary>
		private void scanner_ScanError(object sender, NetworkScanErrorEventArgs e)
		{
			txtStatus.AppendText(e.Exception.Message);
			e.IgnoreEvent = true;
		}

		/// <summary>
		/// Shared by the difference scan and the DCF update. Setting Cancel excludes an entry from
		/// the scan whenever CheckFilter rejects its index.
		/// </summary>
		private void scanner_ScanningEntry(object sender, ScanEntryEventArgs e)
		{
			e.Cancel = !this.CheckFilter(e.ConfigurationObject.Index);
		}

		/// <summary>
		/// Scans each selected node and copies the device's differing values into its DCF. The file
		/// is either overwritten in place or saved under a name picked per node.
		/// </summary>
		private void btnUpdateDcf_Click(object sender, EventArgs e)
		{
			string status;
			HighResolutionTimer timer = new HighResolutionTimer();
			HighResolutionTimer nodeTimer = new HighResolutionTimer();

			// The whole action is gated by the allowDcfUpdate option, which defaults to off; the
			// other two options also default to "False".
			bool allowDcfUpdate = bool.Parse(ConfigFile.AppSettings["Can Configuration Options\\Network Scan"].GetValue("allowDcfUpdate", "False"));
			if (allowDcfUpdate == false)
			{
				MessageBox.Show("Dcf update is disabled.", "Update DCF Error", MessageBoxButtons.OK);
				return;
			}
			bool saveDialogOnDcfUpdate = bool.Parse(ConfigFile.AppSettings["Can Configuration Options\\Network Scan"].GetValue("saveDialogOnDcfUpdate", "False"));
			bool includeEmptyParameterValues = bool.Parse(ConfigFile.AppSettings["Can Configuration Options\\Network Scan"].GetValue("includeEmptyParameterValues", "False"));

			NetworkScanner scanner = new NetworkScanner();
			scanner.IncludeEmptyParameterValue = includeEmptyParameterValues;
			// Forced off here regardless of the difference scan option, so unused PDO mapping
			// entries are scanned and can be written back too.
			scanner.SkipUnusedPdoMappingObjects = false;
			scanner.ParameterDifference += scanner_ParameterDifferenceOnUpdateDcf;
			scanner.ScanError += scanner_ScanError;
			scanner.ScanningEntry += scanner_ScanningEntry;

			List<DeviceConfiguration> configurations = GetSelectedNodes();
			if (configurations.Count == 0)
			{
				status = string.Format("Select a node(s) to perform dcf update.\r\n");
				txtStatus.AppendText(status);
				return;
			}
			txtStatus.Clear();
			txtStatus.AppendText("Dcf update started\r\n");
			timer.Start();

			foreach (DeviceConfiguration cfg in configurations)
			{
				nodeTimer.Start();
				status = string.Format("Update of node ({0}) started\r\n", cfg.DevCommissioning.NodeId.ToString("X"));
				txtStatus.AppendText(status);

				IDS301Device device = MakeDS301Device(cfg);
				// Null without a connection, after MakeDS301Device has told the user.
				if (device == null)
				{
					break;
				}
				ReadOnlyDictionaryObjectCollection differenceList;
				try
				{
					differenceList = scanner.DifferenceScan(device, device.Dictionary);
				}
				catch (NetworkScanException ex)
				{
					txtStatus.AppendText("DCF update error, aborting based on node (" +
						cfg.DevCommissioning.NodeId.ToString("X") + ").\r\n");
					txtStatus.AppendText("DCF error: " + ex.Message + "\r\n");
					break;
				}
				status = string.Format("Update scan detected {0} difference(s) from node ({1}) in {2:f2}ms.\r\n",
					differenceList.Count, cfg.DevCommissioning.NodeId.ToString("X"),
					nodeTimer.SplitMilliseconds);
				txtStatus.AppendText(status);

				// Without the save dialog option, fileName is the DCF's own path, so the original
				// file is overwritten.
				string fileName = string.Empty;
				if (saveDialogOnDcfUpdate == false)
				{
					fileName = cfg.FileName;
				}
				else
				{
					sfdUpdateDcf.Title = "Update DCF: " + cfg.FileName;
					if (sfdUpdateDcf.ShowDialog() == DialogResult.OK)
					{
						fileName = sfdUpdateDcf.FileName;
					}
					else
					{
						status = string.Format("Canceled saving of updated dcf, node ({0})",
							cfg.DevCommissioning.NodeId.ToString("X"));
						txtStatus.AppendText(status);
						// Cancelling the dialog skips only this node's file. Its scan has already
						// run and the loop continues with the next node.
						continue;
					}
				}

				// The DCF is reread from disk rather than regenerated from cfg, so sections and
				// keys that have no differences keep their text. Only ParameterValue entries of
				// differing objects change before the file is saved under fileName.
				IniFile originalFile = new IniFile(cfg.FileName);
				MergeDcfChanges(originalFile, cfg, differenceList);
				// save as current file.
				originalFile.FileName = fileName;
				originalFile.Save(true);
			}
			status = string.Format("Update of dcf(s) completed in {0:f2}ms.\r\n", timer.ElapsedMilliseconds);
			txtStatus.AppendText(status);
			scanner.ParameterDifference -= scanner_ParameterDifferenceOnUpdateDcf;
			scanner.ScanError -= scanner_ScanError;
			scanner.ScanningEntry -= scanner_ScanningEntry;
		}

		/// <summary>
		/// This event only fires when the network node is different from the dcf configuration file.
		/// e.VarObject contains the expected value and e contains the actual value from the device.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void scanner_ParameterDifferenceOnUpdateDcf(object sender, ParameterValueDifferenceEventArgs e)
		{
			// Besides logging, this handler rewrites the difference so that it carries the
			// device's value. MergeDcfChanges later copies ParameterValue of each returned
			// difference into the file.
			string nodeValue = e.VarObject.ParameterValue;
			if (nodeValue != null && nodeValue.Length > 0)
			{
				nodeValue = nodeValue.ToLower();
				// Subentries of a PDO mapping record are always written in hex, even when the DCF
				// held them in decimal.
				if ((nodeValue.IndexOf("x") > -1) ||
					((e.VarObject.SubIndex > 0) && ObjectDictionary.IsPdoMapRecordIndex(e.VarObject.Index)))
				{
					nodeValue = DictionaryEntryConverter.ToString(e.VarObject.DataType, e.GetNodeValueBytes(), "x");
				}
				else
				{
					nodeValue = DictionaryEntryConverter.ToString(e.VarObject.DataType, e.GetNodeValueBytes());
				}
			}
			else
			{
				// When the DCF had no expected value, as happens when empty parameter values are
				// included in the scan, the device value is written in hex.
				nodeValue = DictionaryEntryConverter.ToString(e.VarObject.DataType, e.GetNodeValueBytes(), "x");
			}

			string status = string.Format("[{0},{1}]\t{2,-45}[Expected: {3}, Actual: {4}]\r\n",
				e.VarObject.Index.ToString("X"), e.VarObject.SubIndex.ToString("X"), e.VarObject.ParameterName,
				e.VarObject.ParameterValue ?? string.Empty, nodeValue);
			txtStatus.AppendText(status);

			// Overwriting the expected value is what carries the device value into the merged DCF;
			// without it the file would be saved with its old values.
			e.VarObject.ParameterValue = nodeValue;
		}

		/// <summary>
		/// Finds the DCF section for each difference and sets its ParameterValue key to the
		/// difference's value. Differences whose section is not in the file are skipped without
		/// notice.
		/// </summary>
		private static void MergeDcfChanges(IniFile sourceFile, DeviceConfiguration configuration, ReadOnlyDictionaryObjectCollection differences)
		{
			foreach (VarObject diff in differences)
			{
				// Array and record entries use keys like "1600sub2" for index 0x1600, subindex
				// 2, subindex 0 too. A variable keeps the bare index key.
				string key = diff.Index.ToString("X");
				// The object type comes from the loaded configuration's dictionary, not from the
				// file, and decides whether a sub-index suffix is needed.
				DictionaryObject dictionaryObject = configuration.Dictionary.GetDictionaryObject(diff.Index);
				// pre-defined, sdo client assignment use same key for all sub indices.
				if (dictionaryObject.ObjectType == DictionaryObjectType.Array ||
					dictionaryObject.ObjectType == DictionaryObjectType.Record)
				{
					// Dcf supports object collections by appending sub + hex.
					key += "sub" + diff.SubIndex.ToString("X");
				}

				IniSection section = sourceFile.Sections[key];
				if (section != null)
				{
					IniKey iniKey = section.Keys["ParameterValue"];
					// A section lacking ParameterValue gets the key added with an empty value and
					// comment before it is assigned.
					if (iniKey == null)
					{
						iniKey = new IniKey("ParameterValue", string.Empty, string.Empty);
						section.Keys.Add(iniKey);
					}
					iniKey.Value = diff.ParameterValue;
				}
			}
		}

		/// <summary>
		/// Downloads each selected node's DCF values to the device through ConfigurationManager.
		/// Status messages and per-entry filtering come back through the event handlers attached
		/// here.
		/// </summary>
		private void btnConfigure_Click(object sender, EventArgs e)
		{
			string status;
			HighResolutionTimer configTimer = new HighResolutionTimer();
			HighResolutionTimer deviceTimer = new HighResolutionTimer();

			ConfigurationManager configManager = new ConfigurationManager();
			configManager.ConfigurationError += configurationManager_ConfigurationError;
			configManager.ConfiguringEntry += configurationManager_ConfiguringEntry;
			configManager.StatusMessage += configurationManager_StatusMessage;

			txtStatus.Clear();
			List<DeviceConfiguration> configurations = GetSelectedNodes();
			if (configurations.Count == 0)
			{
				status = string.Format("Select a node(s) to perform configuration.\r\n");
				txtStatus.AppendText(status);
				return;
			}

			ConfigurationSettings config = ConfigFile.AppSettings;
			if (config != null)
			{
				// Storing parameters defaults to "True" and verify-configuration support to
				// "False" when the keys are missing.
				configManager.SaveParametersOnConfiguration = bool.Parse(config["Can Configuration Options\\Configuration"].GetValue("storeAllParameters", "True"));
				configManager.SupportVerifyConfigurationDateTime = bool.Parse(config["Can Configuration Options\\Configuration"].GetValue("supportVerifyConfiguration", "False"));
			}

			status = string.Format("Configuration of {0} nodes started.\r\n", configurations.Count);
			txtStatus.AppendText(status);
			status = string.Format("Store Parameters: {0}, Support Verify Configuration: {1}.\r\n",
				configManager.SaveParametersOnConfiguration, configManager.SupportVerifyConfigurationDateTime);
			txtStatus.AppendText(status);
			configTimer.Start();

			NodeSearchResult[] nodes;
			try
			{
				nodes = EllalinCanBridge.Instance.EnumerateNodes();
			}
			catch (EllalinCanOpenException ex)
			{
				txtStatus.AppendText("Error, unable to configure.  Enumerate nodes - " + ex.Message + Environment.NewLine);
				return;
			}

			foreach (DeviceConfiguration cfg in configurations)
			{
				deviceTimer.Start();
				// Unlike the difference scan, a node missing from the bus stops configuration of
				// every node after it.
				if (nodes[cfg.DevCommissioning.NodeId] != NodeSearchResult.Found)
				{
					status = string.Format("Error, unable to configure node ({0:X}) - not found on network.", cfg.DevCommissioning.NodeId);
					txtStatus.AppendText(status + Environment.NewLine);
					break;
				}

				status = string.Format("Configuration of node ({0}) starting...\r\n", cfg.DevCommissioning.NodeId.ToString("X"));
				txtStatus.AppendText(status);

				IDS301Device device = MakeDS301Device(cfg);
				try
				{
					// Errors raised during this call go to configurationManager_ConfigurationError
					// first. Only a ConfigurationException that escapes it ends the loop here.
					configManager.ConfigureNode(device);
				}
				catch (ConfigurationException)
				{
					txtStatus.AppendText("Configuration error, aborting configuration of node (" +
						cfg.DevCommissioning.NodeId.ToString("X") + ").\r\n");
					break;
				}

				status = string.Format("Configuration of node ({0}) completed in {1:f2} ms.\r\n",
					cfg.DevCommissioning.NodeId.ToString("X"), deviceTimer.SplitMilliseconds);
				txtStatus.AppendText(status);
			}
			status = string.Format("Configuration completed in {0:f2} ms.\r\n", configTimer.ElapsedMilliseconds);
			txtStatus.AppendText(status);

			configManager.ConfigurationError -= configurationManager_ConfigurationError;
			configManager.ConfiguringEntry -= configurationManager_ConfiguringEntry;
			configManager.StatusMessage -= configurationManager_StatusMessage;
		}

		/// <summary>
		/// Decides whether a configuration error stops the run. A store failure whose RetryCount is
		/// 0 is only logged, and any other error asks the user.
		/// </summary>
		private void configurationManager_ConfigurationError(object sender, ConfigurationErrorEventArgs e)
		{
			StoreConfigurationException storeExp = e.Exception as StoreConfigurationException;
			if (storeExp != null && storeExp.RetryCount == 0)
			{
				txtStatus.AppendText("Error storing configuration " + Environment.NewLine +
					e.Exception.Message + Environment.NewLine + Environment.NewLine);
				e.IgnoreEvent = true;
				return;
			}

			DialogResult result = MessageBox.Show(this, e.Exception.Message + Environment.NewLine + Environment.NewLine +
				"Do you wish to continue?", "Configuration Error", MessageBoxButtons.YesNo);
			if (result != DialogResult.Yes)
			{
				// Answering No rethrows the exception from inside the handler instead of marking
				// the event ignored.
				throw e.Exception;
			}
			e.IgnoreEvent = true;
		}

		private void configurationManager_StatusMessage(object sender, StatusMessageEventArgs e)
		{
			txtStatus.AppendText(e.Message + Environment.NewLine);
		}

		/// <summary>
		/// Same filter rule as the scan: an entry whose index CheckFilter rejects is not
		/// configured.
		/// </summary>
		private void configurationManager_ConfiguringEntry(object sender, ConfigureEntryEventArgs e)
		{
			e.Cancel = !this.CheckFilter(e.ConfigurationObject.Index);
		}

		/// <summary>
		/// Reads a chosen file only to check its format; the resulting configuration is discarded
		/// and nothing is added to the tree. Warnings are logged through dcfReader_ValidationEvent,
		/// and a DcfException reports the file as invalid.
		/// </summary>
		private void btnValidateDcf_Click(object sender, System.EventArgs e)
		{
			if ( ofdDcf.ShowDialog() == DialogResult.OK)
			{
				string status = string.Format("Validating format of dcf, {0}.\r\n", ofdDcf.FileName);
				txtStatus.AppendText(status);
				DcfReader reader = null;
				try
				{
					reader = new DcfReader(ofdDcf.FileName);
					reader.ValidationEvent += dcfReader_ValidationEvent;
					reader.Read();
				}
				catch (DcfException dexp)
				{
					status = string.Format("\r\n{0}\r\n\r\n", dexp.Message);
					txtStatus.AppendText(status);
					txtStatus.AppendText("Validation of dcf complete, errors found.\r\n");
					return;
				}
				finally
				{
					if (reader != null)
					{
						reader.ValidationEvent -= dcfReader_ValidationEvent;
					}
				}
				txtStatus.AppendText("Validation of dcf complete, format is valid.\r\n");
			}
		}

		/// <summary>
		/// Shared by validation and file loading. Only warnings are logged, and events of any other
		/// severity are ignored here.
		/// </summary>
		private void dcfReader_ValidationEvent(object sender, DcfValidationEventArgs e)
		{
			if (e.Severity == DcfValidationSeverity.Warning)
			{
				// Warnings that default identifiers were not found are suppressed; every other
				// warning is logged with its message.
				if (e.Exception.Error != DcfValidationError.DefaultIdsNotFound)
				{
					string status = string.Format("{0}\r\n", e.Exception.Message);
					txtStatus.AppendText("Dcf warning...\t");
					txtStatus.AppendText(status);
				}
			}
		}
		#endregion

		/// <summary>
		/// Makes sure the "Can Configuration Options" section and its "Network Scan" and
		/// "Configuration" children exist. Later lookups such as config["Can Configuration
		/// Options\\Network Scan"] then find a section to read defaults from.
		/// </summary>
		private void frmCanConfiguration_Load(object sender, EventArgs e)
		{
			ConfigurationSettings config = ConfigFile.AppSettings;
			if (config != null)
			{
				ConfigurationSection section = config["\\Can Configuration Options"];
				if (section == null)
				{
					section = new ConfigurationSection("Can Configuration Options");
					config.AddSection(section);
				}
				ConfigurationSection networkScanSection = section.GetSection("Network Scan");
				if (networkScanSection == null)
				{
					networkScanSection = new ConfigurationSection("Network Scan");
					section.AddSection(networkScanSection);
				}
				ConfigurationSection configurationSection = section.GetSection("Configuration");
				if (configurationSection == null)
				{
					configurationSection = new ConfigurationSection("Configuration");
					section.AddSection(configurationSection);
				}
			}
		}

		/// <summary>
		/// Persists any settings changed during the session, such as the remembered DCF directory.
		/// </summary>
		private void frmCanConfiguration_Closed(object sender, EventArgs e)
		{
			ConfigurationSettings config = ConfigFile.AppSettings;
			if (config != null)
			{
				try
				{
					// An UnauthorizedAccessException from a read-only settings file is swallowed,
					// so closing the form does not fail.
					config.Save();
				}
				catch (System.UnauthorizedAccessException)
				{
				}
			}
		}

		/// <summary>
		/// The dialog allows several files to be chosen. After loading, the first device is
		/// selected, overriding the root selection made by OpenDcfFiles.
		/// </summary>
		private void OpenDcf()
		{
			if (ofdDcf.ShowDialog() == DialogResult.OK)
			{
				OpenDcfFiles(ofdDcf.FileNames);
				if (treeView1.Nodes[0].Nodes.Count > 0)
				{
					treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
				}
			}
		}

		/// <summary>
		/// Loads every .dcf file from a chosen folder. The folder is remembered in the
		/// networkDcfWorkingDirectory setting and offered again next time.
		/// </summary>
		private void OpenNetworkDirectory()
		{
			ConfigurationSettings config = ConfigFile.AppSettings;
			if (config != null)
			{
				fbdDcf.SelectedPath = config["Can Configuration Options"].GetValue("networkDcfWorkingDirectory", fbdDcf.SelectedPath);
			}

			if (fbdDcf.ShowDialog() == DialogResult.OK)
			{
				string[] files = System.IO.Directory.GetFiles(fbdDcf.SelectedPath);
				System.Collections.ArrayList dcfList = new System.Collections.ArrayList();
				foreach (string filename in files)
				{
					// The extension test lowercases the name, so "NODE5.DCF" is accepted;
					// subfolders are not searched.
					if (filename.ToLower().EndsWith(".dcf"))
					{
						dcfList.Add(filename);
					}
				}
				files = new string[dcfList.Count];
				dcfList.CopyTo(0, files, 0, dcfList.Count);
				OpenDcfFiles(files);

				if (config != null)
				{
					config["Can Configuration Options", "networkDcfWorkingDirectory"] = fbdDcf.SelectedPath;
				}
			}
		}

		/// <summary>
		/// Replaces the loaded set: the array and the tree's device nodes are cleared before any
		/// file is read, so a failed open still leaves the previous set gone.
		/// </summary>
		private void OpenDcfFiles(IEnumerable<string> files)
		{
			networkConfiguration = new DeviceConfiguration[128];
			treeView1.Nodes[0].Nodes.Clear();
			foreach (string filename in files)
			{
				DcfReader reader = null;
				DeviceConfiguration cfg;
				try
				{
					reader = new DcfReader(filename);
					reader.ValidationEvent += dcfReader_ValidationEvent;
					cfg = reader.Read();
				}
				catch (DcfException dexp)
				{
					// A file that fails to parse is reported and skipped, and the other files
					// still load.
					string status = string.Format("Error found in dcf {0}\r\n{1}\r\n\r\n", filename, dexp.Message);
					txtStatus.AppendText(status);
					continue;
				}
				finally
				{
					if (reader != null)
					{
						reader.ValidationEvent -= dcfReader_ValidationEvent;
					}
				}

				if (cfg != null)
				{
					// Tree node keys are the node id in bare hex, so NodeId 26 gives key "1A" and
					// text "(0x1A)" followed by the product name. GetSelectedNodes parses that key
					// back into the slot number.
					string devName = string.Format("(0x{0}) {1}", cfg.DevCommissioning.NodeId.ToString("X"), cfg.DeviceInformation.ProductName);
					treeView1.Nodes[0].Nodes.Add(cfg.DevCommissioning.NodeId.ToString("X"), devName);
					// A second file with the same node id replaces the earlier configuration in
					// its slot, though both tree entries remain.
					networkConfiguration[cfg.DevCommissioning.NodeId] = cfg;
				}
			}
			treeView1.ExpandAll();
			// Selecting the root fires AfterSelect, which clears the property grid because the
			// root maps to no device.
			TreeNode rootNode = treeView1.Nodes[0];
			if (rootNode != null)
			{
				treeView1.SelectedNode = rootNode;
			}
		}

		/// <summary>
		/// Wraps a configuration and the bridge singleton in a device object addressed by the DCF's
		/// node id. It returns null after showing a message when the bridge is not connected.
		/// </summary>
		private static IDS301Device MakeDS301Device(DeviceConfiguration devCfg)
		{
			EllalinCanBridge bridge = EllalinCanBridge.Instance;

			if (bridge.IsConnected == false)
			{
				MessageBox.Show("Bridge connection required.");
				return null;
			}

			return new EllalinCanDS301Device(devCfg.DevCommissioning.NodeId, devCfg, EllalinCanBridge.Instance);
		}

		/// <summary>
		/// With the root selected, every loaded device is returned; with a device node selected,
		/// that device alone; otherwise, the list is empty. Callers use the empty list to ask the
		/// user for a selection.
		/// </summary>
		private List<DeviceConfiguration> GetSelectedNodes()
		{
			List<DeviceConfiguration> configurations = new List<DeviceConfiguration>();
			if (IsRootNodeSelected())
			{
				byte nodeId;
				foreach (TreeNode tn in treeView1.SelectedNode.Nodes)
				{
					// Device keys are bare hex such as "1A", which Convert.ToByte with base 16
					// turns into slot 26.
					nodeId = Convert.ToByte(tn.Name, 16);
					configurations.Add(networkConfiguration[nodeId]);
				}
			}
			else
			{
				DeviceConfiguration cfg = GetSelectedDeviceConfiguration();
				if (cfg != null)
				{
					configurations.Add(cfg);
				}
			}

			return configurations;
		}

		/// <summary>
		/// Returns the configuration behind a selected device node, or null when nothing or the
		/// root is selected.
		/// </summary>
		private DeviceConfiguration GetSelectedDeviceConfiguration()
		{
			TreeNode selectedNode = treeView1.SelectedNode;
			// Hex keys contain only 0–9 and A–F, so a name starting with "node" can only be the
			// root, whose name is "Node0".
			if (selectedNode != null && string.IsNullOrEmpty(selectedNode.Name) == false
				&& selectedNode.Name.StartsWith("node", System.StringComparison.InvariantCultureIgnoreCase) == false)
			{
				byte nodeId = Convert.ToByte(selectedNode.Name, 16);
				return networkConfiguration[nodeId];
			}
			return null;
		}

		/// <summary>
		/// The root is recognised by its name prefix, which matches the designer-assigned "Node0".
		/// </summary>
		private bool IsRootNodeSelected()
		{
			TreeNode selectedNode = treeView1.SelectedNode;
			if (selectedNode != null && string.IsNullOrEmpty(selectedNode.Name) == false
				&& selectedNode.Name.StartsWith("node", System.StringComparison.InvariantCultureIgnoreCase))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Shows the selected device's configuration in the property grid; the root or no selection
		/// shows nothing.
		/// </summary>
		private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			propertyGrid1.SelectedObject = GetSelectedDeviceConfiguration();
		}

		/// <summary>
		/// An index passes when any checked category claims it, and it is rejected when none does.
		/// For example, with TPDO Map unchecked, a TPDO mapping index is still accepted if the
		/// Standardized or Manufacturer box is checked and that category also claims it.
		/// </summary>
		private bool CheckFilter(ushort index)
		{
			bool allow = false;

			if (this.StandardizedIndicesCheckBox.Checked && DictionaryEntryCategory.IsStandardizedRecordIndex(index))
			{
				allow = true;
			}
			if (this.ManufacturerIndicesCheckBox.Checked && DictionaryEntryCategory.IsManufacturerSpecificRecordIndex(index))
			{
				allow = true;
			}
			// Every communication category is gated twice: by this box and by its group box. A
			// checked SDO Client box counts only while both SDO and Comm are checked.
			if (this.CommIndicesCheckBox.Checked)
			{
				if (this.SdoIndicesCheckBox.Checked)
				{
					if (this.SdoClientIndicesCheckBox.Checked && DictionaryEntryCategory.IsSdoClientRecordIndex(index))
					{
						allow = true;
					}
					if (this.SdoServerIndicesCheckBox.Checked && DictionaryEntryCategory.IsSdoServerRecordIndex(index))
					{
						allow = true;
					}
				}
				if (this.PdoIndicesCheckBox.Checked)
				{
					if (this.PdoMapIndicesCheckBox.Checked)
					{
						if (this.RPdoMapIndicesCheckBox.Checked && DictionaryEntryCategory.IsRPdoMapRecordIndex(index))
						{
							allow = true;
						}
						if (this.TPdoMapIndicesCheckBox.Checked && DictionaryEntryCategory.IsTPdoMapRecordIndex(index))
						{
							allow = true;
						}
					}
					if (this.PdoCommIndicesCheckBox.Checked)
					{
						if (this.RPdoCommIndicesCheckBox.Checked && DictionaryEntryCategory.IsRPdoCommunicationRecordIndex(index))
						{
							allow = true;
						}
						if (this.TPdoCommIndicesCheckBox.Checked && DictionaryEntryCategory.IsTPdoCommunicationRecordIndex(index))
						{
							allow = true;
						}
					}
				}
				if (this.NormalCommIndicesCheckBox.Checked && DictionaryEntryCategory.IsNormalCommunicationRecordIndex(index))
				{
					allow = true;
				}
			}

			return allow;
		}

		/// <summary>
		/// Checks or unchecks the three communication groups with this box and enables them only
		/// while it is checked. Each assignment raises that box's own handler, so the change
		/// cascades down to the leaf boxes.
		/// </summary>
		private void CommIndicesCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.SdoIndicesCheckBox.Checked = this.CommIndicesCheckBox.Checked;
			this.PdoIndicesCheckBox.Checked = this.CommIndicesCheckBox.Checked;
			this.NormalCommIndicesCheckBox.Checked = this.CommIndicesCheckBox.Checked;
			this.SdoIndicesCheckBox.Enabled = this.CommIndicesCheckBox.Checked;
			this.PdoIndicesCheckBox.Enabled = this.CommIndicesCheckBox.Checked;
			this.NormalCommIndicesCheckBox.Enabled = this.CommIndicesCheckBox.Checked;
		}

		/// <summary>
		/// After copying its state to both SDO leaves, it unchecks Comm once SDO, PDO and Normal
		/// are all clear. Unchecking Comm therefore ends with Comm still clear after the last group
		/// handler runs.
		/// </summary>
		private void SdoIndicesCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.SdoClientIndicesCheckBox.Checked = this.SdoIndicesCheckBox.Checked;
			this.SdoServerIndicesCheckBox.Checked = this.SdoIndicesCheckBox.Checked;
			this.SdoClientIndicesCheckBox.Enabled = this.SdoIndicesCheckBox.Checked;
			this.SdoServerIndicesCheckBox.Enabled = this.SdoIndicesCheckBox.Checked;
			if (this.SdoIndicesCheckBox.Checked == false && this.PdoIndicesCheckBox.Checked == false && this.NormalCommIndicesCheckBox.Checked == false)
			{
				this.CommIndicesCheckBox.Checked = false;
			}
		}

		/// <summary>
		/// Leaf handlers only propagate upward: clearing the last checked SDO leaf unchecks SDO,
		/// which then may uncheck Comm.
		/// </summary>
		private void SdoClientIndicesCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (this.SdoClientIndicesCheckBox.Checked == false && this.SdoServerIndicesCheckBox.Checked == false)
			{
				this.SdoIndicesCheckBox.Checked = false;
			}
		}

		private void SdoServerIndicesCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (this.SdoClientIndicesCheckBox.Checked == false && this.SdoServerIndicesCheckBox.Checked == false)
			{
				this.SdoIndicesCheckBox.Checked = false;
			}
		}
		private void PdoIndicesCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.PdoMapIndicesCheckBox.Checked = this.PdoIndicesCheckBox.Checked;
			this.PdoCommIndicesCheckBox.Checked = this.PdoIndicesCheckBox.Checked;
			this.PdoMapIndicesCheckBox.Enabled = this.PdoIndicesCheckBox.Checked;
			this.PdoCommIndicesCheckBox.Enabled = this.PdoIndicesCheckBox.Checked;
			if (this.SdoIndicesCheckBox.Checked == false && this.PdoIndicesCheckBox.Checked == false && this.NormalCommIndicesCheckBox.Checked == false)
			{
				this.CommIndicesCheckBox.Checked = false;
			}
		}

		/// <summary>
		/// Mirrors the SDO group one level deeper: map leaves follow this box, and clearing both
		/// map and comm boxes unchecks PDO.
		/// </summary>
		private void PdoMapIndicesCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.RPdoMapIndicesCheckBox.Checked = this.PdoMapIndicesCheckBox.Checked;
			this.TPdoMapIndicesCheckBox.Checked = this.PdoMapIndicesCheckBox.Checked;
			this.RPdoMapIndicesCheckBox.Enabled = this.PdoMapIndicesCheckBox.Checked;
			this.TPdoMapIndicesCheckBox.Enabled = this.PdoMapIndicesCheckBox.Checked;
			if (this.PdoMapIndicesCheckBox.Checked == false && this.PdoCommIndicesCheckBox.Checked == false)
			{
				this.PdoIndicesCheckBox.Checked = false;
			}
		}

		/// <summary>
		/// Clearing both mapping leaves unchecks the PDO Map box, whose handler then keeps both
		/// leaves clear and disabled.
		/// </summary>
		private void RPdoMapIndicesCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (this.RPdoMapIndicesCheckBox.Checked == false && this.TPdoMapIndicesCheckBox.Checked == false)
			{
				this.PdoMapIndicesCheckBox.Checked = false;
			}
		}

		private void TPdoMapIndicesCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (this.RPdoMapIndicesCheckBox.Checked == false && this.TPdoMapIndicesCheckBox.Checked == false)
			{
				this.PdoMapIndicesCheckBox.Checked = false;
			}
		}

		private void PdoCommIndicesCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.RPdoCommIndicesCheckBox.Checked = this.PdoCommIndicesCheckBox.Checked;
			this.TPdoCommIndicesCheckBox.Checked = this.PdoCommIndicesCheckBox.Checked;
			this.RPdoCommIndicesCheckBox.Enabled = this.PdoCommIndicesCheckBox.Checked;
			this.TPdoCommIndicesCheckBox.Enabled = this.PdoCommIndicesCheckBox.Checked;
			if (this.PdoMapIndicesCheckBox.Checked == false && this.PdoCommIndicesCheckBox.Checked == false)
			{
				this.PdoIndicesCheckBox.Checked = false;
			}
		}

		private void RPdoCommIndicesCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (this.RPdoCommIndicesCheckBox.Checked == false && this.TPdoCommIndicesCheckBox.Checked == false)
			{
				this.PdoCommIndicesCheckBox.Checked = false;
			}
		}

		private void TPdoCommIndicesCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (this.RPdoCommIndicesCheckBox.Checked == false && this.TPdoCommIndicesCheckBox.Checked == false)
			{
				this.PdoCommIndicesCheckBox.Checked = false;
			}
		}

		/// <summary>
		/// Normal Comm has no children, so its handler only checks whether all three communication
		/// groups are now clear. The Standardized and Manufacturer boxes stand outside this cascade
		/// entirely.
		/// </summary>
		private void NormalCommIndicesCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (this.SdoIndicesCheckBox.Checked == false && this.PdoIndicesCheckBox.Checked == false && this.NormalCommIndicesCheckBox.Checked == false)
			{
				this.CommIndicesCheckBox.Checked = false;
			}
		}
	}
}
