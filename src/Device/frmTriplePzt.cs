/*
 * Lets a user create one TriplePzt node on the CAN bridge and then read and write its four ramps:
 * the selected ramp, rate, trigger frame register, three gains per ramp, and ramp buffer contents
 * moved to and from text files. Creating a node reads a DCF file, starts the node if it is not
 * operational and initializes it; only then does SetControlValues copy device values into the
 * boxes and SetEnabledControls enable the groups. The triplePzt field is the state every handler
 * shares: it is null until creation succeeds and again after ClearNode, and while it is null the
 * device groups stay disabled. Ramp state changes from the device are posted to the UI thread with
 * BeginInvoke and shown as one checked radio button. A separate DAC window opens on demand, is
 * kept in a field, and is closed when the node is cleared or this form closes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Ellalin.Metrology.Can;
using Ellalin.Metrology.Can.Configuration;
using Ellalin.Metrology.Can.DS301;
using Ellalin.Metrology.Can.Dcf;
using Ellalin.Metrology.Can.Device;
using Ellalin.Metrology.Can.Network;
using Ellalin.Metrology.Can.EllalinCan;
using Ellalin.Metrology.Can.EllalinCan.Bridge;
using Ellalin.Metrology.Common;

namespace BridgeTest.Device
{
    public partial class frmTriplePzt : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds at most one DAC window. btnDacs_Click and mnuDac_Click set it;
        /// triplePztDacForm_Closed, ClearNode and Closing clear it, so the next open builds a new
        /// window for the current device.
        /// </summary>
        frmTriplePztDac triplePztDacForm;
        /// <summary>
        /// Set only by the second constructor. With the parameterless one it stays null, and
        /// SetEnabledControls then disables every control. Used for the connection test and to send
        /// the start command.
        /// </summary>
        EllalinCanBridge ellalinCanBridge;
        /// <summary>
        /// Receives status lines through logStatus when a ramp download or upload fails, or when a
        /// download finishes.
        /// </summary>
        frmBridgeMain parentForm;
        /// <summary>
        /// Null until CreateNode succeeds and again after ClearNode. The handlers that call it rely
        /// on SetEnabledControls having disabled their group while it is null. The designer's
        /// Dispose also disposes it.
        /// </summary>
        TriplePzt triplePzt;
        /// <summary>
        /// Built once in the constructor so that triplePzt_RampStateChanged posts the same delegate
        /// every time.
        /// </summary>
        EventHandler<RampStateChangedEventArgs> rampStateChangedHandler;

        public frmTriplePzt() 
        {
            InitializeComponent();
            // Runs after InitializeComponent because it works on the controls that method creates.
            BridgeTest.Controls.SystemStyle.SetFlatStyleSystem(this);
            rampStateChangedHandler = new EventHandler<RampStateChangedEventArgs>(OnRampStateChanged);
        }

        public frmTriplePzt(frmBridgeMain f, EllalinCanBridge bridge) : this()
        {
            this.parentForm = f;
            this.ellalinCanBridge = bridge;
        }

        void nodeCreator_CreateNode(object sender, EventArgs e)
        {
            byte nodeId = nodeBuilder.NodeId;

            DcfReader reader = new DcfReader(nodeBuilder.DcfFileName);
            DeviceConfiguration dcfConfig = reader.Read();

            // Node id and object dictionary both come from the node builder, so a wrong DCF file
            // gives a device whose entries do not match the node.
            IDS301Device deviceImp = new EllalinCanDS301Device(nodeId, dcfConfig, EllalinCanBridge.Instance);
            triplePzt = new TriplePzt(deviceImp);
            // Subscribed before Initialize, so the failure path below has to detach it again
            // before disposing.
            triplePzt.RampStateChanged +=new EventHandler<RampStateChangedEventArgs>(triplePzt_RampStateChanged);

            // Need to bring the node to an Operational state
            // before we can use it.
            if (triplePzt.NmtState != NodeState.Operational)
            {
                ellalinCanBridge.SetNodeState(triplePzt.NodeId, NmtCommand.StartRemoteNode);
               // Initialize runs next whatever this wait returns; the wait is given a limit of
               // 2000.
               CanOpenNetwork.WaitUntilNmtState(triplePzt, NodeState.Operational, 2000);
            }

            try
            {
                triplePzt.Initialize();
            }
            catch (ApplicationException ae)
            {
                // Joins the outer message and, when present, the inner exception's message, one
                // per line, into a single dialog.
                string msg = "Error initializing triple pzt device." + Environment.NewLine + ae.Message;
                if (ae.InnerException != null)
                {
                    msg += Environment.NewLine + ae.InnerException.Message;
                }
                MessageBox.Show(msg, "Error Creating Node");

                // A new delegate for the same method and target is equal to the one added above,
                // so this removes that subscription.
                triplePzt.RampStateChanged -= new EventHandler<RampStateChangedEventArgs>(triplePzt_RampStateChanged);
                triplePzt.Dispose();

                // With the field null, SetEnabledControls treats the form as having no node, so
                // the device groups stay disabled.
                triplePzt = null;
                return;
            }

            // Only a device that initialized without an ApplicationException is handed to the node
            // builder and copied into the controls, and only then are the groups enabled.
            nodeBuilder.ActiveNode = triplePzt;
            SetControlValues();
            SetEnabledControls();
        }

        void nodeCreator_ClearNode(object sender, EventArgs e)
        {
            if (triplePzt != null)
            {
                triplePzt.Dispose();
                triplePzt = null;
            }

            if (triplePztDacForm != null)
            {
                // The DAC window was built on the device just disposed. Closing it raises Closed,
                // whose handler also nulls the field.
                triplePztDacForm.Close();
                triplePztDacForm = null;
            }

            SetEnabledControls();
        }

        private void SetControlValues()
        {
            // For example, a selected ramp of 2 checks rdoR2Selected, which unchecks the other
            // three in the same group; a value outside 1 to 4 leaves the buttons as they were.
            // Setting Checked in code raises no Click event, so this does not call SetSelectedRamp
            // back on the device.
            uint activeRamp = triplePzt.GetSelectedRamp();
            switch (activeRamp)
            {
                case 1: rdoR1Selected.Checked = true; break;
                case 2: rdoR2Selected.Checked = true; break;
                case 3: rdoR3Selected.Checked = true; break;
                case 4: rdoR4Selected.Checked = true; break;
            }

            TriplePztDriverStatus stat = triplePzt.DriverState;
            // Each flag is tested on its own, so a status holding both flags checks both boxes and
            // one holding neither clears both.
            if ((stat & TriplePztDriverStatus.DriverStatusHvOn) == TriplePztDriverStatus.DriverStatusHvOn)
            {
                chkHighVoltage.Checked = true;
            }
            else
            {
                chkHighVoltage.Checked = false;
            }

            if ((stat & TriplePztDriverStatus.DriverStatusLargeAperture) == TriplePztDriverStatus.DriverStatusLargeAperture)
            {
                chkLargeAperture.Checked = true;
            }
            else
            {
                chkLargeAperture.Checked = false;
            }

            SetRampSizeControls();

            // Ramps are numbered 1 to 4, matching the four columns of boxes from left to right.
            txtR1Rate.Text = triplePzt.GetRampRate(1).ToString();
            txtR2Rate.Text = triplePzt.GetRampRate(2).ToString();
            txtR3Rate.Text = triplePzt.GetRampRate(3).ToString();
            txtR4Rate.Text = triplePzt.GetRampRate(4).ToString();

            txtR1Trigger.Text = triplePzt.GetTriggerFrameRegister(1).ToString();
            txtR2Trigger.Text = triplePzt.GetTriggerFrameRegister(2).ToString();
            txtR3Trigger.Text = triplePzt.GetTriggerFrameRegister(3).ToString();
            txtR4Trigger.Text = triplePzt.GetTriggerFrameRegister(4).ToString();

            // The second argument 1, 2 or 3 picks the value shown in the row labeled Gain A, B or
            // C.
            txtR1GainA.Text = triplePzt.GetRampGain(1, 1).ToString();
            txtR1GainB.Text = triplePzt.GetRampGain(1, 2).ToString();
            txtR1GainC.Text = triplePzt.GetRampGain(1, 3).ToString();

            txtR2GainA.Text = triplePzt.GetRampGain(2, 1).ToString();
            txtR2GainB.Text = triplePzt.GetRampGain(2, 2).ToString();
            txtR2GainC.Text = triplePzt.GetRampGain(2, 3).ToString();

            txtR3GainA.Text = triplePzt.GetRampGain(3, 1).ToString();
            txtR3GainB.Text = triplePzt.GetRampGain(3, 2).ToString();
            txtR3GainC.Text = triplePzt.GetRampGain(3, 3).ToString();

            txtR4GainA.Text = triplePzt.GetRampGain(4, 1).ToString();
            txtR4GainB.Text = triplePzt.GetRampGain(4, 2).ToString();
            txtR4GainC.Text = triplePzt.GetRampGain(4, 3).ToString();

            // The current state is shown once here. Later changes arrive through
            // triplePzt_RampStateChanged.
            UpdateRampState(triplePzt.RampState);
            SetRampStatusControls();
            txtVSync.Text = triplePzt.GetVsyncFrequency().ToString();
        }

        private void UpdateRampState(RampState state)
        {
            // Each state has its own radio button in one group box, so checking one clears the
            // last state shown. A value not listed here leaves the previous button checked.
            switch (state)
            {
                case RampState.Unknown: rdoRampStateUnknown.Checked = true;break;
                case RampState.Idle: rdoRampStateIdle.Checked = true;break;
                case RampState.Start: rdoRampStateStart.Checked = true;break;
                case RampState.Sync: rdoRampStateSync.Checked = true;break;
                case RampState.InProgress: rdoRampStateProgress.Checked = true;break;
                case RampState.Abort: rdoRampStateAbort.Checked = true;break;
                case RampState.Return: rdoRampStateReturn.Checked = true;break;
            }
        }

        /// <summary>
        /// The size boxes are read-only. They are refreshed here and again after each download,
        /// because writing a buffer changes the size.
        /// </summary>
        private void SetRampSizeControls()
        {
            txtR1Size.Text = triplePzt.GetRampSize(1).ToString();
            txtR2Size.Text = triplePzt.GetRampSize(2).ToString();
            txtR3Size.Text = triplePzt.GetRampSize(3).ToString();
            txtR4Size.Text = triplePzt.GetRampSize(4).ToString();
        }

        /// <summary>
        /// The valid boxes have AutoCheck off, so a user click does not change them and only this
        /// method sets them.
        /// </summary>
        private void SetRampStatusControls()
        {
            chkR1Valid.Checked = triplePzt.IsRampValid(1);
            chkR2Valid.Checked = triplePzt.IsRampValid(2);
            chkR3Valid.Checked = triplePzt.IsRampValid(3);
            chkR4Valid.Checked = triplePzt.IsRampValid(4);
        }

        private void SetEnabledControls()
        {
            // Three cases: with no bridge or no connection, every top-level control is disabled,
            // node builder included. When connected with no node, only the four device groups are
            // disabled. When connected with a node, those groups are enabled.
            if (ellalinCanBridge == null || (!ellalinCanBridge.IsConnected))
            {
                foreach (Control c in Controls)
                {
                    c.Enabled = false;
                }
                return;
            }

            if(triplePzt == null)
            {
                grpRampControl.Enabled = false;
                grpRampOptions.Enabled = false;
                grpRampState.Enabled = false;
                grpDriverStatus.Enabled = false;
                return;
            }
            grpRampControl.Enabled = true;
            grpRampOptions.Enabled = true;
            grpRampState.Enabled = true;
            grpDriverStatus.Enabled = true;
        }

        private void btnDacs_Click(object sender, System.EventArgs e)
        {
            // Reuses the open window if there is one. The Closed handler clears the field so the
            // next click builds a window for whatever device is current then.
            if (triplePztDacForm == null)
            {
                triplePztDacForm = new frmTriplePztDac(triplePzt);
                triplePztDacForm.Closed += new EventHandler(triplePztDacForm_Closed);
            }
            triplePztDacForm.Show();
        }

        private void btnPlay_Click(object sender, System.EventArgs e)
        {
            triplePzt.StartRamp();
        }

        private void btnAbort_Click(object sender, System.EventArgs e)
        {
            triplePzt.AbortRamp();
        }

        private void btnDownloadRamp_Click(object sender, System.EventArgs e)
        {
            // This timer starts only after the file has been read, so the time logged at the end
            // covers the device transfer, while fileTimer covers the file read.
            HighResolutionTimer timer = new HighResolutionTimer();

            if (ofdDownloadRamp.ShowDialog() == DialogResult.OK)
            {
                HighResolutionTimer fileTimer = new HighResolutionTimer();
                fileTimer.Start();
                // ReadRampFile shows its own errors and then returns null, and nothing is sent to
                // the device.
                ushort[] rampInfo = ReadRampFile(ofdDownloadRamp.FileName);
                if (rampInfo == null)
                {
                    return;
                }
                string msg = string.Format("Read ramp from file in {0}ms", fileTimer.ElapsedMilliseconds);
                Console.WriteLine(msg);

                timer.Start();
                // The finally block below puts the arrow cursor back on every path, including each
                // early return from a catch.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                
                try
                {
                    // The buffer goes to the ramp the device reports as selected at this moment,
                    // read here rather than from the radio buttons.
                    triplePzt.SetRampBuffer(triplePzt.GetSelectedRamp(), rampInfo);
                }
                catch (EllalinCanOpenSdoException sdoEx)
                {
                    // SDO failures report the SDO result and abort codes, other library failures
                    // report the API return value, and any other exception shows only its message.
                    // Only the first two are written to the parent log.
                    msg = String.Format("Message: {0}\r\nResultCode: {1}\r\nAbortCode: {2}", 
                        sdoEx.Message, sdoEx.SdoResult.ResultCode.ToString(), sdoEx.SdoResult.AbortCode.ToString());
                    parentForm.logStatus("SDO Write error: ");
                    parentForm.logStatus(msg);
                    parentForm.logStatus("\r\n");
                    MessageBox.Show(msg, "Ramp Download Error");
                    return;
                }
                catch (EllalinCanOpenException ex)
                {
                    msg = String.Format("Message: {0}\r\nApiReturnValue: {1}", ex.Message, ex.ReturnValue.ToString());
                    parentForm.logStatus("Ellalin API Error: ");
                    parentForm.logStatus(msg);
                    parentForm.logStatus("\r\n");
                    MessageBox.Show(msg, "Ramp Download Error");
                    return;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Ramp Download Error");
                    return;
                }
                finally
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
                }

                msg = string.Format("Downloaded ramp in {0:f2} ms\r\n", timer.ElapsedMilliseconds);
                parentForm.logStatus(msg);

                // Downloading changes the buffer, so the size and valid boxes are read again from
                // the device.
                SetRampSizeControls();
                SetRampStatusControls();
            }
        }

        private void btnUploadRamp_Click(object sender, EventArgs e)
        {
            if (sfdUploadRamp.ShowDialog() == DialogResult.OK)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // Starts as an empty array; it is only written to a file after GetRampBuffer
                // returns without throwing.
                ushort[] rampInfo = new ushort[0];
                
                try
                {
                    // Like the download, this uses the ramp the device reports as selected at this
                    // moment.
                    rampInfo = triplePzt.GetRampBuffer(triplePzt.GetSelectedRamp());
                }
                catch (EllalinCanOpenSdoException sdoEx)
                {
                    string msg = String.Format("Message: {0}\r\nResultCode: {1}\r\nAbortCode: {2}",
                        sdoEx.Message, sdoEx.SdoResult.ResultCode.ToString(), sdoEx.SdoResult.AbortCode.ToString());
                    parentForm.logStatus("SDO Write error: ");
                    parentForm.logStatus(msg);
                    parentForm.logStatus("\r\n");
                    MessageBox.Show(msg, "Ramp Upload Error");
                    return;
                }
                catch (EllalinCanOpenException ex)
                {
                    string msg = String.Format("Message: {0}\r\nApiReturnValue: {1}", ex.Message, ex.ReturnValue.ToString());
                    parentForm.logStatus("Ellalin API Error: ");
                    parentForm.logStatus(msg);
                    parentForm.logStatus("\r\n");
                    MessageBox.Show(msg, "Ramp Upload Error");
                    return;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Ramp Upload Error");
                    return;
                }
                finally
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
                }

                // Reached only when GetRampBuffer did not throw. SaveRampFile shows its own write
                // errors in a message.
                SaveRampFile(sfdUploadRamp.FileName, rampInfo);
            }
        }

        private ushort[] ReadRampFile(string fileName)
        {
            // Each parsed value is stored boxed. CopyTo into a ushort array works because every
            // element is a boxed ushort. An empty file gives a zero-length array rather than null,
            // and that array is sent to the device as it is.
            ArrayList list = new ArrayList();
            try
            {
                using (System.IO.StreamReader file = new System.IO.StreamReader(fileName))
                {
                    string s;

                    while ((s = file.ReadLine()) != null)
                    {
                        // The file format is one unsigned 16-bit value per line in decimal. A
                        // blank line or a value outside 0..65535 throws, which refuses the whole
                        // file. For example, the lines "100", "200", "x" give null.
                        list.Add(Convert.ToUInt16(s));
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("The file could not be read:");
                Console.WriteLine(e.Message);
                MessageBox.Show(e.Message, "Ramp Download Error");
                return null;
            }

            // For example, a file with the lines "100" and "200" gives the array {100, 200}.
            ushort[] rampInfo = new ushort[list.Count];
            list.CopyTo(0, rampInfo, 0, rampInfo.Length);
            return rampInfo;
        }

        private void SaveRampFile(string fileName, ushort[] rampInfo)
        {
            try
            {
                // Overwrites any existing file. It writes one decimal value per line, the format
                // ReadRampFile reads, so an uploaded file can be downloaded again. A zero-length
                // array gives an empty file.
                using (System.IO.StreamWriter file = new System.IO.StreamWriter(fileName))
                {
                    foreach (ushort value in rampInfo)
                    {
                        file.WriteLine(value);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("The file could not be written:");
                Console.WriteLine(e.Message);
                MessageBox.Show(e.Message, "Ramp Upload Error");
            }
        }

        private void rdoR1Selected_Click(object sender, System.EventArgs e)
        {
            // Only a button that is checked after the click sends a selection, so clicking the
            // ramp already selected sends it again and nothing else is written.
            if (rdoR1Selected.Checked)
            {
                triplePzt.SetSelectedRamp(1);
            }
        }

        private void rdoR2Selected_Click(object sender, System.EventArgs e)
        {
            if (rdoR2Selected.Checked)
            {
                triplePzt.SetSelectedRamp(2);
            }
        }

        private void rdoR3Selected_Click(object sender, System.EventArgs e)
        {
            if (rdoR3Selected.Checked)
            {
                triplePzt.SetSelectedRamp(3);
            }
        }

        private void rdoR4Selected_Click(object sender, System.EventArgs e)
        {
            if (rdoR4Selected.Checked)
            {
                triplePzt.SetSelectedRamp(4);
            }
        }

        private void btnGetVsync_Click(object sender, System.EventArgs e)
        {
            txtVSync.Text = triplePzt.GetVsyncFrequency().ToString();
        }

        private void btnGetRampOptions_Click(object sender, System.EventArgs e)
        {
            // Called before the values are read back, as the Set button also does before writing.
            triplePzt.MakeDeviceStateCurrent();
            SetControlValues();
        }

        private void btnSetRampOptions_Click(object sender, System.EventArgs e)
        {
            triplePzt.MakeDeviceStateCurrent();

            try
            {
                // An empty box is skipped and leaves the device value as it is. Any other text must
                // parse, or Convert throws, and the writes after it in this method are not made.
                // Writes made before the bad box stay on the device, and a message shows the error.
                if (txtR1Rate.Text != string.Empty)
                {
                    // Convert.ToSingle parses with the current culture, so whether "2.5" or "2,5"
                    // is accepted depends on the system settings.
                    triplePzt.SetRampRate(1, Convert.ToSingle(txtR1Rate.Text));
                }
                if (txtR2Rate.Text != string.Empty)
                {
                    triplePzt.SetRampRate(2, Convert.ToSingle(txtR2Rate.Text));
                }
                if (txtR3Rate.Text != string.Empty)
                {
                    triplePzt.SetRampRate(3, Convert.ToSingle(txtR3Rate.Text));
                }
                if (txtR4Rate.Text != string.Empty)
                {
                    triplePzt.SetRampRate(4, Convert.ToSingle(txtR4Rate.Text));
                }

                if (txtR1Trigger.Text != string.Empty)
                {
                    triplePzt.SetTriggerFrameRegister(1, Convert.ToUInt32(txtR1Trigger.Text));
                }
                if (txtR2Trigger.Text != string.Empty)
                {
                    triplePzt.SetTriggerFrameRegister(2, Convert.ToUInt32(txtR2Trigger.Text));
                }
                if (txtR3Trigger.Text != string.Empty)
                {
                    triplePzt.SetTriggerFrameRegister(3, Convert.ToUInt32(txtR3Trigger.Text));
                }
                if (txtR4Trigger.Text != string.Empty)
                {
                    triplePzt.SetTriggerFrameRegister(4, Convert.ToUInt32(txtR4Trigger.Text));
                }

                if (txtR1GainA.Text != string.Empty)
                {
                    // The arguments are the ramp number, then 1, 2 or 3 for Gain A, B or C, then
                    // the parsed value and false.
                    triplePzt.SetRampGain(1, 1, Convert.ToUInt32(txtR1GainA.Text), false);
                }
                if (txtR1GainB.Text != string.Empty)
                {
                    triplePzt.SetRampGain(1, 2, Convert.ToUInt32(txtR1GainB.Text), false);
                }
                if (txtR1GainC.Text != string.Empty)
                {
                    triplePzt.SetRampGain(1, 3, Convert.ToUInt32(txtR1GainC.Text), false);
                }

                if (txtR2GainA.Text != string.Empty)
                {
                    triplePzt.SetRampGain(2, 1, Convert.ToUInt32(txtR2GainA.Text), false);
                }
                if (txtR2GainB.Text != string.Empty)
                {
                    triplePzt.SetRampGain(2, 2, Convert.ToUInt32(txtR2GainB.Text), false);
                }
                if (txtR2GainC.Text != string.Empty)
                {
                    triplePzt.SetRampGain(2, 3, Convert.ToUInt32(txtR2GainC.Text), false);
                }

                if (txtR3GainA.Text != string.Empty)
                {
                    triplePzt.SetRampGain(3, 1, Convert.ToUInt32(txtR3GainA.Text), false);
                }
                if (txtR3GainB.Text != string.Empty)
                {
                    triplePzt.SetRampGain(3, 2, Convert.ToUInt32(txtR3GainB.Text), false);
                }
                if (txtR3GainC.Text != string.Empty)
                {
                    triplePzt.SetRampGain(3, 3, Convert.ToUInt32(txtR3GainC.Text), false);
                }

                if (txtR4GainA.Text != string.Empty)
                {
                    triplePzt.SetRampGain(4, 1, Convert.ToUInt32(txtR4GainA.Text), false);
                }
                if (txtR4GainB.Text != string.Empty)
                {
                    triplePzt.SetRampGain(4, 2, Convert.ToUInt32(txtR4GainB.Text), false);
                }
                if (txtR4GainC.Text != string.Empty)
                {
                    triplePzt.SetRampGain(4, 3, Convert.ToUInt32(txtR4GainC.Text), false);
                }
            }
            catch (FormatException fe)
            {
                // Only parse errors are shown here; the boxes keep the text as typed and are not
                // re-read from the device.
                MessageBox.Show(fe.Message, "Ramp Options Error");
            }
        }

        private void frmTriplePzt_Load(object sender, System.EventArgs e)
        {
            // Runs before any node exists, so at most the node builder ends up enabled.
            SetEnabledControls();
        }

        private void frmTriplePzt_Closing(object sender, CancelEventArgs e)
        {
            // Closes the DAC window first, so it does not stay open on a device this form no
            // longer manages.
            if (triplePztDacForm != null)
            {
                triplePztDacForm.Close();
                triplePztDacForm = null;
            }

            if (triplePzt != null)
            {
                // Same removal as in CreateNode's failure path. The device itself is disposed
                // later by the designer's Dispose.
                triplePzt.RampStateChanged -= new EventHandler<RampStateChangedEventArgs>(triplePzt_RampStateChanged);
            }
        }

        /// <summary>
        /// Does the same thing as btnDacs_Click. It is not wired to any control in the designer
        /// file.
        /// </summary>
        private void mnuDac_Click(object sender, System.EventArgs e)
        {
            if (triplePztDacForm == null)
            {
                triplePztDacForm = new frmTriplePztDac(triplePzt);

                triplePztDacForm.Closed += new EventHandler(triplePztDacForm_Closed);
            }
            triplePztDacForm.Show();
        }

        private void triplePzt_RampStateChanged(object sender, RampStateChangedEventArgs e)
        {
            // The event may be raised on any thread. BeginInvoke queues the handler on this form's
            // UI thread and returns without waiting, so the thread raising the event is not
            // blocked.
            this.BeginInvoke(rampStateChangedHandler, new object[] { sender, e });
        }

        private void OnRampStateChanged(object sender, RampStateChangedEventArgs e)
        {
            // Runs on the UI thread, where changing the radio buttons is allowed.
            UpdateRampState(e.State);
        }

        private void triplePztDacForm_Closed(object sender, EventArgs e)
        {
            // Clearing the field lets btnDacs_Click build a new window, since a closed form cannot
            // be shown again.
            triplePztDacForm = null;
        }
    }
}
