/*
 * Shows the live state of one encoder node reached through the shared CAN bridge, and sends
 * resets, preset values and a capture trigger to it. The node builder control raises CreateNode
 * and ClearNode. CreateNode reads the DCF file the builder names, builds the device, subscribes a
 * handler to each change event, draws a full snapshot and enables the command controls. Each
 * change handler forwards its value to an update method, and UpdateDisplay calls the same update
 * methods for the first snapshot. The encoder field is the shared state: it is null before
 * CreateNode and after ClearNode, and SetEnabledControls must run after each change to it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Ellalin.Metrology.Can.Device;
using Ellalin.Metrology.Can.Dcf;
using Ellalin.Metrology.Can.EllalinCan.Bridge;
using Ellalin.Metrology.Can.Configuration;
using Ellalin.Metrology.Can.DS301;
using Ellalin.Metrology.Common;

namespace BridgeTest.Device
{
    public partial class frmCanCoderEncoder : Form
    {
        /// <summary>
        /// Taken from the bridge's Instance singleton. SetEnabledControls checks this field for
        /// null and for IsConnected.
        /// </summary>
        private EllalinCanBridge ellalinCanBridge;
        /// <summary>
        /// The click and ValueChanged handlers use this field without a null check. They rely on
        /// SetEnabledControls keeping their controls disabled while it is null.
        /// </summary>
        private CanCoder encoder;

        public frmCanCoderEncoder()
        {
            InitializeComponent();
            ellalinCanBridge = EllalinCanBridge.Instance;
            // Must follow InitializeComponent, because it sets Enabled on controls that
            // InitializeComponent creates.
            SetEnabledControls();
        }

        private void SetEnabledControls()
        {
            // There are three states: no connected bridge, connected with no node, and connected
            // with a node.
            if ( ellalinCanBridge == null ||
                !ellalinCanBridge.IsConnected )
            {
                // Only the form's direct children are visited. Disabling a group box also disables
                // every control inside it. nodeBuilder is one of these children, so no node can be
                // created while the bridge is disconnected.
                foreach ( Control c in this.Controls )
                {
                    c.Enabled = false;
                }
            }
            else if ( encoder == null )
            {
                // The read-only text boxes and check boxes are disabled in the designer. Only the
                // two buttons and the three numeric boxes are switched here.
                resetHomeButton.Enabled = false;
                resetButton.Enabled = false;

                chan1PresetBox.Enabled = false;
                chan2PresetBox.Enabled = false;
                captureTriggerBox.Enabled = false;
            }
            else
            {
                resetHomeButton.Enabled = true;
                resetButton.Enabled = true;

                chan1PresetBox.Enabled = true;
                chan2PresetBox.Enabled = true;
                captureTriggerBox.Enabled = true;
            }
        }

        /// <summary>
        /// The steps run in order: read the DCF configuration, wrap it with the node ID and the
        /// bridge as a DS301 device, build the CanCoder on that device, then Initialize it.
        /// </summary>
        private void nodeCreator_CreateNode( object sender, EventArgs e )
        {
            Byte nodeId = nodeBuilder.NodeId;
            DcfReader dcfReader = new DcfReader( nodeBuilder.DcfFileName );
            DeviceConfiguration config = dcfReader.Read();
            IDS301Device dS301Adapter = new EllalinCanDS301Device( nodeId, config, EllalinCanBridge.Instance );
            encoder = new CanCoder( dS301Adapter );
            encoder.Initialize();

            // Handlers are attached only after Initialize. UpdateDisplay below reads the current
            // property values, so the starting state does not depend on a change event being
            // raised.
            encoder.CanCoderCaptureBufferStatusChanged += new EventHandler<CanCoderCaptureBufferStatusChangedEventArgs>( bufferStatusChanged );
            encoder.CanCoderStatusRegisterChanged += new EventHandler<CanCoderStatusRegisterChangedEventArgs>( statusChanged );
            encoder.CaptureBufferIndexChanged += new EventHandler<Int32ValueEventArgs>( bufferIndexChanged );
            encoder.Encoder1PositionChanged += new EventHandler<Int32ValueEventArgs>( pos1Changed );
            encoder.Encoder2PositionChanged += new EventHandler<Int32ValueEventArgs>( pos2Changed );
            encoder.Encoder1VelocityChanged += new EventHandler<Int32ValueEventArgs>( velocity1Changed );
            encoder.Encoder2VelocityChanged += new EventHandler<Int32ValueEventArgs>( velocity2Changed );
            encoder.MeasuringStepResolutionChanged += new EventHandler<DoubleValueEventArgs>( resolutionChanged );
            encoder.CaptureBufferReady += new EventHandler<EventArgs>( captureBufferReady );

            nodeBuilder.ActiveNode = encoder;

            UpdateDisplay();
            // Runs last, so the command controls are enabled only once encoder is set and the
            // display is filled.
            SetEnabledControls();
        }

        /// <summary>
        /// Reads each property once and passes it to the same update method its event handler uses.
        /// Initial values and later changes are therefore shown in the same format.
        /// </summary>
        private void UpdateDisplay()
        {
            updateBufferStatus( encoder.CaptureBufferStatus );
            updateStatus( encoder.StatusWord );
            // CaptureBufferSize goes to the same box that CaptureBufferIndexChanged later
            // overwrites.
            updateBufferIndex( encoder.CaptureBufferSize );
            updatePosition1( encoder.Encoder1Position );
            updatePosition2( encoder.Encoder2Position );
            updateStepResolution( encoder.MeasuringStepResolution );
            updateVelocity1( encoder.Encoder1Velocity );
            updateVelocity2( encoder.Encoder2Velocity );
            updateCaptureBuffer();
        }

        private void bufferStatusChanged( object sender, CanCoderCaptureBufferStatusChangedEventArgs e )
        {
            updateBufferStatus( e.Status );
        }
        /// <summary>
        /// A status other than these three leaves the radio buttons as they are. Checking one
        /// button in the bufferStatus group unchecks the other two.
        /// </summary>
        private void updateBufferStatus( CanCoderCaptureBufferStatus status )
        {
            switch ( status )
            {
                case CanCoderCaptureBufferStatus.Idle:
                    idleStatus.Checked = true;
                    break;
                case CanCoderCaptureBufferStatus.Armed:
                    armedStatus.Checked = true;
                    break;
                case CanCoderCaptureBufferStatus.Triggered:
                    triggeredStatus.Checked = true;
                    break;
            }
        }

        private void statusChanged( object sender, CanCoderStatusRegisterChangedEventArgs e )
        {
            updateStatus( e.StatusWord );
        }
        /// <summary>
        /// Copies each of the 18 register flags to its own disabled check box. The boxes are for
        /// display only; nothing is written back.
        /// </summary>
        private void updateStatus( CanCoderStatusRegister status )
        {
            isSystemError.Checked = status.IsSystemError;
            isReferencePresent.Checked = status.IsReferencePresent;
            isMeasure2Present.Checked = status.IsMeasure2Present;
            isChan2QuadVelocError.Checked = status.IsChannel2QuadratureVelocityError;
            isChan2InterpOverflow.Checked = status.IsChannel2InterpolatorOverflow;
            isChan2PosOverflow.Checked = status.IsChannel2PositionOverflow;
            isDllLock.Checked = status.IsDllLocked;
            isMeasure1Present.Checked = status.IsMeasure1Present;
            isDmiError.Checked = status.IsDmiError;
            isChan1QuadVelocError.Checked = status.IsChannel1QuadratureVelocityError;
            isChan1DigiFilterError.Checked = status.IsChannel1DigitalFilterError;
            isBusy.Checked = status.IsBusy;
            isChan1PosOverflow.Checked = status.IsChannel1PositionOverflow;
            isVsyncError.Checked = status.IsVsyncError;
            isHomeRequired.Checked = status.IsHomingRequired;
            isLaserLocked.Checked = status.IsLaserLocked;
            isChan1InterpOverflow.Checked = status.IsChannel1InterpolatorOverflow;
            isChan2DigiFilterError.Checked = status.IsChannel2DigitalFilterError;
        }

        private void captureBufferReady( object sender, EventArgs e )
        {
            updateCaptureBuffer();
        }
        /// <summary>
        /// Builds a new table from the whole CaptureBuffer on every call, one row per element, and
        /// replaces the grid's data source. For example, a buffer holding 5, 7, 9 gives the rows
        /// (0,5), (1,7) and (2,9). An empty buffer gives a table with two columns and no rows.
        /// </summary>
        private void updateCaptureBuffer()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add( new DataColumn( "Index", typeof( long ) ) );
            dt.Columns.Add( new DataColumn( "Value", typeof( int ) ) );
            // The loop uses LongLength and a long index so it matches the long Index column.
            for( long i = 0; i < encoder.CaptureBuffer.LongLength; i++ )
            {
                DataRow dr = dt.NewRow();
                dr[0] = i;
                dr[1] = encoder.CaptureBuffer[i];
                dt.Rows.Add( dr );
            }
            captureBuffGrid.DataSource = dt;
        }

        private void bufferIndexChanged( object sender, Int32ValueEventArgs e )
        {
            updateBufferIndex( e.Value );
        }
        private void updateBufferIndex( int index )
        {
            buffSizeBox.Text = index.ToString();
        }

        private void pos1Changed( object sender, Int32ValueEventArgs e )
        {
            updatePosition1( e.Value );
        }
        private void updatePosition1( int position )
        {
            chan1PosBox.Text = position.ToString();
        }

        private void pos2Changed( object sender, Int32ValueEventArgs e )
        {
            updatePosition2( e.Value );
        }
        private void updatePosition2( int position )
        {
            chan2PosBox.Text = position.ToString();
        }

        private void resolutionChanged( object sender, DoubleValueEventArgs e )
        {
            updateStepResolution( e.Value );
        }
        private void updateStepResolution( double resolution )
        {
            stepResBox.Text = resolution.ToString();
        }

        private void velocity1Changed( object sender, Int32ValueEventArgs e )
        {
            updateVelocity1( e.Value );
        }
        private void updateVelocity1( int velocity )
        {
            chan1VelocityBox.Text = velocity.ToString();
        }

        private void velocity2Changed( object sender, Int32ValueEventArgs e )
        {
            updateVelocity2( e.Value );
        }
        private void updateVelocity2( int velocity )
        {
            chan2VelocityBox.Text = velocity.ToString();
        }

        /// <summary>
        /// Removing a handler through a new delegate works because removal matches on target and
        /// method. The text boxes keep the last values shown.
        /// </summary>
        private void nodeCreator_ClearNode( object sender, EventArgs e )
        {
            if ( encoder != null )
            {
                encoder.CanCoderCaptureBufferStatusChanged -= new EventHandler<CanCoderCaptureBufferStatusChangedEventArgs>( bufferStatusChanged );
                encoder.CanCoderStatusRegisterChanged -= new EventHandler<CanCoderStatusRegisterChangedEventArgs>( statusChanged );
                encoder.CaptureBufferIndexChanged -= new EventHandler<Int32ValueEventArgs>( bufferIndexChanged );
                encoder.Encoder1PositionChanged -= new EventHandler<Int32ValueEventArgs>( pos1Changed );
                encoder.Encoder2PositionChanged -= new EventHandler<Int32ValueEventArgs>( pos2Changed );
                encoder.MeasuringStepResolutionChanged -= new EventHandler<DoubleValueEventArgs>( resolutionChanged );
                encoder.Encoder1VelocityChanged -= new EventHandler<Int32ValueEventArgs>( velocity1Changed );
                encoder.Encoder2VelocityChanged -= new EventHandler<Int32ValueEventArgs>( velocity2Changed );
                encoder.CaptureBufferReady -= new EventHandler<EventArgs>( captureBufferReady );

                // Handlers are detached before Dispose, so the discarded encoder can no longer
                // call into this form.
                encoder.Dispose();
                encoder = null;
            }
            // Runs even when no node existed, so the controls still end up in the state that
            // matches a null encoder.
            SetEnabledControls();
        }

        private void resetHomeButton_Click( object sender, EventArgs e )
        {
            encoder.ResetHomeRequired();
        }

        private void chan2PresetBox_ValueChanged( object sender, EventArgs e )
        {
            // Convert.ToUInt32 rounds the decimal and throws if it falls outside the UInt32 range.
            // The designer leaves Minimum and Maximum at the NumericUpDown defaults of 0 and 100
            // with no decimal places, so for example 42 becomes 42u.
            encoder.Encoder2PresetValue = Convert.ToUInt32( chan2PresetBox.Value );
        }

        private void chan1PresetBox_ValueChanged( object sender, EventArgs e )
        {
            encoder.Encoder1PresetValue = Convert.ToUInt32( chan1PresetBox.Value );
        }

        private void resetButton_Click( object sender, EventArgs e )
        {
            encoder.ResetDmi();
        }

        private void captureTriggerBox_ValueChanged( object sender, EventArgs e )
        {
            // The trigger box has the same default range of 0 to 100, which fits in a UInt16 (0 to
            // 65535), so the conversion does not overflow.
            encoder.SetCaptureTrigger( Convert.ToUInt16( captureTriggerBox.Value ) );
        }
    }
}
