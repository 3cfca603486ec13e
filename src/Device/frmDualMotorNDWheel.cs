/*
 * A test form for one ND wheel node on the CAN bus. NodeBuilder's CreateNode and ClearNode events
 * build and remove the wheel from a node ID and a DCF file. The wheel's move and home events are
 * passed to the UI thread with BeginInvoke, using handlers built once in the constructor, and they
 * update the indicator check boxes and the light-level slider. The shared flag syncLLWithHardware
 * separates slider changes the user makes, which are written to the wheel, from values the code
 * copies in from the wheel, which are not. SetEnabledControls sets which controls are enabled from
 * the bridge connection, whether a wheel exists and whether the wheel is enabled.
 */
namespace BridgeTest.Device
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Ellalin.Metrology.Can.Configuration;
    using Ellalin.Metrology.Can.Dcf;
    using Ellalin.Metrology.Can.DS301;
    using Ellalin.Metrology.Can.Device;
    using Ellalin.Metrology.Can.EllalinCan.Bridge;
    using Ellalin.Metrology.Can.Network;

    public class frmDualMotorNDWheel : Form
    {

        private BridgeTest.Controls.NodeBuilder nodeBuilder;

        private EllalinCanBridge ellalinCanBridge;
        NDWheel ndWheel = null;
        /// <summary>
        /// These handlers are created once in the constructor, and each BeginInvoke below reuses
        /// them instead of allocating a new delegate for every wheel event.
        /// </summary>
        private EventHandler moveStartEventHandler;
        private EventHandler moveCompleteEventHandler;
        private EventHandler homeStartEventHandler;
        private EventHandler homeCompleteEventHandler;
        /// <summary>
        /// When true, a slider change is sent to the wheel through SetLightLevel. Code that copies
        /// the wheel's level into the slider sets this to false around the assignment so the value
        /// is not written back.
        /// </summary>
        private bool syncLLWithHardware;

        private System.Windows.Forms.Panel frmNDWheel_Fill_Panel;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox chkEnabled;
        private System.Windows.Forms.CheckBox chkMoving;
        private System.Windows.Forms.CheckBox chkIsHomed;
        private System.Windows.Forms.CheckBox chkHoming;
        private System.Windows.Forms.Button btnHome;
        private System.Windows.Forms.Button btnHomeAsync;
        private BridgeTest.Controls.NumericSlider nslLightLevel;

        public frmDualMotorNDWheel()
        {
            this.InitializeComponent();

            BridgeTest.Controls.SystemStyle.SetFlatStyleSystem(this);
            this.syncLLWithHardware = true;
            this.moveStartEventHandler = new EventHandler(this.OnMoveStart);
            this.moveCompleteEventHandler = new EventHandler(this.OnMoveComplete);
            this.homeStartEventHandler = new EventHandler(this.OnHomeStart);
            this.homeCompleteEventHandler = new EventHandler(this.OnHomeComplete);
        }

        /// <summary>
        /// Keeps the bridge only for the connection check in SetEnabledControls. The node itself is
        /// built on EllalinCanBridge.Instance. With the parameterless constructor the bridge stays
        /// null, so every control stays disabled.
        /// </summary>
        public frmDualMotorNDWheel(frmBridgeMain f, EllalinCanBridge bridge) 
            : this()
        {
            this.ellalinCanBridge = bridge;
            this.SetEnabledControls();
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The wheel built by CreateNode is disposed along with the form's components.
            if (disposing && (ndWheel != null))
            {
                ndWheel.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.frmNDWheel_Fill_Panel = new System.Windows.Forms.Panel();
            this.nodeBuilder = new BridgeTest.Controls.NodeBuilder();
            this.nslLightLevel = new BridgeTest.Controls.NumericSlider();
            this.btnHomeAsync = new System.Windows.Forms.Button();
            this.btnHome = new System.Windows.Forms.Button();
            this.chkHoming = new System.Windows.Forms.CheckBox();
            this.chkIsHomed = new System.Windows.Forms.CheckBox();
            this.chkMoving = new System.Windows.Forms.CheckBox();
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.frmNDWheel_Fill_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // frmNDWheel_Fill_Panel
            // 
            this.frmNDWheel_Fill_Panel.Controls.Add(this.nodeBuilder);
            this.frmNDWheel_Fill_Panel.Controls.Add(this.nslLightLevel);
            this.frmNDWheel_Fill_Panel.Controls.Add(this.btnHomeAsync);
            this.frmNDWheel_Fill_Panel.Controls.Add(this.btnHome);
            this.frmNDWheel_Fill_Panel.Controls.Add(this.chkHoming);
            this.frmNDWheel_Fill_Panel.Controls.Add(this.chkIsHomed);
            this.frmNDWheel_Fill_Panel.Controls.Add(this.chkMoving);
            this.frmNDWheel_Fill_Panel.Controls.Add(this.chkEnabled);
            this.frmNDWheel_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.frmNDWheel_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frmNDWheel_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.frmNDWheel_Fill_Panel.Name = "frmNDWheel_Fill_Panel";
            this.frmNDWheel_Fill_Panel.Size = new System.Drawing.Size(595, 318);
            this.frmNDWheel_Fill_Panel.TabIndex = 0;

            // 
            // nodeBuilder
            // 
            this.nodeBuilder.ActiveNode = null;
            this.nodeBuilder.DcfFileName = "";
            this.nodeBuilder.DeviceName = "ND Wheel";
            this.nodeBuilder.Location = new System.Drawing.Point(12, 12);
            this.nodeBuilder.Name = "nodeBuilder";
            this.nodeBuilder.NodeId = ((byte)(127));
            this.nodeBuilder.Size = new System.Drawing.Size(572, 80);
            this.nodeBuilder.TabIndex = 39;
            this.nodeBuilder.CreateNode += new System.EventHandler(this.nodeCreator_CreateNode);
            this.nodeBuilder.ClearNode += new System.EventHandler(this.nodeCreator_ClearNode);
            // 
            // nslLightLevel
            // 
            this.nslLightLevel.DecimalPlaces = 2;
            this.nslLightLevel.Label = "Light Level Percent";
            this.nslLightLevel.LargeChange = 5;
            this.nslLightLevel.Location = new System.Drawing.Point(16, 144);
            this.nslLightLevel.Maximum = 100;
            this.nslLightLevel.Minimum = 0;
            this.nslLightLevel.Name = "nslLightLevel";
            this.nslLightLevel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.nslLightLevel.Size = new System.Drawing.Size(200, 87);
            this.nslLightLevel.TabIndex = 38;
            this.nslLightLevel.TickFrequency = 10;
            this.nslLightLevel.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this.nslLightLevel.Title = true;
            this.nslLightLevel.Value = 0;
            this.nslLightLevel.ValueChanged += new System.EventHandler(this.numericSlider1_ValueChanged);
            // 
            // btnHomeAsync
            // 
            this.btnHomeAsync.Location = new System.Drawing.Point(496, 216);
            this.btnHomeAsync.Name = "btnHomeAsync";
            this.btnHomeAsync.Size = new System.Drawing.Size(80, 23);
            this.btnHomeAsync.TabIndex = 37;
            this.btnHomeAsync.Text = "Home Async";
            this.btnHomeAsync.Click += new System.EventHandler(this.btnHomeAsync_Click);
            // 
            // btnHome
            // 
            this.btnHome.Location = new System.Drawing.Point(496, 176);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(80, 23);
            this.btnHome.TabIndex = 36;
            this.btnHome.Text = "Home";
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // chkHoming
            // 
            this.chkHoming.AutoCheck = false;
            this.chkHoming.Location = new System.Drawing.Point(496, 112);
            this.chkHoming.Name = "chkHoming";
            this.chkHoming.Size = new System.Drawing.Size(80, 24);
            this.chkHoming.TabIndex = 35;
            this.chkHoming.Text = "Homing";
            // 
            // chkIsHomed
            // 
            this.chkIsHomed.AutoCheck = false;
            this.chkIsHomed.Location = new System.Drawing.Point(496, 136);
            this.chkIsHomed.Name = "chkIsHomed";
            this.chkIsHomed.Size = new System.Drawing.Size(80, 24);
            this.chkIsHomed.TabIndex = 34;
            this.chkIsHomed.Text = "Homed";
            // 
            // chkMoving
            // 
            this.chkMoving.AutoCheck = false;
            this.chkMoving.Location = new System.Drawing.Point(368, 112);
            this.chkMoving.Name = "chkMoving";
            this.chkMoving.Size = new System.Drawing.Size(88, 24);
            this.chkMoving.TabIndex = 33;
            this.chkMoving.Text = "Moving";
            // 
            // chkEnabled
            // 
            this.chkEnabled.Location = new System.Drawing.Point(16, 112);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(104, 24);
            this.chkEnabled.TabIndex = 32;
            this.chkEnabled.Text = "Enable";

            // 
            // frmDualMotorNDWheel
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(595, 318);
            this.Controls.Add(this.frmNDWheel_Fill_Panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmDualMotorNDWheel";
            this.Text = "ND Wheel";
            this.frmNDWheel_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Reads the device configuration from the chosen DCF file and wraps it with the node ID in
        /// a DS301 device, which the NDWheel drives. Handlers are attached and HomeOnInitialize is
        /// set before Initialize, so both are in effect during it. Controls are filled from the
        /// wheel before their enabled state is set.
        /// </summary>
        private void nodeCreator_CreateNode(object sender, System.EventArgs e)
        {
            byte id = nodeBuilder.NodeId;
            DcfReader reader = new DcfReader(nodeBuilder.DcfFileName);
            DeviceConfiguration config = reader.Read();
            IDS301Device ds301Device = new EllalinCanDS301Device(id, config, EllalinCanBridge.Instance);
            this.ndWheel = new NDWheel(ds301Device);
            this.ndWheel.MoveStart += this.ndWheel_MoveStart;
            this.ndWheel.MoveComplete += this.ndWheel_MoveComplete;
            this.ndWheel.HomeStart += this.ndWheel_HomeStart;
            this.ndWheel.HomeComplete += this.ndWheel_HomeComplete;
            this.ndWheel.HomeOnInitialize = false;
            ndWheel.Initialize();
            nodeBuilder.ActiveNode = ndWheel;
            this.SetControlValues();
            this.SetEnabledControls();
        }

        /// <summary>
        /// Nulling the field lets queued OnMoveComplete calls, and the null check in
        /// UpdateHomingIndicator, see that no wheel exists.
        /// </summary>
        private void nodeCreator_ClearNode(object sender, System.EventArgs e)
        {
            if (ndWheel != null)
            {
                ndWheel.Dispose();
                ndWheel = null;
            }
            this.SetEnabledControls();
        }

        /// <summary>
        /// The form has three states: with no connected bridge, everything is disabled; with no
        /// wheel, only nodeBuilder stays usable; with a wheel, the wheel controls are enabled.
        /// </summary>
        private void SetEnabledControls()
        {
            if (this.ellalinCanBridge == null || this.ellalinCanBridge.IsConnected == false)
            {
                // The form's own Controls holds only the fill panel, so disabling the panel takes
                // all its children with it.
                foreach (Control c in this.Controls)
                {
                    c.Enabled = false;
                }
            }
            else if (this.ndWheel == null)
            {
                foreach (Control c in this.frmNDWheel_Fill_Panel.Controls)
                {
                    if (!c.Equals(this.nodeBuilder))
                    {
                        c.Enabled = false;
                    }
                }
            }
            else
            {
                this.chkMoving.Enabled = true;
                this.chkEnabled.Enabled = true;
                this.btnHome.Enabled = true;
                this.btnHomeAsync.Enabled = true;
                this.chkHoming.Enabled = true;
                this.chkIsHomed.Enabled = true;
                // The slider follows IsEnabled only when this method runs, that is, after
                // CreateNode. It is not re-checked when IsEnabled changes later.
                if (this.ndWheel.IsEnabled == true)
                {
                    this.nslLightLevel.Enabled = true;
                }
                else
                {
                    this.nslLightLevel.Enabled = false;
                }
            }
        }

        private void SetControlValues()
        {
            if (this.ndWheel != null)
            {
                this.chkEnabled.Checked = this.ndWheel.IsEnabled;
                this.syncLLWithHardware = false;
                this.nslLightLevel.Value = this.ndWheel.TargetLightLevelPercent;
                this.syncLLWithHardware = true;
                this.UpdateMovingIndicator(this.ndWheel.IsMoving);
                this.UpdateHomingIndicator(this.ndWheel.IsHoming);
            }
        }

        private void UpdateMovingIndicator(bool value)
        {
            this.chkMoving.Checked = value;
        }

        /// <summary>
        /// Reads IsHomed from the wheel while ndWheel is set; without a wheel, Homed is cleared.
        /// </summary>
        private void UpdateHomingIndicator(bool value)
        {
            this.chkHoming.Checked = value;
            this.chkIsHomed.Checked = this.ndWheel != null && this.ndWheel.IsHomed;
        }

        /// <summary>
        /// A wheel event may be raised off the UI thread. BeginInvoke queues OnMoveStart on the UI
        /// thread and returns without waiting for it.
        /// </summary>
        private void ndWheel_MoveStart(object sender, EventArgs e)
        {
            this.BeginInvoke(this.moveStartEventHandler, new object[] { sender, e });
        }

        private void OnMoveStart(object sender, EventArgs e)
        {
            this.UpdateMovingIndicator(true);
        }

        private void ndWheel_MoveComplete(object sender, EventArgs e)
        {
            this.BeginInvoke(this.moveCompleteEventHandler, new object[] { sender, e });
        }

        private void OnMoveComplete(object sender, EventArgs e)
        {
            this.UpdateMovingIndicator(false);
            // The update may run after the node was cleared; then there is no wheel to read.
            if (this.ndWheel == null)
            {
                return;
            }
            this.syncLLWithHardware = false;
            this.nslLightLevel.Value = this.ndWheel.TargetLightLevelPercent;
            this.syncLLWithHardware = true;

        }

        private void ndWheel_HomeStart(object sender, EventArgs e)
        {
            this.BeginInvoke(this.homeStartEventHandler, new object[] { sender, e });
        }

        private void OnHomeStart(object sender, EventArgs e)
        {
            this.UpdateHomingIndicator(true);
        }

        private void ndWheel_HomeComplete(object sender, EventArgs e)
        {
            this.BeginInvoke(this.homeCompleteEventHandler, new object[] { sender, e });
        }

        private void OnHomeComplete(object sender, EventArgs e)
        {
            this.UpdateHomingIndicator(false);
        }

        /// <summary>
        /// This runs for every slider change. Only user changes pass the flag. For example,
        /// dragging the slider to 40 calls SetLightLevel(40.0).
        /// </summary>
        private void numericSlider1_ValueChanged(object sender, EventArgs e)
        {
            if (this.syncLLWithHardware == true)
            {
                this.ndWheel.SetLightLevel(Convert.ToDouble(this.nslLightLevel.Value));
            }
        }

        /// <summary>
        /// Home is called directly on the UI thread, so the form handles no messages until it
        /// returns. BeginHome starts homing with no callback or state, and progress then shows only
        /// through the HomeStart and HomeComplete events.
        /// </summary>
        private void btnHome_Click(object sender, EventArgs e)
        {
            this.ndWheel.Home();
        }

        private void btnHomeAsync_Click(object sender, EventArgs e)
        {
            this.ndWheel.BeginHome(null, null);
        }
     }
}
