namespace BridgeTest.Device
{
    partial class frmCanCoderEncoder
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
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chan1PosLabel = new System.Windows.Forms.Label();
            this.chan2PosLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.resetButton = new System.Windows.Forms.Button();
            this.buffSizeLabel = new System.Windows.Forms.Label();
            this.capBuffLabel = new System.Windows.Forms.Label();
            this.statusBox = new System.Windows.Forms.GroupBox();
            this.isSystemError = new System.Windows.Forms.CheckBox();
            this.isReferencePresent = new System.Windows.Forms.CheckBox();
            this.isMeasure2Present = new System.Windows.Forms.CheckBox();
            this.isChan2QuadVelocError = new System.Windows.Forms.CheckBox();
            this.isChan2InterpOverflow = new System.Windows.Forms.CheckBox();
            this.isChan2PosOverflow = new System.Windows.Forms.CheckBox();
            this.isDllLock = new System.Windows.Forms.CheckBox();
            this.isMeasure1Present = new System.Windows.Forms.CheckBox();
            this.isDmiError = new System.Windows.Forms.CheckBox();
            this.isChan1QuadVelocError = new System.Windows.Forms.CheckBox();
            this.isChan1DigiFilterError = new System.Windows.Forms.CheckBox();
            this.isBusy = new System.Windows.Forms.CheckBox();
            this.isChan1PosOverflow = new System.Windows.Forms.CheckBox();
            this.isVsyncError = new System.Windows.Forms.CheckBox();
            this.isHomeRequired = new System.Windows.Forms.CheckBox();
            this.isLaserLocked = new System.Windows.Forms.CheckBox();
            this.isChan1InterpOverflow = new System.Windows.Forms.CheckBox();
            this.isChan2DigiFilterError = new System.Windows.Forms.CheckBox();
            this.chan1PresetBox = new System.Windows.Forms.NumericUpDown();
            this.chan2PresetBox = new System.Windows.Forms.NumericUpDown();
            this.chan1PosBox = new System.Windows.Forms.TextBox();
            this.chan2PosBox = new System.Windows.Forms.TextBox();
            this.positionBox = new System.Windows.Forms.GroupBox();
            this.chan2VelocityBox = new System.Windows.Forms.TextBox();
            this.chan2VelocityLabel = new System.Windows.Forms.Label();
            this.presetsBox = new System.Windows.Forms.GroupBox();
            this.chan1VelocityBox = new System.Windows.Forms.TextBox();
            this.velocityBox = new System.Windows.Forms.GroupBox();
            this.chan1VelocityLabel = new System.Windows.Forms.Label();
            this.captureBox = new System.Windows.Forms.GroupBox();
            this.captureTriggerBox = new System.Windows.Forms.NumericUpDown();
            this.captureTriggerLabel = new System.Windows.Forms.Label();
            this.bufferStatus = new System.Windows.Forms.GroupBox();
            this.triggeredStatus = new System.Windows.Forms.RadioButton();
            this.armedStatus = new System.Windows.Forms.RadioButton();
            this.idleStatus = new System.Windows.Forms.RadioButton();
            this.captureBuffGrid = new System.Windows.Forms.DataGridView();
            this.buffSizeBox = new System.Windows.Forms.TextBox();
            this.resetHomeButton = new System.Windows.Forms.Button();
            this.stepResLabel = new System.Windows.Forms.Label();
            this.stepResBox = new System.Windows.Forms.TextBox();
            this.resolutionBox = new System.Windows.Forms.GroupBox();
            this.resetBox = new System.Windows.Forms.GroupBox();
            this.nodeBuilder = new BridgeTest.Controls.NodeBuilder();
            this.statusBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chan1PresetBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chan2PresetBox)).BeginInit();
            this.positionBox.SuspendLayout();
            this.presetsBox.SuspendLayout();
            this.velocityBox.SuspendLayout();
            this.captureBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.captureTriggerBox)).BeginInit();
            this.bufferStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.captureBuffGrid)).BeginInit();
            this.resolutionBox.SuspendLayout();
            this.resetBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // chan1PosLabel
            // 
            this.chan1PosLabel.AutoSize = true;
            this.chan1PosLabel.Location = new System.Drawing.Point(11, 31);
            this.chan1PosLabel.Name = "chan1PosLabel";
            this.chan1PosLabel.Size = new System.Drawing.Size(98, 13);
            this.chan1PosLabel.TabIndex = 13;
            this.chan1PosLabel.Text = "Channel 1 Position:";
            // 
            // chan2PosLabel
            // 
            this.chan2PosLabel.AutoSize = true;
            this.chan2PosLabel.Location = new System.Drawing.Point(11, 62);
            this.chan2PosLabel.Name = "chan2PosLabel";
            this.chan2PosLabel.Size = new System.Drawing.Size(98, 13);
            this.chan2PosLabel.TabIndex = 14;
            this.chan2PosLabel.Text = "Channel 2 Position:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Channel 1 Preset:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "Channel 2 Preset:";
            // 
            // resetButton
            // 
            this.resetButton.Location = new System.Drawing.Point(161, 19);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(120, 23);
            this.resetButton.TabIndex = 17;
            this.resetButton.Text = "Reset DMI";
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // buffSizeLabel
            // 
            this.buffSizeLabel.AutoSize = true;
            this.buffSizeLabel.Location = new System.Drawing.Point(22, 21);
            this.buffSizeLabel.Name = "buffSizeLabel";
            this.buffSizeLabel.Size = new System.Drawing.Size(61, 13);
            this.buffSizeLabel.TabIndex = 20;
            this.buffSizeLabel.Text = "Buffer Size:";
            // 
            // capBuffLabel
            // 
            this.capBuffLabel.AutoSize = true;
            this.capBuffLabel.Location = new System.Drawing.Point(114, 20);
            this.capBuffLabel.Name = "capBuffLabel";
            this.capBuffLabel.Size = new System.Drawing.Size(78, 13);
            this.capBuffLabel.TabIndex = 21;
            this.capBuffLabel.Text = "Capture Buffer:";
            // 
            // statusBox
            // 
            this.statusBox.Controls.Add(this.isSystemError);
            this.statusBox.Controls.Add(this.isReferencePresent);
            this.statusBox.Controls.Add(this.isMeasure2Present);
            this.statusBox.Controls.Add(this.isChan2QuadVelocError);
            this.statusBox.Controls.Add(this.isChan2InterpOverflow);
            this.statusBox.Controls.Add(this.isChan2PosOverflow);
            this.statusBox.Controls.Add(this.isDllLock);
            this.statusBox.Controls.Add(this.isMeasure1Present);
            this.statusBox.Controls.Add(this.isDmiError);
            this.statusBox.Controls.Add(this.isChan1QuadVelocError);
            this.statusBox.Controls.Add(this.isChan1DigiFilterError);
            this.statusBox.Controls.Add(this.isBusy);
            this.statusBox.Controls.Add(this.isChan1PosOverflow);
            this.statusBox.Controls.Add(this.isVsyncError);
            this.statusBox.Controls.Add(this.isHomeRequired);
            this.statusBox.Controls.Add(this.isLaserLocked);
            this.statusBox.Controls.Add(this.isChan1InterpOverflow);
            this.statusBox.Controls.Add(this.isChan2DigiFilterError);
            this.statusBox.Location = new System.Drawing.Point(12, 104);
            this.statusBox.Name = "statusBox";
            this.statusBox.Size = new System.Drawing.Size(622, 158);
            this.statusBox.TabIndex = 22;
            this.statusBox.TabStop = false;
            this.statusBox.Text = "Status";
            // 
            // isSystemError
            // 
            this.isSystemError.AutoSize = true;
            this.isSystemError.Enabled = false;
            this.isSystemError.Location = new System.Drawing.Point(30, 128);
            this.isSystemError.Name = "isSystemError";
            this.isSystemError.Size = new System.Drawing.Size(85, 17);
            this.isSystemError.TabIndex = 17;
            this.isSystemError.Text = "System Error";
            this.isSystemError.UseVisualStyleBackColor = true;
            // 
            // isReferencePresent
            // 
            this.isReferencePresent.AutoSize = true;
            this.isReferencePresent.Enabled = false;
            this.isReferencePresent.Location = new System.Drawing.Point(476, 18);
            this.isReferencePresent.Name = "isReferencePresent";
            this.isReferencePresent.Size = new System.Drawing.Size(115, 17);
            this.isReferencePresent.TabIndex = 16;
            this.isReferencePresent.Text = "Reference Present";
            this.isReferencePresent.UseVisualStyleBackColor = true;
            // 
            // isMeasure2Present
            // 
            this.isMeasure2Present.AutoSize = true;
            this.isMeasure2Present.Enabled = false;
            this.isMeasure2Present.Location = new System.Drawing.Point(247, 106);
            this.isMeasure2Present.Name = "isMeasure2Present";
            this.isMeasure2Present.Size = new System.Drawing.Size(115, 17);
            this.isMeasure2Present.TabIndex = 15;
            this.isMeasure2Present.Text = "Measure 2 Present";
            this.isMeasure2Present.UseVisualStyleBackColor = true;
            // 
            // isChan2QuadVelocError
            // 
            this.isChan2QuadVelocError.AutoSize = true;
            this.isChan2QuadVelocError.Enabled = false;
            this.isChan2QuadVelocError.Location = new System.Drawing.Point(247, 84);
            this.isChan2QuadVelocError.Name = "isChan2QuadVelocError";
            this.isChan2QuadVelocError.Size = new System.Drawing.Size(195, 17);
            this.isChan2QuadVelocError.TabIndex = 14;
            this.isChan2QuadVelocError.Text = "Channel 2 Quadrature Velocity Error";
            this.isChan2QuadVelocError.UseVisualStyleBackColor = true;
            // 
            // isChan2InterpOverflow
            // 
            this.isChan2InterpOverflow.AutoSize = true;
            this.isChan2InterpOverflow.Enabled = false;
            this.isChan2InterpOverflow.Location = new System.Drawing.Point(247, 40);
            this.isChan2InterpOverflow.Name = "isChan2InterpOverflow";
            this.isChan2InterpOverflow.Size = new System.Drawing.Size(175, 17);
            this.isChan2InterpOverflow.TabIndex = 13;
            this.isChan2InterpOverflow.Text = "Channel 2 Interpolator Overflow";
            this.isChan2InterpOverflow.UseVisualStyleBackColor = true;
            // 
            // isChan2PosOverflow
            // 
            this.isChan2PosOverflow.AutoSize = true;
            this.isChan2PosOverflow.Enabled = false;
            this.isChan2PosOverflow.Location = new System.Drawing.Point(247, 18);
            this.isChan2PosOverflow.Name = "isChan2PosOverflow";
            this.isChan2PosOverflow.Size = new System.Drawing.Size(159, 17);
            this.isChan2PosOverflow.TabIndex = 12;
            this.isChan2PosOverflow.Text = "Channel 2 Position Overflow";
            this.isChan2PosOverflow.UseVisualStyleBackColor = true;
            // 
            // isDllLock
            // 
            this.isDllLock.AutoSize = true;
            this.isDllLock.Enabled = false;
            this.isDllLock.Location = new System.Drawing.Point(476, 40);
            this.isDllLock.Name = "isDllLock";
            this.isDllLock.Size = new System.Drawing.Size(73, 17);
            this.isDllLock.TabIndex = 11;
            this.isDllLock.Text = "DLL Lock";
            this.isDllLock.UseVisualStyleBackColor = true;
            // 
            // isMeasure1Present
            // 
            this.isMeasure1Present.AutoSize = true;
            this.isMeasure1Present.Enabled = false;
            this.isMeasure1Present.Location = new System.Drawing.Point(30, 106);
            this.isMeasure1Present.Name = "isMeasure1Present";
            this.isMeasure1Present.Size = new System.Drawing.Size(115, 17);
            this.isMeasure1Present.TabIndex = 10;
            this.isMeasure1Present.Text = "Measure 1 Present";
            this.isMeasure1Present.UseVisualStyleBackColor = true;
            // 
            // isDmiError
            // 
            this.isDmiError.AutoSize = true;
            this.isDmiError.Enabled = false;
            this.isDmiError.Location = new System.Drawing.Point(247, 128);
            this.isDmiError.Name = "isDmiError";
            this.isDmiError.Size = new System.Drawing.Size(71, 17);
            this.isDmiError.TabIndex = 9;
            this.isDmiError.Text = "DMI Error";
            this.isDmiError.UseVisualStyleBackColor = true;
            // 
            // isChan1QuadVelocError
            // 
            this.isChan1QuadVelocError.AutoSize = true;
            this.isChan1QuadVelocError.Enabled = false;
            this.isChan1QuadVelocError.Location = new System.Drawing.Point(30, 84);
            this.isChan1QuadVelocError.Name = "isChan1QuadVelocError";
            this.isChan1QuadVelocError.Size = new System.Drawing.Size(195, 17);
            this.isChan1QuadVelocError.TabIndex = 8;
            this.isChan1QuadVelocError.Text = "Channel 1 Quadrature Velocity Error";
            this.isChan1QuadVelocError.UseVisualStyleBackColor = true;
            // 
            // isChan1DigiFilterError
            // 
            this.isChan1DigiFilterError.AutoSize = true;
            this.isChan1DigiFilterError.Enabled = false;
            this.isChan1DigiFilterError.Location = new System.Drawing.Point(30, 62);
            this.isChan1DigiFilterError.Name = "isChan1DigiFilterError";
            this.isChan1DigiFilterError.Size = new System.Drawing.Size(156, 17);
            this.isChan1DigiFilterError.TabIndex = 7;
            this.isChan1DigiFilterError.Text = "Channel 1 Digital Filter Error";
            this.isChan1DigiFilterError.UseVisualStyleBackColor = true;
            // 
            // isBusy
            // 
            this.isBusy.AutoSize = true;
            this.isBusy.Enabled = false;
            this.isBusy.Location = new System.Drawing.Point(476, 84);
            this.isBusy.Name = "isBusy";
            this.isBusy.Size = new System.Drawing.Size(49, 17);
            this.isBusy.TabIndex = 6;
            this.isBusy.Text = "Busy";
            this.isBusy.UseVisualStyleBackColor = true;
            // 
            // isChan1PosOverflow
            // 
            this.isChan1PosOverflow.AutoSize = true;
            this.isChan1PosOverflow.Enabled = false;
            this.isChan1PosOverflow.Location = new System.Drawing.Point(30, 18);
            this.isChan1PosOverflow.Name = "isChan1PosOverflow";
            this.isChan1PosOverflow.Size = new System.Drawing.Size(159, 17);
            this.isChan1PosOverflow.TabIndex = 5;
            this.isChan1PosOverflow.Text = "Channel 1 Position Overflow";
            this.isChan1PosOverflow.UseVisualStyleBackColor = true;
            // 
            // isVsyncError
            // 
            this.isVsyncError.AutoSize = true;
            this.isVsyncError.Enabled = false;
            this.isVsyncError.Location = new System.Drawing.Point(476, 128);
            this.isVsyncError.Name = "isVsyncError";
            this.isVsyncError.Size = new System.Drawing.Size(80, 17);
            this.isVsyncError.TabIndex = 4;
            this.isVsyncError.Text = "Vsync Error";
            this.isVsyncError.UseVisualStyleBackColor = true;
            // 
            // isHomeRequired
            // 
            this.isHomeRequired.AutoSize = true;
            this.isHomeRequired.Enabled = false;
            this.isHomeRequired.Location = new System.Drawing.Point(476, 106);
            this.isHomeRequired.Name = "isHomeRequired";
            this.isHomeRequired.Size = new System.Drawing.Size(100, 17);
            this.isHomeRequired.TabIndex = 3;
            this.isHomeRequired.Text = "Home Required";
            this.isHomeRequired.UseVisualStyleBackColor = true;
            // 
            // isLaserLocked
            // 
            this.isLaserLocked.AutoSize = true;
            this.isLaserLocked.Enabled = false;
            this.isLaserLocked.Location = new System.Drawing.Point(476, 62);
            this.isLaserLocked.Name = "isLaserLocked";
            this.isLaserLocked.Size = new System.Drawing.Size(62, 17);
            this.isLaserLocked.TabIndex = 2;
            this.isLaserLocked.Text = "Locked";
            this.isLaserLocked.UseVisualStyleBackColor = true;
            // 
            // isChan1InterpOverflow
            // 
            this.isChan1InterpOverflow.AutoSize = true;
            this.isChan1InterpOverflow.Enabled = false;
            this.isChan1InterpOverflow.Location = new System.Drawing.Point(30, 40);
            this.isChan1InterpOverflow.Name = "isChan1InterpOverflow";
            this.isChan1InterpOverflow.Size = new System.Drawing.Size(175, 17);
            this.isChan1InterpOverflow.TabIndex = 1;
            this.isChan1InterpOverflow.Text = "Channel 1 Interpolator Overflow";
            this.isChan1InterpOverflow.UseVisualStyleBackColor = true;
            // 
            // isChan2DigiFilterError
            // 
            this.isChan2DigiFilterError.AutoSize = true;
            this.isChan2DigiFilterError.Enabled = false;
            this.isChan2DigiFilterError.Location = new System.Drawing.Point(247, 62);
            this.isChan2DigiFilterError.Name = "isChan2DigiFilterError";
            this.isChan2DigiFilterError.Size = new System.Drawing.Size(156, 17);
            this.isChan2DigiFilterError.TabIndex = 0;
            this.isChan2DigiFilterError.Text = "Channel 2 Digital Filter Error";
            this.isChan2DigiFilterError.UseVisualStyleBackColor = true;
            // 
            // chan1PresetBox
            // 
            this.chan1PresetBox.Enabled = false;
            this.chan1PresetBox.Location = new System.Drawing.Point(115, 26);
            this.chan1PresetBox.Name = "chan1PresetBox";
            this.chan1PresetBox.Size = new System.Drawing.Size(75, 20);
            this.chan1PresetBox.TabIndex = 25;
            this.chan1PresetBox.ValueChanged += new System.EventHandler(this.chan1PresetBox_ValueChanged);
            // 
            // chan2PresetBox
            // 
            this.chan2PresetBox.Enabled = false;
            this.chan2PresetBox.Location = new System.Drawing.Point(115, 56);
            this.chan2PresetBox.Name = "chan2PresetBox";
            this.chan2PresetBox.Size = new System.Drawing.Size(75, 20);
            this.chan2PresetBox.TabIndex = 26;
            this.chan2PresetBox.ValueChanged += new System.EventHandler(this.chan2PresetBox_ValueChanged);
            // 
            // chan1PosBox
            // 
            this.chan1PosBox.Enabled = false;
            this.chan1PosBox.Location = new System.Drawing.Point(113, 27);
            this.chan1PosBox.Name = "chan1PosBox";
            this.chan1PosBox.Size = new System.Drawing.Size(74, 20);
            this.chan1PosBox.TabIndex = 27;
            // 
            // chan2PosBox
            // 
            this.chan2PosBox.Enabled = false;
            this.chan2PosBox.Location = new System.Drawing.Point(113, 57);
            this.chan2PosBox.Name = "chan2PosBox";
            this.chan2PosBox.Size = new System.Drawing.Size(74, 20);
            this.chan2PosBox.TabIndex = 28;
            // 
            // positionBox
            // 
            this.positionBox.Controls.Add(this.chan1PosLabel);
            this.positionBox.Controls.Add(this.chan2PosBox);
            this.positionBox.Controls.Add(this.chan2PosLabel);
            this.positionBox.Controls.Add(this.chan1PosBox);
            this.positionBox.Location = new System.Drawing.Point(12, 265);
            this.positionBox.Name = "positionBox";
            this.positionBox.Size = new System.Drawing.Size(205, 100);
            this.positionBox.TabIndex = 29;
            this.positionBox.TabStop = false;
            this.positionBox.Text = "Channel Motion";
            // 
            // chan2VelocityBox
            // 
            this.chan2VelocityBox.Enabled = false;
            this.chan2VelocityBox.Location = new System.Drawing.Point(111, 55);
            this.chan2VelocityBox.Name = "chan2VelocityBox";
            this.chan2VelocityBox.Size = new System.Drawing.Size(75, 20);
            this.chan2VelocityBox.TabIndex = 32;
            // 
            // chan2VelocityLabel
            // 
            this.chan2VelocityLabel.AutoSize = true;
            this.chan2VelocityLabel.Location = new System.Drawing.Point(6, 60);
            this.chan2VelocityLabel.Name = "chan2VelocityLabel";
            this.chan2VelocityLabel.Size = new System.Drawing.Size(98, 13);
            this.chan2VelocityLabel.TabIndex = 30;
            this.chan2VelocityLabel.Text = "Channel 2 Velocity:";
            // 
            // presetsBox
            // 
            this.presetsBox.Controls.Add(this.label3);
            this.presetsBox.Controls.Add(this.label4);
            this.presetsBox.Controls.Add(this.chan2PresetBox);
            this.presetsBox.Controls.Add(this.chan1PresetBox);
            this.presetsBox.Location = new System.Drawing.Point(424, 268);
            this.presetsBox.Name = "presetsBox";
            this.presetsBox.Size = new System.Drawing.Size(210, 100);
            this.presetsBox.TabIndex = 30;
            this.presetsBox.TabStop = false;
            this.presetsBox.Text = "Presets";
            // 
            // chan1VelocityBox
            // 
            this.chan1VelocityBox.Enabled = false;
            this.chan1VelocityBox.Location = new System.Drawing.Point(111, 25);
            this.chan1VelocityBox.Name = "chan1VelocityBox";
            this.chan1VelocityBox.Size = new System.Drawing.Size(75, 20);
            this.chan1VelocityBox.TabIndex = 31;
            // 
            // velocityBox
            // 
            this.velocityBox.Controls.Add(this.chan2VelocityLabel);
            this.velocityBox.Controls.Add(this.chan2VelocityBox);
            this.velocityBox.Controls.Add(this.chan1VelocityLabel);
            this.velocityBox.Controls.Add(this.chan1VelocityBox);
            this.velocityBox.Location = new System.Drawing.Point(223, 268);
            this.velocityBox.Name = "velocityBox";
            this.velocityBox.Size = new System.Drawing.Size(195, 100);
            this.velocityBox.TabIndex = 31;
            this.velocityBox.TabStop = false;
            this.velocityBox.Text = "Velocity";
            // 
            // chan1VelocityLabel
            // 
            this.chan1VelocityLabel.AutoSize = true;
            this.chan1VelocityLabel.Location = new System.Drawing.Point(6, 28);
            this.chan1VelocityLabel.Name = "chan1VelocityLabel";
            this.chan1VelocityLabel.Size = new System.Drawing.Size(98, 13);
            this.chan1VelocityLabel.TabIndex = 29;
            this.chan1VelocityLabel.Text = "Channel 1 Velocity:";
            // 
            // captureBox
            // 
            this.captureBox.Controls.Add(this.captureTriggerBox);
            this.captureBox.Controls.Add(this.captureTriggerLabel);
            this.captureBox.Controls.Add(this.bufferStatus);
            this.captureBox.Controls.Add(this.captureBuffGrid);
            this.captureBox.Controls.Add(this.buffSizeBox);
            this.captureBox.Controls.Add(this.buffSizeLabel);
            this.captureBox.Controls.Add(this.capBuffLabel);
            this.captureBox.Location = new System.Drawing.Point(12, 371);
            this.captureBox.Name = "captureBox";
            this.captureBox.Size = new System.Drawing.Size(622, 213);
            this.captureBox.TabIndex = 32;
            this.captureBox.TabStop = false;
            this.captureBox.Text = "Capture Buffer";
            // 
            // captureTriggerBox
            // 
            this.captureTriggerBox.Location = new System.Drawing.Point(6, 85);
            this.captureTriggerBox.Name = "captureTriggerBox";
            this.captureTriggerBox.Size = new System.Drawing.Size(100, 20);
            this.captureTriggerBox.TabIndex = 32;
            this.captureTriggerBox.ValueChanged += new System.EventHandler(this.captureTriggerBox_ValueChanged);
            // 
            // captureTriggerLabel
            // 
            this.captureTriggerLabel.AutoSize = true;
            this.captureTriggerLabel.Location = new System.Drawing.Point(14, 65);
            this.captureTriggerLabel.Name = "captureTriggerLabel";
            this.captureTriggerLabel.Size = new System.Drawing.Size(83, 13);
            this.captureTriggerLabel.TabIndex = 31;
            this.captureTriggerLabel.Text = "Capture Trigger:";
            // 
            // bufferStatus
            // 
            this.bufferStatus.Controls.Add(this.triggeredStatus);
            this.bufferStatus.Controls.Add(this.armedStatus);
            this.bufferStatus.Controls.Add(this.idleStatus);
            this.bufferStatus.Location = new System.Drawing.Point(6, 116);
            this.bufferStatus.Name = "bufferStatus";
            this.bufferStatus.Size = new System.Drawing.Size(100, 91);
            this.bufferStatus.TabIndex = 30;
            this.bufferStatus.TabStop = false;
            this.bufferStatus.Text = "Buffer Status";
            // 
            // triggeredStatus
            // 
            this.triggeredStatus.AutoSize = true;
            this.triggeredStatus.Enabled = false;
            this.triggeredStatus.Location = new System.Drawing.Point(6, 65);
            this.triggeredStatus.Name = "triggeredStatus";
            this.triggeredStatus.Size = new System.Drawing.Size(70, 17);
            this.triggeredStatus.TabIndex = 2;
            this.triggeredStatus.TabStop = true;
            this.triggeredStatus.Text = "Triggered";
            this.triggeredStatus.UseVisualStyleBackColor = true;
            // 
            // armedStatus
            // 
            this.armedStatus.AutoSize = true;
            this.armedStatus.Enabled = false;
            this.armedStatus.Location = new System.Drawing.Point(6, 42);
            this.armedStatus.Name = "armedStatus";
            this.armedStatus.Size = new System.Drawing.Size(55, 17);
            this.armedStatus.TabIndex = 1;
            this.armedStatus.TabStop = true;
            this.armedStatus.Text = "Armed";
            this.armedStatus.UseVisualStyleBackColor = true;
            // 
            // idleStatus
            // 
            this.idleStatus.AutoSize = true;
            this.idleStatus.Enabled = false;
            this.idleStatus.Location = new System.Drawing.Point(6, 19);
            this.idleStatus.Name = "idleStatus";
            this.idleStatus.Size = new System.Drawing.Size(42, 17);
            this.idleStatus.TabIndex = 0;
            this.idleStatus.TabStop = true;
            this.idleStatus.Text = "Idle";
            this.idleStatus.UseVisualStyleBackColor = true;
            // 
            // captureBuffGrid
            // 
            this.captureBuffGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.captureBuffGrid.Location = new System.Drawing.Point(116, 37);
            this.captureBuffGrid.Name = "captureBuffGrid";
            this.captureBuffGrid.Size = new System.Drawing.Size(488, 170);
            this.captureBuffGrid.TabIndex = 29;
            // 
            // buffSizeBox
            // 
            this.buffSizeBox.Enabled = false;
            this.buffSizeBox.Location = new System.Drawing.Point(6, 37);
            this.buffSizeBox.Name = "buffSizeBox";
            this.buffSizeBox.Size = new System.Drawing.Size(100, 20);
            this.buffSizeBox.TabIndex = 28;
            // 
            // resetHomeButton
            // 
            this.resetHomeButton.Location = new System.Drawing.Point(33, 19);
            this.resetHomeButton.Name = "resetHomeButton";
            this.resetHomeButton.Size = new System.Drawing.Size(120, 23);
            this.resetHomeButton.TabIndex = 18;
            this.resetHomeButton.Text = "Reset Home Required";
            this.resetHomeButton.UseVisualStyleBackColor = true;
            this.resetHomeButton.Click += new System.EventHandler(this.resetHomeButton_Click);
            // 
            // stepResLabel
            // 
            this.stepResLabel.AutoSize = true;
            this.stepResLabel.Location = new System.Drawing.Point(34, 25);
            this.stepResLabel.Name = "stepResLabel";
            this.stepResLabel.Size = new System.Drawing.Size(137, 13);
            this.stepResLabel.TabIndex = 33;
            this.stepResLabel.Text = "Measuring Step Resolution:";
            // 
            // stepResBox
            // 
            this.stepResBox.Enabled = false;
            this.stepResBox.Location = new System.Drawing.Point(176, 22);
            this.stepResBox.Name = "stepResBox";
            this.stepResBox.Size = new System.Drawing.Size(104, 20);
            this.stepResBox.TabIndex = 34;
            // 
            // resolutionBox
            // 
            this.resolutionBox.Controls.Add(this.stepResLabel);
            this.resolutionBox.Controls.Add(this.stepResBox);
            this.resolutionBox.Location = new System.Drawing.Point(12, 590);
            this.resolutionBox.Name = "resolutionBox";
            this.resolutionBox.Size = new System.Drawing.Size(315, 53);
            this.resolutionBox.TabIndex = 35;
            this.resolutionBox.TabStop = false;
            this.resolutionBox.Text = "Resolution";
            // 
            // resetBox
            // 
            this.resetBox.Controls.Add(this.resetHomeButton);
            this.resetBox.Controls.Add(this.resetButton);
            this.resetBox.Location = new System.Drawing.Point(333, 590);
            this.resetBox.Name = "resetBox";
            this.resetBox.Size = new System.Drawing.Size(301, 53);
            this.resetBox.TabIndex = 36;
            this.resetBox.TabStop = false;
            this.resetBox.Text = "Reset Buttons";
            // 
            // nodeBuilder
            // 
            this.nodeBuilder.ActiveNode = null;
            this.nodeBuilder.DcfFileName = "";
            this.nodeBuilder.DeviceName = "CANcoder Encoder";
            this.nodeBuilder.Location = new System.Drawing.Point(12, 13);
            this.nodeBuilder.Name = "nodeBuilder";
            this.nodeBuilder.NodeId = ((byte)(48));
            this.nodeBuilder.Size = new System.Drawing.Size(622, 80);
            this.nodeBuilder.TabIndex = 37;
            this.nodeBuilder.CreateNode += new System.EventHandler(this.nodeCreator_CreateNode);
            this.nodeBuilder.ClearNode += new System.EventHandler(this.nodeCreator_ClearNode);
            // 
            // frmCanCoderEncoder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 655);
            this.Controls.Add(this.nodeBuilder);
            this.Controls.Add(this.resetBox);
            this.Controls.Add(this.resolutionBox);
            this.Controls.Add(this.captureBox);
            this.Controls.Add(this.velocityBox);
            this.Controls.Add(this.presetsBox);
            this.Controls.Add(this.positionBox);
            this.Controls.Add(this.statusBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmCanCoderEncoder";
            this.Text = "frmCanCoderEncoder";
            this.statusBox.ResumeLayout(false);
            this.statusBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chan1PresetBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chan2PresetBox)).EndInit();
            this.positionBox.ResumeLayout(false);
            this.positionBox.PerformLayout();
            this.presetsBox.ResumeLayout(false);
            this.presetsBox.PerformLayout();
            this.velocityBox.ResumeLayout(false);
            this.velocityBox.PerformLayout();
            this.captureBox.ResumeLayout(false);
            this.captureBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.captureTriggerBox)).EndInit();
            this.bufferStatus.ResumeLayout(false);
            this.bufferStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.captureBuffGrid)).EndInit();
            this.resolutionBox.ResumeLayout(false);
            this.resolutionBox.PerformLayout();
            this.resetBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label chan1PosLabel;
        private System.Windows.Forms.Label chan2PosLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button resetButton;
        private System.Windows.Forms.Label buffSizeLabel;
        private System.Windows.Forms.Label capBuffLabel;
        private System.Windows.Forms.GroupBox statusBox;
        private System.Windows.Forms.NumericUpDown chan1PresetBox;
        private System.Windows.Forms.NumericUpDown chan2PresetBox;
        private System.Windows.Forms.TextBox chan1PosBox;
        private System.Windows.Forms.TextBox chan2PosBox;
        private System.Windows.Forms.GroupBox positionBox;
        private System.Windows.Forms.GroupBox presetsBox;
        private System.Windows.Forms.GroupBox velocityBox;
        private System.Windows.Forms.GroupBox captureBox;
        private System.Windows.Forms.DataGridView captureBuffGrid;
        private System.Windows.Forms.TextBox buffSizeBox;
        // Node Builder
        private BridgeTest.Controls.NodeBuilder nodeBuilder;
        private System.Windows.Forms.CheckBox isSystemError;
        private System.Windows.Forms.CheckBox isReferencePresent;
        private System.Windows.Forms.CheckBox isMeasure2Present;
        private System.Windows.Forms.CheckBox isChan2QuadVelocError;
        private System.Windows.Forms.CheckBox isChan2InterpOverflow;
        private System.Windows.Forms.CheckBox isChan2PosOverflow;
        private System.Windows.Forms.CheckBox isDllLock;
        private System.Windows.Forms.CheckBox isMeasure1Present;
        private System.Windows.Forms.CheckBox isDmiError;
        private System.Windows.Forms.CheckBox isChan1QuadVelocError;
        private System.Windows.Forms.CheckBox isChan1DigiFilterError;
        private System.Windows.Forms.CheckBox isBusy;
        private System.Windows.Forms.CheckBox isChan1PosOverflow;
        private System.Windows.Forms.CheckBox isVsyncError;
        private System.Windows.Forms.CheckBox isHomeRequired;
        private System.Windows.Forms.CheckBox isLaserLocked;
        private System.Windows.Forms.CheckBox isChan1InterpOverflow;
        private System.Windows.Forms.CheckBox isChan2DigiFilterError;
        private System.Windows.Forms.GroupBox bufferStatus;
        private System.Windows.Forms.RadioButton triggeredStatus;
        private System.Windows.Forms.RadioButton armedStatus;
        private System.Windows.Forms.RadioButton idleStatus;
        private System.Windows.Forms.Label captureTriggerLabel;
        private System.Windows.Forms.TextBox chan2VelocityBox;
        private System.Windows.Forms.Label chan2VelocityLabel;
        private System.Windows.Forms.TextBox chan1VelocityBox;
        private System.Windows.Forms.Label chan1VelocityLabel;
        private System.Windows.Forms.Button resetHomeButton;
        private System.Windows.Forms.Label stepResLabel;
        private System.Windows.Forms.TextBox stepResBox;
        private System.Windows.Forms.GroupBox resolutionBox;
        private System.Windows.Forms.GroupBox resetBox;
        private System.Windows.Forms.NumericUpDown captureTriggerBox;
    }
}
