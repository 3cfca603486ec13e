/*
 * Shows a power status panel with the 12V supply voltage and the objective and zoom motor
 * currents, read from the turret objects assigned through the ObjectiveTurret and ZoomTurret
 * properties. Polling starts off; checking Live Update enables a 333 ms timer whose tick reads
 * each assigned turret into read-only text boxes. Both turrets write to one shared voltage box,
 * and a failed read blanks every box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ellalin.Metrology.Can.Device;


namespace BridgeTest.Device
{
    public class frmDualTurretPower : UserControl
    {
        private Label lblObjectiveMotorCurrent;
        private Label lblZoomMotorCurrent;
        private Label lbl12VSupplyVoltage;
        private TextBox txtObjectiveMotorCurrent;
        private TextBox txtZoomMotorCurrent;
        private TextBox txt12VSupplyVoltage;
        private System.ComponentModel.IContainer components;
        private Timer timer1;
        private Label lblObjectiveMotorCurrentUnits;
        private Label lblZoomMotorCurrentUnits;
        private Label lbl12VPowerSupplyVoltageUnits;
        private GroupBox groupBox1;
        private CheckBox chkLiveUpdate;

        /// <summary>
        /// Either turret may stay null, because the tick handler skips whichever one is unset.
        /// </summary>
        private DTObjectiveTurret objectiveTurret;
        private DTZoomTurret zoomTurret;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblObjectiveMotorCurrent = new System.Windows.Forms.Label();
            this.lblZoomMotorCurrent = new System.Windows.Forms.Label();
            this.lbl12VSupplyVoltage = new System.Windows.Forms.Label();
            this.txtObjectiveMotorCurrent = new System.Windows.Forms.TextBox();
            this.txtZoomMotorCurrent = new System.Windows.Forms.TextBox();
            this.txt12VSupplyVoltage = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblObjectiveMotorCurrentUnits = new System.Windows.Forms.Label();
            this.lblZoomMotorCurrentUnits = new System.Windows.Forms.Label();
            this.lbl12VPowerSupplyVoltageUnits = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkLiveUpdate = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblObjectiveMotorCurrent
            // 
            this.lblObjectiveMotorCurrent.Location = new System.Drawing.Point(6, 16);
            this.lblObjectiveMotorCurrent.Name = "lblObjectiveMotorCurrent";
            this.lblObjectiveMotorCurrent.Size = new System.Drawing.Size(128, 20);
            this.lblObjectiveMotorCurrent.TabIndex = 0;
            this.lblObjectiveMotorCurrent.Text = "Objective Motor Current:";
            this.lblObjectiveMotorCurrent.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblZoomMotorCurrent
            // 
            this.lblZoomMotorCurrent.Location = new System.Drawing.Point(6, 45);
            this.lblZoomMotorCurrent.Name = "lblZoomMotorCurrent";
            this.lblZoomMotorCurrent.Size = new System.Drawing.Size(128, 20);
            this.lblZoomMotorCurrent.TabIndex = 1;
            this.lblZoomMotorCurrent.Text = "Zoom Motor Current:";
            this.lblZoomMotorCurrent.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbl12VSupplyVoltage
            // 
            this.lbl12VSupplyVoltage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl12VSupplyVoltage.Location = new System.Drawing.Point(261, 16);
            this.lbl12VSupplyVoltage.Name = "lbl12VSupplyVoltage";
            this.lbl12VSupplyVoltage.Size = new System.Drawing.Size(128, 20);
            this.lbl12VSupplyVoltage.TabIndex = 2;
            this.lbl12VSupplyVoltage.Text = "12V Supply Voltage:";
            this.lbl12VSupplyVoltage.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtObjectiveMotorCurrent
            // 
            this.txtObjectiveMotorCurrent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtObjectiveMotorCurrent.Location = new System.Drawing.Point(140, 23);
            this.txtObjectiveMotorCurrent.Name = "txtObjectiveMotorCurrent";
            this.txtObjectiveMotorCurrent.ReadOnly = true;
            this.txtObjectiveMotorCurrent.Size = new System.Drawing.Size(72, 13);
            this.txtObjectiveMotorCurrent.TabIndex = 3;
            this.txtObjectiveMotorCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtZoomMotorCurrent
            // 
            this.txtZoomMotorCurrent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtZoomMotorCurrent.Location = new System.Drawing.Point(134, 47);
            this.txtZoomMotorCurrent.Name = "txtZoomMotorCurrent";
            this.txtZoomMotorCurrent.ReadOnly = true;
            this.txtZoomMotorCurrent.Size = new System.Drawing.Size(72, 13);
            this.txtZoomMotorCurrent.TabIndex = 4;
            this.txtZoomMotorCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt12VSupplyVoltage
            // 
            this.txt12VSupplyVoltage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txt12VSupplyVoltage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt12VSupplyVoltage.Location = new System.Drawing.Point(391, 23);
            this.txt12VSupplyVoltage.Name = "txt12VSupplyVoltage";
            this.txt12VSupplyVoltage.ReadOnly = true;
            this.txt12VSupplyVoltage.Size = new System.Drawing.Size(72, 13);
            this.txt12VSupplyVoltage.TabIndex = 5;
            this.txt12VSupplyVoltage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // timer1
            // 
            this.timer1.Enabled = false;
            this.timer1.Interval = 333;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblObjectiveMotorCurrentUnits
            // 
            this.lblObjectiveMotorCurrentUnits.Location = new System.Drawing.Point(214, 16);
            this.lblObjectiveMotorCurrentUnits.Name = "lblObjectiveMotorCurrentUnits";
            this.lblObjectiveMotorCurrentUnits.Size = new System.Drawing.Size(32, 20);
            this.lblObjectiveMotorCurrentUnits.TabIndex = 6;
            this.lblObjectiveMotorCurrentUnits.Text = "mA";
            this.lblObjectiveMotorCurrentUnits.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblZoomMotorCurrentUnits
            // 
            this.lblZoomMotorCurrentUnits.Location = new System.Drawing.Point(212, 45);
            this.lblZoomMotorCurrentUnits.Name = "lblZoomMotorCurrentUnits";
            this.lblZoomMotorCurrentUnits.Size = new System.Drawing.Size(32, 20);
            this.lblZoomMotorCurrentUnits.TabIndex = 7;
            this.lblZoomMotorCurrentUnits.Text = "mA";
            this.lblZoomMotorCurrentUnits.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbl12VPowerSupplyVoltageUnits
            // 
            this.lbl12VPowerSupplyVoltageUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl12VPowerSupplyVoltageUnits.Location = new System.Drawing.Point(469, 17);
            this.lbl12VPowerSupplyVoltageUnits.Name = "lbl12VPowerSupplyVoltageUnits";
            this.lbl12VPowerSupplyVoltageUnits.Size = new System.Drawing.Size(32, 20);
            this.lbl12VPowerSupplyVoltageUnits.TabIndex = 8;
            this.lbl12VPowerSupplyVoltageUnits.Text = "V";
            this.lbl12VPowerSupplyVoltageUnits.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkLiveUpdate);
            this.groupBox1.Controls.Add(this.lblObjectiveMotorCurrent);
            this.groupBox1.Controls.Add(this.lbl12VPowerSupplyVoltageUnits);
            this.groupBox1.Controls.Add(this.lblZoomMotorCurrent);
            this.groupBox1.Controls.Add(this.lblZoomMotorCurrentUnits);
            this.groupBox1.Controls.Add(this.lbl12VSupplyVoltage);
            this.groupBox1.Controls.Add(this.lblObjectiveMotorCurrentUnits);
            this.groupBox1.Controls.Add(this.txtObjectiveMotorCurrent);
            this.groupBox1.Controls.Add(this.txt12VSupplyVoltage);
            this.groupBox1.Controls.Add(this.txtZoomMotorCurrent);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(518, 74);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Power Status";
            // 
            // chkLiveUpdate
            // 
            this.chkLiveUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkLiveUpdate.AutoSize = true;
            this.chkLiveUpdate.Location = new System.Drawing.Point(264, 43);
            this.chkLiveUpdate.Name = "chkLiveUpdate";
            this.chkLiveUpdate.Size = new System.Drawing.Size(84, 17);
            this.chkLiveUpdate.TabIndex = 9;
            this.chkLiveUpdate.Text = "Live Update";
            this.chkLiveUpdate.UseVisualStyleBackColor = true;
            this.chkLiveUpdate.CheckedChanged += new System.EventHandler(this.chkLiveUpdate_CheckedChanged);
            // 
            // frmDualTurretPower
            // 
            this.Controls.Add(this.groupBox1);
            this.Name = "frmDualTurretPower";
            this.Size = new System.Drawing.Size(518, 74);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code

        public frmDualTurretPower()
        {
            InitializeComponent();
            BridgeTest.Controls.SystemStyle.SetFlatStyleSystem(this);
        }


        public DTObjectiveTurret ObjectiveTurret
        {
            get
            {
                return this.objectiveTurret;
            }
            set
            {
                this.objectiveTurret = value;
            }
        }


        public DTZoomTurret ZoomTurret
        {
            get
            {
                return this.zoomTurret;
            }
            set
            {
                this.zoomTurret = value;
            }
        }


        /// <summary>
        /// When both turrets are set, the zoom turret's reading overwrites the objective turret's
        /// in the shared 12V box.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            try
            {
                if (null != this.objectiveTurret)
                {
                    // A raw reading of 12034 is divided by 1000 and formatted right-aligned to six
                    // characters with three decimals, giving "12.034".
                    txt12VSupplyVoltage.Text = string.Format("{0,6:f3}", (this.objectiveTurret.Get12VActualVoltage() / 1000.0));
                    txtObjectiveMotorCurrent.Text = this.objectiveTurret.GetMotorCurrent().ToString();
                }

                if (null != this.zoomTurret)
                {
                    txt12VSupplyVoltage.Text = string.Format("{0,6:f3}", (this.zoomTurret.Get12VActualVoltage() / 1000.0));
                    txtZoomMotorCurrent.Text = this.zoomTurret.GetZoomMotorCurrent().ToString();
                }
            }
            catch
            {
                // An exception from either turret clears all three boxes, including values already
                // read from the other turret on this tick.
                txt12VSupplyVoltage.Clear();
                txtZoomMotorCurrent.Clear();
                txtObjectiveMotorCurrent.Clear();
            }

        }

        /// <summary>
        /// Unchecking stops the ticks but leaves the last values on screen.
        /// </summary>
        private void chkLiveUpdate_CheckedChanged(object sender, EventArgs e)
        {
            if (chkLiveUpdate.Checked)
            {
                timer1.Enabled = true;
            }
            else
            {
                timer1.Enabled = false;
            }
        }

    }
}
