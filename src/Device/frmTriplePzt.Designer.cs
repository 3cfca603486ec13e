namespace BridgeTest.Device {
    partial class frmTriplePzt {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
                if (triplePzt != null) {
                    triplePzt.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.btnPlay = new System.Windows.Forms.Button();
            this.btnAbort = new System.Windows.Forms.Button();
            this.btnDownloadRamp = new System.Windows.Forms.Button();
            this.txtR1Size = new System.Windows.Forms.TextBox();
            this.txtR1Rate = new System.Windows.Forms.TextBox();
            this.txtR1Trigger = new System.Windows.Forms.TextBox();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblRate = new System.Windows.Forms.Label();
            this.lblTrigger = new System.Windows.Forms.Label();
            this.lblRamp1 = new System.Windows.Forms.Label();
            this.lblRamp = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.grpRampOptions = new System.Windows.Forms.GroupBox();
            this.lblGainB = new System.Windows.Forms.Label();
            this.lblGainC = new System.Windows.Forms.Label();
            this.lblGainA = new System.Windows.Forms.Label();
            this.btnGetRampOptions = new System.Windows.Forms.Button();
            this.btnSetRampOptions = new System.Windows.Forms.Button();
            this.chkR4Valid = new System.Windows.Forms.CheckBox();
            this.chkR3Valid = new System.Windows.Forms.CheckBox();
            this.chkR2Valid = new System.Windows.Forms.CheckBox();
            this.chkR1Valid = new System.Windows.Forms.CheckBox();
            this.rdoR4Selected = new System.Windows.Forms.RadioButton();
            this.txtR4Trigger = new System.Windows.Forms.TextBox();
            this.lblRamp4 = new System.Windows.Forms.Label();
            this.txtR4Size = new System.Windows.Forms.TextBox();
            this.txtR4Rate = new System.Windows.Forms.TextBox();
            this.rdoR3Selected = new System.Windows.Forms.RadioButton();
            this.txtR3Trigger = new System.Windows.Forms.TextBox();
            this.lblRamp3 = new System.Windows.Forms.Label();
            this.txtR3Size = new System.Windows.Forms.TextBox();
            this.txtR3Rate = new System.Windows.Forms.TextBox();
            this.rdoR2Selected = new System.Windows.Forms.RadioButton();
            this.txtR2Trigger = new System.Windows.Forms.TextBox();
            this.lblRamp2 = new System.Windows.Forms.Label();
            this.txtR2Size = new System.Windows.Forms.TextBox();
            this.txtR2Rate = new System.Windows.Forms.TextBox();
            this.lblSelected = new System.Windows.Forms.Label();
            this.rdoR1Selected = new System.Windows.Forms.RadioButton();
            this.txtVSync = new System.Windows.Forms.TextBox();
            this.btnGetVsync = new System.Windows.Forms.Button();
            this.txtR3GainB = new System.Windows.Forms.TextBox();
            this.txtR2GainB = new System.Windows.Forms.TextBox();
            this.txtR1GainA = new System.Windows.Forms.TextBox();
            this.txtR4GainC = new System.Windows.Forms.TextBox();
            this.txtR1GainB = new System.Windows.Forms.TextBox();
            this.txtR4GainB = new System.Windows.Forms.TextBox();
            this.txtR3GainC = new System.Windows.Forms.TextBox();
            this.txtR3GainA = new System.Windows.Forms.TextBox();
            this.txtR4GainA = new System.Windows.Forms.TextBox();
            this.txtR2GainC = new System.Windows.Forms.TextBox();
            this.txtR2GainA = new System.Windows.Forms.TextBox();
            this.txtR1GainC = new System.Windows.Forms.TextBox();
            this.btnGetRampStatus = new System.Windows.Forms.Button();
            this.btnUploadRamp = new System.Windows.Forms.Button();
            this.ofdDownloadRamp = new System.Windows.Forms.OpenFileDialog();
            this.sfdUploadRamp = new System.Windows.Forms.SaveFileDialog();
            this.grpRampControl = new System.Windows.Forms.GroupBox();
            this.grpRampState = new System.Windows.Forms.GroupBox();
            this.btnDacs = new System.Windows.Forms.Button();
            this.rdoRampStateReturn = new System.Windows.Forms.RadioButton();
            this.rdoRampStateAbort = new System.Windows.Forms.RadioButton();
            this.rdoRampStateProgress = new System.Windows.Forms.RadioButton();
            this.rdoRampStateSync = new System.Windows.Forms.RadioButton();
            this.rdoRampStateStart = new System.Windows.Forms.RadioButton();
            this.rdoRampStateIdle = new System.Windows.Forms.RadioButton();
            this.rdoRampStateUnknown = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grpDriverStatus = new System.Windows.Forms.GroupBox();
            this.chkHighVoltage = new System.Windows.Forms.CheckBox();
            this.chkLargeAperture = new System.Windows.Forms.CheckBox();
            this.nodeBuilder = new BridgeTest.Controls.NodeBuilder();
            this.grpRampOptions.SuspendLayout();
            this.grpRampControl.SuspendLayout();
            this.grpRampState.SuspendLayout();
            this.grpDriverStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPlay
            // 
            this.btnPlay.Location = new System.Drawing.Point(16, 24);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(75, 23);
            this.btnPlay.TabIndex = 5;
            this.btnPlay.Text = "Play";
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnAbort
            // 
            this.btnAbort.Location = new System.Drawing.Point(16, 56);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(75, 23);
            this.btnAbort.TabIndex = 6;
            this.btnAbort.Text = "Abort";
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // btnDownloadRamp
            // 
            this.btnDownloadRamp.Location = new System.Drawing.Point(16, 216);
            this.btnDownloadRamp.Name = "btnDownloadRamp";
            this.btnDownloadRamp.Size = new System.Drawing.Size(75, 23);
            this.btnDownloadRamp.TabIndex = 7;
            this.btnDownloadRamp.Text = "Download";
            this.btnDownloadRamp.Click += new System.EventHandler(this.btnDownloadRamp_Click);
            // 
            // txtR1Size
            // 
            this.txtR1Size.Location = new System.Drawing.Point(80, 48);
            this.txtR1Size.Name = "txtR1Size";
            this.txtR1Size.ReadOnly = true;
            this.txtR1Size.Size = new System.Drawing.Size(56, 20);
            this.txtR1Size.TabIndex = 8;
            // 
            // txtR1Rate
            // 
            this.txtR1Rate.Location = new System.Drawing.Point(80, 80);
            this.txtR1Rate.Name = "txtR1Rate";
            this.txtR1Rate.Size = new System.Drawing.Size(56, 20);
            this.txtR1Rate.TabIndex = 9;
            // 
            // txtR1Trigger
            // 
            this.txtR1Trigger.Location = new System.Drawing.Point(80, 112);
            this.txtR1Trigger.Name = "txtR1Trigger";
            this.txtR1Trigger.Size = new System.Drawing.Size(56, 20);
            this.txtR1Trigger.TabIndex = 11;
            // 
            // lblSize
            // 
            this.lblSize.Location = new System.Drawing.Point(32, 48);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(40, 23);
            this.lblSize.TabIndex = 12;
            this.lblSize.Text = "Size:";
            this.lblSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRate
            // 
            this.lblRate.Location = new System.Drawing.Point(16, 80);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(56, 23);
            this.lblRate.TabIndex = 13;
            this.lblRate.Text = "Rate (Hz):";
            this.lblRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTrigger
            // 
            this.lblTrigger.Location = new System.Drawing.Point(16, 112);
            this.lblTrigger.Name = "lblTrigger";
            this.lblTrigger.Size = new System.Drawing.Size(56, 23);
            this.lblTrigger.TabIndex = 14;
            this.lblTrigger.Text = "Trigger:";
            this.lblTrigger.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRamp1
            // 
            this.lblRamp1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRamp1.Location = new System.Drawing.Point(96, 24);
            this.lblRamp1.Name = "lblRamp1";
            this.lblRamp1.Size = new System.Drawing.Size(24, 23);
            this.lblRamp1.TabIndex = 15;
            this.lblRamp1.Text = "1";
            this.lblRamp1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRamp
            // 
            this.lblRamp.Location = new System.Drawing.Point(32, 24);
            this.lblRamp.Name = "lblRamp";
            this.lblRamp.Size = new System.Drawing.Size(40, 23);
            this.lblRamp.TabIndex = 16;
            this.lblRamp.Text = "Ramp:";
            this.lblRamp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(16, 248);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(56, 23);
            this.lblStatus.TabIndex = 17;
            this.lblStatus.Text = "Valid:";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpRampOptions
            // 
            this.grpRampOptions.Controls.Add(this.lblGainB);
            this.grpRampOptions.Controls.Add(this.lblGainC);
            this.grpRampOptions.Controls.Add(this.lblGainA);
            this.grpRampOptions.Controls.Add(this.btnGetRampOptions);
            this.grpRampOptions.Controls.Add(this.btnSetRampOptions);
            this.grpRampOptions.Controls.Add(this.chkR4Valid);
            this.grpRampOptions.Controls.Add(this.chkR3Valid);
            this.grpRampOptions.Controls.Add(this.chkR2Valid);
            this.grpRampOptions.Controls.Add(this.chkR1Valid);
            this.grpRampOptions.Controls.Add(this.rdoR4Selected);
            this.grpRampOptions.Controls.Add(this.txtR4Trigger);
            this.grpRampOptions.Controls.Add(this.lblRamp4);
            this.grpRampOptions.Controls.Add(this.txtR4Size);
            this.grpRampOptions.Controls.Add(this.txtR4Rate);
            this.grpRampOptions.Controls.Add(this.rdoR3Selected);
            this.grpRampOptions.Controls.Add(this.txtR3Trigger);
            this.grpRampOptions.Controls.Add(this.lblRamp3);
            this.grpRampOptions.Controls.Add(this.txtR3Size);
            this.grpRampOptions.Controls.Add(this.txtR3Rate);
            this.grpRampOptions.Controls.Add(this.rdoR2Selected);
            this.grpRampOptions.Controls.Add(this.txtR2Trigger);
            this.grpRampOptions.Controls.Add(this.lblRamp2);
            this.grpRampOptions.Controls.Add(this.txtR2Size);
            this.grpRampOptions.Controls.Add(this.txtR2Rate);
            this.grpRampOptions.Controls.Add(this.lblSelected);
            this.grpRampOptions.Controls.Add(this.rdoR1Selected);
            this.grpRampOptions.Controls.Add(this.lblSize);
            this.grpRampOptions.Controls.Add(this.txtR1Trigger);
            this.grpRampOptions.Controls.Add(this.lblRamp);
            this.grpRampOptions.Controls.Add(this.lblTrigger);
            this.grpRampOptions.Controls.Add(this.lblRamp1);
            this.grpRampOptions.Controls.Add(this.lblStatus);
            this.grpRampOptions.Controls.Add(this.txtR1Size);
            this.grpRampOptions.Controls.Add(this.lblRate);
            this.grpRampOptions.Controls.Add(this.txtR1Rate);
            this.grpRampOptions.Controls.Add(this.txtVSync);
            this.grpRampOptions.Controls.Add(this.btnGetVsync);
            this.grpRampOptions.Controls.Add(this.txtR3GainB);
            this.grpRampOptions.Controls.Add(this.txtR2GainB);
            this.grpRampOptions.Controls.Add(this.txtR1GainA);
            this.grpRampOptions.Controls.Add(this.txtR4GainC);
            this.grpRampOptions.Controls.Add(this.txtR1GainB);
            this.grpRampOptions.Controls.Add(this.txtR4GainB);
            this.grpRampOptions.Controls.Add(this.txtR3GainC);
            this.grpRampOptions.Controls.Add(this.txtR3GainA);
            this.grpRampOptions.Controls.Add(this.txtR4GainA);
            this.grpRampOptions.Controls.Add(this.txtR2GainC);
            this.grpRampOptions.Controls.Add(this.txtR2GainA);
            this.grpRampOptions.Controls.Add(this.txtR1GainC);
            this.grpRampOptions.Location = new System.Drawing.Point(8, 112);
            this.grpRampOptions.Name = "grpRampOptions";
            this.grpRampOptions.Size = new System.Drawing.Size(336, 384);
            this.grpRampOptions.TabIndex = 18;
            this.grpRampOptions.TabStop = false;
            this.grpRampOptions.Text = "Ramp Options";
            // 
            // lblGainB
            // 
            this.lblGainB.Location = new System.Drawing.Point(16, 184);
            this.lblGainB.Name = "lblGainB";
            this.lblGainB.Size = new System.Drawing.Size(56, 23);
            this.lblGainB.TabIndex = 63;
            this.lblGainB.Text = "Gain B:";
            this.lblGainB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGainC
            // 
            this.lblGainC.Location = new System.Drawing.Point(16, 216);
            this.lblGainC.Name = "lblGainC";
            this.lblGainC.Size = new System.Drawing.Size(56, 23);
            this.lblGainC.TabIndex = 62;
            this.lblGainC.Text = "Gain C:";
            this.lblGainC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGainA
            // 
            this.lblGainA.Location = new System.Drawing.Point(16, 152);
            this.lblGainA.Name = "lblGainA";
            this.lblGainA.Size = new System.Drawing.Size(56, 23);
            this.lblGainA.TabIndex = 61;
            this.lblGainA.Text = "Gain A:";
            this.lblGainA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnGetRampOptions
            // 
            this.btnGetRampOptions.Location = new System.Drawing.Point(168, 344);
            this.btnGetRampOptions.Name = "btnGetRampOptions";
            this.btnGetRampOptions.Size = new System.Drawing.Size(56, 23);
            this.btnGetRampOptions.TabIndex = 48;
            this.btnGetRampOptions.Text = "Update";
            this.btnGetRampOptions.Click += new System.EventHandler(this.btnGetRampOptions_Click);
            // 
            // btnSetRampOptions
            // 
            this.btnSetRampOptions.Location = new System.Drawing.Point(24, 344);
            this.btnSetRampOptions.Name = "btnSetRampOptions";
            this.btnSetRampOptions.Size = new System.Drawing.Size(56, 23);
            this.btnSetRampOptions.TabIndex = 47;
            this.btnSetRampOptions.Text = "Set";
            this.btnSetRampOptions.Click += new System.EventHandler(this.btnSetRampOptions_Click);
            // 
            // chkR4Valid
            // 
            this.chkR4Valid.AutoCheck = false;
            this.chkR4Valid.Location = new System.Drawing.Point(288, 248);
            this.chkR4Valid.Name = "chkR4Valid";
            this.chkR4Valid.Size = new System.Drawing.Size(16, 24);
            this.chkR4Valid.TabIndex = 46;
            // 
            // chkR3Valid
            // 
            this.chkR3Valid.AutoCheck = false;
            this.chkR3Valid.Location = new System.Drawing.Point(224, 248);
            this.chkR3Valid.Name = "chkR3Valid";
            this.chkR3Valid.Size = new System.Drawing.Size(16, 24);
            this.chkR3Valid.TabIndex = 45;
            // 
            // chkR2Valid
            // 
            this.chkR2Valid.AutoCheck = false;
            this.chkR2Valid.Location = new System.Drawing.Point(160, 248);
            this.chkR2Valid.Name = "chkR2Valid";
            this.chkR2Valid.Size = new System.Drawing.Size(16, 24);
            this.chkR2Valid.TabIndex = 44;
            // 
            // chkR1Valid
            // 
            this.chkR1Valid.AutoCheck = false;
            this.chkR1Valid.Location = new System.Drawing.Point(96, 248);
            this.chkR1Valid.Name = "chkR1Valid";
            this.chkR1Valid.Size = new System.Drawing.Size(16, 24);
            this.chkR1Valid.TabIndex = 43;
            // 
            // rdoR4Selected
            // 
            this.rdoR4Selected.Location = new System.Drawing.Point(288, 280);
            this.rdoR4Selected.Name = "rdoR4Selected";
            this.rdoR4Selected.Size = new System.Drawing.Size(16, 24);
            this.rdoR4Selected.TabIndex = 42;
            this.rdoR4Selected.Click += new System.EventHandler(this.rdoR4Selected_Click);
            // 
            // txtR4Trigger
            // 
            this.txtR4Trigger.Location = new System.Drawing.Point(272, 112);
            this.txtR4Trigger.Name = "txtR4Trigger";
            this.txtR4Trigger.Size = new System.Drawing.Size(56, 20);
            this.txtR4Trigger.TabIndex = 40;
            // 
            // lblRamp4
            // 
            this.lblRamp4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRamp4.Location = new System.Drawing.Point(288, 24);
            this.lblRamp4.Name = "lblRamp4";
            this.lblRamp4.Size = new System.Drawing.Size(24, 23);
            this.lblRamp4.TabIndex = 41;
            this.lblRamp4.Text = "4";
            this.lblRamp4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtR4Size
            // 
            this.txtR4Size.Location = new System.Drawing.Point(272, 48);
            this.txtR4Size.Name = "txtR4Size";
            this.txtR4Size.ReadOnly = true;
            this.txtR4Size.Size = new System.Drawing.Size(56, 20);
            this.txtR4Size.TabIndex = 37;
            // 
            // txtR4Rate
            // 
            this.txtR4Rate.Location = new System.Drawing.Point(272, 80);
            this.txtR4Rate.Name = "txtR4Rate";
            this.txtR4Rate.Size = new System.Drawing.Size(56, 20);
            this.txtR4Rate.TabIndex = 38;
            // 
            // rdoR3Selected
            // 
            this.rdoR3Selected.Location = new System.Drawing.Point(224, 280);
            this.rdoR3Selected.Name = "rdoR3Selected";
            this.rdoR3Selected.Size = new System.Drawing.Size(16, 24);
            this.rdoR3Selected.TabIndex = 36;
            this.rdoR3Selected.Click += new System.EventHandler(this.rdoR3Selected_Click);
            // 
            // txtR3Trigger
            // 
            this.txtR3Trigger.Location = new System.Drawing.Point(208, 112);
            this.txtR3Trigger.Name = "txtR3Trigger";
            this.txtR3Trigger.Size = new System.Drawing.Size(56, 20);
            this.txtR3Trigger.TabIndex = 34;
            // 
            // lblRamp3
            // 
            this.lblRamp3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRamp3.Location = new System.Drawing.Point(224, 24);
            this.lblRamp3.Name = "lblRamp3";
            this.lblRamp3.Size = new System.Drawing.Size(24, 23);
            this.lblRamp3.TabIndex = 35;
            this.lblRamp3.Text = "3";
            this.lblRamp3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtR3Size
            // 
            this.txtR3Size.Location = new System.Drawing.Point(208, 48);
            this.txtR3Size.Name = "txtR3Size";
            this.txtR3Size.ReadOnly = true;
            this.txtR3Size.Size = new System.Drawing.Size(56, 20);
            this.txtR3Size.TabIndex = 31;
            // 
            // txtR3Rate
            // 
            this.txtR3Rate.Location = new System.Drawing.Point(208, 80);
            this.txtR3Rate.Name = "txtR3Rate";
            this.txtR3Rate.Size = new System.Drawing.Size(56, 20);
            this.txtR3Rate.TabIndex = 32;
            // 
            // rdoR2Selected
            // 
            this.rdoR2Selected.Location = new System.Drawing.Point(160, 280);
            this.rdoR2Selected.Name = "rdoR2Selected";
            this.rdoR2Selected.Size = new System.Drawing.Size(16, 24);
            this.rdoR2Selected.TabIndex = 30;
            this.rdoR2Selected.Click += new System.EventHandler(this.rdoR2Selected_Click);
            // 
            // txtR2Trigger
            // 
            this.txtR2Trigger.Location = new System.Drawing.Point(144, 112);
            this.txtR2Trigger.Name = "txtR2Trigger";
            this.txtR2Trigger.Size = new System.Drawing.Size(56, 20);
            this.txtR2Trigger.TabIndex = 23;
            // 
            // lblRamp2
            // 
            this.lblRamp2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRamp2.Location = new System.Drawing.Point(160, 24);
            this.lblRamp2.Name = "lblRamp2";
            this.lblRamp2.Size = new System.Drawing.Size(24, 23);
            this.lblRamp2.TabIndex = 27;
            this.lblRamp2.Text = "2";
            this.lblRamp2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtR2Size
            // 
            this.txtR2Size.Location = new System.Drawing.Point(144, 48);
            this.txtR2Size.Name = "txtR2Size";
            this.txtR2Size.ReadOnly = true;
            this.txtR2Size.Size = new System.Drawing.Size(56, 20);
            this.txtR2Size.TabIndex = 20;
            // 
            // txtR2Rate
            // 
            this.txtR2Rate.Location = new System.Drawing.Point(144, 80);
            this.txtR2Rate.Name = "txtR2Rate";
            this.txtR2Rate.Size = new System.Drawing.Size(56, 20);
            this.txtR2Rate.TabIndex = 21;
            // 
            // lblSelected
            // 
            this.lblSelected.Location = new System.Drawing.Point(16, 280);
            this.lblSelected.Name = "lblSelected";
            this.lblSelected.Size = new System.Drawing.Size(56, 23);
            this.lblSelected.TabIndex = 19;
            this.lblSelected.Text = "Selected:";
            this.lblSelected.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rdoR1Selected
            // 
            this.rdoR1Selected.Location = new System.Drawing.Point(96, 280);
            this.rdoR1Selected.Name = "rdoR1Selected";
            this.rdoR1Selected.Size = new System.Drawing.Size(16, 24);
            this.rdoR1Selected.TabIndex = 18;
            this.rdoR1Selected.Click += new System.EventHandler(this.rdoR1Selected_Click);
            // 
            // txtVSync
            // 
            this.txtVSync.Location = new System.Drawing.Point(256, 312);
            this.txtVSync.Name = "txtVSync";
            this.txtVSync.ReadOnly = true;
            this.txtVSync.Size = new System.Drawing.Size(72, 20);
            this.txtVSync.TabIndex = 19;
            // 
            // btnGetVsync
            // 
            this.btnGetVsync.Location = new System.Drawing.Point(168, 312);
            this.btnGetVsync.Name = "btnGetVsync";
            this.btnGetVsync.Size = new System.Drawing.Size(75, 23);
            this.btnGetVsync.TabIndex = 23;
            this.btnGetVsync.Text = "Get VSync";
            this.btnGetVsync.Click += new System.EventHandler(this.btnGetVsync_Click);
            // 
            // txtR3GainB
            // 
            this.txtR3GainB.Location = new System.Drawing.Point(208, 184);
            this.txtR3GainB.Name = "txtR3GainB";
            this.txtR3GainB.Size = new System.Drawing.Size(56, 20);
            this.txtR3GainB.TabIndex = 56;
            // 
            // txtR2GainB
            // 
            this.txtR2GainB.Location = new System.Drawing.Point(144, 184);
            this.txtR2GainB.Name = "txtR2GainB";
            this.txtR2GainB.Size = new System.Drawing.Size(56, 20);
            this.txtR2GainB.TabIndex = 53;
            // 
            // txtR1GainA
            // 
            this.txtR1GainA.Location = new System.Drawing.Point(80, 152);
            this.txtR1GainA.Name = "txtR1GainA";
            this.txtR1GainA.Size = new System.Drawing.Size(56, 20);
            this.txtR1GainA.TabIndex = 49;
            // 
            // txtR4GainC
            // 
            this.txtR4GainC.Location = new System.Drawing.Point(272, 216);
            this.txtR4GainC.Name = "txtR4GainC";
            this.txtR4GainC.Size = new System.Drawing.Size(56, 20);
            this.txtR4GainC.TabIndex = 60;
            // 
            // txtR1GainB
            // 
            this.txtR1GainB.Location = new System.Drawing.Point(80, 184);
            this.txtR1GainB.Name = "txtR1GainB";
            this.txtR1GainB.Size = new System.Drawing.Size(56, 20);
            this.txtR1GainB.TabIndex = 50;
            // 
            // txtR4GainB
            // 
            this.txtR4GainB.Location = new System.Drawing.Point(272, 184);
            this.txtR4GainB.Name = "txtR4GainB";
            this.txtR4GainB.Size = new System.Drawing.Size(56, 20);
            this.txtR4GainB.TabIndex = 59;
            // 
            // txtR3GainC
            // 
            this.txtR3GainC.Location = new System.Drawing.Point(208, 216);
            this.txtR3GainC.Name = "txtR3GainC";
            this.txtR3GainC.Size = new System.Drawing.Size(56, 20);
            this.txtR3GainC.TabIndex = 57;
            // 
            // txtR3GainA
            // 
            this.txtR3GainA.Location = new System.Drawing.Point(208, 152);
            this.txtR3GainA.Name = "txtR3GainA";
            this.txtR3GainA.Size = new System.Drawing.Size(56, 20);
            this.txtR3GainA.TabIndex = 55;
            // 
            // txtR4GainA
            // 
            this.txtR4GainA.Location = new System.Drawing.Point(272, 152);
            this.txtR4GainA.Name = "txtR4GainA";
            this.txtR4GainA.Size = new System.Drawing.Size(56, 20);
            this.txtR4GainA.TabIndex = 58;
            // 
            // txtR2GainC
            // 
            this.txtR2GainC.Location = new System.Drawing.Point(144, 216);
            this.txtR2GainC.Name = "txtR2GainC";
            this.txtR2GainC.Size = new System.Drawing.Size(56, 20);
            this.txtR2GainC.TabIndex = 54;
            // 
            // txtR2GainA
            // 
            this.txtR2GainA.Location = new System.Drawing.Point(144, 152);
            this.txtR2GainA.Name = "txtR2GainA";
            this.txtR2GainA.Size = new System.Drawing.Size(56, 20);
            this.txtR2GainA.TabIndex = 52;
            // 
            // txtR1GainC
            // 
            this.txtR1GainC.Location = new System.Drawing.Point(80, 216);
            this.txtR1GainC.Name = "txtR1GainC";
            this.txtR1GainC.Size = new System.Drawing.Size(56, 20);
            this.txtR1GainC.TabIndex = 51;
            // 
            // btnGetRampStatus
            // 
            this.btnGetRampStatus.Location = new System.Drawing.Point(16, 248);
            this.btnGetRampStatus.Name = "btnGetRampStatus";
            this.btnGetRampStatus.Size = new System.Drawing.Size(56, 23);
            this.btnGetRampStatus.TabIndex = 61;
            this.btnGetRampStatus.Text = "Update";
            // 
            // btnUploadRamp
            // 
            this.btnUploadRamp.Location = new System.Drawing.Point(16, 248);
            this.btnUploadRamp.Name = "btnUploadRamp";
            this.btnUploadRamp.Size = new System.Drawing.Size(75, 23);
            this.btnUploadRamp.TabIndex = 62;
            this.btnUploadRamp.Text = "UpLoad";
            this.btnUploadRamp.Click += new System.EventHandler(this.btnUploadRamp_Click);
            // 
            // grpRampControl
            // 
            this.grpRampControl.Controls.Add(this.btnUploadRamp);
            this.grpRampControl.Controls.Add(this.btnDownloadRamp);
            this.grpRampControl.Controls.Add(this.btnAbort);
            this.grpRampControl.Controls.Add(this.btnPlay);
            this.grpRampControl.Location = new System.Drawing.Point(360, 112);
            this.grpRampControl.Name = "grpRampControl";
            this.grpRampControl.Size = new System.Drawing.Size(120, 280);
            this.grpRampControl.TabIndex = 63;
            this.grpRampControl.TabStop = false;
            this.grpRampControl.Text = "Ramp Control";
            // 
            // grpRampState
            // 
            this.grpRampState.Controls.Add(this.btnDacs);
            this.grpRampState.Controls.Add(this.rdoRampStateReturn);
            this.grpRampState.Controls.Add(this.rdoRampStateAbort);
            this.grpRampState.Controls.Add(this.rdoRampStateProgress);
            this.grpRampState.Controls.Add(this.rdoRampStateSync);
            this.grpRampState.Controls.Add(this.rdoRampStateStart);
            this.grpRampState.Controls.Add(this.rdoRampStateIdle);
            this.grpRampState.Controls.Add(this.rdoRampStateUnknown);
            this.grpRampState.Controls.Add(this.btnGetRampStatus);
            this.grpRampState.Location = new System.Drawing.Point(496, 112);
            this.grpRampState.Name = "grpRampState";
            this.grpRampState.Size = new System.Drawing.Size(160, 280);
            this.grpRampState.TabIndex = 64;
            this.grpRampState.TabStop = false;
            this.grpRampState.Text = "Ramp State";
            // 
            // btnDacs
            // 
            this.btnDacs.Location = new System.Drawing.Point(98, 248);
            this.btnDacs.Name = "btnDacs";
            this.btnDacs.Size = new System.Drawing.Size(56, 23);
            this.btnDacs.TabIndex = 63;
            this.btnDacs.Text = "DACs";
            this.btnDacs.UseVisualStyleBackColor = true;
            this.btnDacs.Click += new System.EventHandler(this.btnDacs_Click);
            // 
            // rdoRampStateReturn
            // 
            this.rdoRampStateReturn.Location = new System.Drawing.Point(16, 216);
            this.rdoRampStateReturn.Name = "rdoRampStateReturn";
            this.rdoRampStateReturn.Size = new System.Drawing.Size(64, 24);
            this.rdoRampStateReturn.TabIndex = 68;
            this.rdoRampStateReturn.Text = "Return";
            // 
            // rdoRampStateAbort
            // 
            this.rdoRampStateAbort.Location = new System.Drawing.Point(16, 184);
            this.rdoRampStateAbort.Name = "rdoRampStateAbort";
            this.rdoRampStateAbort.Size = new System.Drawing.Size(104, 24);
            this.rdoRampStateAbort.TabIndex = 67;
            this.rdoRampStateAbort.Text = "Abort";
            // 
            // rdoRampStateProgress
            // 
            this.rdoRampStateProgress.Location = new System.Drawing.Point(16, 152);
            this.rdoRampStateProgress.Name = "rdoRampStateProgress";
            this.rdoRampStateProgress.Size = new System.Drawing.Size(104, 24);
            this.rdoRampStateProgress.TabIndex = 66;
            this.rdoRampStateProgress.Text = "In Progress";
            // 
            // rdoRampStateSync
            // 
            this.rdoRampStateSync.Location = new System.Drawing.Point(16, 120);
            this.rdoRampStateSync.Name = "rdoRampStateSync";
            this.rdoRampStateSync.Size = new System.Drawing.Size(104, 24);
            this.rdoRampStateSync.TabIndex = 65;
            this.rdoRampStateSync.Text = "Sync";
            // 
            // rdoRampStateStart
            // 
            this.rdoRampStateStart.Location = new System.Drawing.Point(16, 88);
            this.rdoRampStateStart.Name = "rdoRampStateStart";
            this.rdoRampStateStart.Size = new System.Drawing.Size(104, 24);
            this.rdoRampStateStart.TabIndex = 64;
            this.rdoRampStateStart.Text = "Start";
            // 
            // rdoRampStateIdle
            // 
            this.rdoRampStateIdle.Location = new System.Drawing.Point(16, 56);
            this.rdoRampStateIdle.Name = "rdoRampStateIdle";
            this.rdoRampStateIdle.Size = new System.Drawing.Size(104, 24);
            this.rdoRampStateIdle.TabIndex = 63;
            this.rdoRampStateIdle.Text = "Idle";
            // 
            // rdoRampStateUnknown
            // 
            this.rdoRampStateUnknown.Location = new System.Drawing.Point(16, 24);
            this.rdoRampStateUnknown.Name = "rdoRampStateUnknown";
            this.rdoRampStateUnknown.Size = new System.Drawing.Size(104, 24);
            this.rdoRampStateUnknown.TabIndex = 62;
            this.rdoRampStateUnknown.Text = "Unknown";
            // 
            // grpDriverStatus
            // 
            this.grpDriverStatus.Controls.Add(this.chkHighVoltage);
            this.grpDriverStatus.Controls.Add(this.chkLargeAperture);
            this.grpDriverStatus.Location = new System.Drawing.Point(496, 400);
            this.grpDriverStatus.Name = "grpDriverStatus";
            this.grpDriverStatus.Size = new System.Drawing.Size(160, 100);
            this.grpDriverStatus.TabIndex = 65;
            this.grpDriverStatus.TabStop = false;
            this.grpDriverStatus.Text = "Driver Status";
            // 
            // chkHighVoltage
            // 
            this.chkHighVoltage.AutoCheck = false;
            this.chkHighVoltage.Location = new System.Drawing.Point(16, 56);
            this.chkHighVoltage.Name = "chkHighVoltage";
            this.chkHighVoltage.Size = new System.Drawing.Size(104, 24);
            this.chkHighVoltage.TabIndex = 1;
            this.chkHighVoltage.Text = "High Voltage";
            // 
            // chkLargeAperture
            // 
            this.chkLargeAperture.AutoCheck = false;
            this.chkLargeAperture.Location = new System.Drawing.Point(16, 24);
            this.chkLargeAperture.Name = "chkLargeAperture";
            this.chkLargeAperture.Size = new System.Drawing.Size(104, 24);
            this.chkLargeAperture.TabIndex = 0;
            this.chkLargeAperture.Text = "Large Aperture";
            // 
            // nodeBuilder
            // 
            this.nodeBuilder.ActiveNode = null;
            this.nodeBuilder.DcfFileName = "";
            this.nodeBuilder.DeviceName = "Triple PZT";
            this.nodeBuilder.Location = new System.Drawing.Point(8, 12);
            this.nodeBuilder.Name = "nodeBuilder";
            this.nodeBuilder.NodeId = ((byte)(62));
            this.nodeBuilder.Size = new System.Drawing.Size(644, 80);
            this.nodeBuilder.TabIndex = 66;
            this.nodeBuilder.CreateNode += new System.EventHandler(this.nodeCreator_CreateNode);
            this.nodeBuilder.ClearNode += new System.EventHandler(this.nodeCreator_ClearNode);
            // 
            // frmTriplePzt
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(664, 509);
            this.Controls.Add(this.nodeBuilder);
            this.Controls.Add(this.grpDriverStatus);
            this.Controls.Add(this.grpRampState);
            this.Controls.Add(this.grpRampControl);
            this.Controls.Add(this.grpRampOptions);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmTriplePzt";
            this.Text = "Triple PZT";
            this.Load += new System.EventHandler(this.frmTriplePzt_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmTriplePzt_Closing);
            this.grpRampOptions.ResumeLayout(false);
            this.grpRampOptions.PerformLayout();
            this.grpRampControl.ResumeLayout(false);
            this.grpRampState.ResumeLayout(false);
            this.grpDriverStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.Button btnAbort;
        private System.Windows.Forms.TextBox txtR1Size;
        private System.Windows.Forms.TextBox txtR1Rate;
        private System.Windows.Forms.TextBox txtR1Trigger;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.Label lblTrigger;
        private System.Windows.Forms.Label lblRamp1;
        private System.Windows.Forms.Label lblRamp;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.GroupBox grpRampOptions;
        private System.Windows.Forms.RadioButton rdoR1Selected;
        private System.Windows.Forms.Label lblSelected;
        private System.Windows.Forms.RadioButton rdoR2Selected;
        private System.Windows.Forms.TextBox txtR2Trigger;
        private System.Windows.Forms.Label lblRamp2;
        private System.Windows.Forms.TextBox txtR2Size;
        private System.Windows.Forms.TextBox txtR2Rate;
        private System.Windows.Forms.RadioButton rdoR3Selected;
        private System.Windows.Forms.TextBox txtR3Trigger;
        private System.Windows.Forms.TextBox txtR3Size;
        private System.Windows.Forms.TextBox txtR3Rate;
        private System.Windows.Forms.RadioButton rdoR4Selected;
        private System.Windows.Forms.TextBox txtR4Trigger;
        private System.Windows.Forms.TextBox txtR4Size;
        private System.Windows.Forms.TextBox txtR4Rate;
        private System.Windows.Forms.Label lblRamp3;
        private System.Windows.Forms.Label lblRamp4;
        private System.Windows.Forms.TextBox txtVSync;
        private System.Windows.Forms.Button btnGetVsync;
        private System.Windows.Forms.Button btnGetRampStatus;
        private System.Windows.Forms.Button btnDownloadRamp;
        private System.Windows.Forms.Button btnUploadRamp;
        private System.Windows.Forms.OpenFileDialog ofdDownloadRamp;
        private System.Windows.Forms.SaveFileDialog sfdUploadRamp;
        private System.Windows.Forms.GroupBox grpRampControl;
        private System.Windows.Forms.CheckBox chkR1Valid;
        private System.Windows.Forms.CheckBox chkR2Valid;
        private System.Windows.Forms.CheckBox chkR3Valid;
        private System.Windows.Forms.CheckBox chkR4Valid;
        private System.Windows.Forms.RadioButton rdoRampStateUnknown;
        private System.Windows.Forms.RadioButton rdoRampStateIdle;
        private System.Windows.Forms.RadioButton rdoRampStateStart;
        private System.Windows.Forms.RadioButton rdoRampStateSync;
        private System.Windows.Forms.RadioButton rdoRampStateProgress;
        private System.Windows.Forms.RadioButton rdoRampStateAbort;
        private System.Windows.Forms.RadioButton rdoRampStateReturn;
        private System.Windows.Forms.Button btnSetRampOptions;
        private System.Windows.Forms.Button btnGetRampOptions;
        private System.Windows.Forms.GroupBox grpRampState;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox txtR4GainC;
        private System.Windows.Forms.TextBox txtR4GainA;
        private System.Windows.Forms.TextBox txtR4GainB;
        private System.Windows.Forms.TextBox txtR3GainC;
        private System.Windows.Forms.TextBox txtR3GainA;
        private System.Windows.Forms.TextBox txtR3GainB;
        private System.Windows.Forms.TextBox txtR2GainC;
        private System.Windows.Forms.TextBox txtR2GainA;
        private System.Windows.Forms.TextBox txtR2GainB;
        private System.Windows.Forms.TextBox txtR1GainC;
        private System.Windows.Forms.TextBox txtR1GainA;
        private System.Windows.Forms.TextBox txtR1GainB;
        private System.Windows.Forms.Label lblGainB;
        private System.Windows.Forms.Label lblGainC;
        private System.Windows.Forms.Label lblGainA;
        private System.Windows.Forms.GroupBox grpDriverStatus;
        private System.Windows.Forms.CheckBox chkHighVoltage;
        private System.Windows.Forms.CheckBox chkLargeAperture;
        private BridgeTest.Controls.NodeBuilder nodeBuilder;
        private System.Windows.Forms.Button btnDacs;
    }
}
