/*
 * A Windows Forms dialog builds a CAN temperature-sensor node and shows its temperature. When the
 * node builder raises CreateNode, the form reads the configuration file it names. It wraps that
 * configuration in a DS301 device on the bridge's static Instance, then creates, subscribes to and
 * initializes the sensor. ClearNode disposes the sensor. Control enabling depends on the bridge
 * connection and on whether a sensor exists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ellalin.Metrology.Can.EllalinCan.Bridge;
using Ellalin.Metrology.Can.DS301;
using Ellalin.Metrology.Can.Configuration;
using Ellalin.Metrology.Can.Dcf;
using Ellalin.Metrology.Can.Device;
using Ellalin.Metrology.Common;
using BridgeTest.Controls;

namespace BridgeTest.Device
{
    public class frmUCanTemperatureSensor : Form
    {
        private EllalinCanBridge ellalinCanBridge;
        private UCanTemperatureSensor sensor;

        private IContainer components;
        private Label label1;
        private TextBox textBox1;
        private Button btnReadTemperature;
        private NodeBuilder nodeBuilder;

        public frmUCanTemperatureSensor()
        {
            InitializeComponent();
            ellalinCanBridge = EllalinCanBridge.Instance;
        }

        private void nodeCreator_CreateNode(object sender, EventArgs e)
        {   
            byte nodeId = nodeBuilder.NodeId;
                 
            DcfReader reader = new DcfReader(nodeBuilder.DcfFileName);
            DeviceConfiguration config = reader.Read();
            
            IDS301Device device = new EllalinCanDS301Device(nodeId, config, EllalinCanBridge.Instance);

            sensor = new UCanTemperatureSensor(device);
            // Subscribing before Initialize means any change raised during initialization already
            // reaches the text box.
            sensor.TemperatureChanged += sensor_TemperatureChanged;
            sensor.Initialize();

            SetEnabledControls();
        }

        private void nodeCreator_ClearNode(object sender, EventArgs e)
        {
            if (sensor != null)
            {
                sensor.Dispose();
                // Nulling the field makes later Read clicks and change events skip the sensor.
                sensor = null;
            }

            SetEnabledControls();
        }

        private void SetEnabledControls()
        {
            // When the bridge is missing or disconnected, every top-level control is disabled,
            // including the node builder. The other branches only set the Read button, so nothing
            // here re-enables those controls.
            if (ellalinCanBridge == null || (ellalinCanBridge != null && !ellalinCanBridge.IsConnected))
            {
                foreach (Control control in Controls)
                {
                    control.Enabled = false;
                }
            }
            else if (sensor == null)
            {
                btnReadTemperature.Enabled = false;
            }
            else
            {
                btnReadTemperature.Enabled = true;
            }
        }

        private void btnReadTemperature_Click(object sender, EventArgs e)
        {
            if (sensor != null)
            {
                // Reads the sensor's current Temperature property on demand.
                textBox1.Text = sensor.Temperature.ToString();
            }
        }

        private void frmTemperatureSensor_Load(object sender, EventArgs e)
        {
            SetEnabledControls();
        }

        private void frmTemperatureSensor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (sensor != null)
            {
                // Detaching the handler stops later change events from writing into this form's
                // text box; disposing the sensor lets go of the bridge.
                sensor.TemperatureChanged -= sensor_TemperatureChanged;
                sensor.Dispose();
            }
        }

        private void sensor_TemperatureChanged(object sender, DoubleValueEventArgs e)
        {
            if (sensor != null)
            {
                // Ignores the value carried in e and reads sensor.Temperature instead; does
                // nothing once the sensor is cleared.
                textBox1.Text = sensor.Temperature.ToString();
            }
        }

        /// <summary>
        /// Only the designer container is released here; the sensor is disposed in FormClosing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.btnReadTemperature = new Button();
            this.nodeBuilder = new NodeBuilder();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(13, 127);
            this.label1.Name = "label1";
            this.label1.Size = new Size(67, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Temperature";
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(85, 124);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(84, 20);
            this.textBox1.TabIndex = 7;
            // 
            // btnReadTemperature
            // 
            this.btnReadTemperature.Location = new Point(185, 122);
            this.btnReadTemperature.Name = "btnReadTemperature";
            this.btnReadTemperature.Size = new Size(75, 23);
            this.btnReadTemperature.TabIndex = 8;
            this.btnReadTemperature.Text = "Read";
            this.btnReadTemperature.UseVisualStyleBackColor = true;
            this.btnReadTemperature.Click += new EventHandler(this.btnReadTemperature_Click);
            // 
            // nodeBuilder
            // 
            this.nodeBuilder.ActiveNode = null;
            this.nodeBuilder.DcfFileName = "";
            this.nodeBuilder.DeviceName = "uCAN Temperature Sensor";
            this.nodeBuilder.Location = new Point(13, 13);
            this.nodeBuilder.Name = "nodeBuilder";
            this.nodeBuilder.NodeId = 112;
            this.nodeBuilder.Size = new Size(484, 80);
            this.nodeBuilder.TabIndex = 9;
            this.nodeBuilder.CreateNode += new EventHandler(this.nodeCreator_CreateNode);
            this.nodeBuilder.ClearNode += new EventHandler(this.nodeCreator_ClearNode);
            // 
            // frmUCanTemperatureSensor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(526, 187);
            this.Controls.Add(this.nodeBuilder);
            this.Controls.Add(this.btnReadTemperature);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmUCanTemperatureSensor";
            this.Text = "Temperature Sensor";
            this.Load += new EventHandler(this.frmTemperatureSensor_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmTemperatureSensor_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
