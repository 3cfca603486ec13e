using System;
using System.Drawing;
using System.Windows.Forms;

namespace BridgeTest
{
    public partial class frmCanConfigurationOptions    
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button ubtnOk;
        private System.Windows.Forms.Button ubtnCancel;
        private System.Windows.Forms.CheckBox uchkSaveOnConfig;
        private System.Windows.Forms.CheckBox uchkSupportVerifyConfig;
        private System.Windows.Forms.CheckBox uchkAllowDcfUpdate;
        private System.Windows.Forms.CheckBox uchkSkipUnusedPdoMappingObjects;
        private System.Windows.Forms.CheckBox uchkSaveDialogOnDcfUpdate;
        private System.Windows.Forms.CheckBox uchkUpdateEmptyParamValues;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.uchkUpdateEmptyParamValues = new System.Windows.Forms.CheckBox();
            this.uchkSaveDialogOnDcfUpdate = new System.Windows.Forms.CheckBox();
            this.uchkSkipUnusedPdoMappingObjects = new System.Windows.Forms.CheckBox();
            this.uchkAllowDcfUpdate = new System.Windows.Forms.CheckBox();
            this.uchkSupportVerifyConfig = new System.Windows.Forms.CheckBox();
            this.uchkSaveOnConfig = new System.Windows.Forms.CheckBox();
            this.ubtnOk = new System.Windows.Forms.Button();
            this.ubtnCancel = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();

            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();

            // 
            // uchkUpdateEmptyParamValues
            // 
            this.uchkUpdateEmptyParamValues.BackColor = System.Drawing.Color.Transparent;
            this.uchkUpdateEmptyParamValues.Location = new System.Drawing.Point(6, 56);
            this.uchkUpdateEmptyParamValues.Name = "uchkUpdateEmptyParamValues";
            this.uchkUpdateEmptyParamValues.Size = new System.Drawing.Size(268, 20);
            this.uchkUpdateEmptyParamValues.TabIndex = 9;
            this.uchkUpdateEmptyParamValues.Text = "Update empty parameter values on DCF update";
            this.uchkUpdateEmptyParamValues.UseVisualStyleBackColor = false;

            // 
            // uchkSaveDialogOnDcfUpdate
            // 
            this.uchkSaveDialogOnDcfUpdate.BackColor = System.Drawing.Color.Transparent;
            this.uchkSaveDialogOnDcfUpdate.Location = new System.Drawing.Point(6, 30);
            this.uchkSaveDialogOnDcfUpdate.Name = "uchkSaveDialogOnDcfUpdate";
            this.uchkSaveDialogOnDcfUpdate.Size = new System.Drawing.Size(168, 20);
            this.uchkSaveDialogOnDcfUpdate.TabIndex = 8;
            this.uchkSaveDialogOnDcfUpdate.Text = "Save dialog on DCF Update";
            this.uchkSaveDialogOnDcfUpdate.UseVisualStyleBackColor = false;

            // 
            // uchkSkipUnusedPdoMappingObjects
            // 
            this.uchkSkipUnusedPdoMappingObjects.BackColor = System.Drawing.Color.Transparent;
            this.uchkSkipUnusedPdoMappingObjects.Location = new System.Drawing.Point(6, 106);
            this.uchkSkipUnusedPdoMappingObjects.Name = "uchkSkipUnusedPdoMappingObjects";
            this.uchkSkipUnusedPdoMappingObjects.Size = new System.Drawing.Size(208, 20);
            this.uchkSkipUnusedPdoMappingObjects.TabIndex = 7;
            this.uchkSkipUnusedPdoMappingObjects.Text = "Skip Unused PDO Mapping Objects";
            this.uchkSkipUnusedPdoMappingObjects.UseVisualStyleBackColor = false;

            // 
            // uchkAllowDcfUpdate
            // 
            this.uchkAllowDcfUpdate.BackColor = System.Drawing.Color.Transparent;
            this.uchkAllowDcfUpdate.Location = new System.Drawing.Point(6, 6);
            this.uchkAllowDcfUpdate.Name = "uchkAllowDcfUpdate";
            this.uchkAllowDcfUpdate.Size = new System.Drawing.Size(208, 20);
            this.uchkAllowDcfUpdate.TabIndex = 6;
            this.uchkAllowDcfUpdate.Text = "Allow DCF update";
            this.uchkAllowDcfUpdate.UseVisualStyleBackColor = false;

            // 
            // uchkSupportVerifyConfig
            // 
            this.uchkSupportVerifyConfig.BackColor = System.Drawing.Color.Transparent;
            this.uchkSupportVerifyConfig.Location = new System.Drawing.Point(6, 30);
            this.uchkSupportVerifyConfig.Name = "uchkSupportVerifyConfig";
            this.uchkSupportVerifyConfig.Size = new System.Drawing.Size(224, 20);
            this.uchkSupportVerifyConfig.TabIndex = 5;
            this.uchkSupportVerifyConfig.Text = "Support Verify Configuration Date/Time";
            this.uchkSupportVerifyConfig.UseVisualStyleBackColor = false;

            // 
            // uchkSaveOnConfig
            // 
            this.uchkSaveOnConfig.BackColor = System.Drawing.Color.Transparent;
            this.uchkSaveOnConfig.Location = new System.Drawing.Point(6, 6);
            this.uchkSaveOnConfig.Name = "uchkSaveOnConfig";
            this.uchkSaveOnConfig.Size = new System.Drawing.Size(224, 20);
            this.uchkSaveOnConfig.TabIndex = 4;
            this.uchkSaveOnConfig.Text = "Save All Parameters On Configuration";
            this.uchkSaveOnConfig.UseVisualStyleBackColor = false;
            
            // 
            // ubtnOk
            // 
            this.ubtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtnOk.Location = new System.Drawing.Point(272, 232);
            this.ubtnOk.Name = "ubtnOk";
            this.ubtnOk.Size = new System.Drawing.Size(75, 23);
            this.ubtnOk.TabIndex = 4;
            this.ubtnOk.Text = "OK";
            this.ubtnOk.Click += new System.EventHandler(this.ubtnOk_Click);
            
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(360, 232);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 5;
            this.ubtnCancel.Text = "Cancel";
            this.ubtnCancel.Click += new System.EventHandler(this.ubtnCancel_Click);

            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(426, 215);
            this.tabControl1.TabIndex = 6;

            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.uchkUpdateEmptyParamValues);
            this.tabPage1.Controls.Add(this.uchkAllowDcfUpdate);
            this.tabPage1.Controls.Add(this.uchkSaveDialogOnDcfUpdate);
            this.tabPage1.Controls.Add(this.uchkSkipUnusedPdoMappingObjects);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(418, 189);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Network Scanning";
            this.tabPage1.UseVisualStyleBackColor = true;

            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.uchkSupportVerifyConfig);
            this.tabPage2.Controls.Add(this.uchkSaveOnConfig);        
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(418, 189);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Configuration";
            this.tabPage2.UseVisualStyleBackColor = true;

            //
            // frmCanConfigurationOptions
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(445, 269);
            this.Controls.Add(tabControl1);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmCanConfigurationOptions";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmCanConfigurationOptions";
            this.Load += new System.EventHandler(this.frmCanConfigurationOptions_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
