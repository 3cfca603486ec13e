/*
 * Builds a test node from the DCF file picked in the node builder, then reads and writes the
 * bridge's ramps, limits, I/O, state and configuration through form controls. CreateNode reads the
 * DCF, wraps one device in both a bridge node and a ramp node, initializes them and fills the
 * controls. ClearNode disposes both and disables their control groups. The two node fields are set
 * and cleared together. Most handlers use them without null checks, and SetEnabledControls
 * disables the groups that hold those handlers while the nodes are null. Ramp state events are
 * moved onto the UI thread with BeginInvoke. Bridge limits go as raw SDO reads and writes to node
 * 127, index 0x2100, sub-indices 1 to 5.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Ellalin.Metrology.Can.Configuration;
using Ellalin.Metrology.Can.Device;
using Ellalin.Metrology.Can.Dcf;
using Ellalin.Metrology.Can.DS301;
using Ellalin.Metrology.Common;
using Ellalin.Metrology.Can.EllalinCan.Bridge;

namespace BridgeTest.Device
{
    public partial class frmVirtualNode : Form
    {
        /// <summary>
        /// Bridge handed in by the main form. SetEnabledControls checks its connection, and the
        /// limit SDO reads and writes go through it. It stays null when only the parameterless
        /// constructor runs.
        /// </summary>
        EllalinCanBridge ellalinCanBridge;
        /// <summary>
        /// Receives the download timing message through logStatus.
        /// </summary>
        frmBridgeMain parentForm;
        /// <summary>
        /// Ramp view of the same device that virtualNode wraps. It is created in CreateNode and
        /// disposed in ClearNode or when the form is disposed.
        /// </summary>
        private EllalinBridgeRampNode ramper;
        private EllalinCanBridgeNode virtualNode;
        /// <summary>
        /// Kept as a field so vn_OnRampStateChange can pass it to BeginInvoke. Its target,
        /// OnRampStateChanged, then runs on the form's UI thread.
        /// </summary>
        private EventHandler<RampStateChangedEventArgs> rampStateChangedHandler;

        public frmVirtualNode()
        {
            InitializeComponent();
            rampStateChangedHandler = OnRampStateChanged;
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the designer controls and the ramp state
        /// delegate exist before the bridge is stored.
        /// </summary>
        public frmVirtualNode(frmBridgeMain f, EllalinCanBridge bridge)
            : this()
        {
            parentForm = f;
            ellalinCanBridge = bridge;
        }

        /// <summary>
        /// A DcfException or IniFileException while reading shows a message and returns, so neither
        /// node field is assigned. Any other exception propagates out of the event.
        /// </summary>
        private void nodeCreator_CreateNode(object sender, EventArgs e)
        {
            byte nodeId = nodeBuilder.NodeId;
            DcfReader dcfReader = new DcfReader( nodeBuilder.DcfFileName );
            DeviceConfiguration deviceconfig;
            try
            {
                deviceconfig = dcfReader.Read();
            }
            catch (DcfException err)
            {
                MessageBox.Show(err.Message, "DCF Error");
                return;
            }
            catch (IniFileException err)
            {
                MessageBox.Show(err.Message, "DCF Error");
                return;
            }

            // The device talks through EllalinCanBridge.Instance. The limit SDOs use the
            // ellalinCanBridge field passed to the constructor.
            IDS301Device device = new EllalinCanDS301Device( nodeId, deviceconfig, EllalinCanBridge.Instance ); 
            virtualNode = new EllalinCanBridgeNode( device );

            ramper = new EllalinBridgeRampNode( device );
            // The handler is attached before either Initialize call, so it is in place for any
            // state change raised from then on.
            ramper.RampStateChanged += vn_OnRampStateChange;

            virtualNode.Initialize();
            ramper.Initialize();

            nodeBuilder.ActiveNode = virtualNode; // Must be called before SetControlValues() and SetEnabledControls()
            SetControlValues();
            SetEnabledControls();
        }

        /// <summary>
        /// Each field is nulled after disposal, so the null checks here and in Dispose stay correct
        /// when clear is pressed more than once. The controls keep their last values but become
        /// disabled.
        /// </summary>
        private void nodeCreator_ClearNode(object sender, EventArgs e)
        {
            if (virtualNode != null)
            {
                virtualNode.Dispose();
                virtualNode = null;
            }

            if (ramper != null)
            {
                ramper.Dispose();
                ramper = null;
            }

            SetEnabledControls();
        }

        /// <summary>
        /// Sets all of the values of the device specific controls.
        /// </summary>
        private void SetControlValues()
        {
            // Both halves read from the device, so virtualNode and ramper must both exist. The
            // ramp half also reads the scanner settings from virtualNode.
            SetPowfocRampControlValues();
            SetBridgeControlValues();
        }


        #region PowfocRamp Methods
        /// <summary>
        /// Sets each of the controls to the current values for the bridge ramper.
        /// </summary>
        private void SetPowfocRampControlValues()
        {
            // A selected ramp outside 1 to 4 matches no case and leaves the radio buttons as they
            // were.
            uint rampNumber = ramper.GetSelectedRamp();
            switch (rampNumber)
            {
                case 1:
                    rdoR1Selected.Checked = true;
                    break;
                case 2:
                    rdoR2Selected.Checked = true;
                    break;
                case 3:
                    rdoR3Selected.Checked = true;
                    break;
                case 4:
                    rdoR4Selected.Checked = true;
                    break;
            }

            SetRampSizeControls();

            txtR1Rate.Text = ramper.GetRampRate( 1 ).ToString();
            txtR2Rate.Text = ramper.GetRampRate( 2 ).ToString();
            txtR3Rate.Text = ramper.GetRampRate( 3 ).ToString();
            txtR4Rate.Text = ramper.GetRampRate( 4 ).ToString();

            txtR1Trigger.Text = ramper.GetTriggerFrame( 1 ).ToString();
            txtR2Trigger.Text = ramper.GetTriggerFrame( 2 ).ToString();
            txtR3Trigger.Text = ramper.GetTriggerFrame( 3 ).ToString();
            txtR4Trigger.Text = ramper.GetTriggerFrame( 4 ).ToString();

            // Reads the ramper's current RampState property. Later changes arrive through the
            // RampStateChanged event.
            UpdateRampState(ramper.RampState);

            SetRampStatusControls();
            txtVSync.Text = ramper.GetVsyncFrequency().ToString();

            SetPowfocSettingValues();
        }

        /// <summary>
        /// The radio buttons share grpRampState, so checking one unchecks the others. A state not
        /// listed leaves the current selection unchanged. Called from the control refresh and from
        /// the UI-thread ramp event handler.
        /// </summary>
        private void UpdateRampState(RampState state)
        {
            switch (state)
            {
                case RampState.Unknown:
                    rdoRampStateUnknown.Checked = true;
                    break;
                case RampState.Idle:
                    rdoRampStateIdle.Checked = true;
                    break;
                case RampState.Start:
                    rdoRampStateStart.Checked = true;
                    break;
                case RampState.Sync:
                    rdoRampStateSync.Checked = true;
                    break;
                case RampState.InProgress:
                    rdoRampStateProgress.Checked = true;
                    break;
                case RampState.Abort:
                    rdoRampStateAbort.Checked = true;
                    break;
                case RampState.Return:
                    rdoRampStateReturn.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Called again after a download, because the buffer size of the selected ramp changes.
        /// </summary>
        private void SetRampSizeControls()
        {
            txtR1Size.Text = ramper.GetRampSize( 1 ).ToString();
            txtR2Size.Text = ramper.GetRampSize( 2 ).ToString();
            txtR3Size.Text = ramper.GetRampSize( 3 ).ToString();
            txtR4Size.Text = ramper.GetRampSize( 4 ).ToString();
        }

        /// <summary>
        /// The validity boxes have AutoCheck off, so user clicks do not change them. Only this
        /// method sets them.
        /// </summary>
        private void SetRampStatusControls()
        {
            chkR1Valid.Checked = ramper.IsRampValid( 1 );
            chkR2Valid.Checked = ramper.IsRampValid( 2 );
            chkR3Valid.Checked = ramper.IsRampValid( 3 );
            chkR4Valid.Checked = ramper.IsRampValid( 4 );
        }
        #endregion PowfocRamp Methods


        #region Virtual Node Control Methods
        /// <summary>
        /// Sets all of the control values for the bridge virtual node.
        /// </summary>
        private void SetBridgeControlValues()
        {
            // Convert.ToChar shows the numeric value as the character with that code; for example,
            // 65 is displayed as "A".
            txtBridgeVersion.Text = Convert.ToChar(virtualNode.BridgeVersion).ToString();
            txtBridgeRevision.Text = Convert.ToChar(virtualNode.BridgeRevision).ToString();
            
            UpdateBridgeState(virtualNode.BridgeState);
            UpdateBridgeConfiguration(virtualNode.GetBridgeConfigurationFromDevice());
            UpdateIoControlValues();
            UpdateLimitControlValues();

            // "f3" gives three decimal places; for example, 29.97 becomes "29.970" (decimal
            // separator per current culture).
            uneSyncGenerator.Text = virtualNode.GetSyncGeneratorFrequency().ToString("f3");

        }

        /// <summary>
        /// Each analog value is raw count / 1024 times a per-channel factor. For example, a count
        /// of 512 gives 2.5 on channels 1–4, 7 and 8 (×5.0), 12 on channel 5 (×24) and 0.25 on
        /// channel 6 (×0.5). The poll timer also calls this every 250 ms.
        /// </summary>
        private void UpdateIoControlValues()
        {
            txtDigitalInput1.Text = virtualNode.DigitalInputRead8().ToString();
            // The read-back output value overwrites the NumericTextBox text, so an unsent edit
            // there is lost on refresh.
            txtDigitalOutput1.Text = virtualNode.DigitalOutputRead8().ToString();
            txtAnalogInput1.Text = (virtualNode.AnalogInputRead16(1)/1024.0 * 5.0).ToString();
            txtAnalogInput2.Text = (virtualNode.AnalogInputRead16(2)/1024.0 * 5.0).ToString();
            txtAnalogInput3.Text = (virtualNode.AnalogInputRead16(3)/1024.0 * 5.0).ToString();
            txtAnalogInput4.Text = (virtualNode.AnalogInputRead16(4)/1024.0 * 5.0).ToString();
            txtAnalogInput5.Text = (virtualNode.AnalogInputRead16(5)/1024.0 * 24).ToString();
            txtAnalogInput6.Text = (virtualNode.AnalogInputRead16(6)/1024.0 * 0.5).ToString();
            txtAnalogInput7.Text = (virtualNode.AnalogInputRead16(7)/1024.0 * 5.0).ToString();
            txtAnalogInput8.Text = (virtualNode.AnalogInputRead16(8)/1024.0 * 5.0).ToString();

        }

        /// <summary>
        /// One Sdo is reused, and only SubIndex changes between reads. Each SdoRead fills sdo.Data,
        /// and its first two bytes are decoded in host byte order. Sub-indices 1–5 map to 12V low,
        /// 12V high, bridge current, internal and external CAN current, the same mapping
        /// btnSetAllLimits writes. The node number stays 127 whatever NodeId the builder holds.
        /// </summary>
        private void UpdateLimitControlValues()
        {
            Sdo sdo = new Sdo( 127, 0x2100, 0x01, 2 );

            ellalinCanBridge.SdoRead(sdo);
            UInt16 value = BitConverter.ToUInt16(sdo.Data, 0);
            une12VSupplyLowLimit.Text = value.ToString();

            sdo.SubIndex = 2;
            ellalinCanBridge.SdoRead(sdo);
            value = BitConverter.ToUInt16(sdo.Data, 0);
            une12VSupplyHighLimit.Text = value.ToString();

            sdo.SubIndex = 3;
            ellalinCanBridge.SdoRead(sdo);
            value = BitConverter.ToUInt16(sdo.Data, 0);
            uneBridgeCurrentLimit.Text = value.ToString();

            sdo.SubIndex = 4;
            ellalinCanBridge.SdoRead(sdo);
            value = BitConverter.ToUInt16(sdo.Data, 0);
            uneIntCanBusCurrentLimit.Text = value.ToString();

            sdo.SubIndex = 5;
            ellalinCanBridge.SdoRead(sdo);
            value = BitConverter.ToUInt16(sdo.Data, 0);
            uneExtCanBusCurrentLimit.Text = value.ToString();
        }

        /// <summary>
        /// Updates the bridge state controls from the supplied bridge state.
        /// </summary>
        /// <param name="state">The bridge state used to update the state controls.</param>
        private void UpdateBridgeState(BridgeStates state)
        {
            // Each box tests one flag bit on its own; for example, a state with only EStop and
            // Ext12VPowered set checks just those two boxes. The Unknown box is never set here.
            chkBridgeStateEStop.Checked = ((state & BridgeStates.EStop) == BridgeStates.EStop);
            chkBridgeStatePosTrip12V.Checked = ((state & BridgeStates.Pos12VTrip) == BridgeStates.Pos12VTrip);
            chkBridgeStateNeg12VTrip.Checked = ((state & BridgeStates.Neg12VTrip) == BridgeStates.Neg12VTrip);
            chkBridgeStateExt12VPower.Checked = ((state & BridgeStates.Ext12VPowered) == BridgeStates.Ext12VPowered);
            chkBridgeStateGalvanicIsolation.Checked = ((state & BridgeStates.GalvanicIsolation) == BridgeStates.GalvanicIsolation);
            chkBridgeStateExtCanPower.Checked = ((state & BridgeStates.ExtCanPowered) == BridgeStates.ExtCanPowered);
        }

        /// <summary>
        /// Updates the bridge configuration controls from the supplied bridge
        /// configuration.
        /// </summary>
        /// <param name="configuration"></param>
        private void UpdateBridgeConfiguration(BridgeConfiguration configuration)
        {
            // Tests the low three bits of the register. For example, 0x0005 checks Reset Power
            // (0x0001) and VD Mode 1 (0x0004) but not VD Mode 0, because 0x0005 & 0x0002 is 0.
            chkBridgeConfigResetPower.Checked = ((configuration.ConfigurationRegister & 0x0001) == 0x0001);
            chkBridgeConfigVDMode0.Checked = ((configuration.ConfigurationRegister & 0x0002) == 0x0002);
            chkBridgeConfigVDMode1.Checked = ((configuration.ConfigurationRegister & 0x0004) == 0x0004);
            chkBridgeConfigTriggerLevel.Checked = (configuration.TriggerOutputLevel == TriggerOutput.Output1);
            // The boxes are labelled Disabled, so each shows the inverse of the port's enabled
            // flag.
            chkBridgeConfigCan1Disabled.Checked = !configuration.IsCanPort1Enabled;
            chkBridgeConfigCan2Disabled.Checked = !configuration.IsCanPort2Enabled;
            chkBridgeConfigCan3Disabled.Checked = !configuration.IsCanPort3Enabled;
            chkBridgeConfigCan4Disabled.Checked = !configuration.IsCanPort4Enabled;
            chkBridgeConfigTriggerEnable.Checked = configuration.IsTriggerEnabled;
        }

        private void btnSet_Click( object sender, EventArgs e )
        {
            SetPowfocValues();
        }

        private void btnUpdate_Click( object sender, EventArgs e )
        {
            SetPowfocSettingValues();
        }

        /// <summary>
        /// Sends powfoc set messages to the frame bridge based on the control readings.
        /// </summary>
        private void SetPowfocValues()
        {
            // The designer limits these controls to 0–65535, 0–1000 and 0–1000, so
            // Convert.ToUInt32 always gets a non-negative value that fits.
            virtualNode.SetPowfocStartPosition( Convert.ToUInt32( uneStartingPosition.Value ) );
            virtualNode.SetPowfocMaxVelocity( Convert.ToUInt32( uneMaximumVelocity.Value ) );
            virtualNode.SetPowfocMaxTravel( Convert.ToUInt32( uneMaximumTravel.Value ) );
        }

        /// <summary>
        /// Retrieves the powfoc settings (max velocity, max travel, starting position, etc)
        /// from the frame bridge node for the set control.
        /// </summary>
        private void SetPowfocSettingValues()
        {
            // Assigning a value outside a NumericUpDown's Minimum..Maximum throws
            // ArgumentOutOfRangeException. For example, a device max travel of 1500 fails against
            // the 1000 maximum.
            uneStartingPosition.Value = virtualNode.GetPowfocStartPosition();
            uneMaximumVelocity.Value = virtualNode.GetPowfocMaxVelocity();
            uneMaximumTravel.Value = virtualNode.GetPowfocMaxTravel();
        }
        #endregion Virtual Node Control Methods

        /// <summary>
        /// Sets some of the controls on the virtual node form to be enabled or disabled
        /// based on whether the bridge is connected and the nodes exist.
        /// </summary>
        private void SetEnabledControls()
        {
            // The form's only top-level control is pnlVirtualNode, so with no bridge or no
            // connection the whole form, node builder included, is disabled. The else branch does
            // not re-enable it.
            if( ( ellalinCanBridge == null ) || ( !ellalinCanBridge.IsConnected ) )
            {
                foreach( Control c in Controls ){ c.Enabled = false; }
            }
            else
            {
                // Only the three ramp groups follow ramper. The scanner settings group on the same
                // tab is not toggled here.
                if (ramper == null)
                {
                    grpRampControl.Enabled = false;
                    grpRampOptions.Enabled = false;
                    grpRampState.Enabled = false;
                }
                else
                {
                    grpRampControl.Enabled = true;
                    grpRampOptions.Enabled = true;
                    grpRampState.Enabled = true;
                }

                if (virtualNode == null)
                {
                    pnlVritualNodeBridge.Enabled = false;
                }
                else
                {
                    pnlVritualNodeBridge.Enabled = true;
                }
            }
        }

        private void btnPlay_Click( object sender, EventArgs e )
        {
            // Play sits in grpRampControl, which is disabled while ramper is null.
            ramper.StartRamp();
        }

        private void btnAbort_Click( object sender, EventArgs e )
        {
            ramper.AbortRamp();
        }


        private void btnDownloadRamp_Click( object sender, EventArgs e )
        {
            // Created before the dialog but started only after the file is read. The logged
            // download time therefore covers the cursor change and SetRampBuffer, not file
            // reading.
            var downloadTimer = new HighResolutionTimer();
            if (ofdDownloadRamp.ShowDialog() == DialogResult.OK)
            {
                var fileTimer = new HighResolutionTimer();
                fileTimer.Start();
                var rampInfo = ReadRampFile(ofdDownloadRamp.FileName);
                // Null means ReadRampFile has already shown the error, so nothing is sent.
                if (rampInfo == null)
                {
                    return;
                }
                string msg = string.Format("Read ramp from file in {0}ms", fileTimer.ElapsedMilliseconds);
                Console.WriteLine(msg);
                downloadTimer.Start();

                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    // The buffer goes to whichever ramp the device reports as selected, not to the
                    // radio button state. If this throws, the finally restores the cursor and the
                    // exception propagates without logging.
                    ramper.SetRampBuffer(ramper.GetSelectedRamp(), rampInfo);
                }
                finally
                {
                    Cursor.Current = Cursors.Arrow;
                }

                // "f2" gives two decimals in the status log; for example, 12 ms is shown as "12.00
                // ms".
                msg = string.Format("Downloaded ramp in {0:f2} ms\r\n", downloadTimer.ElapsedMilliseconds);
                parentForm.logStatus(msg);

                // Size and validity are re-read because the download changes both for the selected
                // ramp.
                SetRampSizeControls();
                SetRampStatusControls();
            }
        }

        private void btnUploadRamp_Click( object sender, EventArgs e )
        {
            if (sfdUploadRamp.ShowDialog() == DialogResult.OK)
            {
                // Reads back the buffer of the ramp the device reports as selected. The file
                // format matches what ReadRampFile accepts.
                ushort[] rampInfo = ramper.GetRampBuffer( ramper.GetSelectedRamp() );
                SaveRampFile( sfdUploadRamp.FileName, rampInfo );

            }
        }
        /// <summary>
        /// Reads one unsigned 16-bit value per line. If a line cannot be read or converted, the
        /// error is shown and null is returned, so nothing is downloaded. An empty file gives an
        /// empty array. A blank line, a line that is not a number, or a value outside 0..65535
        /// refuses the whole file.
        /// </summary>
        static ushort[] ReadRampFile(string fileName)
        {
            // The ArrayList holds boxed ushort values. CopyTo into the ushort[] unboxes them,
            // which works because only Convert.ToUInt16 results are added.
            var rampInfo = new System.Collections.ArrayList();
            try
            {
                using (System.IO.StreamReader sr = new System.IO.StreamReader(fileName))
                {
                    String line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        rampInfo.Add(Convert.ToUInt16(line));
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("The file could not be read:");
                Console.WriteLine(ex.Message);
                MessageBox.Show(ex.Message, "Ramp Download Error");
                return null;
            }
            var arr = new ushort[rampInfo.Count];
            rampInfo.CopyTo(0, arr, 0, arr.Length);
            return arr;
        }
        /// <summary>
        /// Writes one value per line, the same format ReadRampFile accepts, so an uploaded ramp can
        /// be downloaded again. Write errors are logged to the console and shown in a message.
        /// </summary>
        static void SaveRampFile(string fileName, IEnumerable<ushort> rampInfo)
        {
            try
            {
                using (System.IO.StreamWriter outfile = new System.IO.StreamWriter(fileName))
                {
                    foreach (ushort u in rampInfo)
                    {
                        outfile.WriteLine(u);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("The file could not be written:");
                Console.WriteLine(ex.Message);
                MessageBox.Show(ex.Message, "Ramp Upload Error");
            }
        }

        /// <summary>
        /// Click follows the automatic check, so Checked is true for a user click. Setting Checked
        /// from code in SetPowfocRampControlValues does not raise Click, so loading values does not
        /// send a selection back to the device.
        /// </summary>
        private void rdoR1Selected_Click( object sender, EventArgs e )
        {
            if (rdoR1Selected.Checked)
            {
                ramper.SetSelectedRamp( 1 );
            }
        }

        private void rdoR2Selected_Click( object sender, EventArgs e )
        {
            if (rdoR2Selected.Checked)
            {
                ramper.SetSelectedRamp( 2 );
            }
        }

        private void rdoR3Selected_Click( object sender, EventArgs e )
        {
            if (rdoR3Selected.Checked)
            {
                ramper.SetSelectedRamp( 3 );
            }
        }

        private void rdoR4Selected_Click( object sender, EventArgs e )
        {
            if (rdoR4Selected.Checked)
            {
                ramper.SetSelectedRamp( 4 );
            }
        }

        private void btnGetVsync_Click( object sender, EventArgs e )
        {
            txtVSync.Text = ramper.GetVsyncFrequency().ToString();
        }

        /// <summary>
        /// Reloads every control from both nodes, not only the ramp options.
        /// </summary>
        private void btnGetRampOptions_Click( object sender, EventArgs e )
        {
            SetControlValues();
        }

        private void btnSetRampOptions_Click( object sender, EventArgs e )
        {
            try
            {
                // Empty fields are skipped and leave that setting unchanged. Text that is not a number
                // throws, the settings before it have already been sent, and a message shows the error.
                if (txtR1Rate.Text != string.Empty) ramper.SetRampRate( 1, Convert.ToSingle( txtR1Rate.Text ) );
                if (txtR2Rate.Text != string.Empty) ramper.SetRampRate( 2, Convert.ToSingle( txtR2Rate.Text ) );
                if (txtR3Rate.Text != string.Empty) ramper.SetRampRate( 3, Convert.ToSingle( txtR3Rate.Text ) );
                if (txtR4Rate.Text != string.Empty) ramper.SetRampRate( 4, Convert.ToSingle( txtR4Rate.Text ) );

                // Text that parses but does not fit, such as -1 for a trigger, raises
                // OverflowException. This catch handles only FormatException.
                if (txtR1Trigger.Text != string.Empty) ramper.SetTriggerFrame( 1, Convert.ToUInt32( txtR1Trigger.Text ) );
                if (txtR2Trigger.Text != string.Empty) ramper.SetTriggerFrame( 2, Convert.ToUInt32( txtR2Trigger.Text ) );
                if (txtR3Trigger.Text != string.Empty) ramper.SetTriggerFrame( 3, Convert.ToUInt32( txtR3Trigger.Text ) );
                if (txtR4Trigger.Text != string.Empty) ramper.SetTriggerFrame( 4, Convert.ToUInt32( txtR4Trigger.Text ) );
            }
            catch (FormatException fe)
            {
                MessageBox.Show(fe.Message, "Ramp Options Error");
            }
        }

        /// <summary>
        /// At load no node exists yet, so this disables the ramp groups and bridge panel, or
        /// everything when the bridge is missing or disconnected.
        /// </summary>
        private void frmBridgeRamper_Load( object sender, EventArgs e )
        {
            SetEnabledControls();
        }

        /// <summary>
        /// The timer runs every 250 ms from creation onward; a tick reads the I/O while the Poll
        /// checkbox is checked and a node is created.
        /// </summary>
        private void tmrPollIo_Tick( object sender, EventArgs e )
        {
            if( chkPollIo.Checked && virtualNode != null )
            {
                UpdateIoControlValues();
            }
        }

        private void btnUpdateBridgeState_Click( object sender, EventArgs e )
        {
            // The bridge panel is disabled while virtualNode is null, so this button only runs
            // with a node present.
            UpdateBridgeState( virtualNode.BridgeState );
        }

        private void btnUpdateBridgeConfiguration_Click( object sender, EventArgs e )
        {
            UpdateBridgeConfiguration( virtualNode.GetBridgeConfigurationFromDevice() );
        }

        private void btnUpdateSyncGenerator_Click( object sender, EventArgs e )
        {
            uneSyncGenerator.Text = virtualNode.GetSyncGeneratorFrequency().ToString("f3");
        }

        private void uneSyncGenerator_ValueChanged( object sender, EventArgs e )
        {
            virtualNode.SetSyncGeneratorFrequency( Convert.ToSingle(uneSyncGenerator.Text));
        }

        private void btnSetDigitalOutput1_Click( object sender, EventArgs e )
        {
            // IntValue must fit in a byte; for example, 300 or -1 makes Convert.ToByte throw
            // OverflowException before anything is sent.
            virtualNode.DigitalOutputWrite8( Convert.ToByte( txtDigitalOutput1.IntValue ) );
        }

        private void btnUpdateIo_Click( object sender, EventArgs e )
        {
            UpdateIoControlValues();
        }

        private void chkBridgeConfigTriggerEnable_Click( object sender, EventArgs e )
        {
            // Click follows the automatic toggle, so the box's new state is what gets sent.
            virtualNode.SetTriggerEnableState( chkBridgeConfigTriggerEnable.Checked );
        }

        /// <summary>
        /// Packs the value into two bytes in host byte order, the same layout
        /// UpdateLimitControlValues decodes.
        /// </summary>
        private void WriteLimitValue(UInt16 limit, byte subIndex)
        {
            Sdo sdo = new Sdo( 127, 0x2100, subIndex, 2 );
            sdo.Data = BitConverter.GetBytes( limit );
            ellalinCanBridge.SdoWrite( sdo);
        }

        /// <summary>
        /// The limits are parsed and written one at a time. If a later field fails to parse, the
        /// earlier sub-indices are already written.
        /// </summary>
        private void btnSetAllLimits_Click( object sender, EventArgs e )
        {
        UInt16 value = Convert.ToUInt16(une12VSupplyLowLimit.Text);
            WriteLimitValue( value , 0x01);

            value = Convert.ToUInt16(une12VSupplyHighLimit.Text);
            WriteLimitValue( value, 0x02 );

            value = Convert.ToUInt16(uneBridgeCurrentLimit.Text);
            WriteLimitValue( value, 0x03 );

            value = Convert.ToUInt16(uneIntCanBusCurrentLimit.Text);
            WriteLimitValue( value, 0x04 );

            value = Convert.ToUInt16(uneExtCanBusCurrentLimit.Text);
            WriteLimitValue( value, 0x05 );
        }

        /// <summary>
        /// BeginInvoke queues the update on the form's UI thread and returns without waiting,
        /// whatever thread raises the event.
        /// </summary>
        private void vn_OnRampStateChange(object sender, RampStateChangedEventArgs e)
        {
            BeginInvoke(rampStateChangedHandler, sender, e);
        }

        private void OnRampStateChanged(object sender, RampStateChangedEventArgs e)
        {
            UpdateRampState(e.State);
        }
    }
}
