/*
 * A two-way converter between unsigned 64-bit decimal and hexadecimal. Each entry box converts on
 * every text change into its read-only partner box. Input that will not parse shows the exception
 * message and empties the result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BridgeTest
{
	public class frmNumConvert : Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtHexEntry;
		private System.Windows.Forms.TextBox txtDecCvt;
		private System.Windows.Forms.TextBox txtHexCvt;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtDecEntry;
	
		private System.ComponentModel.Container components = null;

		public frmNumConvert()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            BridgeTest.Controls.SystemStyle.SetFlatStyleSystem(this);
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtHexEntry = new System.Windows.Forms.TextBox();
            this.txtDecCvt = new System.Windows.Forms.TextBox();
            this.txtHexCvt = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDecEntry = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtHexEntry);
            this.groupBox1.Controls.Add(this.txtDecCvt);
            this.groupBox1.Controls.Add(this.txtHexCvt);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtDecEntry);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(248, 96);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Conversion";
            // 
            // txtHexEntry
            // 
            this.txtHexEntry.Location = new System.Drawing.Point(152, 56);
            this.txtHexEntry.Name = "txtHexEntry";
            this.txtHexEntry.Size = new System.Drawing.Size(88, 20);
            this.txtHexEntry.TabIndex = 5;
            this.txtHexEntry.Text = "";
            this.txtHexEntry.TextChanged += new System.EventHandler(this.txtHexEntry_TextChanged);
            // 
            // txtDecCvt
            // 
            this.txtDecCvt.Location = new System.Drawing.Point(152, 24);
            this.txtDecCvt.Name = "txtDecCvt";
            this.txtDecCvt.ReadOnly = true;
            this.txtDecCvt.Size = new System.Drawing.Size(88, 20);
            this.txtDecCvt.TabIndex = 4;
            this.txtDecCvt.Text = "";
            // 
            // txtHexCvt
            // 
            this.txtHexCvt.Location = new System.Drawing.Point(64, 56);
            this.txtHexCvt.Name = "txtHexCvt";
            this.txtHexCvt.ReadOnly = true;
            this.txtHexCvt.Size = new System.Drawing.Size(80, 20);
            this.txtHexCvt.TabIndex = 3;
            this.txtHexCvt.Text = "";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 23);
            this.label4.TabIndex = 2;
            this.label4.Text = "Hex:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 23);
            this.label3.TabIndex = 1;
            this.label3.Text = "Decimal:";
            // 
            // txtDecEntry
            // 
            this.txtDecEntry.Location = new System.Drawing.Point(64, 24);
            this.txtDecEntry.Name = "txtDecEntry";
            this.txtDecEntry.Size = new System.Drawing.Size(80, 20);
            this.txtDecEntry.TabIndex = 0;
            this.txtDecEntry.Text = "";
            this.txtDecEntry.TextChanged += new System.EventHandler(this.txtDecEntry_TextChanged);
            // 
            // frmNumConvert
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(266, 112);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmNumConvert";
            this.Text = "Number Converter";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }


		private void txtDecEntry_TextChanged(object sender, System.EventArgs e)
		{
			ulong result;
			// Clearing the entry clears the result too.
			if(txtDecEntry.Text != "")
			{
				try
				{
					// Parses as a ulong. "255" becomes "FF", text like "12a" throws
					// FormatException, and "-1" or anything above 18446744073709551615 throws
					// OverflowException.
					result = System.Convert.ToUInt64(txtDecEntry.Text);
					txtHexCvt.Text= result.ToString("X");
				}
				catch(FormatException e1)
				{
    					MessageBox.Show(e1.Message);
					txtHexCvt.Text = "";
				}
				catch(OverflowException e3)
				{
					MessageBox.Show(e3.Message);
					txtHexCvt.Text = "";
				}
			}
			else
			{
				txtHexCvt.Text = "";
			}

		}

		private void txtHexEntry_TextChanged(object sender, System.EventArgs e)
		{
			ulong result;
			if(txtHexEntry.Text != "")
			{
				try
				{
					// AllowHexSpecifier accepts hex digits only, so "ff" gives 255, while "0x1F"
					// throws FormatException and 17 or more significant digits overflow.
					result = System.UInt64.Parse(txtHexEntry.Text,System.Globalization.NumberStyles.AllowHexSpecifier);
					txtDecCvt.Text = result.ToString();
				}
				catch(FormatException e2)
				{
					MessageBox.Show(e2.Message);
					txtDecCvt.Text = "";
				}
				catch(OverflowException e3)
				{
					MessageBox.Show(e3.Message);
					txtDecCvt.Text="";
				}
			}
			else
			{
				txtDecCvt.Text = "";
			}
		}
	}
}
