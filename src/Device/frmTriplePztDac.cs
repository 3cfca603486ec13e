/*
 * Shows and sets a TriplePzt's RDAC gain and three MDAC gains, and reads its high-voltage input
 * and three channel voltages. Device channels 1, 2 and 3 map to the A, B and C boxes. The device
 * is passed to the constructor and kept in triplePzt, and every read and write goes through it.
 * The Read buttons copy device values into the boxes, Set writes the gain boxes back, and a 500 ms
 * timer repeats the input read while Update is checked. On Load, a form built without a device
 * disables both groups.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using log4net;
using Ellalin.Metrology.Can.EllalinCan.Bridge;
using Ellalin.Metrology.Can.Device;

namespace BridgeTest.Device
{
	public class frmTriplePztDac : System.Windows.Forms.Form
	{
		#region Designer Generated Code
		private System.Windows.Forms.GroupBox grpAnalogInputs;
		private System.Windows.Forms.GroupBox grpDacControl;
		private System.Windows.Forms.Label lblChnCVoltInput;
		private System.Windows.Forms.Label lblChnBVoltInput;
		private System.Windows.Forms.Label lblChnAVoltInput;
		private System.Windows.Forms.Label lblHighVoltInput;
		private System.Windows.Forms.Label lblMdacC;
		private System.Windows.Forms.Label lblMdacB;
		private System.Windows.Forms.Label lblMdacA;
		private System.Windows.Forms.Label lblRdac;
		private System.Windows.Forms.Button btnReadDac;
		private System.Windows.Forms.Button btnSetDac;
		private System.Windows.Forms.Button btnReadInputs;
		private System.Windows.Forms.CheckBox chkUpdateInputs;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Ticks every 500 ms from the start; a tick reads inputs only while chkUpdateInputs is
		/// checked.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.TextBox uneHighVoltInput;
		private System.Windows.Forms.TextBox uneChnAVoltInput;
		private System.Windows.Forms.TextBox uneChnBVoltInput;
		private System.Windows.Forms.TextBox uneChnCVoltInput;
		private BridgeTest.Controls.NumericTextBox uneMdacC;
		private BridgeTest.Controls.NumericTextBox uneMdacB;
		private BridgeTest.Controls.NumericTextBox uneMdacA;
		private BridgeTest.Controls.NumericTextBox uneRdac;
		
		#endregion
		
		#region Constructors

		public frmTriplePztDac()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			BridgeTest.Controls.SystemStyle.SetFlatStyleSystem(this);

			triplePzt = null;
		}

		/// <summary>
		/// When a device is given, DAC gains and inputs are read at once. Only input reads catch
		/// EllalinCanOpenException, so a failing DAC read throws out of the constructor.
		/// </summary>
		public frmTriplePztDac (TriplePzt triplePzt) : this()
		{
			this.triplePzt = triplePzt;
			if (this.triplePzt != null)
			{
				SetControlValues();
			}
		}
		#endregion
		
		private Ellalin.Metrology.Can.Device.TriplePzt triplePzt;

		protected override void	Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					// This also disposes timer1, which was created inside components, so its ticks
					// stop with the form.
					components.Dispose();
				}
			}
			
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTriplePztDac));
			this.grpAnalogInputs = new System.Windows.Forms.GroupBox();
			this.uneChnCVoltInput = new System.Windows.Forms.TextBox();
			this.uneChnBVoltInput = new System.Windows.Forms.TextBox();
			this.uneHighVoltInput = new System.Windows.Forms.TextBox();
			this.chkUpdateInputs = new System.Windows.Forms.CheckBox();
			this.btnReadInputs = new System.Windows.Forms.Button();
			this.lblChnCVoltInput = new System.Windows.Forms.Label();
			this.lblChnBVoltInput = new System.Windows.Forms.Label();
			this.lblChnAVoltInput = new System.Windows.Forms.Label();
			this.lblHighVoltInput = new System.Windows.Forms.Label();
			this.uneChnAVoltInput = new System.Windows.Forms.TextBox();
			this.grpDacControl = new System.Windows.Forms.GroupBox();
			this.uneMdacC = new BridgeTest.Controls.NumericTextBox();
			this.uneMdacB = new BridgeTest.Controls.NumericTextBox();
			this.uneMdacA = new BridgeTest.Controls.NumericTextBox();
			this.uneRdac = new BridgeTest.Controls.NumericTextBox();
			this.btnSetDac = new System.Windows.Forms.Button();
			this.btnReadDac = new System.Windows.Forms.Button();
			this.lblMdacC = new System.Windows.Forms.Label();
			this.lblMdacB = new System.Windows.Forms.Label();
			this.lblMdacA = new System.Windows.Forms.Label();
			this.lblRdac = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.grpAnalogInputs.SuspendLayout();
			this.grpDacControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpAnalogInputs
			// 
			this.grpAnalogInputs.Controls.Add(this.uneChnCVoltInput);
			this.grpAnalogInputs.Controls.Add(this.uneChnBVoltInput);
			this.grpAnalogInputs.Controls.Add(this.uneHighVoltInput);
			this.grpAnalogInputs.Controls.Add(this.chkUpdateInputs);
			this.grpAnalogInputs.Controls.Add(this.btnReadInputs);
			this.grpAnalogInputs.Controls.Add(this.lblChnCVoltInput);
			this.grpAnalogInputs.Controls.Add(this.lblChnBVoltInput);
			this.grpAnalogInputs.Controls.Add(this.lblChnAVoltInput);
			this.grpAnalogInputs.Controls.Add(this.lblHighVoltInput);
			this.grpAnalogInputs.Controls.Add(this.uneChnAVoltInput);
			this.grpAnalogInputs.Location = new System.Drawing.Point(312, 8);
			this.grpAnalogInputs.Name = "grpAnalogInputs";
			this.grpAnalogInputs.Size = new System.Drawing.Size(280, 112);
			this.grpAnalogInputs.TabIndex = 69;
			this.grpAnalogInputs.TabStop = false;
			this.grpAnalogInputs.Text = "Analog Inputs (V)";
			// 
			// uneChnCVoltInput
			// 
			this.uneChnCVoltInput.Location = new System.Drawing.Point(208, 48);
			this.uneChnCVoltInput.Name = "uneChnCVoltInput";
			this.uneChnCVoltInput.ReadOnly = true;
			this.uneChnCVoltInput.Size = new System.Drawing.Size(56, 20);
			this.uneChnCVoltInput.TabIndex = 61;
			// 
			// uneChnBVoltInput
			// 
			this.uneChnBVoltInput.Location = new System.Drawing.Point(144, 48);
			this.uneChnBVoltInput.Name = "uneChnBVoltInput";
			this.uneChnBVoltInput.ReadOnly = true;
			this.uneChnBVoltInput.Size = new System.Drawing.Size(56, 20);
			this.uneChnBVoltInput.TabIndex = 60;
			// 
			// uneHighVoltInput
			// 
			this.uneHighVoltInput.Location = new System.Drawing.Point(16, 48);
			this.uneHighVoltInput.Name = "uneHighVoltInput";
			this.uneHighVoltInput.ReadOnly = true;
			this.uneHighVoltInput.Size = new System.Drawing.Size(56, 20);
			this.uneHighVoltInput.TabIndex = 59;
			// 
			// chkUpdateInputs
			// 
			this.chkUpdateInputs.Location = new System.Drawing.Point(160, 80);
			this.chkUpdateInputs.Name = "chkUpdateInputs";
			this.chkUpdateInputs.Size = new System.Drawing.Size(104, 24);
			this.chkUpdateInputs.TabIndex = 58;
			this.chkUpdateInputs.Text = "Update";
			// 
			// btnReadInputs
			// 
			this.btnReadInputs.Location = new System.Drawing.Point(16, 80);
			this.btnReadInputs.Name = "btnReadInputs";
			this.btnReadInputs.Size = new System.Drawing.Size(75, 23);
			this.btnReadInputs.TabIndex = 57;
			this.btnReadInputs.Text = "Read";
			this.btnReadInputs.Click += new System.EventHandler(this.btnReadInputs_Click);
			// 
			// lblChnCVoltInput
			// 
			this.lblChnCVoltInput.Location = new System.Drawing.Point(208, 24);
			this.lblChnCVoltInput.Name = "lblChnCVoltInput";
			this.lblChnCVoltInput.Size = new System.Drawing.Size(56, 24);
			this.lblChnCVoltInput.TabIndex = 56;
			this.lblChnCVoltInput.Text = "Chn C Voltage:";
			this.lblChnCVoltInput.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lblChnBVoltInput
			// 
			this.lblChnBVoltInput.Location = new System.Drawing.Point(144, 24);
			this.lblChnBVoltInput.Name = "lblChnBVoltInput";
			this.lblChnBVoltInput.Size = new System.Drawing.Size(56, 24);
			this.lblChnBVoltInput.TabIndex = 55;
			this.lblChnBVoltInput.Text = "Chn B Voltage:";
			this.lblChnBVoltInput.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lblChnAVoltInput
			// 
			this.lblChnAVoltInput.Location = new System.Drawing.Point(80, 24);
			this.lblChnAVoltInput.Name = "lblChnAVoltInput";
			this.lblChnAVoltInput.Size = new System.Drawing.Size(56, 24);
			this.lblChnAVoltInput.TabIndex = 54;
			this.lblChnAVoltInput.Text = "Chn A Voltage:";
			this.lblChnAVoltInput.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lblHighVoltInput
			// 
			this.lblHighVoltInput.Location = new System.Drawing.Point(16, 24);
			this.lblHighVoltInput.Name = "lblHighVoltInput";
			this.lblHighVoltInput.Size = new System.Drawing.Size(56, 24);
			this.lblHighVoltInput.TabIndex = 50;
			this.lblHighVoltInput.Text = "High Voltage:";
			this.lblHighVoltInput.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// uneChnAVoltInput
			// 
			this.uneChnAVoltInput.Location = new System.Drawing.Point(80, 48);
			this.uneChnAVoltInput.Name = "uneChnAVoltInput";
			this.uneChnAVoltInput.ReadOnly = true;
			this.uneChnAVoltInput.Size = new System.Drawing.Size(56, 20);
			this.uneChnAVoltInput.TabIndex = 59;
			// 
			// grpDacControl
			// 
			this.grpDacControl.Controls.Add(this.uneMdacC);
			this.grpDacControl.Controls.Add(this.uneMdacB);
			this.grpDacControl.Controls.Add(this.uneMdacA);
			this.grpDacControl.Controls.Add(this.uneRdac);
			this.grpDacControl.Controls.Add(this.btnSetDac);
			this.grpDacControl.Controls.Add(this.btnReadDac);
			this.grpDacControl.Controls.Add(this.lblMdacC);
			this.grpDacControl.Controls.Add(this.lblMdacB);
			this.grpDacControl.Controls.Add(this.lblMdacA);
			this.grpDacControl.Controls.Add(this.lblRdac);
			this.grpDacControl.Location = new System.Drawing.Point(8, 8);
			this.grpDacControl.Name = "grpDacControl";
			this.grpDacControl.Size = new System.Drawing.Size(280, 112);
			this.grpDacControl.TabIndex = 68;
			this.grpDacControl.TabStop = false;
			this.grpDacControl.Text = "DAC Control";
			// 
			// uneMdacC
			// 
			this.uneMdacC.AllowSpace = false;
			this.uneMdacC.DoubleValue = double.NaN;
			this.uneMdacC.IntValue = 0;
			this.uneMdacC.Location = new System.Drawing.Point(204, 49);
			this.uneMdacC.Name = "uneMdacC";
			this.uneMdacC.NumericTextType = BridgeTest.Controls.NumericTextType.Integer;
			this.uneMdacC.Size = new System.Drawing.Size(56, 20);
			this.uneMdacC.TabIndex = 58;
			this.uneMdacC.Text = "0";
			// 
			// uneMdacB
			// 
			this.uneMdacB.AllowSpace = false;
			this.uneMdacB.DoubleValue = double.NaN;
			this.uneMdacB.IntValue = 0;
			this.uneMdacB.Location = new System.Drawing.Point(142, 49);
			this.uneMdacB.Name = "uneMdacB";
			this.uneMdacB.NumericTextType = BridgeTest.Controls.NumericTextType.Integer;
			this.uneMdacB.Size = new System.Drawing.Size(56, 20);
			this.uneMdacB.TabIndex = 57;
			this.uneMdacB.Text = "0";
			// 
			// uneMdacA
			// 
			this.uneMdacA.AllowSpace = false;
			this.uneMdacA.DoubleValue = double.NaN;
			this.uneMdacA.IntValue = 0;
			this.uneMdacA.Location = new System.Drawing.Point(78, 49);
			this.uneMdacA.Name = "uneMdacA";
			this.uneMdacA.NumericTextType = BridgeTest.Controls.NumericTextType.Integer;
			this.uneMdacA.Size = new System.Drawing.Size(56, 20);
			this.uneMdacA.TabIndex = 56;
			this.uneMdacA.Text = "0";
			// 
			// uneRdac
			// 
			this.uneRdac.AllowSpace = false;
			this.uneRdac.DoubleValue = double.NaN;
			this.uneRdac.IntValue = 0;
			this.uneRdac.Location = new System.Drawing.Point(16, 49);
			this.uneRdac.Name = "uneRdac";
			this.uneRdac.NumericTextType = BridgeTest.Controls.NumericTextType.Integer;
			this.uneRdac.Size = new System.Drawing.Size(56, 20);
			this.uneRdac.TabIndex = 55;
			this.uneRdac.Text = "0";
			// 
			// btnSetDac
			// 
			this.btnSetDac.Location = new System.Drawing.Point(192, 80);
			this.btnSetDac.Name = "btnSetDac";
			this.btnSetDac.Size = new System.Drawing.Size(75, 23);
			this.btnSetDac.TabIndex = 50;
			this.btnSetDac.Text = "Set";
			this.btnSetDac.Click += new System.EventHandler(this.btnSetDac_Click);
			// 
			// btnReadDac
			// 
			this.btnReadDac.Location = new System.Drawing.Point(16, 80);
			this.btnReadDac.Name = "btnReadDac";
			this.btnReadDac.Size = new System.Drawing.Size(75, 23);
			this.btnReadDac.TabIndex = 49;
			this.btnReadDac.Text = "Read";
			this.btnReadDac.Click += new System.EventHandler(this.btnReadDac_Click);
			// 
			// lblMdacC
			// 
			this.lblMdacC.Location = new System.Drawing.Point(208, 24);
			this.lblMdacC.Name = "lblMdacC";
			this.lblMdacC.Size = new System.Drawing.Size(56, 23);
			this.lblMdacC.TabIndex = 48;
			this.lblMdacC.Text = "MDAC C:";
			this.lblMdacC.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lblMdacB
			// 
			this.lblMdacB.Location = new System.Drawing.Point(144, 24);
			this.lblMdacB.Name = "lblMdacB";
			this.lblMdacB.Size = new System.Drawing.Size(56, 23);
			this.lblMdacB.TabIndex = 47;
			this.lblMdacB.Text = "MDAC B:";
			this.lblMdacB.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lblMdacA
			// 
			this.lblMdacA.Location = new System.Drawing.Point(80, 24);
			this.lblMdacA.Name = "lblMdacA";
			this.lblMdacA.Size = new System.Drawing.Size(56, 23);
			this.lblMdacA.TabIndex = 46;
			this.lblMdacA.Text = "MDAC A:";
			this.lblMdacA.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lblRdac
			// 
			this.lblRdac.Location = new System.Drawing.Point(16, 24);
			this.lblRdac.Name = "lblRdac";
			this.lblRdac.Size = new System.Drawing.Size(56, 23);
			this.lblRdac.TabIndex = 42;
			this.lblRdac.Text = "RDAC:";
			this.lblRdac.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// frmTriplePztDac
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(602, 128);
			this.Controls.Add(this.grpAnalogInputs);
			this.Controls.Add(this.grpDacControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmTriplePztDac";
			this.Text = "Triple PZT DAC Diagnostics";
			this.Load += new System.EventHandler(this.frmTriplePztDac_Load);
			this.grpAnalogInputs.ResumeLayout(false);
			this.grpAnalogInputs.PerformLayout();
			this.grpDacControl.ResumeLayout(false);
			this.grpDacControl.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
		
		/// <summary>
		/// SetInputControlValues catches its own read errors, so a failing device blanks the boxes
		/// on each tick instead of throwing from the timer.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			if (chkUpdateInputs.Checked)
			{
				SetInputControlValues();
			}
		}

		/// <summary>
		/// Unlike the input read, SetDacControlsValues catches nothing, so an exception from a gain
		/// read escapes this handler.
		/// </summary>
		private void btnReadDac_Click(object sender, System.EventArgs e)
		{
			SetDacControlsValues();
		}

		private void btnReadInputs_Click(object sender, System.EventArgs e)
		{
			SetInputControlValues();
		}

		private void btnSetDac_Click(object sender, System.EventArgs e)
		{
			SetDacValues();
		}

		private void frmTriplePztDac_Load(object sender, System.EventArgs e)
		{
			SetEnabledControls();
		}

		/// <summary>
		/// A gain is written only when its box has a defined value; otherwise that gain on the
		/// device is left unchanged. Writes go RDAC, then MDAC 1, 2 and 3, and an exception stops
		/// the remaining writes.
		/// </summary>
		private void SetDacValues()
		{
			if (uneRdac.ValueDefined)
				triplePzt.SetRdacGain((uint)uneRdac.IntValue);
			if (uneMdacA.ValueDefined)
				triplePzt.SetMdacGain(1, (uint)uneMdacA.IntValue);
			if (uneMdacB.ValueDefined)
				triplePzt.SetMdacGain(2, (uint)uneMdacB.IntValue);
			if (uneMdacC.ValueDefined)
				triplePzt.SetMdacGain(3, (uint)uneMdacC.IntValue);
		}

		private void SetControlValues()
		{
			SetDacControlsValues();
			SetInputControlValues();
		}

		/// <summary>
		/// Makes four separate device reads in the order RDAC, MDAC 1, 2, 3. If one throws, the
		/// boxes before it already hold new values and those after it keep their old ones.
		/// </summary>
		private void SetDacControlsValues()
		{
			this.uneRdac.Text = triplePzt.GetRdacGain().ToString();
			this.uneMdacA.Text = triplePzt.GetMdacGain(1).ToString();
			this.uneMdacB.Text = triplePzt.GetMdacGain(2).ToString();
			this.uneMdacC.Text = triplePzt.GetMdacGain(3).ToString();
		}

		/// <summary>
		/// Any EllalinCanOpenException blanks all four boxes, including ones already filled, so a
		/// partial read is never shown.
		/// </summary>
		private void SetInputControlValues()
		{
			try
			{
				this.uneHighVoltInput.Text = triplePzt.GetHighVoltageInput().ToString();
				this.uneChnAVoltInput.Text = triplePzt.GetChannelVoltage(1).ToString();
				this.uneChnBVoltInput.Text = triplePzt.GetChannelVoltage(2).ToString();
				this.uneChnCVoltInput.Text = triplePzt.GetChannelVoltage(3).ToString();
			}
			catch (Ellalin.Metrology.Can.EllalinCan.Bridge.EllalinCanOpenException)
			{
				this.uneHighVoltInput.Text = string.Empty;
				this.uneChnAVoltInput.Text = string.Empty;
				this.uneChnBVoltInput.Text = string.Empty;
				this.uneChnCVoltInput.Text = string.Empty;
			}
		}

		/// <summary>
		/// Only top-level controls are disabled, and these are the two groups, so every box and
		/// button inside them becomes unusable. With a device, the groups are re-enabled and
		/// nothing inside them is changed.
		/// </summary>
		private void SetEnabledControls()
		{
			if (triplePzt == null)
			{
				foreach (Control c in Controls)
					c.Enabled = false;
				return;
			}

			this.grpAnalogInputs.Enabled = true;
			this.grpDacControl.Enabled = true;
		}
	}
}
