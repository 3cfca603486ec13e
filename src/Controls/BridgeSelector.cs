/*
 * A user control that scans for CAN bridges, lists them in a combo box, and connects to,
 * disconnects from or resets the chosen one through the EllalinCanBridge instance. A scan fills
 * the fixed bridgeList array, whose first entries line up one-to-one with the combo items, and
 * then preselects the bridge whose MAC is saved in the app settings. Connecting first drops any
 * existing connection, then connects to the selected entry, records it as connectionAddress and
 * saves its MAC so a later scan can preselect it. Bridge errors are passed to the host as
 * StatusMessage text rather than thrown, except from Initialize.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Ellalin.Metrology.Common;
using Ellalin.Metrology.Common.Settings;
using Ellalin.Metrology.Can.EllalinCan.Bridge;

namespace BridgeTest.Controls
{
	public class BridgeSelector : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox grpBridge;
		private System.Windows.Forms.Button btnConnect;
		private System.Windows.Forms.Button btnDisconnect;
		private System.Windows.Forms.Button btnBridgeReset;
		private System.Windows.Forms.ComboBox cbxBridgeList;
		private System.Windows.Forms.Button btnScanBridges;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpBridge = new System.Windows.Forms.GroupBox();
			this.cbxBridgeList = new System.Windows.Forms.ComboBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.btnScanBridges = new System.Windows.Forms.Button();
			this.btnBridgeReset = new System.Windows.Forms.Button();
			this.btnDisconnect = new System.Windows.Forms.Button();
			this.btnConnect = new System.Windows.Forms.Button();
			this.grpBridge.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpBridge
			// 
			this.grpBridge.Controls.Add(this.cbxBridgeList);
			this.grpBridge.Controls.Add(this.tableLayoutPanel1);
			this.grpBridge.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpBridge.Location = new System.Drawing.Point(0, 0);
			this.grpBridge.Name = "grpBridge";
			this.grpBridge.Size = new System.Drawing.Size(311, 116);
			this.grpBridge.TabIndex = 13;
			this.grpBridge.TabStop = false;
			this.grpBridge.Text = "Bridge";
			// 
			// cbxBridgeList
			// 
			this.cbxBridgeList.Dock = System.Windows.Forms.DockStyle.Top;
			this.cbxBridgeList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbxBridgeList.ItemHeight = 13;
			this.cbxBridgeList.Location = new System.Drawing.Point(3, 16);
			this.cbxBridgeList.Name = "cbxBridgeList";
			this.cbxBridgeList.Size = new System.Drawing.Size(305, 21);
			this.cbxBridgeList.TabIndex = 0;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.btnScanBridges, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnBridgeReset, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.btnDisconnect, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.btnConnect, 1, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 41);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(305, 72);
			this.tableLayoutPanel1.TabIndex = 15;
			// 
			// btnScanBridges
			// 
			this.btnScanBridges.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.btnScanBridges.Location = new System.Drawing.Point(3, 6);
			this.btnScanBridges.Name = "btnScanBridges";
			this.btnScanBridges.Size = new System.Drawing.Size(80, 23);
			this.btnScanBridges.TabIndex = 1;
			this.btnScanBridges.Text = "&Scan Bridges";
			this.btnScanBridges.Click += new System.EventHandler(this.btnScanBridges_Click);
			// 
			// btnBridgeReset
			// 
			this.btnBridgeReset.Location = new System.Drawing.Point(3, 39);
			this.btnBridgeReset.Name = "btnBridgeReset";
			this.btnBridgeReset.Size = new System.Drawing.Size(80, 23);
			this.btnBridgeReset.TabIndex = 14;
			this.btnBridgeReset.Text = "Reset";
			this.btnBridgeReset.Click += new System.EventHandler(this.btnBridgeReset_Click);
			// 
			// btnDisconnect
			// 
			this.btnDisconnect.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
			this.btnDisconnect.Location = new System.Drawing.Point(227, 42);
			this.btnDisconnect.Name = "btnDisconnect";
			this.btnDisconnect.Size = new System.Drawing.Size(75, 23);
			this.btnDisconnect.TabIndex = 3;
			this.btnDisconnect.Text = "&Disconnect";
			this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
			// 
			// btnConnect
			// 
			this.btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
			this.btnConnect.Location = new System.Drawing.Point(227, 6);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new System.Drawing.Size(75, 23);
			this.btnConnect.TabIndex = 2;
			this.btnConnect.Text = "&Connect";
			this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
			// 
			// BridgeSelector
			// 
			this.Controls.Add(this.grpBridge);
			this.Name = "BridgeSelector";
			this.Size = new System.Drawing.Size(311, 116);
			this.grpBridge.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Instance Data

		/// <summary>
		/// Filled by EnumerateBridges from index 0 with no gaps, so combo item i always refers to
		/// bridgeList[i]; the walks in SetDefaultSelectedBridge and BridgeCollection stop at or
		/// skip the null slots after the last found bridge.
		/// </summary>
		private BridgeAddress[] bridgeList = new BridgeAddress[127];
		/// <summary>
		/// Set only after a successful connect and cleared in DisconnectImpl, so it is null
		/// whenever no connection is recorded.
		/// </summary>
		private BridgeAddress connectionAddress;

		private EllalinCanBridge ellalinCanBridge;

		#endregion Instance Data

		#region Constructor
		public BridgeSelector()
		{
			InitializeComponent();
		    SystemStyle.SetFlatStyleSystem(this);
			// Obtained from the static Instance property rather than constructed, so every call in
			// this control goes to that one object.
			ellalinCanBridge = EllalinCanBridge.Instance;
		}
		#endregion Constructor

		#region Instance Methods
		/// <summary>
		/// Must be called before scanning; if the bridge library cannot be loaded, the whole
		/// control is disabled and the exception is still rethrown to the caller.
		/// </summary>
		public void Initialize()
		{
			try
			{
				ellalinCanBridge.Initialize();
			}
			catch (DllNotFoundException)
			{
				this.Enabled = false;
                throw;
			}
		}

		private void btnScanBridges_Click(object sender, System.EventArgs e)
		{
			OnScanStart();
			// Clearing the array matters because a smaller second scan would otherwise leave older
			// entries behind, which would show up in BridgeCollection and stretch the
			// null-terminated walk in SetDefaultSelectedBridge.
			Array.Clear(bridgeList, 0, bridgeList.Length);
			cbxBridgeList.Items.Clear();

			// enumerate bridges
			HighResolutionTimer timer = new HighResolutionTimer();
			timer.Start();
			// The return value is the number of leading array slots filled; only those slots are
			// copied into the combo box below.
			int numberFound = ellalinCanBridge.EnumerateBridges( bridgeList );
			double elapsedTimeMs = timer.ElapsedMilliseconds;
			
			string message = String.Format(
				"EnumerateBridge, found {0} bridges in {1:f2}ms\r\n", 
				numberFound, elapsedTimeMs);
			
			OnStatusMessage(new StatusMessageEventArgs(message));
			if (numberFound > 0)
			{
				for (int i = 0; i < numberFound; i++)
					cbxBridgeList.Items.Add(bridgeList[i].ToString());
 
				// ScanCompleted follows even when no bridge was found, in which case the combo box
				// stays empty and nothing is selected.
				SetDefaultSelectedBridge();
			}
			OnScanCompleted();
		}

		/// <summary>
		/// Picks the list entry whose MAC matches the one saved by btnConnect_Click, or falls back
		/// to index 0. For example, with three bridges found and the saved MAC equal to
		/// bridgeList[2].MacAddress, index 2 is selected; with no match, or a missing or unparsable
		/// setting, the first bridge is selected.
		/// </summary>
		private void SetDefaultSelectedBridge()
		{
			int index = 0;
			ConfigurationSettings appSettings = ConfigFile.AppSettings;
            if (appSettings != null)
            {
                string bridgeMac = appSettings["EllalinCanBridge", "MAC"];
                BridgeMacAddress savedMac = null;
                try
                {
                    // A parse failure is swallowed, so savedMac stays null and the default index 0
                    // is kept.
                    savedMac = BridgeMacAddress.Parse(bridgeMac);
                }
                catch
                {
                }
                if (savedMac != null)
                {
                    for (int i = 0; bridgeList[i] != null; ++i)
                    {
                        if (bridgeList[i].MacAddress.Equals(savedMac))
                        {
                            index = i;
                            break;
                        }
                    }
                }
                // The selection is set only when app settings exist; without them, no bridge is
                // selected after a scan.
                cbxBridgeList.SelectedIndex = index;
            }
		}


		/// <summary>
		/// Any current connection is ended first, so DisconnectImpl's Disconnecting and
		/// Disconnected events come before Connecting. Connection failures become StatusMessage
		/// text, and Connected is raised only if the bridge reports IsConnected afterwards.
		/// </summary>
		private void btnConnect_Click(object sender, System.EventArgs e)
		{
			// Disconnect (nop if not currently connected)
			DisconnectImpl();

			// connect message
			OnConnecting();

			// Get selected bridge address
            int index = cbxBridgeList.SelectedIndex;
            // Connecting has already been raised at this point, so with no selection the host sees
            // Connecting without a following Connected.
            if (index < 0)
            {
                MessageBox.Show("No bridge selected.","Bridge connect error.");
                return;
            }
            
			try
			{
				ellalinCanBridge.Connect(bridgeList[cbxBridgeList.SelectedIndex],false);

				string message = 
					"Connected to bridge IP:"
					+ bridgeList[cbxBridgeList.SelectedIndex].IPAddress.ToString()
					+ " MAC: "
					+ bridgeList[cbxBridgeList.SelectedIndex].MacAddress.ToString("X") + "\r\n";
				
				OnStatusMessage(new StatusMessageEventArgs(message));
			}
			catch(EllalinCanOpenException oe)
			{
				string message =
					"Connection error, " + oe.ReturnValue + "\r\n";
			
				OnStatusMessage(new StatusMessageEventArgs(message));
			}
			catch ( System.Exception ex)
			{
				string message =
					"Connection error, " + ex.Message + "\r\n";
			
				OnStatusMessage(new StatusMessageEventArgs(message));
			}

			// Connected to a bridge
			if (ellalinCanBridge.IsConnected == true)
			{
				connectionAddress = bridgeList[cbxBridgeList.SelectedIndex];

				OnConnected();

				// save bridge info
				ConfigurationSettings appSettings = ConfigFile.AppSettings;
				try
				{
					if (appSettings != null)
					{
						// Stored in the same hex "X" format that BridgeMacAddress.Parse reads back
						// in SetDefaultSelectedBridge.
						appSettings["EllalinCanBridge", "MAC"] = bridgeList[cbxBridgeList.SelectedIndex].MacAddress.ToString("X");
						appSettings.Save();
					}
				}
				catch (UnauthorizedAccessException ua)
				{
					// Only UnauthorizedAccessException is caught here; the connection itself stays
					// up, and only the saved preference is lost.
					OnStatusMessage(new StatusMessageEventArgs("Unable to save selected bridge, " + ua.Message));
				}
			}
		}

		private void btnDisconnect_Click(object sender, System.EventArgs e)
		{
			DisconnectImpl();
		}


		// This is called before a new connection attempt is made
		private void DisconnectImpl()
		{
			if (ellalinCanBridge.IsConnected == true)
			{
				OnDisconnecting();
				// The address is cleared before Disconnect, so it is dropped and Disconnected is
				// raised even when Disconnect throws EllalinCanOpenException.
				connectionAddress = null;
				try
				{
					ellalinCanBridge.Disconnect();
				}
				catch(EllalinCanOpenException ce)
				{
					OnStatusMessage(new StatusMessageEventArgs(ce.Message + "\r\n"));
				}
				OnStatusMessage(new StatusMessageEventArgs("Disconnect\r\n"));

				OnDisconnected();
			}
		}

		private void btnBridgeReset_Click(object sender, System.EventArgs e)
		{
			try
			{
				ellalinCanBridge.ResetBridge();
				// Raised only when ResetBridge returns without an EllalinCanOpenException.
				OnReset();
			}
			catch(EllalinCanOpenException oe)
			{
				OnStatusMessage(new StatusMessageEventArgs(oe.Message + "\r\n"));
			}
		}

		#endregion Instance Methods

		#region Properties
		/// <summary>
		/// Builds a new collection on each get from the non-null slots of the 127-entry array, so
		/// callers can change it without affecting bridgeList.
		/// </summary>
		public BridgeAddressCollection BridgeCollection
		{
			get
			{
				BridgeAddressCollection addressCollection = new BridgeAddressCollection();
				for (int i=0;i<127;++i)
				{
					if (bridgeList[i] != null)
					{
						addressCollection.Add(bridgeList[i]);
					}
				}
				return addressCollection;
			}
		}


		public BridgeAddress ConnectedBridgeAddress
		{
			get
			{
				return connectionAddress;
			}
		}

		public BridgeAddress SelectedBridgeAddress
		{
			get
			{
				// SelectedIndex is -1 when nothing is chosen, for example before the first scan or
				// after a scan that found no bridges.
				if(cbxBridgeList.SelectedIndex >= 0)
					return bridgeList[cbxBridgeList.SelectedIndex];
				return null;
			}
		}

		#endregion Properties

		#region Events
		public event StatusMessageEventHandler StatusMessage;

		/// <summary>
		/// Each On* method raises its event only when there are subscribers, and each is protected
		/// virtual so a derived control can override it.
		/// </summary>
		protected virtual void OnStatusMessage( StatusMessageEventArgs e )
		{
			if( StatusMessage != null )
				StatusMessage(this, e);
		}

		/// <summary>
		/// Occurs when the bridge is reset.
		/// </summary>
		[Category("Bridge"), Description("Occurs when the bridge is reset.")]
		public event EventHandler Reset;
		
		protected virtual void OnReset()
		{
			if(Reset!=null)
				Reset(this, EventArgs.Empty);
		}
		
		/// <summary>
		/// Occurs before a bridge connecting is terminated.
		/// </summary>
		[Category("Bridge"), Description("Occurs before a bridge connecting is terminated.")]
		public event EventHandler Disconnecting;
		
		protected virtual void OnDisconnecting()
		{
			if(Disconnecting!=null)
				Disconnecting(this, EventArgs.Empty);
		}
		
		/// <summary>
		/// Occurs when a bridge connection is terminated.
		/// </summary>
		[Category("Bridge"), Description("Occurs when a bridge connection is terminated.")]
		public event EventHandler Disconnected;
		
		protected virtual void OnDisconnected()
		{
			if(Disconnected!=null)
				Disconnected(this, EventArgs.Empty);
		}
		
		/// <summary>
		/// Occurs before a bridge connecting is attempted.
		/// </summary>
		[Category("Bridge"), Description("Occurs before a bridge connecting is attempted.")]
		public event EventHandler Connecting;
		
		protected virtual void OnConnecting()
		{
			if(Connecting!=null)
				Connecting(this, EventArgs.Empty);
		}

		/// <summary>
		/// Occurs when a bridge connection is established.
		/// </summary>
		[Category("Bridge"), Description("Occurs when a bridge connection is established.")]
		public event EventHandler Connected;
		
		protected virtual void OnConnected()
		{
			if(Connected!=null)
				Connected(this, EventArgs.Empty);
		}

		/// <summary>
		/// Occurs when a bridge scan is initiated.
		/// </summary>
		[Category("Bridge"), Description("Occurs when a bridge scan is initiated.")]
		public event EventHandler ScanStart;
		
		protected virtual void OnScanStart()
		{
			if(ScanStart!=null)
				ScanStart(this, EventArgs.Empty);
		}

		/// <summary>
		/// Occurs when a bridge scan is completed.
		/// </summary>
		[Category("Bridge"), Description("Occurs when a bridge scan is completed.")]
		public event EventHandler ScanCompleted;
		
		protected virtual void OnScanCompleted()
		{
			if(ScanCompleted!=null)
				ScanCompleted(this, EventArgs.Empty);
		}

		#endregion Events
	}
}
