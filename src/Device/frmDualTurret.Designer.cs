namespace BridgeTest.Device
{
    partial class frmDualTurret
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblZoomActualPosition;
        private System.Windows.Forms.Label lblZoomDesiredPosition;
        private System.Windows.Forms.Button ubnZoomJogClockwise;
        private System.Windows.Forms.Label lblObjectiveActualPosition;
        private System.Windows.Forms.Label lblObjectiveDesiredPosition;
        private System.Windows.Forms.Button ubnObjectiveJogClockwise;
        private System.Windows.Forms.Button btnHomeZoom;
        private System.Windows.Forms.TextBox txtZoomEncoderTable;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grpZoomTurretState;
        private System.Windows.Forms.GroupBox grpZoomTurretPosition;
        private System.Windows.Forms.GroupBox grpZoomTurretConfiguration;
        private System.Windows.Forms.TextBox txtZoomTurretPositions;
        private System.Windows.Forms.Label lblZoomTurretPositions;
        private System.Windows.Forms.CheckBox chkZoomTurretMotorized;
        private System.Windows.Forms.GroupBox grpObjectiveTurretPosition;
        private System.Windows.Forms.GroupBox grpObjTurretState;
        private System.Windows.Forms.GroupBox grpObjectiveTurretConfiguration;
        private System.Windows.Forms.CheckBox chkObjTurretStateZeroVelocity;
        private System.Windows.Forms.CheckBox chkObjTurretStateDetent;
        private System.Windows.Forms.CheckBox chkObjTurretStateInPosition;
        private System.Windows.Forms.CheckBox chkObjTurretStateMoving;
        private System.Windows.Forms.CheckBox chkObjTurretStateClockWise;
        private System.Windows.Forms.TextBox txtObjectiveTurretPositions;
        private System.Windows.Forms.Label lblObjectiveTurretPositions;
        private System.Windows.Forms.CheckBox chkObjectiveTurretMotorized;
        private System.Windows.Forms.CheckBox chkZoomTurretStateInPosition;
        private System.Windows.Forms.CheckBox chkZoomTurretStateMoving;
        private System.Windows.Forms.CheckBox chkZoomTurretStateClockWise;
        private System.Windows.Forms.CheckBox chkZoomTurretStateNotLoaded;
        private System.Windows.Forms.CheckBox chkZoomTurretStateDoor;
        private System.Windows.Forms.CheckBox chkZoomTurretStateHoming;
        private System.Windows.Forms.CheckBox chkZoomTurretStateZeroVelocity;
        private System.Windows.Forms.CheckBox chkZoomTurretStateDetent;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageObjective;
        private System.Windows.Forms.TabPage tabPageZoom;
        private System.Windows.Forms.NumericUpDown uneObjectiveDesiredPosition;
        private System.Windows.Forms.TextBox uneObjectiveActualPosition;
        private System.Windows.Forms.TextBox uneZoomActualPosition;
        private System.Windows.Forms.NumericUpDown uneZoomDesiredPosition;
        private BridgeTest.Controls.NodeBuilder nodeBuilder;
        private frmDualTurretPower frmDualTurretPower1;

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
            this.lblZoomActualPosition = new System.Windows.Forms.Label();
            this.lblZoomDesiredPosition = new System.Windows.Forms.Label();
            this.ubnZoomJogClockwise = new System.Windows.Forms.Button();
            this.grpObjectiveTurretConfiguration = new System.Windows.Forms.GroupBox();
            this.txtObjectiveTurretPositions = new System.Windows.Forms.TextBox();
            this.lblObjectiveTurretPositions = new System.Windows.Forms.Label();
            this.chkObjectiveTurretMotorized = new System.Windows.Forms.CheckBox();
            this.grpObjTurretState = new System.Windows.Forms.GroupBox();
            this.chkObjTurretStateZeroVelocity = new System.Windows.Forms.CheckBox();
            this.chkObjTurretStateDetent = new System.Windows.Forms.CheckBox();
            this.chkObjTurretStateInPosition = new System.Windows.Forms.CheckBox();
            this.chkObjTurretStateMoving = new System.Windows.Forms.CheckBox();
            this.chkObjTurretStateClockWise = new System.Windows.Forms.CheckBox();
            this.grpObjectiveTurretPosition = new System.Windows.Forms.GroupBox();
            this.uneObjectiveActualPosition = new System.Windows.Forms.TextBox();
            this.uneObjectiveDesiredPosition = new System.Windows.Forms.NumericUpDown();
            this.lblObjectiveActualPosition = new System.Windows.Forms.Label();
            this.lblObjectiveDesiredPosition = new System.Windows.Forms.Label();
            this.ubnObjectiveJogClockwise = new System.Windows.Forms.Button();
            this.grpZoomTurretConfiguration = new System.Windows.Forms.GroupBox();
            this.txtZoomTurretPositions = new System.Windows.Forms.TextBox();
            this.lblZoomTurretPositions = new System.Windows.Forms.Label();
            this.chkZoomTurretMotorized = new System.Windows.Forms.CheckBox();
            this.grpZoomTurretPosition = new System.Windows.Forms.GroupBox();
            this.uneZoomActualPosition = new System.Windows.Forms.TextBox();
            this.uneZoomDesiredPosition = new System.Windows.Forms.NumericUpDown();
            this.grpZoomTurretState = new System.Windows.Forms.GroupBox();
            this.chkZoomTurretStateClockWise = new System.Windows.Forms.CheckBox();
            this.chkZoomTurretStateNotLoaded = new System.Windows.Forms.CheckBox();
            this.chkZoomTurretStateDoor = new System.Windows.Forms.CheckBox();
            this.chkZoomTurretStateHoming = new System.Windows.Forms.CheckBox();
            this.chkZoomTurretStateZeroVelocity = new System.Windows.Forms.CheckBox();
            this.chkZoomTurretStateDetent = new System.Windows.Forms.CheckBox();
            this.chkZoomTurretStateInPosition = new System.Windows.Forms.CheckBox();
            this.chkZoomTurretStateMoving = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtZoomEncoderTable = new System.Windows.Forms.TextBox();
            this.btnHomeZoom = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageObjective = new System.Windows.Forms.TabPage();
            this.tabPageZoom = new System.Windows.Forms.TabPage();
            this.nodeBuilder = new BridgeTest.Controls.NodeBuilder();
            this.frmDualTurretPower1 = new frmDualTurretPower();
            this.grpObjectiveTurretConfiguration.SuspendLayout();
            this.grpObjTurretState.SuspendLayout();
            this.grpObjectiveTurretPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneObjectiveDesiredPosition)).BeginInit();
            this.grpZoomTurretConfiguration.SuspendLayout();
            this.grpZoomTurretPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneZoomDesiredPosition)).BeginInit();
            this.grpZoomTurretState.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageObjective.SuspendLayout();
            this.tabPageZoom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblZoomActualPosition
            // 
            this.lblZoomActualPosition.Location = new System.Drawing.Point(14, 48);
            this.lblZoomActualPosition.Name = "lblZoomActualPosition";
            this.lblZoomActualPosition.Size = new System.Drawing.Size(40, 23);
            this.lblZoomActualPosition.TabIndex = 42;
            this.lblZoomActualPosition.Text = "Actual:";
            this.lblZoomActualPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblZoomDesiredPosition
            // 
            this.lblZoomDesiredPosition.Location = new System.Drawing.Point(14, 24);
            this.lblZoomDesiredPosition.Name = "lblZoomDesiredPosition";
            this.lblZoomDesiredPosition.Size = new System.Drawing.Size(48, 23);
            this.lblZoomDesiredPosition.TabIndex = 41;
            this.lblZoomDesiredPosition.Text = "Desired:";
            this.lblZoomDesiredPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ubnZoomJogClockwise
            // 
            this.ubnZoomJogClockwise.Image = BitMapResources.Icons_16x16_SelectionArrow;
            this.ubnZoomJogClockwise.Location = new System.Drawing.Point(158, 24);
            this.ubnZoomJogClockwise.Name = "ubnZoomJogClockwise";
            this.ubnZoomJogClockwise.Size = new System.Drawing.Size(24, 23);
            this.ubnZoomJogClockwise.TabIndex = 44;
            this.ubnZoomJogClockwise.Click += new System.EventHandler(this.ubnZoomJogClockwise_Click);
            // 
            // grpObjectiveTurretConfiguration
            // 
            this.grpObjectiveTurretConfiguration.Controls.Add(this.txtObjectiveTurretPositions);
            this.grpObjectiveTurretConfiguration.Controls.Add(this.lblObjectiveTurretPositions);
            this.grpObjectiveTurretConfiguration.Controls.Add(this.chkObjectiveTurretMotorized);
            this.grpObjectiveTurretConfiguration.Location = new System.Drawing.Point(340, 6);
            this.grpObjectiveTurretConfiguration.Name = "grpObjectiveTurretConfiguration";
            this.grpObjectiveTurretConfiguration.Size = new System.Drawing.Size(270, 88);
            this.grpObjectiveTurretConfiguration.TabIndex = 50;
            this.grpObjectiveTurretConfiguration.TabStop = false;
            this.grpObjectiveTurretConfiguration.Text = "Configuration";
            // 
            // txtObjectiveTurretPositions
            // 
            this.txtObjectiveTurretPositions.Location = new System.Drawing.Point(211, 27);
            this.txtObjectiveTurretPositions.Name = "txtObjectiveTurretPositions";
            this.txtObjectiveTurretPositions.ReadOnly = true;
            this.txtObjectiveTurretPositions.Size = new System.Drawing.Size(33, 20);
            this.txtObjectiveTurretPositions.TabIndex = 5;
            // 
            // lblObjectiveTurretPositions
            // 
            this.lblObjectiveTurretPositions.Location = new System.Drawing.Point(147, 29);
            this.lblObjectiveTurretPositions.Name = "lblObjectiveTurretPositions";
            this.lblObjectiveTurretPositions.Size = new System.Drawing.Size(64, 16);
            this.lblObjectiveTurretPositions.TabIndex = 4;
            this.lblObjectiveTurretPositions.Text = "Positions:";
            this.lblObjectiveTurretPositions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkObjectiveTurretMotorized
            // 
            this.chkObjectiveTurretMotorized.AllowDrop = true;
            this.chkObjectiveTurretMotorized.AutoCheck = false;
            this.chkObjectiveTurretMotorized.Location = new System.Drawing.Point(8, 27);
            this.chkObjectiveTurretMotorized.Name = "chkObjectiveTurretMotorized";
            this.chkObjectiveTurretMotorized.Size = new System.Drawing.Size(80, 24);
            this.chkObjectiveTurretMotorized.TabIndex = 3;
            this.chkObjectiveTurretMotorized.Text = "Motorized";
            // 
            // grpObjTurretState
            // 
            this.grpObjTurretState.Controls.Add(this.chkObjTurretStateZeroVelocity);
            this.grpObjTurretState.Controls.Add(this.chkObjTurretStateDetent);
            this.grpObjTurretState.Controls.Add(this.chkObjTurretStateInPosition);
            this.grpObjTurretState.Controls.Add(this.chkObjTurretStateMoving);
            this.grpObjTurretState.Controls.Add(this.chkObjTurretStateClockWise);
            this.grpObjTurretState.Location = new System.Drawing.Point(6, 100);
            this.grpObjTurretState.Name = "grpObjTurretState";
            this.grpObjTurretState.Size = new System.Drawing.Size(152, 216);
            this.grpObjTurretState.TabIndex = 49;
            this.grpObjTurretState.TabStop = false;
            this.grpObjTurretState.Text = "State";
            // 
            // chkObjTurretStateZeroVelocity
            // 
            this.chkObjTurretStateZeroVelocity.AutoCheck = false;
            this.chkObjTurretStateZeroVelocity.Location = new System.Drawing.Point(19, 43);
            this.chkObjTurretStateZeroVelocity.Name = "chkObjTurretStateZeroVelocity";
            this.chkObjTurretStateZeroVelocity.Size = new System.Drawing.Size(104, 24);
            this.chkObjTurretStateZeroVelocity.TabIndex = 11;
            this.chkObjTurretStateZeroVelocity.Text = "Zero Velocity";
            // 
            // chkObjTurretStateDetent
            // 
            this.chkObjTurretStateDetent.AutoCheck = false;
            this.chkObjTurretStateDetent.Location = new System.Drawing.Point(19, 115);
            this.chkObjTurretStateDetent.Name = "chkObjTurretStateDetent";
            this.chkObjTurretStateDetent.Size = new System.Drawing.Size(104, 24);
            this.chkObjTurretStateDetent.TabIndex = 10;
            this.chkObjTurretStateDetent.Text = "In Detent";
            // 
            // chkObjTurretStateInPosition
            // 
            this.chkObjTurretStateInPosition.AutoCheck = false;
            this.chkObjTurretStateInPosition.Location = new System.Drawing.Point(19, 91);
            this.chkObjTurretStateInPosition.Name = "chkObjTurretStateInPosition";
            this.chkObjTurretStateInPosition.Size = new System.Drawing.Size(104, 24);
            this.chkObjTurretStateInPosition.TabIndex = 9;
            this.chkObjTurretStateInPosition.Text = "In Position";
            // 
            // chkObjTurretStateMoving
            // 
            this.chkObjTurretStateMoving.AutoCheck = false;
            this.chkObjTurretStateMoving.Location = new System.Drawing.Point(19, 67);
            this.chkObjTurretStateMoving.Name = "chkObjTurretStateMoving";
            this.chkObjTurretStateMoving.Size = new System.Drawing.Size(128, 24);
            this.chkObjTurretStateMoving.TabIndex = 8;
            this.chkObjTurretStateMoving.Text = "Move In Progress";
            // 
            // chkObjTurretStateClockWise
            // 
            this.chkObjTurretStateClockWise.AutoCheck = false;
            this.chkObjTurretStateClockWise.Location = new System.Drawing.Point(19, 19);
            this.chkObjTurretStateClockWise.Name = "chkObjTurretStateClockWise";
            this.chkObjTurretStateClockWise.Size = new System.Drawing.Size(120, 24);
            this.chkObjTurretStateClockWise.TabIndex = 7;
            this.chkObjTurretStateClockWise.Text = "Rotating Clockwise";
            // 
            // grpObjectiveTurretPosition
            // 
            this.grpObjectiveTurretPosition.Controls.Add(this.uneObjectiveActualPosition);
            this.grpObjectiveTurretPosition.Controls.Add(this.uneObjectiveDesiredPosition);
            this.grpObjectiveTurretPosition.Controls.Add(this.lblObjectiveActualPosition);
            this.grpObjectiveTurretPosition.Controls.Add(this.lblObjectiveDesiredPosition);
            this.grpObjectiveTurretPosition.Controls.Add(this.ubnObjectiveJogClockwise);
            this.grpObjectiveTurretPosition.Location = new System.Drawing.Point(6, 6);
            this.grpObjectiveTurretPosition.Name = "grpObjectiveTurretPosition";
            this.grpObjectiveTurretPosition.Size = new System.Drawing.Size(326, 88);
            this.grpObjectiveTurretPosition.TabIndex = 48;
            this.grpObjectiveTurretPosition.TabStop = false;
            this.grpObjectiveTurretPosition.Text = "Position";
            // 
            // uneObjectiveActualPosition
            // 
            this.uneObjectiveActualPosition.Location = new System.Drawing.Point(62, 50);
            this.uneObjectiveActualPosition.Name = "uneObjectiveActualPosition";
            this.uneObjectiveActualPosition.ReadOnly = true;
            this.uneObjectiveActualPosition.Size = new System.Drawing.Size(90, 20);
            this.uneObjectiveActualPosition.TabIndex = 46;
            // 
            // uneObjectiveDesiredPosition
            // 
            this.uneObjectiveDesiredPosition.Location = new System.Drawing.Point(62, 24);
            this.uneObjectiveDesiredPosition.Name = "uneObjectiveDesiredPosition";
            this.uneObjectiveDesiredPosition.Size = new System.Drawing.Size(90, 20);
            this.uneObjectiveDesiredPosition.TabIndex = 45;
            this.uneObjectiveDesiredPosition.ValueChanged += new System.EventHandler(this.uneObjectiveDesiredPosition_ValueChanged);
            // 
            // lblObjectiveActualPosition
            // 
            this.lblObjectiveActualPosition.Location = new System.Drawing.Point(16, 48);
            this.lblObjectiveActualPosition.Name = "lblObjectiveActualPosition";
            this.lblObjectiveActualPosition.Size = new System.Drawing.Size(40, 23);
            this.lblObjectiveActualPosition.TabIndex = 42;
            this.lblObjectiveActualPosition.Text = "Actual:";
            this.lblObjectiveActualPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblObjectiveDesiredPosition
            // 
            this.lblObjectiveDesiredPosition.Location = new System.Drawing.Point(16, 24);
            this.lblObjectiveDesiredPosition.Name = "lblObjectiveDesiredPosition";
            this.lblObjectiveDesiredPosition.Size = new System.Drawing.Size(48, 23);
            this.lblObjectiveDesiredPosition.TabIndex = 41;
            this.lblObjectiveDesiredPosition.Text = "Desired:";
            this.lblObjectiveDesiredPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ubnObjectiveJogClockwise
            // 
            this.ubnObjectiveJogClockwise.Image = BitMapResources.Icons_16x16_SelectionArrow;
            this.ubnObjectiveJogClockwise.Location = new System.Drawing.Point(160, 24);
            this.ubnObjectiveJogClockwise.Name = "ubnObjectiveJogClockwise";
            this.ubnObjectiveJogClockwise.Size = new System.Drawing.Size(24, 23);
            this.ubnObjectiveJogClockwise.TabIndex = 44;
            this.ubnObjectiveJogClockwise.Click += new System.EventHandler(this.ubnObjectiveJogClockwise_Click);
            // 
            // grpZoomTurretConfiguration
            // 
            this.grpZoomTurretConfiguration.Controls.Add(this.txtZoomTurretPositions);
            this.grpZoomTurretConfiguration.Controls.Add(this.lblZoomTurretPositions);
            this.grpZoomTurretConfiguration.Controls.Add(this.chkZoomTurretMotorized);
            this.grpZoomTurretConfiguration.Location = new System.Drawing.Point(340, 6);
            this.grpZoomTurretConfiguration.Name = "grpZoomTurretConfiguration";
            this.grpZoomTurretConfiguration.Size = new System.Drawing.Size(270, 88);
            this.grpZoomTurretConfiguration.TabIndex = 52;
            this.grpZoomTurretConfiguration.TabStop = false;
            this.grpZoomTurretConfiguration.Text = "Configuration";
            // 
            // txtZoomTurretPositions
            // 
            this.txtZoomTurretPositions.Location = new System.Drawing.Point(211, 27);
            this.txtZoomTurretPositions.Name = "txtZoomTurretPositions";
            this.txtZoomTurretPositions.ReadOnly = true;
            this.txtZoomTurretPositions.Size = new System.Drawing.Size(33, 20);
            this.txtZoomTurretPositions.TabIndex = 5;
            // 
            // lblZoomTurretPositions
            // 
            this.lblZoomTurretPositions.Location = new System.Drawing.Point(147, 29);
            this.lblZoomTurretPositions.Name = "lblZoomTurretPositions";
            this.lblZoomTurretPositions.Size = new System.Drawing.Size(56, 16);
            this.lblZoomTurretPositions.TabIndex = 4;
            this.lblZoomTurretPositions.Text = "Positions:";
            this.lblZoomTurretPositions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkZoomTurretMotorized
            // 
            this.chkZoomTurretMotorized.AllowDrop = true;
            this.chkZoomTurretMotorized.AutoCheck = false;
            this.chkZoomTurretMotorized.Location = new System.Drawing.Point(8, 27);
            this.chkZoomTurretMotorized.Name = "chkZoomTurretMotorized";
            this.chkZoomTurretMotorized.Size = new System.Drawing.Size(80, 24);
            this.chkZoomTurretMotorized.TabIndex = 3;
            this.chkZoomTurretMotorized.Text = "Motorized";
            // 
            // grpZoomTurretPosition
            // 
            this.grpZoomTurretPosition.Controls.Add(this.uneZoomActualPosition);
            this.grpZoomTurretPosition.Controls.Add(this.uneZoomDesiredPosition);
            this.grpZoomTurretPosition.Controls.Add(this.ubnZoomJogClockwise);
            this.grpZoomTurretPosition.Controls.Add(this.lblZoomDesiredPosition);
            this.grpZoomTurretPosition.Controls.Add(this.lblZoomActualPosition);
            this.grpZoomTurretPosition.Location = new System.Drawing.Point(8, 6);
            this.grpZoomTurretPosition.Name = "grpZoomTurretPosition";
            this.grpZoomTurretPosition.Size = new System.Drawing.Size(324, 88);
            this.grpZoomTurretPosition.TabIndex = 51;
            this.grpZoomTurretPosition.TabStop = false;
            this.grpZoomTurretPosition.Text = "Position";
            // 
            // uneZoomActualPosition
            // 
            this.uneZoomActualPosition.Location = new System.Drawing.Point(62, 51);
            this.uneZoomActualPosition.Name = "uneZoomActualPosition";
            this.uneZoomActualPosition.ReadOnly = true;
            this.uneZoomActualPosition.Size = new System.Drawing.Size(90, 20);
            this.uneZoomActualPosition.TabIndex = 47;
            // 
            // uneZoomDesiredPosition
            // 
            this.uneZoomDesiredPosition.Location = new System.Drawing.Point(62, 25);
            this.uneZoomDesiredPosition.Name = "uneZoomDesiredPosition";
            this.uneZoomDesiredPosition.Size = new System.Drawing.Size(90, 20);
            this.uneZoomDesiredPosition.TabIndex = 46;
            this.uneZoomDesiredPosition.ValueChanged += new System.EventHandler(this.uneZoomDesiredPosition_ValueChanged);
            // 
            // grpZoomTurretState
            // 
            this.grpZoomTurretState.Controls.Add(this.chkZoomTurretStateClockWise);
            this.grpZoomTurretState.Controls.Add(this.chkZoomTurretStateNotLoaded);
            this.grpZoomTurretState.Controls.Add(this.chkZoomTurretStateDoor);
            this.grpZoomTurretState.Controls.Add(this.chkZoomTurretStateHoming);
            this.grpZoomTurretState.Controls.Add(this.chkZoomTurretStateZeroVelocity);
            this.grpZoomTurretState.Controls.Add(this.chkZoomTurretStateDetent);
            this.grpZoomTurretState.Controls.Add(this.chkZoomTurretStateInPosition);
            this.grpZoomTurretState.Controls.Add(this.chkZoomTurretStateMoving);
            this.grpZoomTurretState.Location = new System.Drawing.Point(8, 100);
            this.grpZoomTurretState.Name = "grpZoomTurretState";
            this.grpZoomTurretState.Size = new System.Drawing.Size(168, 224);
            this.grpZoomTurretState.TabIndex = 50;
            this.grpZoomTurretState.TabStop = false;
            this.grpZoomTurretState.Text = "State";
            // 
            // chkZoomTurretStateClockWise
            // 
            this.chkZoomTurretStateClockWise.AutoCheck = false;
            this.chkZoomTurretStateClockWise.Location = new System.Drawing.Point(17, 19);
            this.chkZoomTurretStateClockWise.Name = "chkZoomTurretStateClockWise";
            this.chkZoomTurretStateClockWise.Size = new System.Drawing.Size(120, 24);
            this.chkZoomTurretStateClockWise.TabIndex = 1;
            this.chkZoomTurretStateClockWise.Text = "Rotating Clockwise";
            // 
            // chkZoomTurretStateNotLoaded
            // 
            this.chkZoomTurretStateNotLoaded.AutoCheck = false;
            this.chkZoomTurretStateNotLoaded.Location = new System.Drawing.Point(17, 43);
            this.chkZoomTurretStateNotLoaded.Name = "chkZoomTurretStateNotLoaded";
            this.chkZoomTurretStateNotLoaded.Size = new System.Drawing.Size(104, 24);
            this.chkZoomTurretStateNotLoaded.TabIndex = 8;
            this.chkZoomTurretStateNotLoaded.Text = "Not Loaded";
            // 
            // chkZoomTurretStateDoor
            // 
            this.chkZoomTurretStateDoor.AutoCheck = false;
            this.chkZoomTurretStateDoor.Location = new System.Drawing.Point(17, 91);
            this.chkZoomTurretStateDoor.Name = "chkZoomTurretStateDoor";
            this.chkZoomTurretStateDoor.Size = new System.Drawing.Size(104, 24);
            this.chkZoomTurretStateDoor.TabIndex = 7;
            this.chkZoomTurretStateDoor.Text = "Door Open";
            // 
            // chkZoomTurretStateHoming
            // 
            this.chkZoomTurretStateHoming.AutoCheck = false;
            this.chkZoomTurretStateHoming.Location = new System.Drawing.Point(17, 139);
            this.chkZoomTurretStateHoming.Name = "chkZoomTurretStateHoming";
            this.chkZoomTurretStateHoming.Size = new System.Drawing.Size(104, 24);
            this.chkZoomTurretStateHoming.TabIndex = 6;
            this.chkZoomTurretStateHoming.Text = "Homing";
            // 
            // chkZoomTurretStateZeroVelocity
            // 
            this.chkZoomTurretStateZeroVelocity.AutoCheck = false;
            this.chkZoomTurretStateZeroVelocity.Location = new System.Drawing.Point(17, 67);
            this.chkZoomTurretStateZeroVelocity.Name = "chkZoomTurretStateZeroVelocity";
            this.chkZoomTurretStateZeroVelocity.Size = new System.Drawing.Size(104, 24);
            this.chkZoomTurretStateZeroVelocity.TabIndex = 5;
            this.chkZoomTurretStateZeroVelocity.Text = "Zero Velocity";
            // 
            // chkZoomTurretStateDetent
            // 
            this.chkZoomTurretStateDetent.AutoCheck = false;
            this.chkZoomTurretStateDetent.Location = new System.Drawing.Point(17, 187);
            this.chkZoomTurretStateDetent.Name = "chkZoomTurretStateDetent";
            this.chkZoomTurretStateDetent.Size = new System.Drawing.Size(104, 24);
            this.chkZoomTurretStateDetent.TabIndex = 4;
            this.chkZoomTurretStateDetent.Text = "In Detent";
            // 
            // chkZoomTurretStateInPosition
            // 
            this.chkZoomTurretStateInPosition.AutoCheck = false;
            this.chkZoomTurretStateInPosition.Location = new System.Drawing.Point(17, 163);
            this.chkZoomTurretStateInPosition.Name = "chkZoomTurretStateInPosition";
            this.chkZoomTurretStateInPosition.Size = new System.Drawing.Size(104, 24);
            this.chkZoomTurretStateInPosition.TabIndex = 3;
            this.chkZoomTurretStateInPosition.Text = "In Position";
            // 
            // chkZoomTurretStateMoving
            // 
            this.chkZoomTurretStateMoving.AutoCheck = false;
            this.chkZoomTurretStateMoving.Location = new System.Drawing.Point(17, 115);
            this.chkZoomTurretStateMoving.Name = "chkZoomTurretStateMoving";
            this.chkZoomTurretStateMoving.Size = new System.Drawing.Size(128, 24);
            this.chkZoomTurretStateMoving.TabIndex = 2;
            this.chkZoomTurretStateMoving.Text = "Move In Progress";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(348, 148);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 23);
            this.label1.TabIndex = 49;
            this.label1.Text = "Encoder Table:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtZoomEncoderTable
            // 
            this.txtZoomEncoderTable.Location = new System.Drawing.Point(452, 148);
            this.txtZoomEncoderTable.Name = "txtZoomEncoderTable";
            this.txtZoomEncoderTable.ReadOnly = true;
            this.txtZoomEncoderTable.Size = new System.Drawing.Size(144, 20);
            this.txtZoomEncoderTable.TabIndex = 48;
            // 
            // btnHomeZoom
            // 
            this.btnHomeZoom.Location = new System.Drawing.Point(348, 116);
            this.btnHomeZoom.Name = "btnHomeZoom";
            this.btnHomeZoom.Size = new System.Drawing.Size(75, 23);
            this.btnHomeZoom.TabIndex = 47;
            this.btnHomeZoom.Text = "Home";
            this.btnHomeZoom.Click += new System.EventHandler(this.btnHomeZoom_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageObjective);
            this.tabControl.Controls.Add(this.tabPageZoom);
            this.tabControl.Location = new System.Drawing.Point(12, 90);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(624, 359);
            this.tabControl.TabIndex = 52;
            // 
            // tabPageObjective
            // 
            this.tabPageObjective.Controls.Add(this.grpObjectiveTurretConfiguration);
            this.tabPageObjective.Controls.Add(this.grpObjTurretState);
            this.tabPageObjective.Controls.Add(this.grpObjectiveTurretPosition);
            this.tabPageObjective.Location = new System.Drawing.Point(4, 22);
            this.tabPageObjective.Name = "tabPageObjective";
            this.tabPageObjective.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageObjective.Size = new System.Drawing.Size(616, 333);
            this.tabPageObjective.TabIndex = 0;
            this.tabPageObjective.Text = "Objective Turret";
            this.tabPageObjective.UseVisualStyleBackColor = true;
            // 
            // tabPageZoom
            // 
            this.tabPageZoom.Controls.Add(this.grpZoomTurretConfiguration);
            this.tabPageZoom.Controls.Add(this.grpZoomTurretPosition);
            this.tabPageZoom.Controls.Add(this.grpZoomTurretState);
            this.tabPageZoom.Controls.Add(this.btnHomeZoom);
            this.tabPageZoom.Controls.Add(this.label1);
            this.tabPageZoom.Controls.Add(this.txtZoomEncoderTable);
            this.tabPageZoom.Location = new System.Drawing.Point(4, 22);
            this.tabPageZoom.Name = "tabPageZoom";
            this.tabPageZoom.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageZoom.Size = new System.Drawing.Size(616, 333);
            this.tabPageZoom.TabIndex = 1;
            this.tabPageZoom.Text = "Zoom Turret";
            this.tabPageZoom.UseVisualStyleBackColor = true;
            // 
            // nodeBuilder
            // 
            this.nodeBuilder.ActiveNode = null;
            this.nodeBuilder.DcfFileName = "";
            this.nodeBuilder.DeviceName = "Dual Turret";
            this.nodeBuilder.Location = new System.Drawing.Point(8, 4);
            this.nodeBuilder.Name = "nodeBuilder";
            this.nodeBuilder.NodeId = 127;
            this.nodeBuilder.Size = new System.Drawing.Size(624, 80);
            this.nodeBuilder.TabIndex = 53;
            this.nodeBuilder.CreateNode += new System.EventHandler(this.nodeCreator_CreateNode);
            this.nodeBuilder.ClearNode += new System.EventHandler(this.nodeCreator_ClearNode);
            // 
            // frmDualTurretPower1
            // 
            this.frmDualTurretPower1.Location = new System.Drawing.Point(16, 456);
            this.frmDualTurretPower1.Name = "frmDualTurretPower1";
            this.frmDualTurretPower1.ObjectiveTurret = null;
            this.frmDualTurretPower1.Size = new System.Drawing.Size(616, 70);
            this.frmDualTurretPower1.TabIndex = 54;
            this.frmDualTurretPower1.ZoomTurret = null;
            // 
            // frmDualTurret
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(639, 538);
            this.Controls.Add(this.frmDualTurretPower1);
            this.Controls.Add(this.nodeBuilder);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmDualTurret";
            this.Text = "Dual Turret";
            this.Load += new System.EventHandler(this.frmDualTurret_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmDualTurret_Closing);
            this.grpObjectiveTurretConfiguration.ResumeLayout(false);
            this.grpObjectiveTurretConfiguration.PerformLayout();
            this.grpObjTurretState.ResumeLayout(false);
            this.grpObjectiveTurretPosition.ResumeLayout(false);
            this.grpObjectiveTurretPosition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneObjectiveDesiredPosition)).EndInit();
            this.grpZoomTurretConfiguration.ResumeLayout(false);
            this.grpZoomTurretConfiguration.PerformLayout();
            this.grpZoomTurretPosition.ResumeLayout(false);
            this.grpZoomTurretPosition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneZoomDesiredPosition)).EndInit();
            this.grpZoomTurretState.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPageObjective.ResumeLayout(false);
            this.tabPageZoom.ResumeLayout(false);
            this.tabPageZoom.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
