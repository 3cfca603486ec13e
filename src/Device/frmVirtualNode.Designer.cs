namespace BridgeTest.Device
{
    partial class frmVirtualNode
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (ramper != null)
                {
                    ramper.Dispose();
                }
                if (virtualNode != null)
                {
                    virtualNode.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlPowfocRamp = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.uneMaximumTravel = new System.Windows.Forms.NumericUpDown();
            this.uneMaximumVelocity = new System.Windows.Forms.NumericUpDown();
            this.uneStartingPosition = new System.Windows.Forms.NumericUpDown();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.lblMaximumTravel = new System.Windows.Forms.Label();
            this.lblMaximumVelocity = new System.Windows.Forms.Label();
            this.lblStartingPosition = new System.Windows.Forms.Label();
            this.grpRampControl = new System.Windows.Forms.GroupBox();
            this.btnUploadRamp = new System.Windows.Forms.Button();
            this.btnDownloadRamp = new System.Windows.Forms.Button();
            this.btnAbort = new System.Windows.Forms.Button();
            this.btnPlay = new System.Windows.Forms.Button();
            this.grpRampState = new System.Windows.Forms.GroupBox();
            this.rdoRampStateReturn = new System.Windows.Forms.RadioButton();
            this.rdoRampStateAbort = new System.Windows.Forms.RadioButton();
            this.rdoRampStateProgress = new System.Windows.Forms.RadioButton();
            this.rdoRampStateSync = new System.Windows.Forms.RadioButton();
            this.rdoRampStateStart = new System.Windows.Forms.RadioButton();
            this.rdoRampStateIdle = new System.Windows.Forms.RadioButton();
            this.rdoRampStateUnknown = new System.Windows.Forms.RadioButton();
            this.btnGetRampStatus = new System.Windows.Forms.Button();
            this.grpRampOptions = new System.Windows.Forms.GroupBox();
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
            this.lblSize = new System.Windows.Forms.Label();
            this.txtR1Trigger = new System.Windows.Forms.TextBox();
            this.lblRamp = new System.Windows.Forms.Label();
            this.lblTrigger = new System.Windows.Forms.Label();
            this.lblRamp1 = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.txtR1Size = new System.Windows.Forms.TextBox();
            this.lblRate = new System.Windows.Forms.Label();
            this.txtR1Rate = new System.Windows.Forms.TextBox();
            this.txtVSync = new System.Windows.Forms.TextBox();
            this.btnGetVsync = new System.Windows.Forms.Button();
            this.pnlVritualNodeBridge = new System.Windows.Forms.Panel();
            this.gprSyncGenerator = new System.Windows.Forms.GroupBox();
            this.uneSyncGenerator = new System.Windows.Forms.TextBox();
            this.btnUpdateSyncGenerator = new System.Windows.Forms.Button();
            this.grpBridgeState = new System.Windows.Forms.GroupBox();
            this.btnUpdateBridgeState = new System.Windows.Forms.Button();
            this.chkBridgeStateExtCanPower = new System.Windows.Forms.CheckBox();
            this.chkBridgeStatePosTrip12V = new System.Windows.Forms.CheckBox();
            this.chkBridgeStateGalvanicIsolation = new System.Windows.Forms.CheckBox();
            this.chkBridgeStateExt12VPower = new System.Windows.Forms.CheckBox();
            this.chkBridgeStateNeg12VTrip = new System.Windows.Forms.CheckBox();
            this.chkBridgeStateEStop = new System.Windows.Forms.CheckBox();
            this.chkBridgeStateUnknown = new System.Windows.Forms.CheckBox();
            this.grpVersion = new System.Windows.Forms.GroupBox();
            this.txtBridgeRevision = new System.Windows.Forms.TextBox();
            this.txtBridgeVersion = new System.Windows.Forms.TextBox();
            this.grpIO = new System.Windows.Forms.GroupBox();
            this.txtDigitalOutput1 = new BridgeTest.Controls.NumericTextBox();
            this.btnSetDigitalOutput1 = new System.Windows.Forms.Button();
            this.lblExternalCanBusCurrentUnits = new System.Windows.Forms.Label();
            this.lblInternalCanBusCurrentUnits = new System.Windows.Forms.Label();
            this.lbl12VCurrentUnits = new System.Windows.Forms.Label();
            this.lblMainDcInputVoltageUnits = new System.Windows.Forms.Label();
            this.lblAnalogInput16Channel2Units = new System.Windows.Forms.Label();
            this.lblAnalogInput16Channel3Units = new System.Windows.Forms.Label();
            this.lblAnalogInput16Channel4Units = new System.Windows.Forms.Label();
            this.lblAnalogInput16Channel1Units = new System.Windows.Forms.Label();
            this.btnUpdateIo = new System.Windows.Forms.Button();
            this.chkPollIo = new System.Windows.Forms.CheckBox();
            this.txtAnalogInput8 = new System.Windows.Forms.TextBox();
            this.lblAnalogIn8 = new System.Windows.Forms.Label();
            this.txtAnalogInput7 = new System.Windows.Forms.TextBox();
            this.lblAnalogIn7 = new System.Windows.Forms.Label();
            this.txtAnalogInput6 = new System.Windows.Forms.TextBox();
            this.lblAnalogIn6 = new System.Windows.Forms.Label();
            this.txtAnalogInput5 = new System.Windows.Forms.TextBox();
            this.lblAnalogIn5 = new System.Windows.Forms.Label();
            this.txtAnalogInput4 = new System.Windows.Forms.TextBox();
            this.lblAnalogIn4 = new System.Windows.Forms.Label();
            this.txtAnalogInput3 = new System.Windows.Forms.TextBox();
            this.lblAnalogIn3 = new System.Windows.Forms.Label();
            this.txtAnalogInput2 = new System.Windows.Forms.TextBox();
            this.lblAnalogIn2 = new System.Windows.Forms.Label();
            this.txtAnalogInput1 = new System.Windows.Forms.TextBox();
            this.lblAnalogIn1 = new System.Windows.Forms.Label();
            this.lblDigOut = new System.Windows.Forms.Label();
            this.txtDigitalInput1 = new System.Windows.Forms.TextBox();
            this.lblDigIn = new System.Windows.Forms.Label();
            this.grpBridgeConfiguration = new System.Windows.Forms.GroupBox();
            this.chkBridgeConfigTriggerEnable = new System.Windows.Forms.CheckBox();
            this.chkBridgeConfigTriggerLevel = new System.Windows.Forms.CheckBox();
            this.btnUpdateBridgeConfiguration = new System.Windows.Forms.Button();
            this.chkBridgeConfigCan4Disabled = new System.Windows.Forms.CheckBox();
            this.chkBridgeConfigCan3Disabled = new System.Windows.Forms.CheckBox();
            this.chkBridgeConfigVDMode0 = new System.Windows.Forms.CheckBox();
            this.chkBridgeConfigCan2Disabled = new System.Windows.Forms.CheckBox();
            this.chkBridgeConfigCan1Disabled = new System.Windows.Forms.CheckBox();
            this.chkBridgeConfigVDMode1 = new System.Windows.Forms.CheckBox();
            this.chkBridgeConfigResetPower = new System.Windows.Forms.CheckBox();
            this.grpBridgeLimits = new System.Windows.Forms.GroupBox();
            this.btnSetAllLimits = new System.Windows.Forms.Button();
            this.lblExtCanBusCurrentLimitUnits = new System.Windows.Forms.Label();
            this.uneExtCanBusCurrentLimit = new System.Windows.Forms.TextBox();
            this.lblExtCanBusCurrentLimit = new System.Windows.Forms.Label();
            this.lblIntCanBusCurrentLimitUnits = new System.Windows.Forms.Label();
            this.uneIntCanBusCurrentLimit = new System.Windows.Forms.TextBox();
            this.lblIntCanBusCurrentLimit = new System.Windows.Forms.Label();
            this.lblBridgeCurrentLimitUnits = new System.Windows.Forms.Label();
            this.uneBridgeCurrentLimit = new System.Windows.Forms.TextBox();
            this.lblBridgeCurrentLimit = new System.Windows.Forms.Label();
            this.lbl12VHighLimitUnits = new System.Windows.Forms.Label();
            this.une12VSupplyHighLimit = new System.Windows.Forms.TextBox();
            this.lbl12VSupplyHighLimit = new System.Windows.Forms.Label();
            this.lbl12VLowLimitUnits = new System.Windows.Forms.Label();
            this.une12VSupplyLowLimit = new System.Windows.Forms.TextBox();
            this.lbl12VSupplyLowLimit = new System.Windows.Forms.Label();
            this.pnlVirtualNode = new System.Windows.Forms.Panel();
            this.nodeBuilder = new BridgeTest.Controls.NodeBuilder();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageBridge = new System.Windows.Forms.TabPage();
            this.tabPageRamp = new System.Windows.Forms.TabPage();
            this.ofdDownloadRamp = new System.Windows.Forms.OpenFileDialog();
            this.sfdUploadRamp = new System.Windows.Forms.SaveFileDialog();
            this.tmrPollIo = new System.Windows.Forms.Timer(this.components);
            this.pnlPowfocRamp.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneMaximumTravel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMaximumVelocity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneStartingPosition)).BeginInit();
            this.grpRampControl.SuspendLayout();
            this.grpRampState.SuspendLayout();
            this.grpRampOptions.SuspendLayout();
            this.pnlVritualNodeBridge.SuspendLayout();
            this.gprSyncGenerator.SuspendLayout();
            this.grpBridgeState.SuspendLayout();
            this.grpVersion.SuspendLayout();
            this.grpIO.SuspendLayout();
            this.grpBridgeConfiguration.SuspendLayout();
            this.grpBridgeLimits.SuspendLayout();
            this.pnlVirtualNode.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageBridge.SuspendLayout();
            this.tabPageRamp.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPowfocRamp
            // 
            this.pnlPowfocRamp.Controls.Add(this.groupBox1);
            this.pnlPowfocRamp.Controls.Add(this.grpRampControl);
            this.pnlPowfocRamp.Controls.Add(this.grpRampState);
            this.pnlPowfocRamp.Controls.Add(this.grpRampOptions);
            this.pnlPowfocRamp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPowfocRamp.Location = new System.Drawing.Point(3, 3);
            this.pnlPowfocRamp.Name = "pnlPowfocRamp";
            this.pnlPowfocRamp.Size = new System.Drawing.Size(869, 387);
            this.pnlPowfocRamp.TabIndex = 66;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.uneMaximumTravel);
            this.groupBox1.Controls.Add(this.uneMaximumVelocity);
            this.groupBox1.Controls.Add(this.uneStartingPosition);
            this.groupBox1.Controls.Add(this.btnUpdate);
            this.groupBox1.Controls.Add(this.btnSet);
            this.groupBox1.Controls.Add(this.lblMaximumTravel);
            this.groupBox1.Controls.Add(this.lblMaximumVelocity);
            this.groupBox1.Controls.Add(this.lblStartingPosition);
            this.groupBox1.Location = new System.Drawing.Point(656, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 280);
            this.groupBox1.TabIndex = 65;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Scanner Settings";
            // 
            // uneMaximumTravel
            // 
            this.uneMaximumTravel.Location = new System.Drawing.Point(12, 170);
            this.uneMaximumTravel.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.uneMaximumTravel.Name = "uneMaximumTravel";
            this.uneMaximumTravel.Size = new System.Drawing.Size(100, 20);
            this.uneMaximumTravel.TabIndex = 22;
            // 
            // uneMaximumVelocity
            // 
            this.uneMaximumVelocity.Location = new System.Drawing.Point(12, 113);
            this.uneMaximumVelocity.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.uneMaximumVelocity.Name = "uneMaximumVelocity";
            this.uneMaximumVelocity.Size = new System.Drawing.Size(98, 20);
            this.uneMaximumVelocity.TabIndex = 21;
            // 
            // uneStartingPosition
            // 
            this.uneStartingPosition.Location = new System.Drawing.Point(9, 57);
            this.uneStartingPosition.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.uneStartingPosition.Name = "uneStartingPosition";
            this.uneStartingPosition.Size = new System.Drawing.Size(100, 20);
            this.uneStartingPosition.TabIndex = 20;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(109, 248);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 17;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(9, 248);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.TabIndex = 16;
            this.btnSet.Text = "Set";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // lblMaximumTravel
            // 
            this.lblMaximumTravel.Location = new System.Drawing.Point(10, 144);
            this.lblMaximumTravel.Name = "lblMaximumTravel";
            this.lblMaximumTravel.Size = new System.Drawing.Size(113, 23);
            this.lblMaximumTravel.TabIndex = 15;
            this.lblMaximumTravel.Text = "Maximum Travel (um):";
            this.lblMaximumTravel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMaximumVelocity
            // 
            this.lblMaximumVelocity.Location = new System.Drawing.Point(9, 86);
            this.lblMaximumVelocity.Name = "lblMaximumVelocity";
            this.lblMaximumVelocity.Size = new System.Drawing.Size(127, 23);
            this.lblMaximumVelocity.TabIndex = 14;
            this.lblMaximumVelocity.Text = "Maximum Velocity (um/s):";
            this.lblMaximumVelocity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStartingPosition
            // 
            this.lblStartingPosition.Location = new System.Drawing.Point(6, 31);
            this.lblStartingPosition.Name = "lblStartingPosition";
            this.lblStartingPosition.Size = new System.Drawing.Size(138, 23);
            this.lblStartingPosition.TabIndex = 13;
            this.lblStartingPosition.Text = "Starting Position (0-65535):";
            this.lblStartingPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpRampControl
            // 
            this.grpRampControl.Controls.Add(this.btnUploadRamp);
            this.grpRampControl.Controls.Add(this.btnDownloadRamp);
            this.grpRampControl.Controls.Add(this.btnAbort);
            this.grpRampControl.Controls.Add(this.btnPlay);
            this.grpRampControl.Location = new System.Drawing.Point(360, 8);
            this.grpRampControl.Name = "grpRampControl";
            this.grpRampControl.Size = new System.Drawing.Size(120, 280);
            this.grpRampControl.TabIndex = 63;
            this.grpRampControl.TabStop = false;
            this.grpRampControl.Text = "Ramp Control";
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
            // btnDownloadRamp
            // 
            this.btnDownloadRamp.Location = new System.Drawing.Point(16, 216);
            this.btnDownloadRamp.Name = "btnDownloadRamp";
            this.btnDownloadRamp.Size = new System.Drawing.Size(75, 23);
            this.btnDownloadRamp.TabIndex = 7;
            this.btnDownloadRamp.Text = "Download";
            this.btnDownloadRamp.Click += new System.EventHandler(this.btnDownloadRamp_Click);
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
            // btnPlay
            // 
            this.btnPlay.Location = new System.Drawing.Point(16, 24);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(75, 23);
            this.btnPlay.TabIndex = 5;
            this.btnPlay.Text = "Play";
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // grpRampState
            // 
            this.grpRampState.Controls.Add(this.rdoRampStateReturn);
            this.grpRampState.Controls.Add(this.rdoRampStateAbort);
            this.grpRampState.Controls.Add(this.rdoRampStateProgress);
            this.grpRampState.Controls.Add(this.rdoRampStateSync);
            this.grpRampState.Controls.Add(this.rdoRampStateStart);
            this.grpRampState.Controls.Add(this.rdoRampStateIdle);
            this.grpRampState.Controls.Add(this.rdoRampStateUnknown);
            this.grpRampState.Controls.Add(this.btnGetRampStatus);
            this.grpRampState.Location = new System.Drawing.Point(496, 8);
            this.grpRampState.Name = "grpRampState";
            this.grpRampState.Size = new System.Drawing.Size(136, 280);
            this.grpRampState.TabIndex = 64;
            this.grpRampState.TabStop = false;
            this.grpRampState.Text = "Ramp State";
            // 
            // rdoRampStateReturn
            // 
            this.rdoRampStateReturn.Location = new System.Drawing.Point(16, 216);
            this.rdoRampStateReturn.Name = "rdoRampStateReturn";
            this.rdoRampStateReturn.Size = new System.Drawing.Size(56, 24);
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
            // btnGetRampStatus
            // 
            this.btnGetRampStatus.Location = new System.Drawing.Point(16, 248);
            this.btnGetRampStatus.Name = "btnGetRampStatus";
            this.btnGetRampStatus.Size = new System.Drawing.Size(56, 23);
            this.btnGetRampStatus.TabIndex = 61;
            this.btnGetRampStatus.Text = "Update";
            // 
            // grpRampOptions
            // 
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
            this.grpRampOptions.Location = new System.Drawing.Point(8, 8);
            this.grpRampOptions.Name = "grpRampOptions";
            this.grpRampOptions.Size = new System.Drawing.Size(336, 280);
            this.grpRampOptions.TabIndex = 18;
            this.grpRampOptions.TabStop = false;
            this.grpRampOptions.Text = "Ramps Options";
            // 
            // btnGetRampOptions
            // 
            this.btnGetRampOptions.Location = new System.Drawing.Point(168, 248);
            this.btnGetRampOptions.Name = "btnGetRampOptions";
            this.btnGetRampOptions.Size = new System.Drawing.Size(56, 23);
            this.btnGetRampOptions.TabIndex = 48;
            this.btnGetRampOptions.Text = "Update";
            this.btnGetRampOptions.Click += new System.EventHandler(this.btnGetRampOptions_Click);
            // 
            // btnSetRampOptions
            // 
            this.btnSetRampOptions.Location = new System.Drawing.Point(24, 248);
            this.btnSetRampOptions.Name = "btnSetRampOptions";
            this.btnSetRampOptions.Size = new System.Drawing.Size(56, 23);
            this.btnSetRampOptions.TabIndex = 47;
            this.btnSetRampOptions.Text = "Set";
            this.btnSetRampOptions.Click += new System.EventHandler(this.btnSetRampOptions_Click);
            // 
            // chkR4Valid
            // 
            this.chkR4Valid.AutoCheck = false;
            this.chkR4Valid.Location = new System.Drawing.Point(288, 144);
            this.chkR4Valid.Name = "chkR4Valid";
            this.chkR4Valid.Size = new System.Drawing.Size(16, 24);
            this.chkR4Valid.TabIndex = 46;
            // 
            // chkR3Valid
            // 
            this.chkR3Valid.AutoCheck = false;
            this.chkR3Valid.Location = new System.Drawing.Point(224, 144);
            this.chkR3Valid.Name = "chkR3Valid";
            this.chkR3Valid.Size = new System.Drawing.Size(16, 24);
            this.chkR3Valid.TabIndex = 45;
            // 
            // chkR2Valid
            // 
            this.chkR2Valid.AutoCheck = false;
            this.chkR2Valid.Location = new System.Drawing.Point(160, 144);
            this.chkR2Valid.Name = "chkR2Valid";
            this.chkR2Valid.Size = new System.Drawing.Size(16, 24);
            this.chkR2Valid.TabIndex = 44;
            // 
            // chkR1Valid
            // 
            this.chkR1Valid.AutoCheck = false;
            this.chkR1Valid.Location = new System.Drawing.Point(96, 144);
            this.chkR1Valid.Name = "chkR1Valid";
            this.chkR1Valid.Size = new System.Drawing.Size(16, 24);
            this.chkR1Valid.TabIndex = 43;
            // 
            // rdoR4Selected
            // 
            this.rdoR4Selected.Location = new System.Drawing.Point(288, 176);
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
            this.rdoR3Selected.Location = new System.Drawing.Point(224, 176);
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
            this.rdoR2Selected.Location = new System.Drawing.Point(160, 176);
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
            this.lblSelected.Location = new System.Drawing.Point(24, 177);
            this.lblSelected.Name = "lblSelected";
            this.lblSelected.Size = new System.Drawing.Size(56, 23);
            this.lblSelected.TabIndex = 19;
            this.lblSelected.Text = "Selected:";
            this.lblSelected.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rdoR1Selected
            // 
            this.rdoR1Selected.Location = new System.Drawing.Point(96, 176);
            this.rdoR1Selected.Name = "rdoR1Selected";
            this.rdoR1Selected.Size = new System.Drawing.Size(16, 24);
            this.rdoR1Selected.TabIndex = 18;
            this.rdoR1Selected.Click += new System.EventHandler(this.rdoR1Selected_Click);
            // 
            // lblSize
            // 
            this.lblSize.Location = new System.Drawing.Point(40, 48);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(40, 23);
            this.lblSize.TabIndex = 12;
            this.lblSize.Text = "Size:";
            this.lblSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtR1Trigger
            // 
            this.txtR1Trigger.Location = new System.Drawing.Point(80, 112);
            this.txtR1Trigger.Name = "txtR1Trigger";
            this.txtR1Trigger.Size = new System.Drawing.Size(56, 20);
            this.txtR1Trigger.TabIndex = 11;
            // 
            // lblRamp
            // 
            this.lblRamp.Location = new System.Drawing.Point(40, 24);
            this.lblRamp.Name = "lblRamp";
            this.lblRamp.Size = new System.Drawing.Size(40, 23);
            this.lblRamp.TabIndex = 16;
            this.lblRamp.Text = "Ramp:";
            this.lblRamp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTrigger
            // 
            this.lblTrigger.Location = new System.Drawing.Point(24, 112);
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
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(24, 144);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(56, 23);
            this.lblStatus.TabIndex = 17;
            this.lblStatus.Text = "Valid:";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtR1Size
            // 
            this.txtR1Size.Location = new System.Drawing.Point(80, 48);
            this.txtR1Size.Name = "txtR1Size";
            this.txtR1Size.ReadOnly = true;
            this.txtR1Size.Size = new System.Drawing.Size(56, 20);
            this.txtR1Size.TabIndex = 8;
            // 
            // lblRate
            // 
            this.lblRate.Location = new System.Drawing.Point(24, 80);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(56, 23);
            this.lblRate.TabIndex = 13;
            this.lblRate.Text = "Rate (Hz):";
            this.lblRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtR1Rate
            // 
            this.txtR1Rate.Location = new System.Drawing.Point(80, 80);
            this.txtR1Rate.Name = "txtR1Rate";
            this.txtR1Rate.Size = new System.Drawing.Size(56, 20);
            this.txtR1Rate.TabIndex = 9;
            // 
            // txtVSync
            // 
            this.txtVSync.Location = new System.Drawing.Point(256, 216);
            this.txtVSync.Name = "txtVSync";
            this.txtVSync.ReadOnly = true;
            this.txtVSync.Size = new System.Drawing.Size(72, 20);
            this.txtVSync.TabIndex = 19;
            // 
            // btnGetVsync
            // 
            this.btnGetVsync.Location = new System.Drawing.Point(168, 216);
            this.btnGetVsync.Name = "btnGetVsync";
            this.btnGetVsync.Size = new System.Drawing.Size(75, 23);
            this.btnGetVsync.TabIndex = 23;
            this.btnGetVsync.Text = "Get VSync";
            this.btnGetVsync.Click += new System.EventHandler(this.btnGetVsync_Click);
            // 
            // pnlVritualNodeBridge
            // 
            this.pnlVritualNodeBridge.Controls.Add(this.gprSyncGenerator);
            this.pnlVritualNodeBridge.Controls.Add(this.grpBridgeState);
            this.pnlVritualNodeBridge.Controls.Add(this.grpVersion);
            this.pnlVritualNodeBridge.Controls.Add(this.grpIO);
            this.pnlVritualNodeBridge.Controls.Add(this.grpBridgeConfiguration);
            this.pnlVritualNodeBridge.Controls.Add(this.grpBridgeLimits);
            this.pnlVritualNodeBridge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVritualNodeBridge.Location = new System.Drawing.Point(3, 3);
            this.pnlVritualNodeBridge.Name = "pnlVritualNodeBridge";
            this.pnlVritualNodeBridge.Size = new System.Drawing.Size(869, 387);
            this.pnlVritualNodeBridge.TabIndex = 79;
            // 
            // gprSyncGenerator
            // 
            this.gprSyncGenerator.Controls.Add(this.uneSyncGenerator);
            this.gprSyncGenerator.Controls.Add(this.btnUpdateSyncGenerator);
            this.gprSyncGenerator.Location = new System.Drawing.Point(16, 229);
            this.gprSyncGenerator.Name = "gprSyncGenerator";
            this.gprSyncGenerator.Size = new System.Drawing.Size(232, 54);
            this.gprSyncGenerator.TabIndex = 75;
            this.gprSyncGenerator.TabStop = false;
            this.gprSyncGenerator.Text = "Sync Generator";
            // 
            // uneSyncGenerator
            // 
            this.uneSyncGenerator.Location = new System.Drawing.Point(19, 18);
            this.uneSyncGenerator.Name = "uneSyncGenerator";
            this.uneSyncGenerator.ReadOnly = true;
            this.uneSyncGenerator.Size = new System.Drawing.Size(100, 20);
            this.uneSyncGenerator.TabIndex = 50;
            // 
            // btnUpdateSyncGenerator
            // 
            this.btnUpdateSyncGenerator.Location = new System.Drawing.Point(128, 16);
            this.btnUpdateSyncGenerator.Name = "btnUpdateSyncGenerator";
            this.btnUpdateSyncGenerator.Size = new System.Drawing.Size(56, 23);
            this.btnUpdateSyncGenerator.TabIndex = 49;
            this.btnUpdateSyncGenerator.Text = "Update";
            this.btnUpdateSyncGenerator.Click += new System.EventHandler(this.btnUpdateSyncGenerator_Click);
            // 
            // grpBridgeState
            // 
            this.grpBridgeState.Controls.Add(this.btnUpdateBridgeState);
            this.grpBridgeState.Controls.Add(this.chkBridgeStateExtCanPower);
            this.grpBridgeState.Controls.Add(this.chkBridgeStatePosTrip12V);
            this.grpBridgeState.Controls.Add(this.chkBridgeStateGalvanicIsolation);
            this.grpBridgeState.Controls.Add(this.chkBridgeStateExt12VPower);
            this.grpBridgeState.Controls.Add(this.chkBridgeStateNeg12VTrip);
            this.grpBridgeState.Controls.Add(this.chkBridgeStateEStop);
            this.grpBridgeState.Controls.Add(this.chkBridgeStateUnknown);
            this.grpBridgeState.Location = new System.Drawing.Point(536, 8);
            this.grpBridgeState.Name = "grpBridgeState";
            this.grpBridgeState.Size = new System.Drawing.Size(152, 368);
            this.grpBridgeState.TabIndex = 77;
            this.grpBridgeState.TabStop = false;
            this.grpBridgeState.Text = "Bridge State";
            // 
            // btnUpdateBridgeState
            // 
            this.btnUpdateBridgeState.Location = new System.Drawing.Point(16, 336);
            this.btnUpdateBridgeState.Name = "btnUpdateBridgeState";
            this.btnUpdateBridgeState.Size = new System.Drawing.Size(56, 23);
            this.btnUpdateBridgeState.TabIndex = 51;
            this.btnUpdateBridgeState.Text = "Update";
            this.btnUpdateBridgeState.Click += new System.EventHandler(this.btnUpdateBridgeState_Click);
            // 
            // chkBridgeStateExtCanPower
            // 
            this.chkBridgeStateExtCanPower.AutoCheck = false;
            this.chkBridgeStateExtCanPower.Location = new System.Drawing.Point(16, 216);
            this.chkBridgeStateExtCanPower.Name = "chkBridgeStateExtCanPower";
            this.chkBridgeStateExtCanPower.Size = new System.Drawing.Size(120, 24);
            this.chkBridgeStateExtCanPower.TabIndex = 6;
            this.chkBridgeStateExtCanPower.Text = "Ext Can Powered";
            // 
            // chkBridgeStatePosTrip12V
            // 
            this.chkBridgeStatePosTrip12V.AutoCheck = false;
            this.chkBridgeStatePosTrip12V.Location = new System.Drawing.Point(16, 88);
            this.chkBridgeStatePosTrip12V.Name = "chkBridgeStatePosTrip12V";
            this.chkBridgeStatePosTrip12V.Size = new System.Drawing.Size(104, 24);
            this.chkBridgeStatePosTrip12V.TabIndex = 5;
            this.chkBridgeStatePosTrip12V.Text = "Pos Trip 12V";
            // 
            // chkBridgeStateGalvanicIsolation
            // 
            this.chkBridgeStateGalvanicIsolation.AutoCheck = false;
            this.chkBridgeStateGalvanicIsolation.Location = new System.Drawing.Point(16, 184);
            this.chkBridgeStateGalvanicIsolation.Name = "chkBridgeStateGalvanicIsolation";
            this.chkBridgeStateGalvanicIsolation.Size = new System.Drawing.Size(120, 24);
            this.chkBridgeStateGalvanicIsolation.TabIndex = 4;
            this.chkBridgeStateGalvanicIsolation.Text = "Galvanic Isolation";
            // 
            // chkBridgeStateExt12VPower
            // 
            this.chkBridgeStateExt12VPower.AutoCheck = false;
            this.chkBridgeStateExt12VPower.Location = new System.Drawing.Point(16, 152);
            this.chkBridgeStateExt12VPower.Name = "chkBridgeStateExt12VPower";
            this.chkBridgeStateExt12VPower.Size = new System.Drawing.Size(104, 24);
            this.chkBridgeStateExt12VPower.TabIndex = 3;
            this.chkBridgeStateExt12VPower.Text = "Ext 12V Power";
            // 
            // chkBridgeStateNeg12VTrip
            // 
            this.chkBridgeStateNeg12VTrip.AutoCheck = false;
            this.chkBridgeStateNeg12VTrip.Location = new System.Drawing.Point(16, 120);
            this.chkBridgeStateNeg12VTrip.Name = "chkBridgeStateNeg12VTrip";
            this.chkBridgeStateNeg12VTrip.Size = new System.Drawing.Size(128, 24);
            this.chkBridgeStateNeg12VTrip.TabIndex = 2;
            this.chkBridgeStateNeg12VTrip.Text = "Neg Trip 12V";
            // 
            // chkBridgeStateEStop
            // 
            this.chkBridgeStateEStop.AutoCheck = false;
            this.chkBridgeStateEStop.Location = new System.Drawing.Point(16, 56);
            this.chkBridgeStateEStop.Name = "chkBridgeStateEStop";
            this.chkBridgeStateEStop.Size = new System.Drawing.Size(120, 24);
            this.chkBridgeStateEStop.TabIndex = 1;
            this.chkBridgeStateEStop.Text = "EStop";
            // 
            // chkBridgeStateUnknown
            // 
            this.chkBridgeStateUnknown.AutoCheck = false;
            this.chkBridgeStateUnknown.Location = new System.Drawing.Point(16, 24);
            this.chkBridgeStateUnknown.Name = "chkBridgeStateUnknown";
            this.chkBridgeStateUnknown.Size = new System.Drawing.Size(104, 24);
            this.chkBridgeStateUnknown.TabIndex = 0;
            this.chkBridgeStateUnknown.Text = "Unknown";
            // 
            // grpVersion
            // 
            this.grpVersion.Controls.Add(this.txtBridgeRevision);
            this.grpVersion.Controls.Add(this.txtBridgeVersion);
            this.grpVersion.Location = new System.Drawing.Point(16, 320);
            this.grpVersion.Name = "grpVersion";
            this.grpVersion.Size = new System.Drawing.Size(112, 56);
            this.grpVersion.TabIndex = 74;
            this.grpVersion.TabStop = false;
            this.grpVersion.Text = "Version";
            // 
            // txtBridgeRevision
            // 
            this.txtBridgeRevision.Location = new System.Drawing.Point(56, 24);
            this.txtBridgeRevision.Name = "txtBridgeRevision";
            this.txtBridgeRevision.ReadOnly = true;
            this.txtBridgeRevision.Size = new System.Drawing.Size(40, 20);
            this.txtBridgeRevision.TabIndex = 1;
            // 
            // txtBridgeVersion
            // 
            this.txtBridgeVersion.Location = new System.Drawing.Point(16, 24);
            this.txtBridgeVersion.Name = "txtBridgeVersion";
            this.txtBridgeVersion.ReadOnly = true;
            this.txtBridgeVersion.Size = new System.Drawing.Size(40, 20);
            this.txtBridgeVersion.TabIndex = 0;
            // 
            // grpIO
            // 
            this.grpIO.Controls.Add(this.txtDigitalOutput1);
            this.grpIO.Controls.Add(this.btnSetDigitalOutput1);
            this.grpIO.Controls.Add(this.lblExternalCanBusCurrentUnits);
            this.grpIO.Controls.Add(this.lblInternalCanBusCurrentUnits);
            this.grpIO.Controls.Add(this.lbl12VCurrentUnits);
            this.grpIO.Controls.Add(this.lblMainDcInputVoltageUnits);
            this.grpIO.Controls.Add(this.lblAnalogInput16Channel2Units);
            this.grpIO.Controls.Add(this.lblAnalogInput16Channel3Units);
            this.grpIO.Controls.Add(this.lblAnalogInput16Channel4Units);
            this.grpIO.Controls.Add(this.lblAnalogInput16Channel1Units);
            this.grpIO.Controls.Add(this.btnUpdateIo);
            this.grpIO.Controls.Add(this.chkPollIo);
            this.grpIO.Controls.Add(this.txtAnalogInput8);
            this.grpIO.Controls.Add(this.lblAnalogIn8);
            this.grpIO.Controls.Add(this.txtAnalogInput7);
            this.grpIO.Controls.Add(this.lblAnalogIn7);
            this.grpIO.Controls.Add(this.txtAnalogInput6);
            this.grpIO.Controls.Add(this.lblAnalogIn6);
            this.grpIO.Controls.Add(this.txtAnalogInput5);
            this.grpIO.Controls.Add(this.lblAnalogIn5);
            this.grpIO.Controls.Add(this.txtAnalogInput4);
            this.grpIO.Controls.Add(this.lblAnalogIn4);
            this.grpIO.Controls.Add(this.txtAnalogInput3);
            this.grpIO.Controls.Add(this.lblAnalogIn3);
            this.grpIO.Controls.Add(this.txtAnalogInput2);
            this.grpIO.Controls.Add(this.lblAnalogIn2);
            this.grpIO.Controls.Add(this.txtAnalogInput1);
            this.grpIO.Controls.Add(this.lblAnalogIn1);
            this.grpIO.Controls.Add(this.lblDigOut);
            this.grpIO.Controls.Add(this.txtDigitalInput1);
            this.grpIO.Controls.Add(this.lblDigIn);
            this.grpIO.Location = new System.Drawing.Point(272, 8);
            this.grpIO.Name = "grpIO";
            this.grpIO.Size = new System.Drawing.Size(248, 368);
            this.grpIO.TabIndex = 76;
            this.grpIO.TabStop = false;
            this.grpIO.Text = "IO";
            // 
            // txtDigitalOutput1
            // 
            this.txtDigitalOutput1.AllowSpace = false;
            this.txtDigitalOutput1.DoubleValue = double.NaN;
            this.txtDigitalOutput1.IntValue = 0;
            this.txtDigitalOutput1.Location = new System.Drawing.Point(128, 56);
            this.txtDigitalOutput1.Name = "txtDigitalOutput1";
            this.txtDigitalOutput1.NumericTextType = BridgeTest.Controls.NumericTextType.Integer;
            this.txtDigitalOutput1.Size = new System.Drawing.Size(72, 20);
            this.txtDigitalOutput1.TabIndex = 60;
            this.txtDigitalOutput1.Text = "0";
            // 
            // btnSetDigitalOutput1
            // 
            this.btnSetDigitalOutput1.Location = new System.Drawing.Point(206, 55);
            this.btnSetDigitalOutput1.Name = "btnSetDigitalOutput1";
            this.btnSetDigitalOutput1.Size = new System.Drawing.Size(34, 23);
            this.btnSetDigitalOutput1.TabIndex = 59;
            this.btnSetDigitalOutput1.Text = "Set";
            this.btnSetDigitalOutput1.Click += new System.EventHandler(this.btnSetDigitalOutput1_Click);
            // 
            // lblExternalCanBusCurrentUnits
            // 
            this.lblExternalCanBusCurrentUnits.Location = new System.Drawing.Point(208, 312);
            this.lblExternalCanBusCurrentUnits.Name = "lblExternalCanBusCurrentUnits";
            this.lblExternalCanBusCurrentUnits.Size = new System.Drawing.Size(24, 23);
            this.lblExternalCanBusCurrentUnits.TabIndex = 58;
            this.lblExternalCanBusCurrentUnits.Text = "A";
            // 
            // lblInternalCanBusCurrentUnits
            // 
            this.lblInternalCanBusCurrentUnits.Location = new System.Drawing.Point(208, 280);
            this.lblInternalCanBusCurrentUnits.Name = "lblInternalCanBusCurrentUnits";
            this.lblInternalCanBusCurrentUnits.Size = new System.Drawing.Size(24, 23);
            this.lblInternalCanBusCurrentUnits.TabIndex = 57;
            this.lblInternalCanBusCurrentUnits.Text = "A";
            // 
            // lbl12VCurrentUnits
            // 
            this.lbl12VCurrentUnits.Location = new System.Drawing.Point(208, 248);
            this.lbl12VCurrentUnits.Name = "lbl12VCurrentUnits";
            this.lbl12VCurrentUnits.Size = new System.Drawing.Size(24, 23);
            this.lbl12VCurrentUnits.TabIndex = 56;
            this.lbl12VCurrentUnits.Text = "A";
            // 
            // lblMainDcInputVoltageUnits
            // 
            this.lblMainDcInputVoltageUnits.Location = new System.Drawing.Point(208, 216);
            this.lblMainDcInputVoltageUnits.Name = "lblMainDcInputVoltageUnits";
            this.lblMainDcInputVoltageUnits.Size = new System.Drawing.Size(24, 23);
            this.lblMainDcInputVoltageUnits.TabIndex = 55;
            this.lblMainDcInputVoltageUnits.Text = "V";
            // 
            // lblAnalogInput16Channel2Units
            // 
            this.lblAnalogInput16Channel2Units.Location = new System.Drawing.Point(208, 120);
            this.lblAnalogInput16Channel2Units.Name = "lblAnalogInput16Channel2Units";
            this.lblAnalogInput16Channel2Units.Size = new System.Drawing.Size(24, 23);
            this.lblAnalogInput16Channel2Units.TabIndex = 54;
            this.lblAnalogInput16Channel2Units.Text = "V";
            // 
            // lblAnalogInput16Channel3Units
            // 
            this.lblAnalogInput16Channel3Units.Location = new System.Drawing.Point(208, 152);
            this.lblAnalogInput16Channel3Units.Name = "lblAnalogInput16Channel3Units";
            this.lblAnalogInput16Channel3Units.Size = new System.Drawing.Size(24, 23);
            this.lblAnalogInput16Channel3Units.TabIndex = 53;
            this.lblAnalogInput16Channel3Units.Text = "V";
            // 
            // lblAnalogInput16Channel4Units
            // 
            this.lblAnalogInput16Channel4Units.Location = new System.Drawing.Point(208, 184);
            this.lblAnalogInput16Channel4Units.Name = "lblAnalogInput16Channel4Units";
            this.lblAnalogInput16Channel4Units.Size = new System.Drawing.Size(24, 23);
            this.lblAnalogInput16Channel4Units.TabIndex = 52;
            this.lblAnalogInput16Channel4Units.Text = "V";
            // 
            // lblAnalogInput16Channel1Units
            // 
            this.lblAnalogInput16Channel1Units.Location = new System.Drawing.Point(208, 87);
            this.lblAnalogInput16Channel1Units.Name = "lblAnalogInput16Channel1Units";
            this.lblAnalogInput16Channel1Units.Size = new System.Drawing.Size(24, 23);
            this.lblAnalogInput16Channel1Units.TabIndex = 51;
            this.lblAnalogInput16Channel1Units.Text = "V";
            // 
            // btnUpdateIo
            // 
            this.btnUpdateIo.Location = new System.Drawing.Point(144, 336);
            this.btnUpdateIo.Name = "btnUpdateIo";
            this.btnUpdateIo.Size = new System.Drawing.Size(56, 23);
            this.btnUpdateIo.TabIndex = 50;
            this.btnUpdateIo.Text = "Update";
            this.btnUpdateIo.Click += new System.EventHandler(this.btnUpdateIo_Click);
            // 
            // chkPollIo
            // 
            this.chkPollIo.Location = new System.Drawing.Point(24, 336);
            this.chkPollIo.Name = "chkPollIo";
            this.chkPollIo.Size = new System.Drawing.Size(48, 24);
            this.chkPollIo.TabIndex = 24;
            this.chkPollIo.Text = "Poll";
            // 
            // txtAnalogInput8
            // 
            this.txtAnalogInput8.Location = new System.Drawing.Point(128, 312);
            this.txtAnalogInput8.Name = "txtAnalogInput8";
            this.txtAnalogInput8.ReadOnly = true;
            this.txtAnalogInput8.Size = new System.Drawing.Size(72, 20);
            this.txtAnalogInput8.TabIndex = 23;
            // 
            // lblAnalogIn8
            // 
            this.lblAnalogIn8.Location = new System.Drawing.Point(16, 312);
            this.lblAnalogIn8.Name = "lblAnalogIn8";
            this.lblAnalogIn8.Size = new System.Drawing.Size(112, 23);
            this.lblAnalogIn8.TabIndex = 22;
            this.lblAnalogIn8.Text = "Ext Can Bus Current:";
            this.lblAnalogIn8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAnalogInput7
            // 
            this.txtAnalogInput7.Location = new System.Drawing.Point(128, 280);
            this.txtAnalogInput7.Name = "txtAnalogInput7";
            this.txtAnalogInput7.ReadOnly = true;
            this.txtAnalogInput7.Size = new System.Drawing.Size(72, 20);
            this.txtAnalogInput7.TabIndex = 21;
            // 
            // lblAnalogIn7
            // 
            this.lblAnalogIn7.Location = new System.Drawing.Point(16, 280);
            this.lblAnalogIn7.Name = "lblAnalogIn7";
            this.lblAnalogIn7.Size = new System.Drawing.Size(120, 23);
            this.lblAnalogIn7.TabIndex = 20;
            this.lblAnalogIn7.Text = "Int Can Bus Current:";
            this.lblAnalogIn7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAnalogInput6
            // 
            this.txtAnalogInput6.Location = new System.Drawing.Point(128, 248);
            this.txtAnalogInput6.Name = "txtAnalogInput6";
            this.txtAnalogInput6.ReadOnly = true;
            this.txtAnalogInput6.Size = new System.Drawing.Size(72, 20);
            this.txtAnalogInput6.TabIndex = 19;
            // 
            // lblAnalogIn6
            // 
            this.lblAnalogIn6.Location = new System.Drawing.Point(16, 248);
            this.lblAnalogIn6.Name = "lblAnalogIn6";
            this.lblAnalogIn6.Size = new System.Drawing.Size(96, 23);
            this.lblAnalogIn6.TabIndex = 18;
            this.lblAnalogIn6.Text = "12V Current:";
            this.lblAnalogIn6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAnalogInput5
            // 
            this.txtAnalogInput5.AcceptsReturn = true;
            this.txtAnalogInput5.Location = new System.Drawing.Point(128, 216);
            this.txtAnalogInput5.Name = "txtAnalogInput5";
            this.txtAnalogInput5.ReadOnly = true;
            this.txtAnalogInput5.Size = new System.Drawing.Size(72, 20);
            this.txtAnalogInput5.TabIndex = 17;
            // 
            // lblAnalogIn5
            // 
            this.lblAnalogIn5.Location = new System.Drawing.Point(16, 216);
            this.lblAnalogIn5.Name = "lblAnalogIn5";
            this.lblAnalogIn5.Size = new System.Drawing.Size(104, 23);
            this.lblAnalogIn5.TabIndex = 16;
            this.lblAnalogIn5.Text = "Main DC Input:";
            this.lblAnalogIn5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAnalogInput4
            // 
            this.txtAnalogInput4.Location = new System.Drawing.Point(128, 184);
            this.txtAnalogInput4.Name = "txtAnalogInput4";
            this.txtAnalogInput4.ReadOnly = true;
            this.txtAnalogInput4.Size = new System.Drawing.Size(72, 20);
            this.txtAnalogInput4.TabIndex = 15;
            // 
            // lblAnalogIn4
            // 
            this.lblAnalogIn4.Location = new System.Drawing.Point(16, 184);
            this.lblAnalogIn4.Name = "lblAnalogIn4";
            this.lblAnalogIn4.Size = new System.Drawing.Size(112, 23);
            this.lblAnalogIn4.TabIndex = 14;
            this.lblAnalogIn4.Text = "Analog Input16 Ch4:";
            this.lblAnalogIn4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAnalogInput3
            // 
            this.txtAnalogInput3.Location = new System.Drawing.Point(128, 152);
            this.txtAnalogInput3.Name = "txtAnalogInput3";
            this.txtAnalogInput3.ReadOnly = true;
            this.txtAnalogInput3.Size = new System.Drawing.Size(72, 20);
            this.txtAnalogInput3.TabIndex = 13;
            // 
            // lblAnalogIn3
            // 
            this.lblAnalogIn3.Location = new System.Drawing.Point(16, 152);
            this.lblAnalogIn3.Name = "lblAnalogIn3";
            this.lblAnalogIn3.Size = new System.Drawing.Size(112, 23);
            this.lblAnalogIn3.TabIndex = 12;
            this.lblAnalogIn3.Text = "Analog Input16 Ch3:";
            this.lblAnalogIn3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAnalogInput2
            // 
            this.txtAnalogInput2.Location = new System.Drawing.Point(128, 120);
            this.txtAnalogInput2.Name = "txtAnalogInput2";
            this.txtAnalogInput2.ReadOnly = true;
            this.txtAnalogInput2.Size = new System.Drawing.Size(72, 20);
            this.txtAnalogInput2.TabIndex = 10;
            // 
            // lblAnalogIn2
            // 
            this.lblAnalogIn2.Location = new System.Drawing.Point(16, 120);
            this.lblAnalogIn2.Name = "lblAnalogIn2";
            this.lblAnalogIn2.Size = new System.Drawing.Size(120, 23);
            this.lblAnalogIn2.TabIndex = 9;
            this.lblAnalogIn2.Text = "Analog Input16 Ch2:";
            this.lblAnalogIn2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAnalogInput1
            // 
            this.txtAnalogInput1.Location = new System.Drawing.Point(128, 88);
            this.txtAnalogInput1.Name = "txtAnalogInput1";
            this.txtAnalogInput1.ReadOnly = true;
            this.txtAnalogInput1.Size = new System.Drawing.Size(72, 20);
            this.txtAnalogInput1.TabIndex = 7;
            // 
            // lblAnalogIn1
            // 
            this.lblAnalogIn1.Location = new System.Drawing.Point(16, 88);
            this.lblAnalogIn1.Name = "lblAnalogIn1";
            this.lblAnalogIn1.Size = new System.Drawing.Size(112, 23);
            this.lblAnalogIn1.TabIndex = 6;
            this.lblAnalogIn1.Text = "Analog Input16 Ch1:";
            this.lblAnalogIn1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDigOut
            // 
            this.lblDigOut.Location = new System.Drawing.Point(16, 56);
            this.lblDigOut.Name = "lblDigOut";
            this.lblDigOut.Size = new System.Drawing.Size(112, 23);
            this.lblDigOut.TabIndex = 3;
            this.lblDigOut.Text = "Digital Output8 Ch1:";
            this.lblDigOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDigitalInput1
            // 
            this.txtDigitalInput1.Location = new System.Drawing.Point(128, 24);
            this.txtDigitalInput1.Name = "txtDigitalInput1";
            this.txtDigitalInput1.ReadOnly = true;
            this.txtDigitalInput1.Size = new System.Drawing.Size(72, 20);
            this.txtDigitalInput1.TabIndex = 1;
            // 
            // lblDigIn
            // 
            this.lblDigIn.Location = new System.Drawing.Point(16, 24);
            this.lblDigIn.Name = "lblDigIn";
            this.lblDigIn.Size = new System.Drawing.Size(104, 23);
            this.lblDigIn.TabIndex = 0;
            this.lblDigIn.Text = "Digital Input8 Ch1:";
            this.lblDigIn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpBridgeConfiguration
            // 
            this.grpBridgeConfiguration.Controls.Add(this.chkBridgeConfigTriggerEnable);
            this.grpBridgeConfiguration.Controls.Add(this.chkBridgeConfigTriggerLevel);
            this.grpBridgeConfiguration.Controls.Add(this.btnUpdateBridgeConfiguration);
            this.grpBridgeConfiguration.Controls.Add(this.chkBridgeConfigCan4Disabled);
            this.grpBridgeConfiguration.Controls.Add(this.chkBridgeConfigCan3Disabled);
            this.grpBridgeConfiguration.Controls.Add(this.chkBridgeConfigVDMode0);
            this.grpBridgeConfiguration.Controls.Add(this.chkBridgeConfigCan2Disabled);
            this.grpBridgeConfiguration.Controls.Add(this.chkBridgeConfigCan1Disabled);
            this.grpBridgeConfiguration.Controls.Add(this.chkBridgeConfigVDMode1);
            this.grpBridgeConfiguration.Controls.Add(this.chkBridgeConfigResetPower);
            this.grpBridgeConfiguration.Location = new System.Drawing.Point(704, 8);
            this.grpBridgeConfiguration.Name = "grpBridgeConfiguration";
            this.grpBridgeConfiguration.Size = new System.Drawing.Size(152, 368);
            this.grpBridgeConfiguration.TabIndex = 78;
            this.grpBridgeConfiguration.TabStop = false;
            this.grpBridgeConfiguration.Text = "Bridge Configuration";
            // 
            // chkBridgeConfigTriggerEnable
            // 
            this.chkBridgeConfigTriggerEnable.Location = new System.Drawing.Point(16, 280);
            this.chkBridgeConfigTriggerEnable.Name = "chkBridgeConfigTriggerEnable";
            this.chkBridgeConfigTriggerEnable.Size = new System.Drawing.Size(104, 24);
            this.chkBridgeConfigTriggerEnable.TabIndex = 53;
            this.chkBridgeConfigTriggerEnable.Text = "Trigger Enable";
            this.chkBridgeConfigTriggerEnable.Click += new System.EventHandler(this.chkBridgeConfigTriggerEnable_Click);
            // 
            // chkBridgeConfigTriggerLevel
            // 
            this.chkBridgeConfigTriggerLevel.AutoCheck = false;
            this.chkBridgeConfigTriggerLevel.Location = new System.Drawing.Point(16, 120);
            this.chkBridgeConfigTriggerLevel.Name = "chkBridgeConfigTriggerLevel";
            this.chkBridgeConfigTriggerLevel.Size = new System.Drawing.Size(104, 24);
            this.chkBridgeConfigTriggerLevel.TabIndex = 52;
            this.chkBridgeConfigTriggerLevel.Text = "Trigger Level";
            // 
            // btnUpdateBridgeConfiguration
            // 
            this.btnUpdateBridgeConfiguration.Location = new System.Drawing.Point(16, 336);
            this.btnUpdateBridgeConfiguration.Name = "btnUpdateBridgeConfiguration";
            this.btnUpdateBridgeConfiguration.Size = new System.Drawing.Size(56, 23);
            this.btnUpdateBridgeConfiguration.TabIndex = 51;
            this.btnUpdateBridgeConfiguration.Text = "Update";
            this.btnUpdateBridgeConfiguration.Click += new System.EventHandler(this.btnUpdateBridgeConfiguration_Click);
            // 
            // chkBridgeConfigCan4Disabled
            // 
            this.chkBridgeConfigCan4Disabled.AutoCheck = false;
            this.chkBridgeConfigCan4Disabled.Location = new System.Drawing.Point(16, 248);
            this.chkBridgeConfigCan4Disabled.Name = "chkBridgeConfigCan4Disabled";
            this.chkBridgeConfigCan4Disabled.Size = new System.Drawing.Size(104, 24);
            this.chkBridgeConfigCan4Disabled.TabIndex = 7;
            this.chkBridgeConfigCan4Disabled.Text = "CAN4 Disabled";
            // 
            // chkBridgeConfigCan3Disabled
            // 
            this.chkBridgeConfigCan3Disabled.AutoCheck = false;
            this.chkBridgeConfigCan3Disabled.Location = new System.Drawing.Point(16, 216);
            this.chkBridgeConfigCan3Disabled.Name = "chkBridgeConfigCan3Disabled";
            this.chkBridgeConfigCan3Disabled.Size = new System.Drawing.Size(104, 24);
            this.chkBridgeConfigCan3Disabled.TabIndex = 6;
            this.chkBridgeConfigCan3Disabled.Text = "CAN3 Disabled";
            // 
            // chkBridgeConfigVDMode0
            // 
            this.chkBridgeConfigVDMode0.AutoCheck = false;
            this.chkBridgeConfigVDMode0.Location = new System.Drawing.Point(16, 56);
            this.chkBridgeConfigVDMode0.Name = "chkBridgeConfigVDMode0";
            this.chkBridgeConfigVDMode0.Size = new System.Drawing.Size(104, 24);
            this.chkBridgeConfigVDMode0.TabIndex = 5;
            this.chkBridgeConfigVDMode0.Text = "VD Mode 0";
            // 
            // chkBridgeConfigCan2Disabled
            // 
            this.chkBridgeConfigCan2Disabled.AutoCheck = false;
            this.chkBridgeConfigCan2Disabled.Location = new System.Drawing.Point(16, 184);
            this.chkBridgeConfigCan2Disabled.Name = "chkBridgeConfigCan2Disabled";
            this.chkBridgeConfigCan2Disabled.Size = new System.Drawing.Size(104, 24);
            this.chkBridgeConfigCan2Disabled.TabIndex = 4;
            this.chkBridgeConfigCan2Disabled.Text = "CAN2 Disabled";
            // 
            // chkBridgeConfigCan1Disabled
            // 
            this.chkBridgeConfigCan1Disabled.AutoCheck = false;
            this.chkBridgeConfigCan1Disabled.Location = new System.Drawing.Point(16, 152);
            this.chkBridgeConfigCan1Disabled.Name = "chkBridgeConfigCan1Disabled";
            this.chkBridgeConfigCan1Disabled.Size = new System.Drawing.Size(104, 24);
            this.chkBridgeConfigCan1Disabled.TabIndex = 3;
            this.chkBridgeConfigCan1Disabled.Text = "CAN1 Disabled";
            // 
            // chkBridgeConfigVDMode1
            // 
            this.chkBridgeConfigVDMode1.AutoCheck = false;
            this.chkBridgeConfigVDMode1.Location = new System.Drawing.Point(16, 88);
            this.chkBridgeConfigVDMode1.Name = "chkBridgeConfigVDMode1";
            this.chkBridgeConfigVDMode1.Size = new System.Drawing.Size(104, 24);
            this.chkBridgeConfigVDMode1.TabIndex = 2;
            this.chkBridgeConfigVDMode1.Text = "VD Mode 1";
            // 
            // chkBridgeConfigResetPower
            // 
            this.chkBridgeConfigResetPower.AutoCheck = false;
            this.chkBridgeConfigResetPower.Location = new System.Drawing.Point(16, 24);
            this.chkBridgeConfigResetPower.Name = "chkBridgeConfigResetPower";
            this.chkBridgeConfigResetPower.Size = new System.Drawing.Size(104, 24);
            this.chkBridgeConfigResetPower.TabIndex = 1;
            this.chkBridgeConfigResetPower.Text = "Reset Power";
            // 
            // grpBridgeLimits
            // 
            this.grpBridgeLimits.Controls.Add(this.btnSetAllLimits);
            this.grpBridgeLimits.Controls.Add(this.lblExtCanBusCurrentLimitUnits);
            this.grpBridgeLimits.Controls.Add(this.uneExtCanBusCurrentLimit);
            this.grpBridgeLimits.Controls.Add(this.lblExtCanBusCurrentLimit);
            this.grpBridgeLimits.Controls.Add(this.lblIntCanBusCurrentLimitUnits);
            this.grpBridgeLimits.Controls.Add(this.uneIntCanBusCurrentLimit);
            this.grpBridgeLimits.Controls.Add(this.lblIntCanBusCurrentLimit);
            this.grpBridgeLimits.Controls.Add(this.lblBridgeCurrentLimitUnits);
            this.grpBridgeLimits.Controls.Add(this.uneBridgeCurrentLimit);
            this.grpBridgeLimits.Controls.Add(this.lblBridgeCurrentLimit);
            this.grpBridgeLimits.Controls.Add(this.lbl12VHighLimitUnits);
            this.grpBridgeLimits.Controls.Add(this.une12VSupplyHighLimit);
            this.grpBridgeLimits.Controls.Add(this.lbl12VSupplyHighLimit);
            this.grpBridgeLimits.Controls.Add(this.lbl12VLowLimitUnits);
            this.grpBridgeLimits.Controls.Add(this.une12VSupplyLowLimit);
            this.grpBridgeLimits.Controls.Add(this.lbl12VSupplyLowLimit);
            this.grpBridgeLimits.Location = new System.Drawing.Point(16, 8);
            this.grpBridgeLimits.Name = "grpBridgeLimits";
            this.grpBridgeLimits.Size = new System.Drawing.Size(240, 208);
            this.grpBridgeLimits.TabIndex = 73;
            this.grpBridgeLimits.TabStop = false;
            this.grpBridgeLimits.Text = "Bridge Limits";
            // 
            // btnSetAllLimits
            // 
            this.btnSetAllLimits.Location = new System.Drawing.Point(128, 178);
            this.btnSetAllLimits.Name = "btnSetAllLimits";
            this.btnSetAllLimits.Size = new System.Drawing.Size(72, 23);
            this.btnSetAllLimits.TabIndex = 60;
            this.btnSetAllLimits.Text = "Set All";
            this.btnSetAllLimits.Click += new System.EventHandler(this.btnSetAllLimits_Click);
            // 
            // lblExtCanBusCurrentLimitUnits
            // 
            this.lblExtCanBusCurrentLimitUnits.Location = new System.Drawing.Point(208, 152);
            this.lblExtCanBusCurrentLimitUnits.Name = "lblExtCanBusCurrentLimitUnits";
            this.lblExtCanBusCurrentLimitUnits.Size = new System.Drawing.Size(24, 23);
            this.lblExtCanBusCurrentLimitUnits.TabIndex = 14;
            this.lblExtCanBusCurrentLimitUnits.Text = "mA";
            this.lblExtCanBusCurrentLimitUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uneExtCanBusCurrentLimit
            // 
            this.uneExtCanBusCurrentLimit.Location = new System.Drawing.Point(128, 152);
            this.uneExtCanBusCurrentLimit.Name = "uneExtCanBusCurrentLimit";
            this.uneExtCanBusCurrentLimit.Size = new System.Drawing.Size(72, 20);
            this.uneExtCanBusCurrentLimit.TabIndex = 13;
            // 
            // lblExtCanBusCurrentLimit
            // 
            this.lblExtCanBusCurrentLimit.Location = new System.Drawing.Point(16, 152);
            this.lblExtCanBusCurrentLimit.Name = "lblExtCanBusCurrentLimit";
            this.lblExtCanBusCurrentLimit.Size = new System.Drawing.Size(112, 23);
            this.lblExtCanBusCurrentLimit.TabIndex = 12;
            this.lblExtCanBusCurrentLimit.Text = "Ext Can Bus Current:";
            this.lblExtCanBusCurrentLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIntCanBusCurrentLimitUnits
            // 
            this.lblIntCanBusCurrentLimitUnits.Location = new System.Drawing.Point(208, 120);
            this.lblIntCanBusCurrentLimitUnits.Name = "lblIntCanBusCurrentLimitUnits";
            this.lblIntCanBusCurrentLimitUnits.Size = new System.Drawing.Size(24, 23);
            this.lblIntCanBusCurrentLimitUnits.TabIndex = 11;
            this.lblIntCanBusCurrentLimitUnits.Text = "mA";
            this.lblIntCanBusCurrentLimitUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uneIntCanBusCurrentLimit
            // 
            this.uneIntCanBusCurrentLimit.Location = new System.Drawing.Point(128, 120);
            this.uneIntCanBusCurrentLimit.Name = "uneIntCanBusCurrentLimit";
            this.uneIntCanBusCurrentLimit.Size = new System.Drawing.Size(72, 20);
            this.uneIntCanBusCurrentLimit.TabIndex = 10;
            // 
            // lblIntCanBusCurrentLimit
            // 
            this.lblIntCanBusCurrentLimit.Location = new System.Drawing.Point(16, 120);
            this.lblIntCanBusCurrentLimit.Name = "lblIntCanBusCurrentLimit";
            this.lblIntCanBusCurrentLimit.Size = new System.Drawing.Size(120, 23);
            this.lblIntCanBusCurrentLimit.TabIndex = 9;
            this.lblIntCanBusCurrentLimit.Text = "Int Can Bus Current:";
            this.lblIntCanBusCurrentLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBridgeCurrentLimitUnits
            // 
            this.lblBridgeCurrentLimitUnits.Location = new System.Drawing.Point(208, 88);
            this.lblBridgeCurrentLimitUnits.Name = "lblBridgeCurrentLimitUnits";
            this.lblBridgeCurrentLimitUnits.Size = new System.Drawing.Size(24, 23);
            this.lblBridgeCurrentLimitUnits.TabIndex = 8;
            this.lblBridgeCurrentLimitUnits.Text = "mA";
            this.lblBridgeCurrentLimitUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uneBridgeCurrentLimit
            // 
            this.uneBridgeCurrentLimit.Location = new System.Drawing.Point(128, 88);
            this.uneBridgeCurrentLimit.Name = "uneBridgeCurrentLimit";
            this.uneBridgeCurrentLimit.Size = new System.Drawing.Size(72, 20);
            this.uneBridgeCurrentLimit.TabIndex = 7;
            // 
            // lblBridgeCurrentLimit
            // 
            this.lblBridgeCurrentLimit.Location = new System.Drawing.Point(16, 88);
            this.lblBridgeCurrentLimit.Name = "lblBridgeCurrentLimit";
            this.lblBridgeCurrentLimit.Size = new System.Drawing.Size(96, 23);
            this.lblBridgeCurrentLimit.TabIndex = 6;
            this.lblBridgeCurrentLimit.Text = "Bridge Current:";
            this.lblBridgeCurrentLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl12VHighLimitUnits
            // 
            this.lbl12VHighLimitUnits.Location = new System.Drawing.Point(208, 56);
            this.lbl12VHighLimitUnits.Name = "lbl12VHighLimitUnits";
            this.lbl12VHighLimitUnits.Size = new System.Drawing.Size(24, 23);
            this.lbl12VHighLimitUnits.TabIndex = 5;
            this.lbl12VHighLimitUnits.Text = "mV";
            this.lbl12VHighLimitUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // une12VSupplyHighLimit
            // 
            this.une12VSupplyHighLimit.Location = new System.Drawing.Point(128, 56);
            this.une12VSupplyHighLimit.Name = "une12VSupplyHighLimit";
            this.une12VSupplyHighLimit.Size = new System.Drawing.Size(72, 20);
            this.une12VSupplyHighLimit.TabIndex = 4;
            // 
            // lbl12VSupplyHighLimit
            // 
            this.lbl12VSupplyHighLimit.Location = new System.Drawing.Point(16, 56);
            this.lbl12VSupplyHighLimit.Name = "lbl12VSupplyHighLimit";
            this.lbl12VSupplyHighLimit.Size = new System.Drawing.Size(104, 23);
            this.lbl12VSupplyHighLimit.TabIndex = 3;
            this.lbl12VSupplyHighLimit.Text = "12V Supply High:";
            this.lbl12VSupplyHighLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl12VLowLimitUnits
            // 
            this.lbl12VLowLimitUnits.Location = new System.Drawing.Point(208, 24);
            this.lbl12VLowLimitUnits.Name = "lbl12VLowLimitUnits";
            this.lbl12VLowLimitUnits.Size = new System.Drawing.Size(24, 23);
            this.lbl12VLowLimitUnits.TabIndex = 2;
            this.lbl12VLowLimitUnits.Text = "mV";
            this.lbl12VLowLimitUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // une12VSupplyLowLimit
            // 
            this.une12VSupplyLowLimit.Location = new System.Drawing.Point(128, 24);
            this.une12VSupplyLowLimit.Name = "une12VSupplyLowLimit";
            this.une12VSupplyLowLimit.Size = new System.Drawing.Size(72, 20);
            this.une12VSupplyLowLimit.TabIndex = 1;
            // 
            // lbl12VSupplyLowLimit
            // 
            this.lbl12VSupplyLowLimit.Location = new System.Drawing.Point(16, 24);
            this.lbl12VSupplyLowLimit.Name = "lbl12VSupplyLowLimit";
            this.lbl12VSupplyLowLimit.Size = new System.Drawing.Size(104, 23);
            this.lbl12VSupplyLowLimit.TabIndex = 0;
            this.lbl12VSupplyLowLimit.Text = "12V Supply Low:";
            this.lbl12VSupplyLowLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlVirtualNode
            // 
            this.pnlVirtualNode.Controls.Add(this.nodeBuilder);
            this.pnlVirtualNode.Controls.Add(this.tabControl);
            this.pnlVirtualNode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVirtualNode.Location = new System.Drawing.Point(0, 0);
            this.pnlVirtualNode.Name = "pnlVirtualNode";
            this.pnlVirtualNode.Size = new System.Drawing.Size(898, 534);
            this.pnlVirtualNode.TabIndex = 65;
            // 
            // nodeBuilder
            // 
            this.nodeBuilder.ActiveNode = null;
            this.nodeBuilder.DcfFileName = "";
            this.nodeBuilder.DeviceName = "Virtual Node";
            this.nodeBuilder.Location = new System.Drawing.Point(9, 12);
            this.nodeBuilder.Name = "nodeBuilder";
            this.nodeBuilder.NodeId = ((byte)(127));
            this.nodeBuilder.Size = new System.Drawing.Size(876, 80);
            this.nodeBuilder.TabIndex = 85;
            this.nodeBuilder.CreateNode += new System.EventHandler(this.nodeCreator_CreateNode);
            this.nodeBuilder.ClearNode += new System.EventHandler(this.nodeCreator_ClearNode);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageBridge);
            this.tabControl.Controls.Add(this.tabPageRamp);
            this.tabControl.Location = new System.Drawing.Point(9, 101);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(883, 419);
            this.tabControl.TabIndex = 84;
            // 
            // tabPageBridge
            // 
            this.tabPageBridge.Controls.Add(this.pnlVritualNodeBridge);
            this.tabPageBridge.Location = new System.Drawing.Point(4, 22);
            this.tabPageBridge.Name = "tabPageBridge";
            this.tabPageBridge.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBridge.Size = new System.Drawing.Size(875, 393);
            this.tabPageBridge.TabIndex = 0;
            this.tabPageBridge.Text = "Bridge";
            this.tabPageBridge.UseVisualStyleBackColor = true;
            // 
            // tabPageRamp
            // 
            this.tabPageRamp.Controls.Add(this.pnlPowfocRamp);
            this.tabPageRamp.Location = new System.Drawing.Point(4, 22);
            this.tabPageRamp.Name = "tabPageRamp";
            this.tabPageRamp.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRamp.Size = new System.Drawing.Size(875, 393);
            this.tabPageRamp.TabIndex = 1;
            this.tabPageRamp.Text = "Ramping";
            this.tabPageRamp.UseVisualStyleBackColor = true;
            // 
            // tmrPollIo
            // 
            this.tmrPollIo.Enabled = true;
            this.tmrPollIo.Interval = 250;
            this.tmrPollIo.Tick += new System.EventHandler(this.tmrPollIo_Tick);
            // 
            // frmVirtualNode
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(898, 534);
            this.Controls.Add(this.pnlVirtualNode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmVirtualNode";
            this.Text = "Bridge Virtual Node";
            this.Load += new System.EventHandler(this.frmBridgeRamper_Load);
            this.pnlPowfocRamp.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uneMaximumTravel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMaximumVelocity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneStartingPosition)).EndInit();
            this.grpRampControl.ResumeLayout(false);
            this.grpRampState.ResumeLayout(false);
            this.grpRampOptions.ResumeLayout(false);
            this.grpRampOptions.PerformLayout();
            this.pnlVritualNodeBridge.ResumeLayout(false);
            this.gprSyncGenerator.ResumeLayout(false);
            this.gprSyncGenerator.PerformLayout();
            this.grpBridgeState.ResumeLayout(false);
            this.grpVersion.ResumeLayout(false);
            this.grpVersion.PerformLayout();
            this.grpIO.ResumeLayout(false);
            this.grpIO.PerformLayout();
            this.grpBridgeConfiguration.ResumeLayout(false);
            this.grpBridgeLimits.ResumeLayout(false);
            this.grpBridgeLimits.PerformLayout();
            this.pnlVirtualNode.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPageBridge.ResumeLayout(false);
            this.tabPageRamp.ResumeLayout(false);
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
        private System.Windows.Forms.Panel pnlVirtualNode;
        private System.Windows.Forms.Panel pnlPowfocRamp;
        private System.Windows.Forms.GroupBox grpBridgeLimits;
        private System.Windows.Forms.Label lbl12VSupplyLowLimit;
        private System.Windows.Forms.Label lbl12VLowLimitUnits;
        private System.Windows.Forms.TextBox une12VSupplyLowLimit;
        private System.Windows.Forms.TextBox une12VSupplyHighLimit;
        private System.Windows.Forms.TextBox uneBridgeCurrentLimit;
        private System.Windows.Forms.TextBox uneIntCanBusCurrentLimit;
        private System.Windows.Forms.TextBox uneExtCanBusCurrentLimit;
        private System.Windows.Forms.GroupBox grpVersion;
        private System.Windows.Forms.TextBox txtBridgeVersion;
        private System.Windows.Forms.TextBox txtBridgeRevision;
        private System.Windows.Forms.GroupBox gprSyncGenerator;
        private System.Windows.Forms.Button btnUpdateSyncGenerator;
        private System.Windows.Forms.GroupBox grpIO;
        private System.Windows.Forms.Label lblAnalogIn3;
        private System.Windows.Forms.Label lblAnalogIn2;
        private System.Windows.Forms.Label lblAnalogIn1;
        private System.Windows.Forms.Label lblDigOut;
        private System.Windows.Forms.Label lblDigIn;
        private System.Windows.Forms.CheckBox chkPollIo;
        private System.Windows.Forms.Button btnUpdateIo;
        private System.Windows.Forms.GroupBox grpBridgeState;
        private System.Windows.Forms.GroupBox grpBridgeConfiguration;
        private System.Windows.Forms.Button btnUpdateBridgeState;
        private System.Windows.Forms.Button btnUpdateBridgeConfiguration;
        private System.Windows.Forms.Panel pnlVritualNodeBridge;
        private System.Windows.Forms.CheckBox chkBridgeStateExtCanPower;
        private System.Windows.Forms.CheckBox chkBridgeStatePosTrip12V;
        private System.Windows.Forms.CheckBox chkBridgeStateExt12VPower;
        private System.Windows.Forms.CheckBox chkBridgeStateNeg12VTrip;
        private System.Windows.Forms.CheckBox chkBridgeStateEStop;
        private System.Windows.Forms.CheckBox chkBridgeStateUnknown;
        private System.Windows.Forms.CheckBox chkBridgeConfigCan4Disabled;
        private System.Windows.Forms.CheckBox chkBridgeConfigCan3Disabled;
        private System.Windows.Forms.CheckBox chkBridgeConfigVDMode0;
        private System.Windows.Forms.CheckBox chkBridgeConfigCan2Disabled;
        private System.Windows.Forms.CheckBox chkBridgeConfigCan1Disabled;
        private System.Windows.Forms.CheckBox chkBridgeConfigVDMode1;
        private System.Windows.Forms.CheckBox chkBridgeConfigResetPower;
        private System.Windows.Forms.CheckBox chkBridgeStateGalvanicIsolation;
        private System.Windows.Forms.TextBox txtAnalogInput8;
        private System.Windows.Forms.TextBox txtAnalogInput7;
        private System.Windows.Forms.TextBox txtAnalogInput6;
        private System.Windows.Forms.TextBox txtAnalogInput5;
        private System.Windows.Forms.TextBox txtAnalogInput4;
        private System.Windows.Forms.TextBox txtAnalogInput3;
        private System.Windows.Forms.TextBox txtAnalogInput2;
        private System.Windows.Forms.TextBox txtAnalogInput1;
        private System.Windows.Forms.TextBox txtDigitalInput1;
        private System.Windows.Forms.Timer tmrPollIo;
        private System.Windows.Forms.Label lblAnalogIn8;
        private System.Windows.Forms.Label lblAnalogIn7;
        private System.Windows.Forms.Label lblAnalogIn6;
        private System.Windows.Forms.Label lblAnalogIn5;
        private System.Windows.Forms.Label lblAnalogIn4;
        private System.Windows.Forms.Label lblExtCanBusCurrentLimit;
        private System.Windows.Forms.Label lblIntCanBusCurrentLimit;
        private System.Windows.Forms.Label lblBridgeCurrentLimit;
        private System.Windows.Forms.Label lbl12VSupplyHighLimit;
        private System.Windows.Forms.Label lblExtCanBusCurrentLimitUnits;
        private System.Windows.Forms.Label lblIntCanBusCurrentLimitUnits;
        private System.Windows.Forms.Label lblBridgeCurrentLimitUnits;
        private System.Windows.Forms.Label lbl12VHighLimitUnits;
        private System.Windows.Forms.CheckBox chkBridgeConfigTriggerLevel;
        private System.Windows.Forms.CheckBox chkBridgeConfigTriggerEnable;
        private System.Windows.Forms.Label lblAnalogInput16Channel1Units;
        private System.Windows.Forms.Label lblAnalogInput16Channel4Units;
        private System.Windows.Forms.Label lblAnalogInput16Channel3Units;
        private System.Windows.Forms.Label lblAnalogInput16Channel2Units;
        private System.Windows.Forms.Label lblMainDcInputVoltageUnits;
        private System.Windows.Forms.Label lbl12VCurrentUnits;
        private System.Windows.Forms.Label lblInternalCanBusCurrentUnits;
        private System.Windows.Forms.Label lblExternalCanBusCurrentUnits;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageBridge;
        private System.Windows.Forms.TabPage tabPageRamp;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown uneMaximumTravel;
        private System.Windows.Forms.NumericUpDown uneMaximumVelocity;
        private System.Windows.Forms.NumericUpDown uneStartingPosition;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Label lblMaximumTravel;
        private System.Windows.Forms.Label lblMaximumVelocity;
        private System.Windows.Forms.Label lblStartingPosition;
        private BridgeTest.Controls.NodeBuilder nodeBuilder;
        private System.Windows.Forms.TextBox uneSyncGenerator;
        private System.Windows.Forms.Button btnSetDigitalOutput1;
        private BridgeTest.Controls.NumericTextBox txtDigitalOutput1;
        private System.Windows.Forms.Button btnSetAllLimits;
    }
}
