namespace BridgeTest.Device
{
    using System;
    using System.Windows.Forms;
    using Ellalin.Metrology.Can.Configuration;
    using Ellalin.Metrology.Can.Dcf;
    using Ellalin.Metrology.Can.DS301;
    using Ellalin.Metrology.Can.EllalinCan.Bridge;
    using Ellalin.Metrology.Common;

    /// <summary>
    /// A window for a plain CiA 301 node: its NodeBuilder creates the node from a DCF, so that the
    /// node's NMT and Identity dialogs open, and clears it again. The Nodes menu's windows that
    /// show nothing beyond the node are each this window under the menu item's name.
    /// </summary>
    public class frmDS301Node : Form
    {
        private static System.Resources.ResourceManager imageResourceManager =
            new System.Resources.ResourceManager("BridgeTest.BitMapResources", System.Reflection.Assembly.GetExecutingAssembly());
        private EllalinCanBridge ellalinCanBridge;
        private Controls.NodeBuilder nodeBuilder;

        public frmDS301Node(string deviceName)
        {
            this.InitializeComponent();
            this.nodeBuilder.DeviceName = deviceName;
            this.Text = deviceName;
            BridgeTest.Controls.SystemStyle.SetFlatStyleSystem(this);
            this.ellalinCanBridge = EllalinCanBridge.Instance;
        }

        /// <summary>Shows the icon that BitMapResources holds under the name given.</summary>
        protected void SetIcon(string iconName)
        {
            this.Icon = imageResourceManager.GetObject(iconName) as System.Drawing.Icon;
        }

        private void InitializeComponent()
        {
            this.nodeBuilder = new BridgeTest.Controls.NodeBuilder();
            this.SuspendLayout();
            // 
            // nodeBuilder
            // 
            this.nodeBuilder.Location = new System.Drawing.Point(13, 13);
            this.nodeBuilder.Name = "nodeBuilder";
            this.nodeBuilder.Size = new System.Drawing.Size(521, 80);
            this.nodeBuilder.TabIndex = 0;
            this.nodeBuilder.CreateNode += new System.EventHandler(this.nodeCreator_CreateNode);
            this.nodeBuilder.ClearNode += new System.EventHandler(this.nodeCreator_ClearNode);
            // 
            // frmDS301Node
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(552, 106);
            this.Controls.Add(this.nodeBuilder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmDS301Node";
            this.Load += new System.EventHandler(this.frmDS301Node_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A DCF or INI error shows a message and creates no node, as the dual turret window does.
        /// </summary>
        private void nodeCreator_CreateNode(object sender, EventArgs e)
        {
            DeviceConfiguration configuration;
            try
            {
                configuration = new DcfReader(nodeBuilder.DcfFileName).Read();
            }
            catch (DcfException dcfException)
            {
                MessageBox.Show(dcfException.Message, "DCF Error");
                return;
            }
            catch (IniFileException iniException)
            {
                MessageBox.Show(iniException.Message, "DCF Error");
                return;
            }
            nodeBuilder.ActiveNode = new EllalinCanDS301Device(nodeBuilder.NodeId, configuration, EllalinCanBridge.Instance);
        }

        private void nodeCreator_ClearNode(object sender, EventArgs e)
        {
            nodeBuilder.ActiveNode = null;
        }

        /// <summary>With no connected bridge the node builder is disabled, so no node can be created.</summary>
        private void frmDS301Node_Load(object sender, EventArgs e)
        {
            nodeBuilder.Enabled = ellalinCanBridge.IsConnected;
        }
    }

    public class frmDefaultNodeProfile : frmDS301Node
    {
        public frmDefaultNodeProfile() : base("Default Profile")
        {
        }
    }

    public class frmHrTurret : frmDS301Node
    {
        public frmHrTurret(frmBridgeMain f, EllalinCanBridge bridge) : base("HR Turret")
        {
        }
    }

    public class frmDualMotorFocus : frmDS301Node
    {
        public frmDualMotorFocus() : base("DM Focus")
        {
        }
    }

    public class frmRingSpot : frmDS301Node
    {
        public frmRingSpot(frmBridgeMain f, EllalinCanBridge bridge) : base("DM Ring Spot")
        {
            SetIcon("Icons.RingSpot");
        }
    }
}
