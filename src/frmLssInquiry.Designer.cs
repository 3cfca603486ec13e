namespace BridgeTest
{
    partial class frmLssInquiry
    {
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.GroupBox grpIdentity;
        private System.Windows.Forms.Label lblMinorRevisionNumber;
        private System.Windows.Forms.TextBox txtMinorRevision;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.TextBox txtSerialNumber;
        private System.Windows.Forms.Label lblMajorRevisionNumber;
        private System.Windows.Forms.TextBox txtMajorRevision;
        private System.Windows.Forms.Label lblProductCode;
        private System.Windows.Forms.TextBox txtProductCode;
        private System.Windows.Forms.Label lblVendorId;
        private System.Windows.Forms.TextBox txtVendorId;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtNodeId;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnUpdate;

        /// <summary>
        /// Clean up any resources being used.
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

        private void InitializeComponent()
        {
            this.grpIdentity = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNodeId = new System.Windows.Forms.TextBox();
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
            this.btnOk = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.grpIdentity.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpIdentity
            // 
            this.grpIdentity.Controls.Add(this.label1);
            this.grpIdentity.Controls.Add(this.txtNodeId);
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
            this.grpIdentity.Location = new System.Drawing.Point(12, 12);
            this.grpIdentity.Name = "grpIdentity";
            this.grpIdentity.Size = new System.Drawing.Size(329, 176);
            this.grpIdentity.TabIndex = 61;
            this.grpIdentity.TabStop = false;
            this.grpIdentity.Text = "Identity";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 144);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 16);
            this.label1.TabIndex = 54;
            this.label1.Text = "Node ID:";
            // 
            // txtNodeId
            // 
            this.txtNodeId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNodeId.Location = new System.Drawing.Point(186, 144);
            this.txtNodeId.Name = "txtNodeId";
            this.txtNodeId.ReadOnly = true;
            this.txtNodeId.Size = new System.Drawing.Size(130, 13);
            this.txtNodeId.TabIndex = 53;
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
            this.txtSerialNumber.Size = new System.Drawing.Size(100, 13);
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
            this.txtProductCode.TabStop = false;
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
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(266, 200);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 62;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(12, 200);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 63;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // frmLssInquiry
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(355, 230);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grpIdentity);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmLssInquiry";
            this.Text = "LSS Inquiry";
            this.Load += new System.EventHandler(this.frmLssInquiry_Load);
            this.grpIdentity.ResumeLayout(false);
            this.grpIdentity.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
