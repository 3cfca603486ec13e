/*
 * Drives one LED controller node over a CAN bridge from a fixed dialog. Create LED parses a hex
 * node id, reads a DCF into a device configuration, wraps it in a DS301 device and an LedLlc,
 * subscribes to its current and voltage events, then loads device state into the controls and
 * recomputes which controls are enabled. Most control handlers call SetEnabledControls and then
 * write the matching llc property, while sliders write only when userChange is true. Device events
 * are marshalled to the UI thread with BeginInvoke. The node id and DCF path are saved to app
 * settings on create and restored on load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using BridgeTest.Controls;
using Ellalin.Metrology.Can.Device;
using Ellalin.Metrology.Can.Dcf;
using Ellalin.Metrology.Can.DS301;
using Ellalin.Metrology.Common;
using Ellalin.Metrology.Common.Settings;
using Ellalin.Metrology.Can.Configuration;
using Ellalin.Metrology.Can.Network;
using Ellalin.Metrology.Can.EllalinCan.Bridge;

namespace BridgeTest.Device
{
	public class frmLed : System.Windows.Forms.Form
	{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TextBox txtActFwVolt;
    private System.Windows.Forms.TextBox txtActPeakCurrent;
    private System.Windows.Forms.TextBox txtActAvgCurrent;
    private System.Windows.Forms.NumericUpDown uneMaxFwVolt;
    private System.Windows.Forms.NumericUpDown uneMaxPeakCurrent;
    private System.Windows.Forms.NumericUpDown uneMaxAvgCurrent;
    private System.Windows.Forms.TextBox txtExtVinVoltage;
    private System.Windows.Forms.Label lblExtVinV;
    private System.Windows.Forms.Label lblCurrVoltMax;
    private System.Windows.Forms.Label lblCurrVoltActual;
    private System.Windows.Forms.Label lblAvgCurrent;
    private System.Windows.Forms.Label lblPeakCurrent;
    private System.Windows.Forms.Label lblFwVolt;
    private System.Windows.Forms.CheckBox chkLedEnable;
    private System.Windows.Forms.Label lblNodeId;
    private System.Windows.Forms.TextBox txtNodeId;
    private System.Windows.Forms.Label lblDcf;
    private System.Windows.Forms.Button btnGetDCF;
    private System.Windows.Forms.Button btnCreateLed;
    private System.Windows.Forms.TextBox txtDcf;
    private System.Windows.Forms.Button btnClearLed;
    private System.Windows.Forms.Button btnNmtCommand;
    private System.Windows.Forms.ComboBox cmbNmtCommand;
    private System.Windows.Forms.TextBox txtNmtState;
    private System.Windows.Forms.Button btnGetNmtState;
    private System.Windows.Forms.OpenFileDialog ofdLedDcf;
    private System.Windows.Forms.RadioButton rdoIyCntrlOd;
    private System.Windows.Forms.RadioButton rdoIyCntrlExtVin;
    private System.Windows.Forms.RadioButton rdoModePwm;
    private System.Windows.Forms.RadioButton rdoModeConstCurrent;
    private System.Windows.Forms.RadioButton rdoSignalExtInp;
    private System.Windows.Forms.RadioButton rdoSignalVsync;
    private System.Windows.Forms.RadioButton rdoEdgeFalling;
    private System.Windows.Forms.RadioButton rdoEdgeRising;
    private System.Windows.Forms.CheckBox chkPhaseLock;
    private System.Windows.Forms.GroupBox grpNmtState;
    private System.Windows.Forms.GroupBox grpLedIntantiation;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.RadioButton rdoLedTypeII;
    private System.Windows.Forms.RadioButton rdoLedTypeI;
    private System.Windows.Forms.CheckBox chkPulseWidth;
    private System.Windows.Forms.CheckBox chkPulseIntegration;
    private System.Windows.Forms.GroupBox grpLedControl;
    private System.Windows.Forms.GroupBox grpIntensityOptions;
    private System.Windows.Forms.GroupBox grpPwmSyncOptions;
    private System.Windows.Forms.GroupBox grpPwmNSyncOptions;
    private System.Windows.Forms.GroupBox grpModeOptions;
    private System.Windows.Forms.GroupBox grpIntensityCntrlOptions;
    private System.Windows.Forms.GroupBox grpLightLevel;
    private System.Windows.Forms.GroupBox grpCrVoltage;
    private System.Windows.Forms.GroupBox grpLockSignal;
    private System.Windows.Forms.GroupBox grpLockEdge;
    private System.Windows.Forms.Label lblExtFreq;
    private System.Windows.Forms.Button btnGetExtFreq;
    private System.Windows.Forms.Label lblVsyncFreq;
    private System.Windows.Forms.Button btnGetVsyncFreq;
    private System.Windows.Forms.GroupBox grpLedType;
    private BridgeTest.Controls.NumericTextBox uneExtFreq;
    private BridgeTest.Controls.NumericTextBox uneVsyncFreq;
    /// <summary>
    /// Guard for slider ValueChanged handlers. SetControlValues sets it to false around slider
    /// assignments so that loading device values does not send them straight back to the device.
    /// </summary>
    private bool userChange=true;
    /// <summary>
    /// Bridge given to the main constructor, used for NMT commands and state queries and for the
    /// connection check in SetEnabledControls; it stays null with the parameterless constructor.
    /// </summary>
    private Ellalin.Metrology.Can.EllalinCan.Bridge.EllalinCanBridge ellalinCanBridge;
    private frmBridgeMain parentForm;
    /// <summary>
    /// Current LED controller. It is null until Create LED succeeds and again after Clear, it is
    /// disposed before each replacement, and it is disposed with the form.
    /// </summary>
    private LedLlc llc;
    private BridgeTest.Controls.NumericSlider llcSlider;
    private BridgeTest.Controls.NumericSlider pwmSlider;
    private BridgeTest.Controls.NumericSlider pulseWidthSlider;
    private BridgeTest.Controls.NumericSlider phaseSlider;
    /// <summary>
    /// Built once in the constructor and handed to BeginInvoke by the llc_ event handlers; each one
    /// is bound to the On method that updates one read-only text box.
    /// </summary>
    private EventHandler<Ellalin.Metrology.Can.DS401.AnalogInput16ChangedEventArgs> averageCurrentChangedHandler;
    private EventHandler<Ellalin.Metrology.Can.DS401.AnalogInput16ChangedEventArgs> peakCurrentChangedHandler;
    private EventHandler<Ellalin.Metrology.Can.DS401.AnalogInput16ChangedEventArgs> forwardVoltageChangedHandler;

    /// <summary>
    /// Releases the designer container and the LED controller only on an explicit dispose; llc may
    /// be null if no LED was created or it was cleared.
    /// </summary>
    protected override void Dispose( bool disposing )
		{
      if ( disposing )
      {
        if (components != null) 
        {
          components.Dispose();
        }
        if(llc != null)
        {
          llc.Dispose();
        }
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
      this.components = new System.ComponentModel.Container();
      this.lblCurrVoltMax = new System.Windows.Forms.Label();
      this.lblCurrVoltActual = new System.Windows.Forms.Label();
      this.lblAvgCurrent = new System.Windows.Forms.Label();
      this.lblPeakCurrent = new System.Windows.Forms.Label();
      this.lblFwVolt = new System.Windows.Forms.Label();
      this.txtActFwVolt = new System.Windows.Forms.TextBox();
      this.txtActPeakCurrent = new System.Windows.Forms.TextBox();
      this.txtActAvgCurrent = new System.Windows.Forms.TextBox();
      this.txtExtVinVoltage = new System.Windows.Forms.TextBox();
      this.lblExtVinV = new System.Windows.Forms.Label();
      this.chkLedEnable = new System.Windows.Forms.CheckBox();
      this.grpLedIntantiation = new System.Windows.Forms.GroupBox();
      this.grpLedType = new System.Windows.Forms.GroupBox();
      this.rdoLedTypeI = new System.Windows.Forms.RadioButton();
      this.rdoLedTypeII = new System.Windows.Forms.RadioButton();
      this.lblNodeId = new System.Windows.Forms.Label();
      this.txtNodeId = new System.Windows.Forms.TextBox();
      this.lblDcf = new System.Windows.Forms.Label();
      this.btnGetDCF = new System.Windows.Forms.Button();
      this.btnCreateLed = new System.Windows.Forms.Button();
      this.txtDcf = new System.Windows.Forms.TextBox();
      this.btnClearLed = new System.Windows.Forms.Button();
      this.ofdLedDcf = new System.Windows.Forms.OpenFileDialog();
      this.grpNmtState = new System.Windows.Forms.GroupBox();
      this.btnNmtCommand = new System.Windows.Forms.Button();
      this.cmbNmtCommand = new System.Windows.Forms.ComboBox();
      this.btnGetNmtState = new System.Windows.Forms.Button();
      this.txtNmtState = new System.Windows.Forms.TextBox();
      this.rdoIyCntrlExtVin = new System.Windows.Forms.RadioButton();
      this.rdoIyCntrlOd = new System.Windows.Forms.RadioButton();
      this.rdoModeConstCurrent = new System.Windows.Forms.RadioButton();
      this.rdoModePwm = new System.Windows.Forms.RadioButton();
      this.chkPulseWidth = new System.Windows.Forms.CheckBox();
      this.rdoEdgeFalling = new System.Windows.Forms.RadioButton();
      this.rdoEdgeRising = new System.Windows.Forms.RadioButton();
      this.rdoSignalExtInp = new System.Windows.Forms.RadioButton();
      this.rdoSignalVsync = new System.Windows.Forms.RadioButton();
      this.chkPhaseLock = new System.Windows.Forms.CheckBox();
      this.chkPulseIntegration = new System.Windows.Forms.CheckBox();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.grpLedControl = new System.Windows.Forms.GroupBox();
      this.grpPwmNSyncOptions = new System.Windows.Forms.GroupBox();
      this.pwmSlider = new BridgeTest.Controls.NumericSlider();
      this.grpPwmSyncOptions = new System.Windows.Forms.GroupBox();
      this.pulseWidthSlider = new BridgeTest.Controls.NumericSlider();
      this.phaseSlider = new BridgeTest.Controls.NumericSlider();
      this.uneExtFreq = new BridgeTest.Controls.NumericTextBox();
      this.uneVsyncFreq = new BridgeTest.Controls.NumericTextBox();
      this.btnGetVsyncFreq = new System.Windows.Forms.Button();
      this.btnGetExtFreq = new System.Windows.Forms.Button();
      this.lblVsyncFreq = new System.Windows.Forms.Label();
      this.lblExtFreq = new System.Windows.Forms.Label();
      this.grpLockSignal = new System.Windows.Forms.GroupBox();
      this.grpLockEdge = new System.Windows.Forms.GroupBox();
      this.grpIntensityOptions = new System.Windows.Forms.GroupBox();
      this.grpIntensityCntrlOptions = new System.Windows.Forms.GroupBox();
      this.grpLightLevel = new System.Windows.Forms.GroupBox();
      this.llcSlider = new BridgeTest.Controls.NumericSlider();
      this.grpModeOptions = new System.Windows.Forms.GroupBox();
      this.grpCrVoltage = new System.Windows.Forms.GroupBox();
      this.uneMaxFwVolt = new System.Windows.Forms.NumericUpDown();
      this.uneMaxPeakCurrent = new System.Windows.Forms.NumericUpDown();
      this.uneMaxAvgCurrent = new System.Windows.Forms.NumericUpDown();
      this.grpLedIntantiation.SuspendLayout();
      this.grpLedType.SuspendLayout();
      this.grpNmtState.SuspendLayout();
      this.grpLedControl.SuspendLayout();
      this.grpPwmNSyncOptions.SuspendLayout();
      this.grpPwmSyncOptions.SuspendLayout();
      this.grpLockSignal.SuspendLayout();
      this.grpLockEdge.SuspendLayout();
      this.grpIntensityOptions.SuspendLayout();
      this.grpIntensityCntrlOptions.SuspendLayout();
      this.grpLightLevel.SuspendLayout();
      this.grpModeOptions.SuspendLayout();
      this.grpCrVoltage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uneMaxFwVolt)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneMaxPeakCurrent)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneMaxAvgCurrent)).BeginInit();
      this.SuspendLayout();
      // 
      // lblCurrVoltMax
      // 
      this.lblCurrVoltMax.Location = new System.Drawing.Point(8, 56);
      this.lblCurrVoltMax.Name = "lblCurrVoltMax";
      this.lblCurrVoltMax.Size = new System.Drawing.Size(56, 23);
      this.lblCurrVoltMax.TabIndex = 11;
      this.lblCurrVoltMax.Text = "Maximum:";
      this.lblCurrVoltMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lblCurrVoltActual
      // 
      this.lblCurrVoltActual.Location = new System.Drawing.Point(24, 80);
      this.lblCurrVoltActual.Name = "lblCurrVoltActual";
      this.lblCurrVoltActual.Size = new System.Drawing.Size(40, 23);
      this.lblCurrVoltActual.TabIndex = 12;
      this.lblCurrVoltActual.Text = "Actual:";
      this.lblCurrVoltActual.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lblAvgCurrent
      // 
      this.lblAvgCurrent.Location = new System.Drawing.Point(72, 24);
      this.lblAvgCurrent.Name = "lblAvgCurrent";
      this.lblAvgCurrent.Size = new System.Drawing.Size(48, 32);
      this.lblAvgCurrent.TabIndex = 13;
      this.lblAvgCurrent.Text = "Average Current";
      // 
      // lblPeakCurrent
      // 
      this.lblPeakCurrent.Location = new System.Drawing.Point(144, 24);
      this.lblPeakCurrent.Name = "lblPeakCurrent";
      this.lblPeakCurrent.Size = new System.Drawing.Size(48, 32);
      this.lblPeakCurrent.TabIndex = 14;
      this.lblPeakCurrent.Text = "Peak Current";
      // 
      // lblFwVolt
      // 
      this.lblFwVolt.Location = new System.Drawing.Point(216, 24);
      this.lblFwVolt.Name = "lblFwVolt";
      this.lblFwVolt.Size = new System.Drawing.Size(48, 32);
      this.lblFwVolt.TabIndex = 15;
      this.lblFwVolt.Text = "Forward Voltage";
      // 
      // txtActFwVolt
      // 
      this.txtActFwVolt.Location = new System.Drawing.Point(216, 80);
      this.txtActFwVolt.Name = "txtActFwVolt";
      this.txtActFwVolt.ReadOnly = true;
      this.txtActFwVolt.Size = new System.Drawing.Size(64, 20);
      this.txtActFwVolt.TabIndex = 21;
      this.txtActFwVolt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // txtActPeakCurrent
      // 
      this.txtActPeakCurrent.Location = new System.Drawing.Point(144, 80);
      this.txtActPeakCurrent.Name = "txtActPeakCurrent";
      this.txtActPeakCurrent.ReadOnly = true;
      this.txtActPeakCurrent.Size = new System.Drawing.Size(64, 20);
      this.txtActPeakCurrent.TabIndex = 20;
      this.txtActPeakCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // txtActAvgCurrent
      // 
      this.txtActAvgCurrent.Location = new System.Drawing.Point(72, 80);
      this.txtActAvgCurrent.Name = "txtActAvgCurrent";
      this.txtActAvgCurrent.ReadOnly = true;
      this.txtActAvgCurrent.Size = new System.Drawing.Size(64, 20);
      this.txtActAvgCurrent.TabIndex = 19;
      this.txtActAvgCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // txtExtVinVoltage
      // 
      this.txtExtVinVoltage.Location = new System.Drawing.Point(96, 280);
      this.txtExtVinVoltage.Name = "txtExtVinVoltage";
      this.txtExtVinVoltage.Size = new System.Drawing.Size(56, 20);
      this.txtExtVinVoltage.TabIndex = 25;
      // 
      // lblExtVinV
      // 
      this.lblExtVinV.Location = new System.Drawing.Point(8, 280);
      this.lblExtVinV.Name = "lblExtVinV";
      this.lblExtVinV.Size = new System.Drawing.Size(88, 24);
      this.lblExtVinV.TabIndex = 24;
      this.lblExtVinV.Text = "Ext Vin Voltage:";
      this.lblExtVinV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // chkLedEnable
      // 
      this.chkLedEnable.Location = new System.Drawing.Point(24, 24);
      this.chkLedEnable.Name = "chkLedEnable";
      this.chkLedEnable.Size = new System.Drawing.Size(104, 20);
      this.chkLedEnable.TabIndex = 31;
      this.chkLedEnable.Text = "Enable LED";
      this.chkLedEnable.Click += new System.EventHandler(this.chkLedEnable_Click);
      // 
      // grpLedIntantiation
      // 
      this.grpLedIntantiation.Controls.Add(this.grpLedType);
      this.grpLedIntantiation.Controls.Add(this.lblNodeId);
      this.grpLedIntantiation.Controls.Add(this.txtNodeId);
      this.grpLedIntantiation.Controls.Add(this.lblDcf);
      this.grpLedIntantiation.Controls.Add(this.btnGetDCF);
      this.grpLedIntantiation.Controls.Add(this.btnCreateLed);
      this.grpLedIntantiation.Controls.Add(this.txtDcf);
      this.grpLedIntantiation.Controls.Add(this.btnClearLed);
      this.grpLedIntantiation.Location = new System.Drawing.Point(8, 8);
      this.grpLedIntantiation.Name = "grpLedIntantiation";
      this.grpLedIntantiation.Size = new System.Drawing.Size(432, 104);
      this.grpLedIntantiation.TabIndex = 32;
      this.grpLedIntantiation.TabStop = false;
      this.grpLedIntantiation.Text = "LED Instantiation";
      // 
      // grpLedType
      // 
      this.grpLedType.Controls.Add(this.rdoLedTypeI);
      this.grpLedType.Controls.Add(this.rdoLedTypeII);
      this.grpLedType.Location = new System.Drawing.Point(344, 12);
      this.grpLedType.Name = "grpLedType";
      this.grpLedType.Size = new System.Drawing.Size(72, 80);
      this.grpLedType.TabIndex = 60;
      this.grpLedType.TabStop = false;
      this.grpLedType.Text = "LED Type";
      // 
      // rdoLedTypeI
      // 
      this.rdoLedTypeI.AutoCheck = false;
      this.rdoLedTypeI.Location = new System.Drawing.Point(16, 24);
      this.rdoLedTypeI.Name = "rdoLedTypeI";
      this.rdoLedTypeI.Size = new System.Drawing.Size(48, 24);
      this.rdoLedTypeI.TabIndex = 0;
      this.rdoLedTypeI.Text = "I";
      // 
      // rdoLedTypeII
      // 
      this.rdoLedTypeII.AutoCheck = false;
      this.rdoLedTypeII.Location = new System.Drawing.Point(16, 48);
      this.rdoLedTypeII.Name = "rdoLedTypeII";
      this.rdoLedTypeII.Size = new System.Drawing.Size(48, 24);
      this.rdoLedTypeII.TabIndex = 1;
      this.rdoLedTypeII.Text = "II";
      // 
      // lblNodeId
      // 
      this.lblNodeId.Location = new System.Drawing.Point(16, 48);
      this.lblNodeId.Name = "lblNodeId";
      this.lblNodeId.Size = new System.Drawing.Size(48, 16);
      this.lblNodeId.TabIndex = 5;
      this.lblNodeId.Text = "NodeId:";
      // 
      // txtNodeId
      // 
      this.txtNodeId.Location = new System.Drawing.Point(64, 48);
      this.txtNodeId.Name = "txtNodeId";
      this.txtNodeId.Size = new System.Drawing.Size(100, 20);
      this.txtNodeId.TabIndex = 3;
      this.txtNodeId.Text = "3D";
      // 
      // lblDcf
      // 
      this.lblDcf.Location = new System.Drawing.Point(16, 72);
      this.lblDcf.Name = "lblDcf";
      this.lblDcf.Size = new System.Drawing.Size(40, 16);
      this.lblDcf.TabIndex = 6;
      this.lblDcf.Text = "DCF:";
      // 
      // btnGetDCF
      // 
      this.btnGetDCF.Location = new System.Drawing.Point(232, 48);
      this.btnGetDCF.Name = "btnGetDCF";
      this.btnGetDCF.Size = new System.Drawing.Size(75, 23);
      this.btnGetDCF.TabIndex = 4;
      this.btnGetDCF.Text = "Get DCF";
      this.btnGetDCF.Click += new System.EventHandler(this.btnGetDCF_Click);
      // 
      // btnCreateLed
      // 
      this.btnCreateLed.Location = new System.Drawing.Point(8, 16);
      this.btnCreateLed.Name = "btnCreateLed";
      this.btnCreateLed.Size = new System.Drawing.Size(88, 23);
      this.btnCreateLed.TabIndex = 1;
      this.btnCreateLed.Text = "Create LED";
      this.btnCreateLed.Click += new System.EventHandler(this.btnCreateLed_Click);
      // 
      // txtDcf
      // 
      this.txtDcf.Location = new System.Drawing.Point(64, 72);
      this.txtDcf.Name = "txtDcf";
      this.txtDcf.Size = new System.Drawing.Size(248, 20);
      this.txtDcf.TabIndex = 2;
      this.txtDcf.Text = @"c:\temp\dcf.dcf";
      // 
      // btnClearLed
      // 
      this.btnClearLed.Location = new System.Drawing.Point(232, 16);
      this.btnClearLed.Name = "btnClearLed";
      this.btnClearLed.Size = new System.Drawing.Size(75, 23);
      this.btnClearLed.TabIndex = 42;
      this.btnClearLed.Text = "Clear";
      this.btnClearLed.Click += new System.EventHandler(this.btnClearLed_Click);
      // 
      // ofdLedDcf
      // 
      this.ofdLedDcf.Filter = @"DCF|*.dcf|All Files|*.*";
      // 
      // grpNmtState
      // 
      this.grpNmtState.Controls.Add(this.btnNmtCommand);
      this.grpNmtState.Controls.Add(this.cmbNmtCommand);
      this.grpNmtState.Controls.Add(this.btnGetNmtState);
      this.grpNmtState.Controls.Add(this.txtNmtState);
      this.grpNmtState.Location = new System.Drawing.Point(456, 8);
      this.grpNmtState.Name = "grpNmtState";
      this.grpNmtState.Size = new System.Drawing.Size(208, 104);
      this.grpNmtState.TabIndex = 33;
      this.grpNmtState.TabStop = false;
      this.grpNmtState.Text = "NMT State Machine";
      // 
      // btnNmtCommand
      // 
      this.btnNmtCommand.Location = new System.Drawing.Point(104, 16);
      this.btnNmtCommand.Name = "btnNmtCommand";
      this.btnNmtCommand.Size = new System.Drawing.Size(96, 23);
      this.btnNmtCommand.TabIndex = 12;
      this.btnNmtCommand.Text = "NMT Command";
      this.btnNmtCommand.Click += new System.EventHandler(this.btnNmtCommand_Click);
      // 
      // cmbNmtCommand
      // 
      this.cmbNmtCommand.Items.AddRange(new object[] {
                                                       "Start",
                                                       "Stop",
                                                       "PreOperational",
                                                       "Reset",
                                                       "ResetComm"});
      this.cmbNmtCommand.Location = new System.Drawing.Point(104, 48);
      this.cmbNmtCommand.Name = "cmbNmtCommand";
      this.cmbNmtCommand.Size = new System.Drawing.Size(96, 21);
      this.cmbNmtCommand.TabIndex = 11;
      // 
      // btnGetNmtState
      // 
      this.btnGetNmtState.Location = new System.Drawing.Point(8, 16);
      this.btnGetNmtState.Name = "btnGetNmtState";
      this.btnGetNmtState.Size = new System.Drawing.Size(75, 23);
      this.btnGetNmtState.TabIndex = 10;
      this.btnGetNmtState.Text = "Get State";
      this.btnGetNmtState.Click += new System.EventHandler(this.btnGetNmtState_Click);
      // 
      // txtNmtState
      // 
      this.txtNmtState.Location = new System.Drawing.Point(8, 48);
      this.txtNmtState.Name = "txtNmtState";
      this.txtNmtState.ReadOnly = true;
      this.txtNmtState.Size = new System.Drawing.Size(88, 20);
      this.txtNmtState.TabIndex = 8;
      // 
      // rdoIyCntrlExtVin
      // 
      this.rdoIyCntrlExtVin.Location = new System.Drawing.Point(16, 48);
      this.rdoIyCntrlExtVin.Name = "rdoIyCntrlExtVin";
      this.rdoIyCntrlExtVin.Size = new System.Drawing.Size(96, 24);
      this.rdoIyCntrlExtVin.TabIndex = 1;
      this.rdoIyCntrlExtVin.Text = "External Vin";
      this.rdoIyCntrlExtVin.CheckedChanged += new System.EventHandler(this.rdoIyCntrlExtVin_CheckedChanged);
      // 
      // rdoIyCntrlOd
      // 
      this.rdoIyCntrlOd.Location = new System.Drawing.Point(16, 24);
      this.rdoIyCntrlOd.Name = "rdoIyCntrlOd";
      this.rdoIyCntrlOd.Size = new System.Drawing.Size(112, 24);
      this.rdoIyCntrlOd.TabIndex = 0;
      this.rdoIyCntrlOd.Text = "ObjectDictionary";
      this.rdoIyCntrlOd.CheckedChanged += new System.EventHandler(this.rdoIyCntrlOd_CheckedChanged);
      // 
      // rdoModeConstCurrent
      // 
      this.rdoModeConstCurrent.Location = new System.Drawing.Point(16, 48);
      this.rdoModeConstCurrent.Name = "rdoModeConstCurrent";
      this.rdoModeConstCurrent.Size = new System.Drawing.Size(112, 24);
      this.rdoModeConstCurrent.TabIndex = 1;
      this.rdoModeConstCurrent.Text = "Constant Current";
      this.rdoModeConstCurrent.CheckedChanged += new System.EventHandler(this.rdoModeConstCurrent_CheckedChanged);
      // 
      // rdoModePwm
      // 
      this.rdoModePwm.Location = new System.Drawing.Point(16, 24);
      this.rdoModePwm.Name = "rdoModePwm";
      this.rdoModePwm.Size = new System.Drawing.Size(104, 24);
      this.rdoModePwm.TabIndex = 0;
      this.rdoModePwm.Text = "PWM";
      this.rdoModePwm.CheckedChanged += new System.EventHandler(this.rdoModePwm_CheckedChanged);
      // 
      // chkPulseWidth
      // 
      this.chkPulseWidth.Location = new System.Drawing.Point(152, 112);
      this.chkPulseWidth.Name = "chkPulseWidth";
      this.chkPulseWidth.Size = new System.Drawing.Size(120, 20);
      this.chkPulseWidth.TabIndex = 60;
      this.chkPulseWidth.Text = "Pulse Width Mode";
      this.chkPulseWidth.CheckedChanged += new System.EventHandler(this.chkPulseWidth_CheckedChanged);
      // 
      // rdoEdgeFalling
      // 
      this.rdoEdgeFalling.Location = new System.Drawing.Point(16, 48);
      this.rdoEdgeFalling.Name = "rdoEdgeFalling";
      this.rdoEdgeFalling.Size = new System.Drawing.Size(72, 24);
      this.rdoEdgeFalling.TabIndex = 1;
      this.rdoEdgeFalling.Text = "Falling";
      this.rdoEdgeFalling.CheckedChanged += new System.EventHandler(this.rdoEdgeFalling_CheckedChanged);
      // 
      // rdoEdgeRising
      // 
      this.rdoEdgeRising.Location = new System.Drawing.Point(16, 24);
      this.rdoEdgeRising.Name = "rdoEdgeRising";
      this.rdoEdgeRising.Size = new System.Drawing.Size(72, 24);
      this.rdoEdgeRising.TabIndex = 0;
      this.rdoEdgeRising.Text = "Rising";
      this.rdoEdgeRising.CheckedChanged += new System.EventHandler(this.rdoEdgeRising_CheckedChanged);
      // 
      // rdoSignalExtInp
      // 
      this.rdoSignalExtInp.Location = new System.Drawing.Point(16, 48);
      this.rdoSignalExtInp.Name = "rdoSignalExtInp";
      this.rdoSignalExtInp.Size = new System.Drawing.Size(96, 24);
      this.rdoSignalExtInp.TabIndex = 1;
      this.rdoSignalExtInp.Text = "External Input";
      this.rdoSignalExtInp.CheckedChanged += new System.EventHandler(this.rdoSignalExtInp_CheckedChanged);
      // 
      // rdoSignalVsync
      // 
      this.rdoSignalVsync.Location = new System.Drawing.Point(16, 24);
      this.rdoSignalVsync.Name = "rdoSignalVsync";
      this.rdoSignalVsync.Size = new System.Drawing.Size(104, 24);
      this.rdoSignalVsync.TabIndex = 0;
      this.rdoSignalVsync.Text = "VSync";
      this.rdoSignalVsync.CheckedChanged += new System.EventHandler(this.rdoSignalVsync_CheckedChanged);
      // 
      // chkPhaseLock
      // 
      this.chkPhaseLock.Location = new System.Drawing.Point(360, 24);
      this.chkPhaseLock.Name = "chkPhaseLock";
      this.chkPhaseLock.Size = new System.Drawing.Size(104, 20);
      this.chkPhaseLock.TabIndex = 0;
      this.chkPhaseLock.Text = "Phase Lock";
      this.chkPhaseLock.Click += new System.EventHandler(this.chkPhaseLock_Click);
      // 
      // chkPulseIntegration
      // 
      this.chkPulseIntegration.Location = new System.Drawing.Point(192, 24);
      this.chkPulseIntegration.Name = "chkPulseIntegration";
      this.chkPulseIntegration.Size = new System.Drawing.Size(120, 20);
      this.chkPulseIntegration.TabIndex = 57;
      this.chkPulseIntegration.Text = "Pulse Integration";
      this.chkPulseIntegration.CheckedChanged += new System.EventHandler(this.chkPulseIntegration_CheckedChanged);
      // 
      // grpLedControl
      // 
      this.grpLedControl.Controls.Add(this.grpPwmNSyncOptions);
      this.grpLedControl.Controls.Add(this.grpPwmSyncOptions);
      this.grpLedControl.Controls.Add(this.grpIntensityOptions);
      this.grpLedControl.Controls.Add(this.chkLedEnable);
      this.grpLedControl.Controls.Add(this.chkPhaseLock);
      this.grpLedControl.Controls.Add(this.chkPulseIntegration);
      this.grpLedControl.Controls.Add(this.grpModeOptions);
      this.grpLedControl.Controls.Add(this.grpCrVoltage);
      this.grpLedControl.Location = new System.Drawing.Point(8, 128);
      this.grpLedControl.Name = "grpLedControl";
      this.grpLedControl.Size = new System.Drawing.Size(656, 493);
      this.grpLedControl.TabIndex = 58;
      this.grpLedControl.TabStop = false;
      this.grpLedControl.Text = "LED Control";
      // 
      // grpPwmNSyncOptions
      // 
      this.grpPwmNSyncOptions.Controls.Add(this.pwmSlider);
      this.grpPwmNSyncOptions.Location = new System.Drawing.Point(184, 160);
      this.grpPwmNSyncOptions.Name = "grpPwmNSyncOptions";
      this.grpPwmNSyncOptions.Size = new System.Drawing.Size(152, 200);
      this.grpPwmNSyncOptions.TabIndex = 60;
      this.grpPwmNSyncOptions.TabStop = false;
      this.grpPwmNSyncOptions.Text = "PWM Non-Synced options";
      // 
      // pwmSlider
      // 
      this.pwmSlider.DecimalPlaces = 0;
      this.pwmSlider.Label = "Frequency";
      this.pwmSlider.LargeChange = 100;
      this.pwmSlider.Location = new System.Drawing.Point(6, 30);
      this.pwmSlider.Maximum = 100000;
      this.pwmSlider.Minimum = 0;
      this.pwmSlider.Name = "pwmSlider";
      this.pwmSlider.Orientation = System.Windows.Forms.Orientation.Horizontal;
      this.pwmSlider.Size = new System.Drawing.Size(122, 87);
      this.pwmSlider.TabIndex = 63;
      this.pwmSlider.TickFrequency = 10000;
      this.pwmSlider.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
      this.pwmSlider.Title = true;
      this.pwmSlider.Value = ((object)(0));
      this.pwmSlider.ValueChanged += new System.EventHandler(this.pwmSlider_ValueChanged);
      // 
      // grpPwmSyncOptions
      // 
      this.grpPwmSyncOptions.Controls.Add(this.pulseWidthSlider);
      this.grpPwmSyncOptions.Controls.Add(this.phaseSlider);
      this.grpPwmSyncOptions.Controls.Add(this.uneExtFreq);
      this.grpPwmSyncOptions.Controls.Add(this.uneVsyncFreq);
      this.grpPwmSyncOptions.Controls.Add(this.btnGetVsyncFreq);
      this.grpPwmSyncOptions.Controls.Add(this.btnGetExtFreq);
      this.grpPwmSyncOptions.Controls.Add(this.lblVsyncFreq);
      this.grpPwmSyncOptions.Controls.Add(this.lblExtFreq);
      this.grpPwmSyncOptions.Controls.Add(this.chkPulseWidth);
      this.grpPwmSyncOptions.Controls.Add(this.grpLockSignal);
      this.grpPwmSyncOptions.Controls.Add(this.grpLockEdge);
      this.grpPwmSyncOptions.Location = new System.Drawing.Point(352, 48);
      this.grpPwmSyncOptions.Name = "grpPwmSyncOptions";
      this.grpPwmSyncOptions.Size = new System.Drawing.Size(296, 312);
      this.grpPwmSyncOptions.TabIndex = 59;
      this.grpPwmSyncOptions.TabStop = false;
      this.grpPwmSyncOptions.Text = "PWM Synced Options";
      // 
      // pulseWidthSlider
      // 
      this.pulseWidthSlider.DecimalPlaces = 0;
      this.pulseWidthSlider.Label = "Pulse Width";
      this.pulseWidthSlider.LargeChange = 5;
      this.pulseWidthSlider.Location = new System.Drawing.Point(144, 142);
      this.pulseWidthSlider.Maximum = 360;
      this.pulseWidthSlider.Minimum = 0;
      this.pulseWidthSlider.Name = "pulseWidthSlider";
      this.pulseWidthSlider.Orientation = System.Windows.Forms.Orientation.Horizontal;
      this.pulseWidthSlider.Size = new System.Drawing.Size(122, 87);
      this.pulseWidthSlider.TabIndex = 73;
      this.pulseWidthSlider.TickFrequency = 36;
      this.pulseWidthSlider.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
      this.pulseWidthSlider.Title = true;
      this.pulseWidthSlider.Value = ((object)(0));
      this.pulseWidthSlider.ValueChanged += new System.EventHandler(this.pulseWidthSlider_ValueChanged);
      // 
      // phaseSlider
      // 
      this.phaseSlider.DecimalPlaces = 0;
      this.phaseSlider.Label = "Phase";
      this.phaseSlider.LargeChange = 5;
      this.phaseSlider.Location = new System.Drawing.Point(8, 142);
      this.phaseSlider.Maximum = 360;
      this.phaseSlider.Minimum = 0;
      this.phaseSlider.Name = "phaseSlider";
      this.phaseSlider.Orientation = System.Windows.Forms.Orientation.Horizontal;
      this.phaseSlider.Size = new System.Drawing.Size(122, 87);
      this.phaseSlider.TabIndex = 72;
      this.phaseSlider.TickFrequency = 36;
      this.phaseSlider.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
      this.phaseSlider.Title = true;
      this.phaseSlider.Value = ((object)(0));
      this.phaseSlider.ValueChanged += new System.EventHandler(this.phaseSlider_ValueChanged);
      // 
      // uneExtFreq
      // 
      this.uneExtFreq.AllowSpace = false;
      this.uneExtFreq.DoubleValue = double.NaN;
      this.uneExtFreq.IntValue = 0;
      this.uneExtFreq.Location = new System.Drawing.Point(144, 282);
      this.uneExtFreq.Name = "uneExtFreq";
      this.uneExtFreq.NumericTextType = BridgeTest.Controls.NumericTextType.Integer;
      this.uneExtFreq.ReadOnly = true;
      this.uneExtFreq.Size = new System.Drawing.Size(96, 20);
      this.uneExtFreq.TabIndex = 71;
      this.uneExtFreq.Text = "0";
      // 
      // uneVsyncFreq
      // 
      this.uneVsyncFreq.AllowSpace = false;
      this.uneVsyncFreq.DoubleValue = double.NaN;
      this.uneVsyncFreq.IntValue = 0;
      this.uneVsyncFreq.Location = new System.Drawing.Point(144, 251);
      this.uneVsyncFreq.Name = "uneVsyncFreq";
      this.uneVsyncFreq.NumericTextType = BridgeTest.Controls.NumericTextType.Integer;
      this.uneVsyncFreq.ReadOnly = true;
      this.uneVsyncFreq.Size = new System.Drawing.Size(96, 20);
      this.uneVsyncFreq.TabIndex = 70;
      this.uneVsyncFreq.Text = "0";
      // 
      // btnGetVsyncFreq
      // 
      this.btnGetVsyncFreq.Location = new System.Drawing.Point(248, 248);
      this.btnGetVsyncFreq.Name = "btnGetVsyncFreq";
      this.btnGetVsyncFreq.Size = new System.Drawing.Size(40, 23);
      this.btnGetVsyncFreq.TabIndex = 69;
      this.btnGetVsyncFreq.Text = "Get";
      this.btnGetVsyncFreq.Click += new System.EventHandler(this.btnGetVsyncFreq_Click);
      // 
      // btnGetExtFreq
      // 
      this.btnGetExtFreq.Location = new System.Drawing.Point(248, 280);
      this.btnGetExtFreq.Name = "btnGetExtFreq";
      this.btnGetExtFreq.Size = new System.Drawing.Size(40, 23);
      this.btnGetExtFreq.TabIndex = 68;
      this.btnGetExtFreq.Text = "Get";
      this.btnGetExtFreq.Click += new System.EventHandler(this.btnGetExtFreq_Click);
      // 
      // lblVsyncFreq
      // 
      this.lblVsyncFreq.Location = new System.Drawing.Point(16, 248);
      this.lblVsyncFreq.Name = "lblVsyncFreq";
      this.lblVsyncFreq.Size = new System.Drawing.Size(88, 24);
      this.lblVsyncFreq.TabIndex = 65;
      this.lblVsyncFreq.Text = "Sync Freq";
      this.lblVsyncFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblExtFreq
      // 
      this.lblExtFreq.Location = new System.Drawing.Point(16, 280);
      this.lblExtFreq.Name = "lblExtFreq";
      this.lblExtFreq.Size = new System.Drawing.Size(104, 24);
      this.lblExtFreq.TabIndex = 64;
      this.lblExtFreq.Text = "External Input Freq";
      this.lblExtFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // grpLockSignal
      // 
      this.grpLockSignal.Controls.Add(this.rdoSignalExtInp);
      this.grpLockSignal.Controls.Add(this.rdoSignalVsync);
      this.grpLockSignal.Location = new System.Drawing.Point(8, 24);
      this.grpLockSignal.Name = "grpLockSignal";
      this.grpLockSignal.Size = new System.Drawing.Size(128, 80);
      this.grpLockSignal.TabIndex = 62;
      this.grpLockSignal.TabStop = false;
      this.grpLockSignal.Text = "Signal";
      // 
      // grpLockEdge
      // 
      this.grpLockEdge.Controls.Add(this.rdoEdgeFalling);
      this.grpLockEdge.Controls.Add(this.rdoEdgeRising);
      this.grpLockEdge.Location = new System.Drawing.Point(144, 24);
      this.grpLockEdge.Name = "grpLockEdge";
      this.grpLockEdge.Size = new System.Drawing.Size(128, 80);
      this.grpLockEdge.TabIndex = 62;
      this.grpLockEdge.TabStop = false;
      this.grpLockEdge.Text = "Edge";
      // 
      // grpIntensityOptions
      // 
      this.grpIntensityOptions.Controls.Add(this.txtExtVinVoltage);
      this.grpIntensityOptions.Controls.Add(this.lblExtVinV);
      this.grpIntensityOptions.Controls.Add(this.grpIntensityCntrlOptions);
      this.grpIntensityOptions.Controls.Add(this.grpLightLevel);
      this.grpIntensityOptions.Location = new System.Drawing.Point(8, 48);
      this.grpIntensityOptions.Name = "grpIntensityOptions";
      this.grpIntensityOptions.Size = new System.Drawing.Size(168, 318);
      this.grpIntensityOptions.TabIndex = 58;
      this.grpIntensityOptions.TabStop = false;
      this.grpIntensityOptions.Text = "Intensity Options";
      // 
      // grpIntensityCntrlOptions
      // 
      this.grpIntensityCntrlOptions.Controls.Add(this.rdoIyCntrlOd);
      this.grpIntensityCntrlOptions.Controls.Add(this.rdoIyCntrlExtVin);
      this.grpIntensityCntrlOptions.Location = new System.Drawing.Point(16, 24);
      this.grpIntensityCntrlOptions.Name = "grpIntensityCntrlOptions";
      this.grpIntensityCntrlOptions.Size = new System.Drawing.Size(144, 80);
      this.grpIntensityCntrlOptions.TabIndex = 62;
      this.grpIntensityCntrlOptions.TabStop = false;
      this.grpIntensityCntrlOptions.Text = "Control";
      // 
      // grpLightLevel
      // 
      this.grpLightLevel.Controls.Add(this.llcSlider);
      this.grpLightLevel.Location = new System.Drawing.Point(16, 112);
      this.grpLightLevel.Name = "grpLightLevel";
      this.grpLightLevel.Size = new System.Drawing.Size(136, 159);
      this.grpLightLevel.TabIndex = 63;
      this.grpLightLevel.TabStop = false;
      this.grpLightLevel.Text = "Light Level";
      // 
      // llcSlider
      // 
      this.llcSlider.DecimalPlaces = 2;
      this.llcSlider.Label = "Light Level Pct";
      this.llcSlider.LargeChange = 10;
      this.llcSlider.Location = new System.Drawing.Point(8, 30);
      this.llcSlider.Maximum = 100;
      this.llcSlider.Minimum = 0;
      this.llcSlider.Name = "llcSlider";
      this.llcSlider.Orientation = System.Windows.Forms.Orientation.Horizontal;
      this.llcSlider.Size = new System.Drawing.Size(122, 87);
      this.llcSlider.TabIndex = 62;
      this.llcSlider.TickFrequency = 10;
      this.llcSlider.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
      this.llcSlider.Title = true;
      this.llcSlider.Value = ((object)(0));
      this.llcSlider.ValueChanged += new System.EventHandler(this.llcSlider_ValueChanged);
      // 
      // grpModeOptions
      // 
      this.grpModeOptions.Controls.Add(this.rdoModeConstCurrent);
      this.grpModeOptions.Controls.Add(this.rdoModePwm);
      this.grpModeOptions.Location = new System.Drawing.Point(184, 72);
      this.grpModeOptions.Name = "grpModeOptions";
      this.grpModeOptions.Size = new System.Drawing.Size(152, 80);
      this.grpModeOptions.TabIndex = 61;
      this.grpModeOptions.TabStop = false;
      this.grpModeOptions.Text = "Mode Options";
      // 
      // grpCrVoltage
      // 
      this.grpCrVoltage.Controls.Add(this.uneMaxFwVolt);
      this.grpCrVoltage.Controls.Add(this.uneMaxPeakCurrent);
      this.grpCrVoltage.Controls.Add(this.uneMaxAvgCurrent);
      this.grpCrVoltage.Controls.Add(this.txtActAvgCurrent);
      this.grpCrVoltage.Controls.Add(this.txtActPeakCurrent);
      this.grpCrVoltage.Controls.Add(this.txtActFwVolt);
      this.grpCrVoltage.Controls.Add(this.lblFwVolt);
      this.grpCrVoltage.Controls.Add(this.lblPeakCurrent);
      this.grpCrVoltage.Controls.Add(this.lblAvgCurrent);
      this.grpCrVoltage.Controls.Add(this.lblCurrVoltActual);
      this.grpCrVoltage.Controls.Add(this.lblCurrVoltMax);
      this.grpCrVoltage.Location = new System.Drawing.Point(6, 372);
      this.grpCrVoltage.Name = "grpCrVoltage";
      this.grpCrVoltage.Size = new System.Drawing.Size(328, 110);
      this.grpCrVoltage.TabIndex = 59;
      this.grpCrVoltage.TabStop = false;
      this.grpCrVoltage.Text = "Current/Voltage";
      // 
      // uneMaxFwVolt
      // 
      this.uneMaxFwVolt.Location = new System.Drawing.Point(216, 57);
      this.uneMaxFwVolt.Name = "uneMaxFwVolt";
      this.uneMaxFwVolt.Size = new System.Drawing.Size(64, 20);
      this.uneMaxFwVolt.TabIndex = 28;
      this.uneMaxFwVolt.ValueChanged += new System.EventHandler(this.uneMaxFwVolt_ValueChanged);
      // 
      // uneMaxPeakCurrent
      // 
      this.uneMaxPeakCurrent.Location = new System.Drawing.Point(144, 57);
      this.uneMaxPeakCurrent.Name = "uneMaxPeakCurrent";
      this.uneMaxPeakCurrent.Size = new System.Drawing.Size(64, 20);
      this.uneMaxPeakCurrent.TabIndex = 27;
      this.uneMaxPeakCurrent.ValueChanged += new System.EventHandler(this.uneMaxPeakCurrent_ValueChanged);
      // 
      // uneMaxAvgCurrent
      // 
      this.uneMaxAvgCurrent.Location = new System.Drawing.Point(72, 57);
      this.uneMaxAvgCurrent.Name = "uneMaxAvgCurrent";
      this.uneMaxAvgCurrent.Size = new System.Drawing.Size(64, 20);
      this.uneMaxAvgCurrent.TabIndex = 26;
      this.uneMaxAvgCurrent.ValueChanged += new System.EventHandler(this.uneMaxAvgCurrent_ValueChanged);
      // 
      // frmLed
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(672, 633);
      this.Controls.Add(this.grpLedControl);
      this.Controls.Add(this.grpNmtState);
      this.Controls.Add(this.grpLedIntantiation);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "frmLed";
      this.Text = "LED";
      this.Load += new System.EventHandler(this.frmLed_Load);
      this.grpLedIntantiation.ResumeLayout(false);
      this.grpLedIntantiation.PerformLayout();
      this.grpLedType.ResumeLayout(false);
      this.grpNmtState.ResumeLayout(false);
      this.grpNmtState.PerformLayout();
      this.grpLedControl.ResumeLayout(false);
      this.grpPwmNSyncOptions.ResumeLayout(false);
      this.grpPwmSyncOptions.ResumeLayout(false);
      this.grpPwmSyncOptions.PerformLayout();
      this.grpLockSignal.ResumeLayout(false);
      this.grpLockEdge.ResumeLayout(false);
      this.grpIntensityOptions.ResumeLayout(false);
      this.grpIntensityOptions.PerformLayout();
      this.grpIntensityCntrlOptions.ResumeLayout(false);
      this.grpLightLevel.ResumeLayout(false);
      this.grpModeOptions.ResumeLayout(false);
      this.grpCrVoltage.ResumeLayout(false);
      this.grpCrVoltage.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uneMaxFwVolt)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneMaxPeakCurrent)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneMaxAvgCurrent)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// Builds the controls and sets the icon but leaves the bridge null, so SetEnabledControls
    /// disables every top-level control when this form loads.
    /// </summary>
    public frmLed()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      CustomInitializeComponent();
    }
    /// <summary>
    /// Chains to the parameterless constructor first, so all controls exist before the bridge and
    /// the marshalling delegates are stored.
    /// </summary>
    public frmLed(frmBridgeMain f, EllalinCanBridge bridge)
      : this()
    {
      this.parentForm = f;
      this.ellalinCanBridge = bridge;
      averageCurrentChangedHandler = new EventHandler<Ellalin.Metrology.Can.DS401.AnalogInput16ChangedEventArgs>(OnAverageCurrentChanged);
      peakCurrentChangedHandler = new EventHandler<Ellalin.Metrology.Can.DS401.AnalogInput16ChangedEventArgs>(OnPeakCurrentChanged);
      forwardVoltageChangedHandler = new EventHandler<Ellalin.Metrology.Can.DS401.AnalogInput16ChangedEventArgs>(OnForwardVoltageChanged);
    }
    /// <summary>
    /// Shared by all instances; reads embedded bitmap resources from the executing assembly.
    /// </summary>
    static System.Resources.ResourceManager imageResourceManager = new System.Resources.ResourceManager("BridgeTest.BitMapResources", System.Reflection.Assembly.GetExecutingAssembly());
    /// <summary>
    /// The as cast yields null rather than throwing when the resource is not an Icon.
    /// </summary>
    private void CustomInitializeComponent()
		{ 
      this.Icon = imageResourceManager.GetObject("Icons.Bulb") as System.Drawing.Icon;
		}
    private void btnCreateLed_Click(object sender, System.EventArgs e)
    {
      // The node id text is read as hex, so the default "3D" gives 61; the text must be hex digits
      // for a value no larger than FF.
      byte nodeid = byte.Parse(this.txtNodeId.Text, System.Globalization.NumberStyles.AllowHexSpecifier);

      DeviceConfiguration dc = null;
      DcfReader dcfr;
      // Only DCF and INI parsing errors are handled. They show a message and return before llc is
      // touched, so a previously created LED stays active.
      try
      {
        dcfr = new DcfReader(this.txtDcf.Text);
        dc = dcfr.Read();
      }
      catch (DcfException ex)
      {
        MessageBox.Show(ex.Message, "DCF Error");
        return;
      }
      catch (IniFileException ex)
      {
        MessageBox.Show(ex.Message, "DCF Error");
        return;
      }

      // The device is built on EllalinCanBridge.Instance, not on the bridge passed to the
      // constructor.
      IDS301Device node = new EllalinCanDS301Device(nodeid, dc, EllalinCanBridge.Instance);
      // The old controller is disposed before its replacement is assigned, so only one controller
      // at a time holds the node.
      if (this.llc != null)
        this.llc.Dispose();
      this.llc = new LedLlc(node);
      this.llc.AverageCurrentChanged += new EventHandler<Ellalin.Metrology.Can.DS401.AnalogInput16ChangedEventArgs>(llc_AverageCurrentChanged);
      this.llc.PeakCurrentChanged += new EventHandler<Ellalin.Metrology.Can.DS401.AnalogInput16ChangedEventArgs>(llc_PeakCurrentChanged);
      this.llc.ForwardVoltageChanged += new EventHandler<Ellalin.Metrology.Can.DS401.AnalogInput16ChangedEventArgs>(llc_ForwardVoltageChanged);
      // The event handlers are attached before Initialize. SetControlValues must run before
      // SetEnabledControls because the enabling rules read the checked states that it loads.
      this.llc.Initialize();
      this.SetControlValues();
      this.SetEnabledControls();
      // Node id and DCF path are saved only after a successful create; frmLed_Load reads the same
      // keys back.
      ConfigurationSettings settings = ConfigFile.AppSettings;
      if (settings != null)
      {
        settings["led", "nodeid"] = this.txtNodeId.Text;
        settings["led", "dcf"] = this.txtDcf.Text;
        settings.Save();
      }
    }

    private void btnGetDCF_Click(object sender, System.EventArgs e)
    {
      // The path changes only when the dialog returns OK; cancelling keeps the old text.
      if(this.ofdLedDcf.ShowDialog() == DialogResult.OK)
        this.txtDcf.Text = this.ofdLedDcf.FileName;
    }

    private void btnNmtCommand_Click(object sender, System.EventArgs e)
    {
        // With no selection the index is -1 and nothing is sent.
        if(this.cmbNmtCommand.SelectedIndex>= 0)
        {
          // Adding 1 maps the combo order onto the enum, so Start (index 0) becomes (NmtCommand)1
          // and ResetComm (index 4) becomes (NmtCommand)5.
          NmtCommand nmtCommand = (NmtCommand)(cmbNmtCommand.SelectedIndex + 1);
          // Parses the same hex text as the create handler and widens it to int for SetNodeState.
          int nodeId = Convert.ToByte(this.txtNodeId.Text, 16);
          ellalinCanBridge.SetNodeState(nodeId, nmtCommand);
        }
    }

    private void btnGetNmtState_Click(object sender, System.EventArgs e)
    {
      byte nodeId = Convert.ToByte(this.txtNodeId.Text, 16);
      // A node id of 0 is skipped, so the state box is filled only for a nonzero id.
      if(nodeId != 0)
      {
        this.txtNmtState.Text = ellalinCanBridge.GetNodeState(nodeId).ToString();
      }
    }
    /// <summary>
    /// Recomputes enabling from bridge connection, llc presence and the checked states. Later
    /// blocks override earlier ones, so the order of the blocks matters when adding rules.
    /// </summary>
    private void SetEnabledControls()
    {
      // Without a connected bridge every top-level group is disabled and no other rule runs.
      if (this.ellalinCanBridge == null || ! this.ellalinCanBridge.IsConnected)
      {
        foreach (Control control in this.Controls)
          control.Enabled = false;
        return;
      }

      if(this.llc == null)
      {
        this.grpNmtState.Enabled = false;
        this.grpLedControl.Enabled = false;
      }
      else
      {
        this.grpNmtState.Enabled = true;
        this.grpLedControl.Enabled = true;
      }

      if(this.llc != null)
      {
        // With the LED switched off, every option group is disabled. grpCrVoltage is not switched
        // off in this branch; it is switched on only in the else branch.
        if (this.chkLedEnable.Checked == false)
        {
          this.grpIntensityOptions.Enabled = false;
          this.grpPwmNSyncOptions.Enabled = false;
          this.grpPwmSyncOptions.Enabled = false;
          this.grpModeOptions.Enabled = false;
          this.chkPhaseLock.Enabled = false;
          this.chkPulseIntegration.Enabled = false;
        }
        else
        {
          this.grpIntensityOptions.Enabled = true;
          this.grpModeOptions.Enabled = true;
          this.chkPhaseLock.Enabled = true;
          this.grpCrVoltage.Enabled = true;
          this.chkPulseIntegration.Enabled = true;
        }
      }

      // The rules below apply only when an LED exists and is enabled; otherwise the states set
      // above stand.
      if (this.llc != null && this.chkLedEnable.Checked)
      {

        // Exactly one intensity source is editable: the external Vin text box or the light level
        // slider.
        if (this.rdoIyCntrlExtVin.Checked == true)
        {
          this.lblExtVinV.Enabled = true;
          this.txtExtVinVoltage.Enabled = true;
          this.grpLightLevel.Enabled = false;
        }
        else
        {
          this.grpLightLevel.Enabled = true;
          this.lblExtVinV.Enabled = false;
          this.txtExtVinVoltage.Enabled = false;
        }

        // Constant current mode disables every PWM-related control, including phase lock and pulse
        // integration.
        if (this.rdoModeConstCurrent.Checked == true)
        {
          this.grpPwmSyncOptions.Enabled = false;
          this.grpPwmNSyncOptions.Enabled = false;
          this.chkPhaseLock.Enabled = false;
          this.chkPulseIntegration.Enabled = false;
        }
        else
        {
          //if pulse integration is on, can not turn on phase lock
          if (this.chkPulseIntegration.Checked)
          {
            this.chkPhaseLock.Enabled = false;
            this.grpPwmSyncOptions.Enabled = false;
          }
          else
          {
            this.chkPhaseLock.Enabled = true;
            // Phase lock and pulse integration exclude each other. Integration disables phase lock
            // above, and phase lock disables integration here.
            if (this.chkPhaseLock.Checked == true)
            {
              this.grpPwmSyncOptions.Enabled = true;
              this.grpPwmNSyncOptions.Enabled = false;
              this.chkPulseIntegration.Enabled = false;
              //Type II specific options
              if (llc.CommunicationProfile.Identity.ProductCode == 645010701u)
              {
                // The pulse width slider follows its check box.
                this.chkPulseWidth.Enabled = true;
                if (this.chkPulseWidth.Checked)
                  this.pulseWidthSlider.Enabled = true;
                else
                  this.pulseWidthSlider.Enabled = false;
                // The frequency row follows the lock signal. With VSync checked, the VSync label,
                // box and Get button are enabled and the external input row is disabled; with
                // External Input checked it is the other way round.
                this.lblExtFreq.Enabled = !this.rdoSignalVsync.Checked;
                this.uneExtFreq.Enabled = !this.rdoSignalVsync.Checked;
                this.btnGetExtFreq.Enabled = !this.rdoSignalVsync.Checked;
                this.lblVsyncFreq.Enabled = this.rdoSignalVsync.Checked;
                this.uneVsyncFreq.Enabled = this.rdoSignalVsync.Checked;
                this.btnGetVsyncFreq.Enabled = this.rdoSignalVsync.Checked;
              }
              else
              {
                // For any other product code, all Type II extras are disabled.
                this.chkPulseWidth.Enabled = false;
                this.pulseWidthSlider.Enabled = false;
                this.lblExtFreq.Enabled = false;
                this.lblVsyncFreq.Enabled = false;
                this.uneExtFreq.Enabled = false;
                this.uneVsyncFreq.Enabled = false;
                this.btnGetExtFreq.Enabled = false;
                this.btnGetVsyncFreq.Enabled = false;
              }
            }
            else
            {
              // Without phase lock, only the free-running frequency slider is usable.
              this.grpPwmSyncOptions.Enabled = false;
              this.grpPwmNSyncOptions.Enabled = true;
            }
          }
        }
      }
    }

    /// <summary>
    /// Copies device state into the controls and does nothing when llc is null. Setting Checked on
    /// radios and on the pulse check boxes raises CheckedChanged when the value changes, and those
    /// handlers recompute enabling and write the same value back to llc; only slider writes are
    /// suppressed by userChange.
    /// </summary>
    private void SetControlValues()
    {
      if(this.llc != null)
      {

        this.txtNmtState.Text = this.llc.NmtState.ToString();
        // The type radios have AutoCheck off, so only this code sets them, based on the product
        // code.
        if (llc.CommunicationProfile.Identity.ProductCode == 645010701u)
        {
          this.rdoLedTypeII.Checked = true;
          this.rdoLedTypeI.Checked = false;
        }
        else
        {
          this.rdoLedTypeI.Checked = true;
          this.rdoLedTypeII.Checked = false;
        }
        this.chkLedEnable.Checked = this.llc.IsEnabled ? true : false;
        float pct = llc.GetLightLevelPercent();
        // While this is false, setting llcSlider to 42.5 for example does not call
        // SetLightLevelPercent.
        userChange = false;
        this.llcSlider.Value = pct;
        this.pwmSlider.Maximum = Convert.ToInt32(llc.MaxPwmFrequency);
        // Ticks are a tenth of the range by integer division; a maximum of 20000 gives ticks every
        // 2000.
        this.pwmSlider.TickFrequency = (int)(this.pwmSlider.Maximum / 10);
        this.pwmSlider.Minimum = Convert.ToInt32(llc.MinPwmFrequency);
        this.pwmSlider.Value = llc.GetPwmFrequency();
        this.phaseSlider.Value = llc.GetPwmPhase();
        userChange = true;
        // Pulse integration, pulse width and sync frequency values are read only for the product
        // code treated as Type II.
        if (llc.CommunicationProfile.Identity.ProductCode == 645010701u)
        {
          this.chkPulseIntegration.Checked = this.llc.IsPulseIntegrated ? true : false;
          this.chkPulseWidth.Checked = this.llc.IsPulseWidthMode ? true : false;
          userChange = false;
          // The maximum is floored before conversion, so 359.7 becomes 359.
          this.pulseWidthSlider.Maximum = Convert.ToInt32(Math.Floor(llc.MaxPulseWidth));
          this.pulseWidthSlider.TickFrequency = (int)(this.pulseWidthSlider.Maximum / 10);
          this.pulseWidthSlider.Value = llc.GetPulseWidth();
          userChange = true;
          // Formatting with three decimals and parsing back rounds the value, so 59.94006 is shown
          // as 59.94.
          this.uneVsyncFreq.DoubleValue = Convert.ToDouble(llc.GetVsyncFrequency().ToString("f3"));
          this.uneExtFreq.DoubleValue = Convert.ToDouble(llc.GetExternalSyncFrequency().ToString("f3"));
        }
        // Maximum is assigned before Value because a NumericUpDown throws when Value lies above
        // Maximum. The Value assignment raises ValueChanged when the value changes, which sends
        // the same limit back to the device.
        this.uneMaxAvgCurrent.Maximum = llc.GetMaxAverageCurrentLimit();
        this.uneMaxAvgCurrent.Value = llc.GetMaxAverageCurrentLimit();
        this.uneMaxPeakCurrent.Maximum = llc.GetMaxPeakCurrentLimit();
        this.uneMaxPeakCurrent.Value = llc.GetMaxPeakCurrentLimit();
        this.uneMaxFwVolt.Maximum = llc.GetMaxForwardVoltageLimit();
        this.uneMaxFwVolt.Value = llc.GetMaxForwardVoltageLimit(); ;
        this.txtActAvgCurrent.Text = llc.GetAverageCurrent().ToString();
        this.txtActPeakCurrent.Text = llc.GetPeakCurrent().ToString();
        this.txtActFwVolt.Text = llc.GetForwardVoltage().ToString();

        // These assignments trigger the radio handlers, which write the same setting back to llc
        // and recompute enabling.
        if (this.llc.IsExternalVinControlEnabled)
          this.rdoIyCntrlExtVin.Checked = true;
        else
          this.rdoIyCntrlOd.Checked = true;


        // chkPhaseLock reacts to Click, which setting Checked does not raise, so this line makes
        // no device write.
        this.chkPhaseLock.Checked = this.llc.IsPwmPhaseLocked ? true : false;

        if(this.llc.ModeOfOperation == LedModeOfOperation.Pwm)
          this.rdoModePwm.Checked = true;
        else
          this.rdoModeConstCurrent.Checked = true;

        if(this.llc.PhaseLockEdge == PhaseLockEdge.Rising)
          this.rdoEdgeRising.Checked = true;
        else
          this.rdoEdgeFalling.Checked = true;

        if(this.llc.PhaseLockSignal == LedPhaseLockSignal.VsyncSquare)
          this.rdoSignalVsync.Checked = true;
        else
          this.rdoSignalExtInp.Checked = true;

      }
    }    

    /// <summary>
    /// The raw 16-bit reading is shown without scaling; these methods run on the UI thread through
    /// the On handlers.
    /// </summary>
    private void UpdateAverageCurrent(short value)
    {
      this.txtActAvgCurrent.Text = value.ToString();
    }
    private void UpdatePeakCurrent(short value)
    {
      this.txtActPeakCurrent.Text = value.ToString();
    }
    private void UpdateForwardVoltage(short value)
    {
      this.txtActFwVolt.Text = value.ToString();
    }

    private void llc_AvgCurrent(object sender, uint avgCurrent)
    {
    }

    private void rdoLedEnable_Click(object sender, System.EventArgs e)
    {
      this.llc.IsEnabled = true;
    }

    private void rdoLedDisable_Click(object sender, System.EventArgs e)
    {
      this.llc.IsEnabled = false;
    }

    /// <summary>
    /// The value is read before the guard and is simply discarded while userChange is false.
    /// </summary>
    private void llcSlider_ValueChanged(object sender, EventArgs e)
    {
      float value = Convert.ToSingle(this.llcSlider.Value);
      if(userChange == true)
        llc.SetLightLevelPercent(value);
    }

    private void pwmSlider_ValueChanged(object sender, EventArgs e)
    {
      uint value = Convert.ToUInt32(this.pwmSlider.Value);
      if (userChange == true)
        llc.SetPwmFrequency(value);
    }

    private void phaseSlider_ValueChanged(object sender, EventArgs e)
    {
      uint value = Convert.ToUInt32(this.phaseSlider.Value);
      if (userChange == true)
        llc.SetPwmPhase(value);
    }

    private void pulseWidthSlider_ValueChanged(object sender, EventArgs e)
    {
      float value = Convert.ToSingle(this.pulseWidthSlider.Value);
      if (userChange == true)
        llc.SetPulseWidth(value);
    }
    /// <summary>
    /// The limit is written on every value change, including the assignments made in
    /// SetControlValues; Convert.ToInt32 rounds a fractional decimal half to even.
    /// </summary>
    private void uneMaxAvgCurrent_ValueChanged(object sender, System.EventArgs e)
    {
      llc.SetMaxAverageCurrentLimit(Convert.ToInt32(uneMaxAvgCurrent.Value));            
    }

    private void uneMaxPeakCurrent_ValueChanged(object sender, System.EventArgs e)
    {
      llc.SetMaxPeakCurrentLimit(Convert.ToInt32(uneMaxPeakCurrent.Value));
    }

    private void uneMaxFwVolt_ValueChanged(object sender, System.EventArgs e)
    {
      llc.SetMaxForwardVoltageLimit(Convert.ToInt32(uneMaxFwVolt.Value));
    }

    /// <summary>
    /// Click is raised only by user interaction, so this is the only place that changes the
    /// device's enabled state from this form.
    /// </summary>
    private void chkLedEnable_Click(object sender, EventArgs e)
    {
      if (this.chkLedEnable.Checked)
        this.llc.IsEnabled = true;
      else
        this.llc.IsEnabled = false;
      this.SetEnabledControls();
    }

    /// <summary>
    /// After the controller is disposed and cleared, SetEnabledControls disables the NMT and LED
    /// control groups while instantiation stays usable.
    /// </summary>
    private void btnClearLed_Click(object sender, EventArgs e)
    {
      if (this.llc != null)
      {
        this.llc.Dispose();
        this.llc = null;
      }
      this.SetEnabledControls();
    }

    /// <summary>
    /// Enabling is computed first, then saved settings replace the designer defaults; a key that
    /// returns null keeps the default text.
    /// </summary>
    private void frmLed_Load(object sender, EventArgs e)
    {
      this.SetEnabledControls();
      ConfigurationSettings settings = ConfigFile.AppSettings;
      if (settings != null)
      {
        string nodeId = settings["led", "nodeid"];
        if (nodeId != null)
          this.txtNodeId.Text = nodeId;
        string dcf = settings["led", "dcf"];
        if (dcf != null)
          this.txtDcf.Text = dcf;

      }

    }

    /// <summary>
    /// In each radio pair both buttons raise CheckedChanged, but only the one now checked writes,
    /// so a selection causes one device write.
    /// </summary>
    private void rdoIyCntrlOd_CheckedChanged(object sender, System.EventArgs e)
    {
      this.SetEnabledControls();
      if (this.rdoIyCntrlOd.Checked)
        this.llc.IsExternalVinControlEnabled = false;
    }

    private void rdoIyCntrlExtVin_CheckedChanged(object sender, System.EventArgs e)
    {
      this.SetEnabledControls();
      if (this.rdoIyCntrlExtVin.Checked)
        this.llc.IsExternalVinControlEnabled = true;
    }

    private void rdoModePwm_CheckedChanged(object sender, System.EventArgs e)
    {
      this.SetEnabledControls();
      if (this.rdoModePwm.Checked)
        this.llc.ModeOfOperation = LedModeOfOperation.Pwm;
    }

    private void rdoModeConstCurrent_CheckedChanged(object sender, System.EventArgs e)
    {
      this.SetEnabledControls();
      if (this.rdoModeConstCurrent.Checked)
        this.llc.ModeOfOperation = LedModeOfOperation.ConstantCurrent;
    }

    /// <summary>
    /// SetEnabledControls runs before the write and already sees the new Checked value.
    /// </summary>
    private void chkPhaseLock_Click(object sender, System.EventArgs e)
    {
      this.SetEnabledControls();
      if (this.chkPhaseLock.Checked)
        this.llc.IsPwmPhaseLocked = true;
      else
        this.llc.IsPwmPhaseLocked = false;
    }

    private void rdoSignalVsync_CheckedChanged(object sender, System.EventArgs e)
    {
      this.SetEnabledControls();
      if (this.rdoSignalVsync.Checked)
        this.llc.PhaseLockSignal = LedPhaseLockSignal.VsyncSquare;
    }

    private void rdoSignalExtInp_CheckedChanged(object sender, System.EventArgs e)
    {
      this.SetEnabledControls();
      if (this.rdoSignalExtInp.Checked)
        this.llc.PhaseLockSignal = LedPhaseLockSignal.ExtInput;
    }

    private void rdoEdgeFalling_CheckedChanged(object sender, System.EventArgs e)
    {
      this.SetEnabledControls();
      if (this.rdoEdgeFalling.Checked)
        this.llc.PhaseLockEdge = PhaseLockEdge.Falling;
    }

    private void rdoEdgeRising_CheckedChanged(object sender, System.EventArgs e)
    {
      this.SetEnabledControls();
      if (this.rdoEdgeRising.Checked)
        this.llc.PhaseLockEdge = PhaseLockEdge.Rising;
    }

    private void chkPulseWidth_CheckedChanged(object sender, EventArgs e)
    {
      SetEnabledControls();
      if (this.chkPulseWidth.Checked)
        this.llc.IsPulseWidthMode = true;
      else
        this.llc.IsPulseWidthMode = false;
    }

    private void chkPulseIntegration_CheckedChanged(object sender, EventArgs e)
    {
      SetEnabledControls();
      if (this.chkPulseIntegration.Checked)
        this.llc.IsPulseIntegrated = true;
      else
        this.llc.IsPulseIntegrated = false;
    }

    /// <summary>
    /// A device query failure clears the box instead of leaving a stale value; unlike
    /// SetControlValues, the value is shown without rounding.
    /// </summary>
    private void btnGetVsyncFreq_Click(object sender, EventArgs e)
    {
      try
      {
        this.uneVsyncFreq.DoubleValue = llc.GetVsyncFrequency();
      }
      catch (EllalinCanOpenException)
      {
        this.uneVsyncFreq.Text = string.Empty;
      }
    }

    private void btnGetExtFreq_Click(object sender, EventArgs e)
    {
      try
      {
        this.uneExtFreq.DoubleValue = llc.GetExternalSyncFrequency();
      }
      catch (EllalinCanOpenException)
      {
        this.uneExtFreq.Text = string.Empty;
      }
    }

    /// <summary>
    /// Device events may be raised off the UI thread. BeginInvoke queues the prebuilt delegate on
    /// the form's thread without blocking the raiser.
    /// </summary>
    void llc_AverageCurrentChanged(object sender, Ellalin.Metrology.Can.DS401.AnalogInput16ChangedEventArgs e)
    {
      this.BeginInvoke(averageCurrentChangedHandler, new object[] { sender, e });
    }

    /// <summary>
    /// Runs on the UI thread; e.Input is the short reading passed to the text box updater.
    /// </summary>
    void OnAverageCurrentChanged(object sender, Ellalin.Metrology.Can.DS401.AnalogInput16ChangedEventArgs e)
    {
      UpdateAverageCurrent(e.Input);
    }

    void llc_PeakCurrentChanged(object sender, Ellalin.Metrology.Can.DS401.AnalogInput16ChangedEventArgs e)
    {
      this.BeginInvoke(peakCurrentChangedHandler, new object[] { sender, e });
    }

    void OnPeakCurrentChanged(object sender, Ellalin.Metrology.Can.DS401.AnalogInput16ChangedEventArgs e)
    {
      UpdatePeakCurrent(e.Input);
    }

    void llc_ForwardVoltageChanged(object sender, Ellalin.Metrology.Can.DS401.AnalogInput16ChangedEventArgs e)
    {
      this.BeginInvoke(forwardVoltageChangedHandler, new object[] { sender, e });
    }

    void OnForwardVoltageChanged(object sender, Ellalin.Metrology.Can.DS401.AnalogInput16ChangedEventArgs e)
    {
      UpdateForwardVoltage(e.Input);
    }
}
}
