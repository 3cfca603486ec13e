/*
 * Drives a dual turret device from a form. A DCF file and node id from nodeBuilder produce one CAN
 * device node, and an objective turret and a zoom turret both wrap it. Button and up-down actions
 * on the tab pages become direct turret calls (jog, move, home, desired position). Turret events
 * come back through BeginInvoke and refresh the state check boxes, actual-position boxes and
 * encoder table on the UI thread. objectiveTurret and zoomTurret are null until a node is created,
 * are also handed to frmDualTurretPower1, and SetEnabledControls must run again after each create
 * or clear so the tabs match them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;

using Ellalin.Metrology.Can.Configuration;
using Ellalin.Metrology.Can.Device;
using Ellalin.Metrology.Can.Dcf;
using Ellalin.Metrology.Can.DS301;
using Ellalin.Metrology.Can.Network;
using Ellalin.Metrology.Can.EllalinCan.Bridge;

namespace BridgeTest.Device
{
    public partial class frmDualTurret : Form
    {
        #region Member Variables

        private DTObjectiveTurret objectiveTurret;
        private DTZoomTurret zoomTurret;
        private EllalinCanBridge ellalinCanBridge;
        private frmBridgeMain parentForm;

        /// <summary>
        /// Delegates created once in the constructor and passed to BeginInvoke, so each turret
        /// event reuses the same instance instead of building a new delegate per call.
        /// </summary>
        private EventHandler<ObjectiveTurretStateChangedEventArgs> objectiveTurretStateChangedHandler;
        private EventHandler<ZoomTurretStateChangedEventArgs> zoomTurretStateChangedHandler;
        private EventHandler<TurretPositionChangedEventArgs> objectiveTurretPositionChangedHandler;
        private EventHandler<TurretPositionChangedEventArgs> zoomTurretPositionChangedHandler;
        private EventHandler<ZoomTurretPositionTableChangedEventArgs> zoomTurretPositionTableChangedHandler;

        #endregion

        #region Constructors

        public frmDualTurret()
        {
            InitializeComponent();

            objectiveTurretStateChangedHandler = OnObjectiveTurretStateChanged;
            zoomTurretStateChangedHandler = OnZoomTurretStateChanged;
            objectiveTurretPositionChangedHandler = OnObjectiveTurretPositionChanged;
            zoomTurretPositionChangedHandler = OnZoomTurretPositionChanged;
            zoomTurretPositionTableChangedHandler = OnZoomTurretPositionTableChanged;
        }

        /// <summary>
        /// Chains to the parameterless constructor so InitializeComponent and the handler delegates
        /// exist before the parent form and bridge are stored.
        /// </summary>
        public frmDualTurret(frmBridgeMain f, EllalinCanBridge bridge)
            : this()
        {
            parentForm = f;
            ellalinCanBridge = bridge;
        }

        #endregion

        #region Other Event Handlers

        /// <summary>
        /// Builds both turrets from the DCF file and node id entered in nodeBuilder, wires their
        /// events, then fills and enables the controls.
        /// </summary>
        private void nodeCreator_CreateNode(object sender, EventArgs e)
        {
            byte nodeId = nodeBuilder.NodeId;

            DeviceConfiguration configuration;
            DcfReader reader;
 
            // A DcfException or IniFileException shows a message box and returns before any turret
            // field changes, so a bad file leaves the form as it was.
            try {
                reader = new DcfReader(nodeBuilder.DcfFileName);
                reader.ValidationEvent += dcfReader_ValidationEvent;
                configuration = reader.Read();
            }
            catch (Ellalin.Metrology.Can.Dcf.DcfException dcfExcp)
            {
                 System.Windows.Forms.MessageBox.Show(dcfExcp.Message, "DCF Error");
                 return;
            } 
            catch (Ellalin.Metrology.Common.IniFileException iniException)
            {
                System.Windows.Forms.MessageBox.Show(iniException.Message, "DCF Error");
                return;
            }
            // One device node is shared by both turrets; it is bound to EllalinCanBridge.Instance
            // rather than to the ellalinCanBridge field.
            IDS301Device node = new EllalinCanDS301Device(nodeId, configuration,
                EllalinCanBridge.Instance);

            objectiveTurret = new DTObjectiveTurret(node);
            zoomTurret = new DTZoomTurret(node);
            frmDualTurretPower1.ObjectiveTurret = objectiveTurret;
            frmDualTurretPower1.ZoomTurret = zoomTurret;
            // Events are attached before Initialize, so any change the turrets report while
            // initializing already reaches the form.
            objectiveTurret.StateChanged += dualTurret_ObjectiveTurretStateChanged;
            objectiveTurret.PositionChanged
                += dualTurret_ObjectiveTurretPositionChanged;
            zoomTurret.StateChanged += dualTurret_ZoomTurretStateChanged;
            zoomTurret.PositionChanged += dualTurret_ZoomTurretPositionChanged;
            zoomTurret.PositionTableChanged += dualTurret_ZoomTurretPositionTableChanged;
            objectiveTurret.Initialize();
            zoomTurret.Initialize();
 
            // SetControlValues needs both turrets initialized, because it reads their state,
            // positions and configuration.
            SetControlValues();
            SetEnabledControls();
            nodeBuilder.ActiveNode = objectiveTurret;
        }

        /// <summary>
        /// Detaches the turrets from the power control before disposing them, so that control no
        /// longer holds disposed objects, then disables the tabs again.
        /// </summary>
        private void nodeCreator_ClearNode(object sender, EventArgs e)
        {
            frmDualTurretPower1.ObjectiveTurret = null;
            frmDualTurretPower1.ZoomTurret = null;
            if (objectiveTurret != null)
            {
                objectiveTurret.Dispose();
                objectiveTurret = null;
            }
            if (zoomTurret != null)
            {
                zoomTurret.Dispose();
                zoomTurret = null;
            }

            SetEnabledControls();
        }

        /// <summary>
        /// Validation events are ignored; only the exceptions caught in nodeCreator_CreateNode stop
        /// a DCF read.
        /// </summary>
        static void dcfReader_ValidationEvent(object sender, DcfValidationEventArgs e)
        {
        }
        #endregion
        
        #region Control Event Handlers

        /// <summary>
        /// Sets the Enabled flags of all controls on the form.
        /// </summary>
        private void SetEnabledControls()
        {
            // With no bridge or a closed connection every top-level control is disabled. The
            // connected branch only sets the two tab pages, so it does not re-enable nodeBuilder
            // or frmDualTurretPower1 once they are off.
            if (ellalinCanBridge == null || !ellalinCanBridge.IsConnected)
            {
                // Disable all child controls. 
                foreach (Control control in this.Controls)
                {
                    control.Enabled = false;
                    
                }
            } else {
                if ( objectiveTurret == null )
                {
                    tabPageObjective.Enabled = false;
                }
                else
                {
                    tabPageObjective.Enabled = true;
                }
                
                // Both tab pages follow whether objectiveTurret exists; the two turrets are
                // created and cleared together in the node handlers.
                if (objectiveTurret == null)
                {
                    tabPageZoom.Enabled = false;
                }
                else
                {
                    tabPageZoom.Enabled = true;
                }
            }
            
        }

        /// <summary>
        /// Pulls the current state, actual position and configuration from each turret into the
        /// controls. Only the objective turret also has its desired-position up-down set and
        /// bounded here.
        /// </summary>
        private void SetControlValues()
        {
            if (objectiveTurret != null)
            {
                UpdateObjectiveTurretState(objectiveTurret.ObjectiveTurretDeviceState);

                int actualPosition = objectiveTurret.GetActualPosition();
                UpdateObjectiveTurretActualPosition(actualPosition);
                // The configuration call must come first, because it sets the Minimum and Maximum
                // that the Value assignment below must respect.
                UpdateObjectiveTurretConfigurationControls();
                // Setting Value raises ValueChanged, which sends this same position back to the
                // turret as the desired position. Value must also lie within the current Minimum
                // and Maximum, or the setter throws, so the configuration sets them first.
                uneObjectiveDesiredPosition.Value = actualPosition;
            }
            if (zoomTurret != null)
            {
                // The zoom desired-position up-down is not bounded or set here, so it keeps the
                // NumericUpDown defaults of 0 to 100.
                UpdateZoomTurretState(zoomTurret.ZoomTurretDeviceState);

                int actualPosition = zoomTurret.GetActualPosition();
                UpdateZoomTurretActualPosition(actualPosition);

                UpdateZoomTurretConfigurationControls();
            }
        }

        private void UpdateObjectiveTurretState(ObjectiveTurretState state)
        {
            chkObjTurretStateClockWise.Checked = state.ClockwiseRotation;
            chkObjTurretStateZeroVelocity.Checked = state.ZeroVelocity;
            chkObjTurretStateMoving.Checked = state.MoveInProgress;
            chkObjTurretStateInPosition.Checked = state.InPosition;
            chkObjTurretStateDetent.Checked = state.InDetent;
        }

        private void UpdateZoomTurretState(ZoomTurretState state)
        {
            chkZoomTurretStateClockWise.Checked = state.ClockwiseRotation;
            chkZoomTurretStateNotLoaded.Checked = state.NotLoaded;
            chkZoomTurretStateZeroVelocity.Checked = state.ZeroVelocity;
            chkZoomTurretStateDoor.Checked = state.IsDoorOpen;
            chkZoomTurretStateMoving.Checked = state.MoveInProgress;
            chkZoomTurretStateHoming.Checked = state.Homing;
            chkZoomTurretStateInPosition.Checked = state.InPosition;
            chkZoomTurretStateDetent.Checked = state.InDetent;
        }

        private void UpdateObjectiveTurretActualPosition(int position)
        {
            uneObjectiveActualPosition.Text = position.ToString();
        }

        private void UpdateZoomTurretActualPosition(int position)
        {
            uneZoomActualPosition.Text = position.ToString();
        }

        private void UpdateObjectiveTurretConfigurationControls()
        {
            TurretConfiguration config = objectiveTurret.TurretConfiguration;

            chkObjectiveTurretMotorized.Checked = config.IsMotorized;

            // For example, six positions gives a displayed 6 and an up-down range of 1 to 6.
            txtObjectiveTurretPositions.Text = config.Positions.ToString();

            // Also set upper and lower bounds on objective updown control
            uneObjectiveDesiredPosition.Minimum = 1;
            // When the bounds narrow past the current Value, NumericUpDown pulls Value inside
            // them. That can raise ValueChanged and send a desired position before
            // SetControlValues assigns the actual one.
            uneObjectiveDesiredPosition.Maximum = config.Positions;
        }

        private void UpdateZoomTurretConfigurationControls()
        {
            TurretConfiguration config = zoomTurret.TurretConfiguration;

            chkZoomTurretMotorized.Checked = config.IsMotorized;

            txtZoomTurretPositions.Text = config.Positions.ToString();
        }

        /// <summary>
        /// Joins the TubeId of each position with dashes, then trims the trailing dash: ids 3, 5, 7
        /// give "3-5-7-" and then "3-5-7". An empty sequence leaves the box empty.
        /// </summary>
        private void UpdateZoomTurretPositionTable(IEnumerable<ZoomTurretPosition> positions)
        {
            txtZoomEncoderTable.Clear();
            StringBuilder strBuilder = new StringBuilder();
            foreach (ZoomTurretPosition position in positions)
            {
                strBuilder.Append(position.TubeId.ToString() + "-");
            }
            txtZoomEncoderTable.Text = strBuilder.ToString().Trim(new char[]{'-'});
        }
        #endregion

        #region menu Event Handlers
        
        /// <summary>
        /// Closing the form runs frmDualTurret_Closing, which detaches the turret events.
        /// </summary>
        private void tmiExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// No null check here or in the zoom handlers below: these controls are reachable only
        /// while the tab pages are enabled, which SetEnabledControls ties to a created turret.
        /// </summary>
        private void ubnObjectiveJogClockwise_Click(object sender, EventArgs e)
        {
            objectiveTurret.JogObjectiveTurretClockwise();
        }

        private void uneObjectiveDesiredPosition_ValueChanged(object sender, EventArgs e)
        {
            // Every change, including one made in code by SetControlValues, sends a new desired
            // position to the turret at once.
            objectiveTurret.SetDesiredPosition(Convert.ToInt32(uneObjectiveDesiredPosition.Value));
        }

        #endregion

        private void ubnZoomJogClockwise_Click(object sender, EventArgs e)
        {
            zoomTurret.Jog(true);
        }

        private void uneZoomDesiredPosition_ValueChanged(object sender, EventArgs e)
        {
            // Each step of the up-down issues a separate Move command; there is no confirm step.
            zoomTurret.Move(Convert.ToInt32(uneZoomDesiredPosition.Value));
        }

        private void frmDualTurret_Load(object sender, EventArgs e)
        {
            // Runs before any node exists. With a connected bridge both tabs therefore start
            // disabled; without one, everything does.
            SetEnabledControls();
        }

        private void btnHomeZoom_Click(object sender, EventArgs e)
        {
            zoomTurret.Home();
        }
        /// <summary>
        /// Detaching the events here stops turret events from calling BeginInvoke on a form that is
        /// going away. The turrets themselves are not disposed here.
        /// </summary>
        private void frmDualTurret_Closing(object sender, CancelEventArgs e)
        {
            if (objectiveTurret != null)
            {
                objectiveTurret.StateChanged -= dualTurret_ObjectiveTurretStateChanged;
                objectiveTurret.PositionChanged
                    -= dualTurret_ObjectiveTurretPositionChanged;
            }
            if (zoomTurret != null)
            {
                zoomTurret.StateChanged -= dualTurret_ZoomTurretStateChanged;
                zoomTurret.PositionChanged -= dualTurret_ZoomTurretPositionChanged;
                zoomTurret.PositionTableChanged
                    -= dualTurret_ZoomTurretPositionTableChanged;
            }
        }

        #region DualTurret Event Handlers

        /// <summary>
        /// Turret events are forwarded with BeginInvoke so the control updates run on the thread
        /// that owns the form, without blocking the caller that raised the event.
        /// </summary>
        void dualTurret_ObjectiveTurretStateChanged(object sender, ObjectiveTurretStateChangedEventArgs e)
        {
            BeginInvoke(objectiveTurretStateChangedHandler, sender, e);
        }

        void OnObjectiveTurretStateChanged(object sender, ObjectiveTurretStateChangedEventArgs e)
        {
            UpdateObjectiveTurretState(e.State);
        }

        void dualTurret_ZoomTurretStateChanged(object sender, ZoomTurretStateChangedEventArgs e)
        {
            BeginInvoke(zoomTurretStateChangedHandler, sender, e);
        }

        void OnZoomTurretStateChanged(object sender, ZoomTurretStateChangedEventArgs e)
        {
            UpdateZoomTurretState(e.State);
        }

        void dualTurret_ObjectiveTurretPositionChanged(object sender, TurretPositionChangedEventArgs e)
        {
            BeginInvoke(objectiveTurretPositionChangedHandler, sender, e);
        }

        void OnObjectiveTurretPositionChanged(object sender, TurretPositionChangedEventArgs e)
        {
            UpdateObjectiveTurretActualPosition(e.Position);
        }

        void dualTurret_ZoomTurretPositionChanged(object sender, TurretPositionChangedEventArgs e)
        {
            BeginInvoke(zoomTurretPositionChangedHandler, sender, e);
        }

        void OnZoomTurretPositionChanged(object sender, TurretPositionChangedEventArgs e)
        {
            UpdateZoomTurretActualPosition(e.Position);
        }

        /// <summary>
        /// The position list is handed to the UI thread as is and is enumerated there, later than
        /// the event was raised.
        /// </summary>
        void dualTurret_ZoomTurretPositionTableChanged(object sender, ZoomTurretPositionTableChangedEventArgs e)
        {
            BeginInvoke(zoomTurretPositionTableChangedHandler, sender, e);
        }

        void OnZoomTurretPositionTableChanged(object sender, ZoomTurretPositionTableChangedEventArgs e)
        {
            UpdateZoomTurretPositionTable(e.Positions);
        }

        #endregion

    }
}
