/*
 * A test form that reads a temperature sensor node over the CAN bridge. NodeBuilder's CreateNode
 * builds the sensor from a node ID and a DCF file, selects channel 2, initializes it and attaches
 * an error handler set up from a configuration section. The current reading is shown at creation
 * and again each time Read is pressed. Pushed readings arrive through TemperatureChanged and are
 * marshalled to the UI thread. The handler is detached again when the form closes.
 */
namespace BridgeTest.Device
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Ellalin.Metrology.Can.ErrorTracking;
    using Ellalin.Metrology.Common;
    using Ellalin.Metrology.Common.Settings;
    using Ellalin.Metrology.Can.Dcf;
    using Ellalin.Metrology.Can.DS301;
    using Ellalin.Metrology.Can.Device;
    using Ellalin.Metrology.Can.EllalinCan.Bridge;
    using Ellalin.Metrology.Can.Configuration;
    using Ellalin.Metrology.Can.Network;

    public class frmTemperatureSensor : Form
    {
        private System.ComponentModel.IContainer components;
        private EllalinCanBridge ellalinCanBridge;
        private TemperatureSensor sensor = null;
        private Label label1;
        private TextBox textBox1;
        private Button btnReadTemperature;
        /// <summary>
        /// Signature used to queue SetTemperatureValue onto the UI thread from
        /// sensor_TemperatureChanged.
        /// </summary>
        delegate void SetTemperatureValueDelegate(double value);
        private Controls.NodeBuilder nodeBuilder;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnReadTemperature = new System.Windows.Forms.Button();
            this.nodeBuilder = new BridgeTest.Controls.NodeBuilder();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 127);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Temperature";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(85, 124);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(84, 20);
            this.textBox1.TabIndex = 7;
            // 
            // btnReadTemperature
            // 
            this.btnReadTemperature.Location = new System.Drawing.Point(185, 122);
            this.btnReadTemperature.Name = "btnReadTemperature";
            this.btnReadTemperature.Size = new System.Drawing.Size(75, 23);
            this.btnReadTemperature.TabIndex = 8;
            this.btnReadTemperature.Text = "Read";
            this.btnReadTemperature.UseVisualStyleBackColor = true;
            this.btnReadTemperature.Click += new System.EventHandler(this.btnReadTemperature_Click);
            // 
            // nodeBuilder
            // 
            this.nodeBuilder.ActiveNode = null;
            this.nodeBuilder.DcfFileName = "";
            this.nodeBuilder.DeviceName = "Temperature Sensor";
            this.nodeBuilder.Location = new System.Drawing.Point(13, 13);
            this.nodeBuilder.Name = "nodeBuilder";
            this.nodeBuilder.NodeId = ((byte)(112));
            this.nodeBuilder.Size = new System.Drawing.Size(521, 80);
            this.nodeBuilder.TabIndex = 9;
            this.nodeBuilder.CreateNode += new System.EventHandler(this.nodeCreator_CreateNode);
            this.nodeBuilder.ClearNode += new System.EventHandler(this.nodeCreator_ClearNode);
            // 
            // frmTemperatureSensor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(552, 172);
            this.Controls.Add(this.nodeBuilder);
            this.Controls.Add(this.btnReadTemperature);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmTemperatureSensor";
            this.Text = "Temperature Sensor";
            this.Load += new System.EventHandler(this.frmTemperatureSensor_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTemperatureSensor_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public frmTemperatureSensor()
        {
            this.InitializeComponent();
            // The same bridge instance that CreateNode builds the node on is the one checked for a
            // connection in SetEnabledControls.
            this.ellalinCanBridge = EllalinCanBridge.Instance;
        }
        
        private void nodeCreator_CreateNode(object sender, System.EventArgs e)
        {
            byte id = nodeBuilder.NodeId;
            DcfReader reader = new DcfReader(nodeBuilder.DcfFileName);
            DeviceConfiguration config = reader.Read();
            IDS301Device ds301Device = new EllalinCanDS301Device(id, config, EllalinCanBridge.Instance);
            sensor = new TemperatureSensor(ds301Device);
            // The channel is chosen before Initialize so that Initialize runs with it.
            sensor.CurrentChannel = 2;
            sensor.Initialize();

            // The section is named for this device, and its ErrorTracker key names the tracker
            // that SetErrorHandler receives for the sensor.
            ConfigurationSection cs = new ConfigurationSection("Temperature Sensor");
            cs.AddKey("ErrorTracker", "TelemetryModuleErrorTracker");
            Ellalin.Metrology.Can.ErrorTracking.CanErrorHandler.SetErrorHandler(sensor, cs);
            sensor.TemperatureChanged += new EventHandler<DoubleValueEventArgs>(sensor_TemperatureChanged);
            textBox1.Text = sensor.Temperature.ToString();
            this.SetEnabledControls();
            nodeBuilder.ActiveNode = sensor;
        }

        private void nodeCreator_ClearNode(object sender, System.EventArgs e)
        {
            if (sensor != null)
            {
                sensor.Dispose();
                sensor = null;
            }
            this.SetEnabledControls();
        }

        private void SetEnabledControls()
        {
            
            // With no connection, every top-level control is disabled, including nodeBuilder. The
            // other branches only toggle the Read button, so nothing re-enables the rest.
            if (ellalinCanBridge == null || ellalinCanBridge.IsConnected == false)
            {
                foreach (Control c in this.Controls)
                {
                    c.Enabled = false;
                }
            }
            else if (sensor == null)
            {
                this.btnReadTemperature.Enabled = false;
            }
            else
            {
                this.btnReadTemperature.Enabled = true;
            }
        }

        private void SetTemperatureValue(double value)
        {
            this.textBox1.Text = value.ToString();
        }

        private void btnReadTemperature_Click(object sender, System.EventArgs e)
        {
            if (this.sensor != null)
            {
                this.textBox1.Text = this.sensor.Temperature.ToString();
            }
        }

        /// <summary>
        /// The constructor does not set the enabled state, so it is first applied when the form
        /// loads.
        /// </summary>
        private void frmTemperatureSensor_Load(object sender, System.EventArgs e)
        {
            this.SetEnabledControls();
        }

        private void frmTemperatureSensor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.sensor != null)
            {
                // Removing a newly built delegate still detaches the handler, because delegate
                // equality compares the target and method.
                this.sensor.TemperatureChanged -=
                    new EventHandler<DoubleValueEventArgs>(sensor_TemperatureChanged);
            }
        }

        /// <summary>
        /// The text box is updated only when the event arrives off the UI thread, and then only
        /// through BeginInvoke with the reading in e.Value.
        /// </summary>
        private void sensor_TemperatureChanged(object sender, DoubleValueEventArgs e)
        {
            if (this.sensor != null)
            {
                if (this.InvokeRequired == true)
                {
                    this.BeginInvoke(new SetTemperatureValueDelegate(this.SetTemperatureValue),
                        new object[] { e.Value });
                }
            }
        }
    }
}
