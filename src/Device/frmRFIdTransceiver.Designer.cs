namespace BridgeTest.Device
{
    partial class frmRFIdTransceiver
    {
        private System.ComponentModel.IContainer components = null;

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
            this.btnRead = new System.Windows.Forms.Button();
            this.txtBxSerNum = new System.Windows.Forms.TextBox();
            this.lblSerNum = new System.Windows.Forms.Label();
            this.txtBxMemSize = new System.Windows.Forms.TextBox();
            this.lblMemSize = new System.Windows.Forms.Label();
            this.txtBxData = new System.Windows.Forms.RichTextBox();
            this.btnWrite = new System.Windows.Forms.Button();
            this.lblData = new System.Windows.Forms.Label();
            this.nodeBuilder = new BridgeTest.Controls.NodeBuilder();
            this.SuspendLayout();
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(488, 279);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 23);
            this.btnRead.TabIndex = 13;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // txtBxSerNum
            // 
            this.txtBxSerNum.Enabled = false;
            this.txtBxSerNum.Location = new System.Drawing.Point(91, 120);
            this.txtBxSerNum.Name = "txtBxSerNum";
            this.txtBxSerNum.Size = new System.Drawing.Size(84, 20);
            this.txtBxSerNum.TabIndex = 12;
            // 
            // lblSerNum
            // 
            this.lblSerNum.AutoSize = true;
            this.lblSerNum.Location = new System.Drawing.Point(12, 122);
            this.lblSerNum.Name = "lblSerNum";
            this.lblSerNum.Size = new System.Drawing.Size(73, 13);
            this.lblSerNum.TabIndex = 11;
            this.lblSerNum.Text = "Serial Number";
            // 
            // txtBxMemSize
            // 
            this.txtBxMemSize.Enabled = false;
            this.txtBxMemSize.Location = new System.Drawing.Point(91, 151);
            this.txtBxMemSize.Name = "txtBxMemSize";
            this.txtBxMemSize.Size = new System.Drawing.Size(84, 20);
            this.txtBxMemSize.TabIndex = 15;
            // 
            // lblMemSize
            // 
            this.lblMemSize.AutoSize = true;
            this.lblMemSize.Location = new System.Drawing.Point(12, 153);
            this.lblMemSize.Name = "lblMemSize";
            this.lblMemSize.Size = new System.Drawing.Size(67, 13);
            this.lblMemSize.TabIndex = 14;
            this.lblMemSize.Text = "Memory Size";
            // 
            // txtBxData
            // 
            this.txtBxData.Location = new System.Drawing.Point(91, 177);
            this.txtBxData.Name = "txtBxData";
            this.txtBxData.Size = new System.Drawing.Size(553, 96);
            this.txtBxData.TabIndex = 16;
            this.txtBxData.Text = "";
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(569, 279);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(75, 23);
            this.btnWrite.TabIndex = 17;
            this.btnWrite.Text = "Write";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(12, 180);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(59, 13);
            this.lblData.TabIndex = 18;
            this.lblData.Text = "Label Data";
            // 
            // nodeBuilder
            // 
            this.nodeBuilder.ActiveNode = null;
            this.nodeBuilder.DcfFileName = "";
            this.nodeBuilder.DeviceName = "RFID Transceiver ";
            this.nodeBuilder.Location = new System.Drawing.Point(13, 13);
            this.nodeBuilder.Name = "nodeBuilder";
            this.nodeBuilder.NodeId = 112;
            this.nodeBuilder.Size = new System.Drawing.Size(631, 80);
            this.nodeBuilder.TabIndex = 19;
            this.nodeBuilder.CreateNode += new System.EventHandler(this.nodeCreator_CreateNode);
            this.nodeBuilder.ClearNode += new System.EventHandler(this.nodeCreator_ClearNode);
            // 
            // frmRFIdTransceiver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(662, 309);
            this.Controls.Add(this.nodeBuilder);
            this.Controls.Add(this.lblData);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.txtBxData);
            this.Controls.Add(this.txtBxMemSize);
            this.Controls.Add(this.lblMemSize);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.txtBxSerNum);
            this.Controls.Add(this.lblSerNum);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmRFIdTransceiver";
            this.Text = "RFID Transceiver";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.TextBox txtBxSerNum;
        private System.Windows.Forms.Label lblSerNum;
        private System.Windows.Forms.TextBox txtBxMemSize;
        private System.Windows.Forms.Label lblMemSize;
        private System.Windows.Forms.RichTextBox txtBxData;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Label lblData;
        private BridgeTest.Controls.NodeBuilder nodeBuilder;
    }
}
