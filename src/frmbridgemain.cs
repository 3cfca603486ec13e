/*
 * Main window of a CAN bridge test tool. It connects through a bridge selector control, scans and
 * selects nodes, sends NMT commands, reads and writes SDO entries in a chosen data type, and
 * requests, transmits and registers PDOs. PDO and emergency events from the bridge are marshalled
 * onto the UI thread with BeginInvoke, then appended with timestamps to two list views that
 * context menus control. The hex and decimal SDO write boxes mirror each other through TextChanged
 * handlers. Groups are enabled only while connected, and the SDO, PDO and type groups only once a
 * node is selected.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using log4net;
using log4net.Config;
using Ellalin.Metrology.Can.DS301;
using Ellalin.Metrology.Can.Network;
using Ellalin.Metrology.Can.EllalinCan.Bridge;
using Ellalin.Metrology.Common;
using Ellalin.Metrology.Can.Configuration;

namespace BridgeTest
{
	/// <summary>
	/// Every bridge call goes through the shared instance held in a field below, and each device or
	/// tool window opened from the menus gets the same instance. Its IsConnected flag is the single
	/// source for which groups are enabled.
	/// </summary>
	public class frmBridgeMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Container for designer components; Dispose releases it along with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnScanNodes;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		/// <summary>
		/// Node list filled by ScanNodes: column one is the node id in hex, then the search result
		/// and the device name. Selecting a row copies its id text into the node selection box.
		/// </summary>
		private System.Windows.Forms.ListView lsvNodes;
		private System.Windows.Forms.Panel frmCANBridgeTest_Fill_Panel;
		/// <summary>
		/// Read-only; only ScanNodes and the node list selection fill it, and GetNodeId parses it
		/// for every node-addressed command.
		/// </summary>
		private System.Windows.Forms.TextBox txtNodeSelection;
		private System.Windows.Forms.Label lblNodeSelection;
		private System.Windows.Forms.TextBox txtNodeState;
		private System.Windows.Forms.TextBox txtSDOIndex;
		private System.Windows.Forms.TextBox txtSDOSubIndex;
		private System.Windows.Forms.Button btnSDORead;
		private System.Windows.Forms.Button btnSDOWrite;
		private System.Windows.Forms.TextBox txtSDORead;
		/// <summary>
		/// Hex write box; it is the input while it is editable (see HexInput), otherwise it only
		/// shows the hex mirror of the decimal box.
		/// </summary>
		private System.Windows.Forms.TextBox txtSDOWrite;
		private System.Windows.Forms.GroupBox grpPDO;
		private System.Windows.Forms.Button btnFindNode;
		private System.Windows.Forms.Button btnRegPDO;
		private System.Windows.Forms.TextBox txtPDOBufSize;
		private System.Windows.Forms.GroupBox grpSDO;
		private System.Windows.Forms.GroupBox grpNodes;
		private System.Windows.Forms.TextBox txtPDOByte1;
		private System.Windows.Forms.TextBox txtPDOByte2;
		private System.Windows.Forms.TextBox txtPDOByte6;
		private System.Windows.Forms.TextBox txtPDOByte5;
		private System.Windows.Forms.TextBox txtPDOByte4;
		private System.Windows.Forms.TextBox txtPDOByte3;
		private System.Windows.Forms.TextBox txtPDOByte8;
		private System.Windows.Forms.TextBox txtPDOByte7;
		private System.Windows.Forms.Label lblPDOData;
		/// <summary>
		/// Holds the data type radio buttons; each button's Tag is the numeric dictionary type code
		/// that the SDO read and write handlers turn into a type and byte size.
		/// </summary>
		private System.Windows.Forms.GroupBox grpIOType;
		private System.Windows.Forms.ComboBox cbxPdoFunc;
		private System.Windows.Forms.Button btnRequestPdo;
		private System.Windows.Forms.TextBox txtPdoSize;
		private System.Windows.Forms.Label lblPdoSize;
		private System.Windows.Forms.Button btnTransmitPdo;
		private System.Windows.Forms.TextBox txtCobId;
		private System.Windows.Forms.Label lblCobId;
		private System.Windows.Forms.Button btnCalcCobId;
		private System.Windows.Forms.Button btnSetPdoBufSize;
		/// <summary>
		/// Shared status log: handlers append lines to it, and the caller of AppendText supplies
		/// each line ending.
		/// </summary>
		private System.Windows.Forms.TextBox txtStatus;
		private System.Windows.Forms.TextBox txtSDOWriteBin;
		private System.Windows.Forms.TextBox txtSDOReadBin;
		private System.Windows.Forms.TextBox txtSDOSubIndexBin;
		private System.Windows.Forms.TextBox txtSDOIndexBin;
		private System.Windows.Forms.RadioButton rdoSdoString;
		private System.Windows.Forms.RadioButton rdoSdoByte;
		private System.Windows.Forms.GroupBox grpNmtState;
		private System.Windows.Forms.Button btnNmtCommand;
		private System.Windows.Forms.ComboBox cmbNmtCommand;
		private System.Windows.Forms.Button btnGetNmtState;
		private System.Windows.Forms.TextBox txtNmtState;
		private System.Windows.Forms.CheckBox chkAllNodes;
		private System.Windows.Forms.RadioButton rdoSdoSingle;
		private System.Windows.Forms.RadioButton rdoSdoInt32;
		private System.Windows.Forms.RadioButton rdoSdoInt16;
		private System.Windows.Forms.RadioButton rdoSdoSByte;
		private System.Windows.Forms.RadioButton rdoSdoUInt32;
		private System.Windows.Forms.RadioButton rdoSdoDouble;
		private System.Windows.Forms.RadioButton rdoSdoUint16;
		private System.Windows.Forms.OpenFileDialog ofdDownload;
		private System.Windows.Forms.SaveFileDialog sfdUpload;
		private System.Windows.Forms.RadioButton rdoSdoOctect;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ComboBox cbxRegPdos;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.Label lblRegisteredPdo;
		private System.Windows.Forms.Label lblPdoFunction;
		private System.Windows.Forms.Label lblSdoSubIndex;
		private System.Windows.Forms.Label lblSdoIndex;
		/// <summary>
		/// Emergency event log, one row per event, filled only on the UI thread by
		/// emcyEventMessage.
		/// </summary>
		private System.Windows.Forms.ListView lsvEmcy;
		private System.Windows.Forms.ColumnHeader clhEmcyNodeId;
		private System.Windows.Forms.ColumnHeader clhEmcyErrorType;
		private System.Windows.Forms.ColumnHeader clhEmcyBridgeError;
		private System.Windows.Forms.ColumnHeader clhEmcyRegister;
		private System.Windows.Forms.ColumnHeader clhEmcyCode;
		private System.Windows.Forms.ColumnHeader clhEmcyMsgField;
		/// <summary>
		/// Built once in the constructor and reused for every BeginInvoke, so no new delegate is
		/// made per event.
		/// </summary>
		private System.EventHandler<EllalinCanEmcyReceivedEventArgs> ellalinCanEmcyReceivedEventHandler;
		private System.Windows.Forms.ColumnHeader clhPdoNodeId;
		private System.Windows.Forms.ColumnHeader clhPdoData;
		private System.Windows.Forms.ColumnHeader clhPdoSize;
		/// <summary>
		/// PDO event log filled by pdoEventMessage; it is capped so a busy bus cannot grow it
		/// without limit.
		/// </summary>
		private System.Windows.Forms.ListView lsvPdo;
		/// <summary>
		/// Built once in the constructor and reused for every BeginInvoke, like the emergency
		/// handler above.
		/// </summary>
		private System.EventHandler<PdoReceivedEventArgs> pdoReceivedEventHandler;
		private System.Windows.Forms.ColumnHeader clhPdoFunction;
		private System.Windows.Forms.ColumnHeader clhPdoCobId;
		private System.Windows.Forms.ColumnHeader clhPdoTime;
		private System.Windows.Forms.ColumnHeader clhEmcyTime;
		private System.Windows.Forms.ContextMenu cxmStatus;
		private System.Windows.Forms.ContextMenu cxmPdoEvents;
		private System.Windows.Forms.ContextMenu cxmEmcyEvents;
		private System.Windows.Forms.MenuItem mnuStatusClear;
		private System.Windows.Forms.MenuItem mnuClearPdoEvents;
		private System.Windows.Forms.MenuItem mnuLogPdoEvents;
		/// <summary>
		/// Mirrors the Log check of the PDO context menu; when false, incoming PDOs are dropped
		/// rather than queued.
		/// </summary>
		private bool logPdoEvents;
		private System.Windows.Forms.MenuItem mnuClearEmcyEvents;
		private System.Windows.Forms.MenuItem mnuLogEmcyEvents;
		private System.Windows.Forms.MenuItem mnuAutoScrollPdoEvents;
		private System.Windows.Forms.MenuItem mnuAutoScrollEmcyEvents;
		private bool logEmcyEvents;
		private bool autoScrollPdoEvents;
		/// <summary>
		/// When true, only PDOs whose COB-ID is in registeredPdos reach the list.
		/// </summary>
		private bool filterUnregisteredPdoEvents;
		/// <summary>
		/// Raises Connected, Disconnected and StatusMessage; the form reacts to these rather than
		/// connecting the bridge itself.
		/// </summary>
		private BridgeTest.Controls.BridgeSelector bridgeSelector;
		private bool autoScrollEmcyEvents;
		private System.Windows.Forms.RadioButton rdoSdoUInt48;
		private System.Windows.Forms.RadioButton rdoSdoUInt64;
		/// <summary>
		/// Decimal write box; it becomes the input when the Decimal link makes it editable, and the
		/// hex box then becomes read-only.
		/// </summary>
		private System.Windows.Forms.TextBox txtSDOWriteDecimal;
		private System.Windows.Forms.TextBox txtSDOReadDecimal;
		private System.Windows.Forms.TextBox txtSDOSubIndexDecimal;
		private System.Windows.Forms.TextBox txtSDOIndexDecimal;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.MenuItem mnuFilterUnregisteredPdoEvents;
		/// <summary>
		/// COB-IDs registered with btnRegPDO, consulted by the unregistered-PDO filter; Contains
		/// relies on CobId's own equality.
		/// </summary>
		private System.Collections.Generic.List<CobId> registeredPdos;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem canConfiguratorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem lSSToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem bridgeConfigurationToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem ellalinSerialConverterToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hexConverterToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem nodesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem virtualNodeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem candelabraToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dualTurretToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem triplePZTToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rFIDTransceiverToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem cANcoderEncoderToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem temperatureSensorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dualMotorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem genericDMToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dMFocusToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dMZoomToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dMDiffuserDiskToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dMNDWheelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dMRingSpotToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		
		/// <summary>
		/// One bridge instance for the whole process; the child forms opened from the menus receive
		/// this same object.
		/// </summary>
		private EllalinCanBridge ellalinCanBridge = EllalinCanBridge.Instance;
		/// <summary>
		/// Shared stopwatch for the SDO read, SDO write and PDO request timings; each handler
		/// restarts it just before its bridge call.
		/// </summary>
		private HighResolutionTimer bridgeTimer = new HighResolutionTimer();
		// Set when a write getter rejects the value, so the write sends nothing.
		private bool sdoWriteDataRejected;
		/// <summary>
		/// Started at each connect, so event timestamps are the elapsed time since the last
		/// connection and not wall-clock times.
		/// </summary>
		private HighResolutionTimer eventTimer = new HighResolutionTimer();
		
		/// <summary>
		/// After the designer builds the controls, the flags are set to match the initial check
		/// marks of the context menus, so the menus and fields agree from the start.
		/// </summary>
		public frmBridgeMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Runs after InitializeComponent so that it sees fully built controls.
			CustomInitializeComponent();
			
			ILog log = LogManager.GetLogger("");

			// These four true values match the Checked = true that the designer sets on the Log
			// and AutoScroll items.
			logPdoEvents = true;
			logEmcyEvents = true;
			autoScrollPdoEvents = true;
			autoScrollEmcyEvents = true;
			
			registeredPdos = new List<CobId>();
			// The designer leaves the filter item unchecked, so it is checked here to agree with
			// the flag set on the next line.
			mnuFilterUnregisteredPdoEvents.Checked = true;
			filterUnregisteredPdoEvents = true;
			// Both delegates point at UI-thread handlers and are passed to BeginInvoke by the
			// bridge event callbacks.
			ellalinCanEmcyReceivedEventHandler
				= new EventHandler<EllalinCanEmcyReceivedEventArgs>(OnEllalinCanEmcyReceived);
			pdoReceivedEventHandler
				= new EventHandler<PdoReceivedEventArgs>(OnPdoReceived);
		}

		private void CustomInitializeComponent() 
		{	
		}
		
		#region - File menu -
		
		/// <summary>
		/// Application.Exit closes all open forms, which raises this form's Closed handler and so
		/// disconnects the bridge.
		/// </summary>
		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}
		
		#endregion
		
		#region - Tools menu -
		
		/// <summary>
		/// Opens as a modeless window; unlike most tools, it does not receive the bridge.
		/// </summary>
		private void canConfiguratorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new frmCanConfiguration().Show();
		}
		
		/// <summary>
		/// Modeless LSS tool working on the shared bridge.
		/// </summary>
		private void lSSToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new frmLss(ellalinCanBridge).Show();
		}
		
		/// <summary>
		/// Opens the configuration dialog modally. Its three events are wired only for the lifetime
		/// of the dialog, so a closed dialog cannot keep calling back into this form.
		/// </summary>
		private void bridgeConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmBridgeConfiguration f = new frmBridgeConfiguration(this, ellalinCanBridge);
			f.StatusMessage
				+= new BridgeTest.Controls.StatusMessageEventHandler(frmBridgeConfiguration_StatusMessage);
			f.IpAddressSet
				+= new EventHandler(frmBridgeConfiguration_IpAddressSet);
			f.ConfigurationUpdated
				+= new EventHandler(frmBridgeConfiguration_ConfigurationUpdated);
			// ShowDialog blocks until the dialog closes, so the handlers below are removed only
			// after it is gone.
			f.ShowDialog(this);
			// The -= calls use new delegates of the same target and method; delegate equality
			// makes them remove the ones added above.
			f.StatusMessage
				-= new BridgeTest.Controls.StatusMessageEventHandler(frmBridgeConfiguration_StatusMessage);
			f.IpAddressSet
				-= new EventHandler(frmBridgeConfiguration_IpAddressSet);
			f.ConfigurationUpdated
				-= new EventHandler(frmBridgeConfiguration_ConfigurationUpdated);
		}

		private void ellalinSerialConverterToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new frmEllalinSerial().Show();
		}
		
		private void hexConverterToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new frmNumConvert().Show();
		}
		#endregion
		
		#region - Node menu -
		
		/// <summary>
		/// Device windows get this form and the shared bridge; they are modeless, so several can be
		/// open at once.
		/// </summary>
		private void virtualNodeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new BridgeTest.Device.frmVirtualNode(this, ellalinCanBridge).Show();
		}
		
		private void candelabraToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new BridgeTest.Device.frmLed(this, ellalinCanBridge).Show();
		}
		
		private void dualTurretToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new BridgeTest.Device.frmDualTurret(this, ellalinCanBridge).Show();
		}
		
		private void hrTurretToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new BridgeTest.Device.frmHrTurret(this, ellalinCanBridge).Show();
		}
		
		private void triplePZTToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new BridgeTest.Device.frmTriplePzt(this, ellalinCanBridge).Show();
		}

		private void rFIDTransceiverToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The next three device windows are created without the bridge or this form.
			new BridgeTest.Device.frmRFIdTransceiver().Show();
		}

		private void cANcoderEncoderToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new BridgeTest.Device.frmCanCoderEncoder().Show();
		}

		private void temperatureSensorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new BridgeTest.Device.frmTemperatureSensor().Show();
		}
		
		#region - Dual Motor -
		
		private void genericDMToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}
		
		private void dMFocusToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new BridgeTest.Device.frmDualMotorFocus().Show();
		}
		
		private void dMZoomToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}
		
		private void dMDiffuserDiskToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new BridgeTest.Device.frmDiffuserDisk(this, ellalinCanBridge).Show();
		}
		
		private void dMNDWheelToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new BridgeTest.Device.frmDualMotorNDWheel(this, ellalinCanBridge).Show();
		}
		
		private void dMRingSpotToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new BridgeTest.Device.frmRingSpot(this, ellalinCanBridge).Show();
		}

		
		#endregion - Dual Motor -
		#endregion - Node menu -
		
		#region - Help menu -
		
		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new AboutBridgeTestDialog().ShowDialog();
		}
		
		#endregion
		
		/// <summary>
		/// Modal dialog, so the main window is blocked until it closes.
		/// </summary>
		private void defaultProfileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new BridgeTest.Device.frmDefaultNodeProfile().ShowDialog();
		}
		
		/// <summary>
		/// Clears only the text; the timers and lists are left untouched.
		/// </summary>
		private void mnuStatusClear_Click(object sender, System.EventArgs e)
		{
			this.txtStatus.Clear();
		}

		/// <summary>
		/// Clears the rows only; registered PDOs and the filter stay as they are.
		/// </summary>
		private void mnuClearPdoEvents_Click(object sender, System.EventArgs e)
		{
			this.lsvPdo.Items.Clear();
		}

		private void mnuClearEmcyEvents_Click(object sender, System.EventArgs e)
		{
			this.lsvEmcy.Items.Clear();
		}
		
		/// <summary>
		/// Each context menu toggle flips its check mark and then copies it into the field that the
		/// event path reads, so the mark and the behaviour cannot disagree.
		/// </summary>
		private void mnuLogPdoEvents_Click(object sender, System.EventArgs e)
		{
			this.mnuLogPdoEvents.Checked = !this.mnuLogPdoEvents.Checked;
			this.logPdoEvents = this.mnuLogPdoEvents.Checked;
		}

		private void mnuLogEmcyEvents_Click(object sender, System.EventArgs e)
		{
			this.mnuLogEmcyEvents.Checked = !this.mnuLogEmcyEvents.Checked;
			this.logEmcyEvents = this.mnuLogEmcyEvents.Checked;
		}

		private void mnuAutoScrollPdoEvents_Click(object sender, System.EventArgs e)
		{
			this.mnuAutoScrollPdoEvents.Checked = !this.mnuAutoScrollPdoEvents.Checked;
			this.autoScrollPdoEvents = this.mnuAutoScrollPdoEvents.Checked;
		}

		/// <summary>
		/// Takes effect for the next incoming PDO; rows already in the list are not removed.
		/// </summary>
		private void mnuFilterUnregisteredPdoEvents_Click(object sender, System.EventArgs e)
		{
			this.mnuFilterUnregisteredPdoEvents.Checked = !this.mnuFilterUnregisteredPdoEvents.Checked;
			this.filterUnregisteredPdoEvents = this.mnuFilterUnregisteredPdoEvents.Checked;
		}

		private void mnuAutoScrollEmcyEvents_Click(object sender, System.EventArgs e)
		{
			this.mnuAutoScrollEmcyEvents.Checked = !this.mnuAutoScrollEmcyEvents.Checked;
			this.autoScrollEmcyEvents = this.mnuAutoScrollEmcyEvents.Checked;
		}
		
		/// <summary>
		/// Runs on whatever thread the bridge raises the event on. BeginInvoke posts the work to
		/// the form's UI thread and returns without waiting, so the bridge is never blocked by list
		/// view updates.
		/// </summary>
		private void ellalinCanBridge_EllalinCanEmcyReceived(object sender,
		                                               EllalinCanEmcyReceivedEventArgs e)
		{
			this.BeginInvoke(this.ellalinCanEmcyReceivedEventHandler, new object[] {sender, e});
		}
		
		/// <summary>
		/// UI-thread half of the emergency path; the Log flag is checked here, so turning logging
		/// off also drops events that are already queued.
		/// </summary>
		private void OnEllalinCanEmcyReceived(object sender,
			                               EllalinCanEmcyReceivedEventArgs e)
		{
			if (this.logEmcyEvents)
			{
				emcyEventMessage(e);
			}
		}
		
		/// <summary>
		/// Same marshalling as the emergency event, for PDOs.
		/// </summary>
		private void ellalinCanBridge_PdoReceived(object sender,
		                                       PdoReceivedEventArgs e)
		{
			this.BeginInvoke(this.pdoReceivedEventHandler, new object[] {sender, e});
		}
		
		/// <summary>
		/// UI-thread half of the PDO path; turning logging off discards PDOs rather than buffering
		/// them.
		/// </summary>
		private void OnPdoReceived(object sender,
		                           PdoReceivedEventArgs e)
		{
			if (this.logPdoEvents)
			{
				pdoEventMessage(e);
			}
		}
		
		/// <summary>
		/// Builds a row of time, node id, function code and COB-ID in hex, then the data bytes.
		/// Copying into a fresh 8-byte buffer means pdo.Size must not exceed 8 or the length of
		/// pdo.Data, or BlockCopy throws.
		/// </summary>
		private void pdoEventMessage(PdoReceivedEventArgs e)
		{
			TimeSpan timestamp = this.eventTimer.ElapsedTimeSpan;
			Pdo pdo = e.Pdo;
			byte[] pdoData = new byte[8];
			Buffer.BlockCopy(pdo.Data, 0, pdoData, 0, pdo.Size);
			ListViewItem li = new ListViewItem(timestamp.ToString());
			li.SubItems.Add(pdo.CobId.NodeId.ToString("X"));
			li.SubItems.Add(pdo.CobId.FunctionCode.ToString("X"));
			li.SubItems.Add(pdo.CobId.Id.ToString("X"));
			System.Text.StringBuilder sb
				= new System.Text.StringBuilder();
			// Each byte becomes two hex digits and a space: data 0x01, 0xA0 gives "01 A0 " and
			// then "01 A0" after the Trim below.
			for (int i = 0; i < pdo.Size; ++i)
			{
				sb.AppendFormat("{0:X2} ", pdoData[i]);
			}
			li.SubItems.Add(sb.ToString().Trim());
			li.SubItems.Add(pdo.Size.ToString());
			li.SubItems.Add(pdo.Size.ToString());
			// With filtering on, a PDO whose COB-ID was never registered through this form is
			// dropped here, after the row is built but before it is added.
			if (filterUnregisteredPdoEvents && !registeredPdos.Contains(pdo.CobId))
				return;
			this.lsvPdo.Items.Add(li);
			// The cap keeps the list bounded: once it passes 50000 rows, the oldest 20000 are
			// removed from the top, leaving 30001, so trimming runs rarely instead of on every
			// event.
			if (this.lsvPdo.Items.Count > 50000)
			{
				for (int i = 0; i < 20000; ++i)
				{
					this.lsvPdo.Items.RemoveAt(0);
				}
			}
			if (this.autoScrollPdoEvents)
			{
				// Auto-scroll only brings the newest row into view; the list's selection and focus
				// are not changed.
				this.lsvPdo.Items[this.lsvPdo.Items.Count - 1].EnsureVisible();
			}
		}
		
		/// <summary>
		/// Builds a row of time, node id in hex, error type, bridge error, error register, error
		/// code, then the manufacturer field.
		/// </summary>
		private void emcyEventMessage(EllalinCanEmcyReceivedEventArgs e)
		{
			TimeSpan timestamp = this.eventTimer.ElapsedTimeSpan;
			ListViewItem li = new ListViewItem(timestamp.ToString());
			li.SubItems.Add(e.Emergency.NodeId.ToString("X"));
			li.SubItems.Add(e.Emergency.ErrorType.ToString());
			li.SubItems.Add(e.Emergency.BridgeError.ToString());
			// The error register is shown as one hex byte.
			li.SubItems.Add(e.Emergency.EmcyMsg.ErrorRegister.ToString("X"));
			li.SubItems.Add(e.Emergency.EmcyMsg.ErrorCode.ToString("X"));
			// Exactly the first five manufacturer bytes are joined with dashes, for example bytes
			// 1, 2, 3, 4, 5 give "01-02-03-04-05"; the field must hold at least five entries.
			string msgField = string.Format("{0:X2}-{1:X2}-{2:X2}-{3:X2}-{4:X2}",
				  							e.Emergency.EmcyMsg.ManufacturerErrorField[0],
				  							e.Emergency.EmcyMsg.ManufacturerErrorField[1],
				  							e.Emergency.EmcyMsg.ManufacturerErrorField[2],
				  							e.Emergency.EmcyMsg.ManufacturerErrorField[3],
				  							e.Emergency.EmcyMsg.ManufacturerErrorField[4]);
			li.SubItems.Add(msgField);
			// Unlike the PDO list, this list has no size cap.
			this.lsvEmcy.Items.Add(li);
			
			if (this.autoScrollEmcyEvents)
			{
				this.lsvEmcy.Items[this.lsvEmcy.Items.Count - 1].EnsureVisible();
			}
		}
		
		/// <summary>
		/// Status text from the selector is appended as given, so any line break must come with the
		/// message.
		/// </summary>
		void bridgeSelector_StatusMessage(object sender, BridgeTest.Controls.StatusMessageEventArgs e)
		{
			txtStatus.AppendText(e.Message);
		}
		
		/// <summary>
		/// Called by the selector after a connect attempt. The connection is checked again here, so
		/// all the setup below runs only when the bridge really is connected.
		/// </summary>
		void bridgeSelector_Connected(object sender, EventArgs e) 
		{
			if (this.ellalinCanBridge.IsConnected)
			{
				// Both event lists are cleared because their timestamps restart with the event
				// timer below.
				this.lsvPdo.Items.Clear();
				this.lsvEmcy.Items.Clear();
				// A fixed PDO buffer of 10000 is set at every connect, replacing any size set
				// earlier with the buffer button.
				this.ellalinCanBridge.SetPdoBufferSize(10000);
				// Any handlers of an earlier connection come off first, so each event is handled once.
				ellalinCanBridge.EllalinCanEmcyReceived -= this.ellalinCanBridge_EllalinCanEmcyReceived;
				ellalinCanBridge.PdoReceived -= this.ellalinCanBridge_PdoReceived;
				ellalinCanBridge.EllalinCanEmcyReceived
					+= new EventHandler<EllalinCanEmcyReceivedEventArgs>(this.ellalinCanBridge_EllalinCanEmcyReceived);
				ellalinCanBridge.PdoReceived
					+= new EventHandler<PdoReceivedEventArgs>(this.ellalinCanBridge_PdoReceived);
				// The scan runs before the status labels are set, so the node list is filled as
				// part of the connect.
				this.ScanNodes();
				// Status strip slots are used by position: 0 is the state, 1 the IP address, 2 the
				// MAC address in hex.
				this.statusStrip1.Items[0].Text = "Connected";
				this.statusStrip1.Items[1].Text = this.bridgeSelector.ConnectedBridgeAddress.IPAddress.ToString();
				this.statusStrip1.Items[2].Text = this.bridgeSelector.ConnectedBridgeAddress.MacAddress.ToString("X");
				this.eventTimer.Start();
			}
			// Runs whether or not the connect succeeded, so the groups always match the bridge
			// state.
			SetEnabledControls();
		}
		
		void bridgeSelector_Disconnected(object sender, EventArgs e)
		{
			this.OnDisconnect();
		}
		
		/// <summary>
		/// Public so that the configuration handlers, after disconnecting, can reset the view. The
		/// node, NMT and status fields are cleared only if the bridge reports it is no longer
		/// connected.
		/// </summary>
		public void OnDisconnect() 
		{
			if (!ellalinCanBridge.IsConnected) 
			{
				// Only the displayed list of registered PDOs is cleared here.
				cbxRegPdos.Items.Clear();
				this.lsvNodes.Items.Clear();
				this.txtNodeState.Clear();
				this.txtNmtState.Clear();
				this.statusStrip1.Items[0].Text = "Disconnected";
				this.statusStrip1.Items[1].Text = String.Empty;
				this.statusStrip1.Items[2].Text = String.Empty;
			}
			SetEnabledControls();
		}
		
		/// <summary>
		/// Both address properties pass through to the selector; the IP address handler compares
		/// them to decide whether a reconfigured bridge is the one in use.
		/// </summary>
		public BridgeAddress ConnectedBridgeAddress
		{
			get { return this.bridgeSelector.ConnectedBridgeAddress; }
		}
		
		public BridgeAddress SelectedBridgeAddress
		{
			get {
				return this.bridgeSelector.SelectedBridgeAddress;
			}
		}
		
		/// <summary>
		/// The command enum value is the combo index plus one, so "Start" at index 0 becomes value
		/// 1 and "ResetComm" at index 4 becomes 5; the items must stay in the enum's order. Nothing
		/// is sent when no command is selected.
		/// </summary>
		private void btnNmtCommand_Click(object sender, System.EventArgs e)
		{
			if (cmbNmtCommand.SelectedIndex >= 0)
			{
				Ellalin.Metrology.Can.DS301.NmtCommand command =
					(Ellalin.Metrology.Can.DS301.NmtCommand)(cmbNmtCommand.SelectedIndex + 1);
				int nodeId;
				if (chkAllNodes.Checked)
				{
					nodeId = 0;
				}
				else
				{
					nodeId = GetNodeId();
					// 0 here means no node is selected; sending it would address every node.
					if (nodeId == 0)
					{
						return;
					}
				}
				this.ellalinCanBridge.SetNodeState(nodeId, command);
			}
		}

		/// <summary>
		/// GetNodeId returns 0 for a missing or invalid selection, and the query is skipped in that
		/// case after the status or message box has already told the user.
		/// </summary>
		private void btnGetNmtState_Click(object sender, System.EventArgs e)
		{
			this.txtStatus.AppendText("GetNodeState, ");
			byte nodeId = this.GetNodeId();
			if (nodeId != 0)
			{
				NodeState state = ellalinCanBridge.GetNodeState(nodeId);
				string s = string.Format("node-0x{0}, {1}\r\n", nodeId.ToString("X"), state);
				this.txtStatus.AppendText(s);
				this.txtNmtState.Text = state.ToString();
			}
		}
		
		private void btnScanNodes_Click(object sender, System.EventArgs e)
		{
			ScanNodes();
		}
		
		/// <summary>
		/// Lists every node slot the bridge reports. Found nodes are kept at the top in scan order
		/// and also get a device name, then the first one becomes the selected node.
		/// </summary>
		private void ScanNodes()
		{
			lsvNodes.Items.Clear();
			// The list is cleared before the connection check, so a failed scan still leaves it
			// empty.
			if (!ellalinCanBridge.IsConnected)
			{
				MessageBox.Show("Not connected to a bridge.", "Scan Nodes Error");
				return;
			}
			int foundIndex = 0;
			// A local timer, so this timing does not disturb the form's shared timer.
			HighResolutionTimer bridgeTimer = new HighResolutionTimer();
			bridgeTimer.Start();
			NodeSearchResult[] results = ellalinCanBridge.EnumerateNodes();
			// The time covers only the bridge enumeration, not the name reads that follow.
			double timeElapsed = bridgeTimer.ElapsedMilliseconds;
			int foundCount = 0;
			// Index 0 of the result array is skipped; slot i is node id i, and its text is shown
			// in hex, so node 26 is listed as "1A".
			for (int i = 1; i < results.Length; ++i)
			{
				ListViewItem item = new ListViewItem();
				item.Text = i.ToString("X");
				item.SubItems.Add(results[i].ToString());
				if (results[i] == NodeSearchResult.Found)
				{
					foundCount++;
					// Reads a string entry at index 0x1008, sub-index 0, with room for the largest
					// string size, for the device name column.
					Sdo sdo = new Sdo((byte)i, 0x1008, 0, VarObject.MaximumStringSize);
					try
					{
						ellalinCanBridge.SdoRead(sdo);
						char[] name = new char[sdo.Result.Size];
						// Each returned byte is widened to a char, which reads single-byte text
						// byte for byte; only Result.Size bytes are used.
						for (int j = 0; j < name.Length; ++j)
						{
							name[j] = (char)sdo.Data[j];
						}
						item.SubItems.Add(new string(name));
					}
					catch (Exception ex)
					{
						System.Console.WriteLine(ex.Message);
						item.SubItems.Add("Not supported");
					}
				}
				if (results[i] == NodeSearchResult.Found)
				{
					// Found rows are inserted at the running index, so if nodes 3 and 5 are found
					// they fill rows 0 and 1 in that order, and every other slot is appended after
					// them.
					lsvNodes.Items.Insert(foundIndex++, item);
				}
				else
				{
					lsvNodes.Items.Add(item);
				}
			}
			string txtOut = string.Format("Enumerate Nodes, found {0} nodes in {1:f2}ms\r\n",
			                              foundCount, timeElapsed);
			this.txtStatus.AppendText(txtOut);
			// foundIndex counts the found nodes, so row 0 is a found node whenever this is true.
			if (foundIndex > 0)
			{
				// The first found node becomes the selection and is highlighted by hand, with the
				// same colours the list handler uses, without raising a selection change.
				txtNodeSelection.Text = lsvNodes.Items[0].Text;
				this.lsvNodes.Items[0].BackColor = System.Drawing.Color.SteelBlue;
				this.lsvNodes.Items[0].ForeColor = System.Drawing.Color.White;
			}
		}
		
		/// <summary>
		/// SteelBlue on White marks the current node, so every row carrying either colour is reset
		/// before the newly selected row is painted. The NMT and node state boxes are cleared
		/// because they described the previous node.
		/// </summary>
		private void lsvNodes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			foreach (ListViewItem item in this.lsvNodes.Items)
			{
				if (item.BackColor == System.Drawing.Color.SteelBlue)
				{
					item.BackColor = System.Drawing.Color.White;
				}
				if (item.ForeColor == System.Drawing.Color.White)
				{
					item.ForeColor = System.Drawing.Color.Black;
				}
			}
			// A click can deselect everything; then the previous text stays in the selection box
			// with no row highlighted.
			if (this.lsvNodes.SelectedItems.Count > 0)
			{
				txtNodeSelection.Text = this.lsvNodes.SelectedItems[0].Text;
				this.lsvNodes.SelectedItems[0].BackColor = System.Drawing.Color.SteelBlue;
				this.lsvNodes.SelectedItems[0].ForeColor = System.Drawing.Color.White;
			}
			txtNmtState.Clear();
			txtNodeState.Clear();
		}

		/// <summary>
		/// Asks the bridge to search for the one selected node and shows the result both in the log
		/// and in the state box next to the button.
		/// </summary>
		private void btnFindNode_Click(object sender, System.EventArgs e)
		{
			this.txtStatus.AppendText("FindNode, ");
			byte nodeId = this.GetNodeId();
			if (nodeId != 0)
			{
				NodeSearchResult ret = ellalinCanBridge.FindNode(nodeId);
				string s = string.Format("node-0x{0}, {1}\r\n", nodeId.ToString("X"), ret);
				this.txtStatus.AppendText(s);
				this.txtNodeState.Text = ret.ToString();
			}
		}
		
		/// <summary>
		/// Parses the selection box through NumberUtilities and returns 0 when it is empty or
		/// rejected; callers treat 0 as no node. The byte cast keeps only the low 8 bits of a
		/// larger parsed value.
		/// </summary>
		public byte GetNodeId() 
		{
			byte nodeId = 0;
			if (this.txtNodeSelection.Text != "")
			{
				try
				{
					nodeId = (byte)NumberUtilities.ParseInt(this.txtNodeSelection.Text);
				}
				catch (System.FormatException ex)
				{
					MessageBox.Show(ex.Message);
					// Clearing the box after a parse error makes the next call take the empty
					// branch.
					txtNodeSelection.Text = "";
				}
				catch (System.OverflowException ex)
				{
					MessageBox.Show(ex.Message);
					txtNodeSelection.Text = "";
				}
			}
			else
			{
				this.txtStatus.AppendText("Select Node\r\n");
			}
			return nodeId;
		}

		/// <summary>
		/// The data type comes from the checked radio button's Tag, and VarObject supplies the byte
		/// size used to size the request. If no button is checked, the type and size stay 0 and the
		/// read result is not shown.
		/// </summary>
		private void btnSDORead_Click(object sender, System.EventArgs e)
		{
			int dataSize = 0;
			DictionaryEntryDataType dataType = 0;
			foreach (Control ctrl in grpIOType.Controls)
			{
				RadioButton rdoIo = ctrl as RadioButton;
				if (rdoIo != null && rdoIo.Checked)
				{
					VarObject vo = new VarObject();
					vo.DataType = Convert.ToUInt16(rdoIo.Tag.ToString());
					dataType = (DictionaryEntryDataType)vo.DataType;
					dataSize = vo.SizeInBytes;
					break;
				}
			}
			// Node, index and sub-index each fall back to 0 on bad input, after the user is told;
			// the read still goes out with those values.
			byte nodeId = GetNodeId();
			ushort sdoIndex = GetSdoIndex();
			byte sdoSubIndex = (byte)GetSdoSubIndex();
			Sdo sdo = new Sdo(nodeId, sdoIndex, sdoSubIndex, dataSize);
			// The timer starts just before the bridge call, so the logged time covers only the SDO
			// read.
			bridgeTimer.Start();
			try
			{
				ellalinCanBridge.SdoRead(sdo);
			}
			catch (EllalinCanOpenSdoException ex)
			{
				string mes = string.Format("Message: {0}\r\nResultCode: {1}\r\nAbortCode: {2}",
				                           ex.Message, ex.SdoResult.ResultCode, ex.SdoResult.AbortCode);
				this.txtStatus.AppendText("SDO Read error: ");
				this.txtStatus.AppendText(mes);
				this.txtStatus.AppendText("\r\n");
				MessageBox.Show(mes, "SDO Read Error");

				return;
			}
			catch (EllalinCanOpenException ex)
			{
				string mes = string.Format("Message: {0}\r\nApiReturnValue: {1}",
				                           ex.Message, ex.ReturnValue);
				this.txtStatus.AppendText("SDO Read error: ");
				this.txtStatus.AppendText(mes);
				this.txtStatus.AppendText("\r\n");
				MessageBox.Show(mes, "SDO Read Error");
				return;
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, "SDO Read Error");
				return;
			}
			double timeElapsed = bridgeTimer.ElapsedMilliseconds;
			string s = string.Format("Sdo read, Time: {0:f2}ms\r\n", timeElapsed);
			this.txtStatus.AppendText(s);
			// Integer types are shown in hex, real types in decimal, and strings as text. The read
			// box's TextChanged handler then fills the binary and decimal views.
			switch (dataType)
			{
				case DictionaryEntryDataType.Integer8:
					// The sbyte cast keeps the sign, but "X" prints its two's complement byte, so
					// a byte 0xFE is shown as "FE" and later read back as -2.
					sbyte tmpInt8 = (sbyte)sdo.Data[0];
					string str8 = tmpInt8.ToString("X");
					// Setting Text to the value it already holds raises no TextChanged, so the box
					// is cleared first to make the binary and decimal views refresh after a type
					// change.
					if (this.txtSDORead.Text == str8)
					{
						this.txtSDORead.Clear();
					}
					this.txtSDORead.Text = str8;
					break;
				case DictionaryEntryDataType.Unsigned8:
					string uStr8 = sdo.Data[0].ToString("X");
					if (this.txtSDORead.Text == uStr8)
					{
						this.txtSDORead.Clear();
					}
					this.txtSDORead.Text = uStr8;
					break;
				case DictionaryEntryDataType.Integer16:
					// BitConverter reads in host byte order, the same order the write path uses
					// when it builds the bytes.
					string strInt16 = BitConverter.ToInt16(sdo.Data, 0).ToString("X");
					if (this.txtSDORead.Text == strInt16)
					{
						this.txtSDORead.Clear();
					}
					this.txtSDORead.Text = strInt16;
					break;
				case DictionaryEntryDataType.Unsigned16:
					string strUint16 = BitConverter.ToUInt16(sdo.Data, 0).ToString("X");
					if (this.txtSDORead.Text == strUint16)
					{
						this.txtSDORead.Clear();
					}
					this.txtSDORead.Text = strUint16;
					break;
				case DictionaryEntryDataType.Integer32:
					string strInt32 = BitConverter.ToInt32(sdo.Data, 0).ToString("X");
					if (this.txtSDORead.Text == strInt32)
					{
						this.txtSDORead.Clear();
					}
					this.txtSDORead.Text = strInt32;
					break;
				case DictionaryEntryDataType.Unsigned32:
					string strUint32 = BitConverter.ToUInt32(sdo.Data, 0).ToString("X");
					if (this.txtSDORead.Text == strUint32)
					{
						this.txtSDORead.Clear();
					}
					this.txtSDORead.Text = strUint32;
					break;
				case DictionaryEntryDataType.Unsigned48:
					// The 48-bit value is padded into 8 bytes with zeros above the received data,
					// so 01 00 00 00 00 00 reads as 1 on a little-endian host. The received data
					// must not be longer than 8 bytes.
					byte[] uint48 = new byte[8];
					for (int i = 0; i < sdo.Data.Length; ++i)
					{
						uint48[i] = sdo.Data[i];
					}
					for (int i = sdo.Data.Length; i < uint48.Length; ++i)
					{
						uint48[i] = 0;
					}
					this.txtSDORead.Text = BitConverter.ToUInt64(uint48, 0).ToString("X");
					break;
				case DictionaryEntryDataType.Unsigned64:
					this.txtSDORead.Text = BitConverter.ToUInt64(sdo.Data, 0).ToString("X");
					break;
				case DictionaryEntryDataType.Real32:
					this.txtSDORead.Text = BitConverter.ToSingle(sdo.Data, 0).ToString();
					break;
				case DictionaryEntryDataType.Real64:
					this.txtSDORead.Text = BitConverter.ToDouble(sdo.Data, 0).ToString();
					break;
				case DictionaryEntryDataType.VisibleString:
					// Only the Result.Size bytes actually returned are decoded, not the whole
					// buffer.
					this.txtSDORead.Text = System.Text.Encoding.ASCII.GetString(sdo.Data, 0, sdo.Result.Size);
					break;
				case DictionaryEntryDataType.OctetString:
					// Each byte is shown as two hex digits followed by a space, so 0A 1B gives "0A
					// 1B ", which the write side accepts back as space-separated input.
					this.txtSDORead.Clear();
					for (int i = 0; i < sdo.Result.Size; ++i)
					{
						this.txtSDORead.AppendText(sdo.Data[i].ToString("X2"));
						this.txtSDORead.AppendText(" ");
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Builds the payload for the checked type from whichever write box is the input, then
		/// sends it to the selected node and entry. The rejected flag is reset first because the
		/// value getters only ever set it.
		/// </summary>
		private void btnSDOWrite_Click(object sender, System.EventArgs e)
		{
			sdoWriteDataRejected = false;
			int dataSize = 0;
			DictionaryEntryDataType dataType = 0;
			foreach (Control ctrl in grpIOType.Controls)
			{
				RadioButton rdoIo = ctrl as RadioButton;
				if (rdoIo != null && rdoIo.Checked)
				{
					VarObject vo = new VarObject();
					vo.DataType = Convert.ToUInt16(rdoIo.Tag.ToString());
					dataType = (DictionaryEntryDataType)vo.DataType;
					dataSize = vo.SizeInBytes;
					break;
				}
			}
			byte[] data;
			switch (dataType)
			{
				case DictionaryEntryDataType.Unsigned8:
				{
					// Both 8-bit cases widen to short and keep byte 0, which on a little-endian
					// host is the low byte: Integer8 -2 becomes short 0xFFFE and sends 0xFE.
					byte value = (byte)this.GetSdoWriteDataAsInt();
					data = new byte[] { BitConverter.GetBytes((short)value)[0] };
					break;
				}
				case DictionaryEntryDataType.Integer8:
				{
					sbyte value = (sbyte)this.GetSdoWriteDataAsInt();
					data = new byte[] { BitConverter.GetBytes((short)value)[0] };
					break;
				}
				case DictionaryEntryDataType.Integer16:
				{
					// Hex input through the int getter wraps, so "FFFF" parses to 65535 and this
					// cast makes it -1.
					short value = (short)this.GetSdoWriteDataAsInt();
					// BitConverter returns the host's byte order, which is what the slave
					// is expecting, even though other APIs (ie, IP packet processing if
					// a node supported an IP stack) will return network byte order,
					// therefore it would not need to be reversed. Sucks for them.
					data = BitConverter.GetBytes(value);
					break;
				}
				case DictionaryEntryDataType.Unsigned16:
				{
					ushort value = (ushort)this.GetSdoWriteDataAsInt();
					data = BitConverter.GetBytes(value);
					break;
				}
				case DictionaryEntryDataType.Integer32:
				{
					int value = this.GetSdoWriteDataAsInt();
					data = BitConverter.GetBytes(value);
					break;
				}
				case DictionaryEntryDataType.Unsigned32:
				{
					// The unsigned getter is used here so that hex up to FFFFFFFF and decimal up
					// to 4294967295 are accepted; the int getter would reject the decimal form.
					uint value = this.GetSdoWriteDataAsUInt();
					data = BitConverter.GetBytes(value);
					break;
				}
				case DictionaryEntryDataType.Unsigned48:
				{
					// The 64-bit value is turned back into decimal text for the converter, which
					// produces the 48-bit bytes.
					data = DictionaryEntryConverter.GetBytes(DictionaryEntryDataType.Unsigned48,
			                                       			 this.GetSdoWriteDataAsUInt64().ToString());
					break;
				}
				case DictionaryEntryDataType.Unsigned64:
				{
					ulong value = this.GetSdoWriteDataAsUInt64();
					data = BitConverter.GetBytes(value);
					break;
				}
				case DictionaryEntryDataType.Real32:
				{
					// The text is parsed with the current culture's number format.
					float value = Convert.ToSingle(this.GetSdoWriteText());
					data = BitConverter.GetBytes(value);
					break;
				}
				case DictionaryEntryDataType.Real64:
				{
					double value = Convert.ToDouble(this.GetSdoWriteText());
					data = BitConverter.GetBytes(value);
					break;
				}
				case DictionaryEntryDataType.VisibleString:
				{
					// Each char is cast to a byte, so characters above 255 keep only their low
					// byte.
					string value = this.GetSdoWriteText();
					data = new byte[value.Length];
					for (int i = 0; i < data.Length; ++i)
					{
						data[i] = (byte)value[i];
					}
					break;
				}
				case DictionaryEntryDataType.OctetString:
				{
					// Entries are hex bytes split on single spaces, at most dataSize of them, so
					// "0A 1B" sends 0x0A, 0x1B.
					string[] entries = this.GetSdoWriteText().Split(" ".ToCharArray(), dataSize);
					data = new byte[entries.Length];
					for (int i = 0; i < entries.Length; ++i)
					{
						data[i] = Convert.ToByte(entries[i], 16);
					}
					break;
				}
				default:
					// With no matching type the payload is null and is passed to the Sdo as is.
					data = null;
					break;
			}
			// Checked only after the payload is built, so a rejected value sends nothing while a
			// merely empty box still sends 0.
			if (sdoWriteDataRejected)
			{
				return;
			}
			// Node, index and sub-index are read after the payload, so their messages appear after
			// any value error.
			byte nodeId = GetNodeId();
			ushort sdoIndex = GetSdoIndex();
			byte sdoSubIndex = (byte)GetSdoSubIndex();
			Sdo sdo = new Sdo(nodeId, sdoIndex, sdoSubIndex, data);
			// The timer covers only the SDO write call; the error handling below mirrors the read
			// path.
			bridgeTimer.Start();
			try
			{
				ellalinCanBridge.SdoWrite(sdo);
			}
			catch (EllalinCanOpenSdoException ex)
			{
				string mes = string.Format("Message: {0}\r\nResultCode: {1}\r\nAbortCode: {2}",
				                           ex.Message, ex.SdoResult.ResultCode, ex.SdoResult.AbortCode);
				this.txtStatus.AppendText("SDO Write error: ");
				this.txtStatus.AppendText(mes);
				this.txtStatus.AppendText("\r\n");
				MessageBox.Show(mes, "SDO Write Error");
				return;
			}
			catch (EllalinCanOpenException ex)
			{
				string mes = string.Format("Message: {0}\r\nApiReturnValue: {1}",
				                           ex.Message, ex.ReturnValue);
				this.txtStatus.AppendText("SDO Write error: ");
				this.txtStatus.AppendText(mes);
				this.txtStatus.AppendText("\r\n");
				MessageBox.Show(mes, "SDO Write Error");
				return;
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, "SDO Write Error");
				return;
			}
			double timeElapsed = bridgeTimer.ElapsedMilliseconds;
			string s = string.Format("Sdo write, Time: {0:f2}ms\r\n", timeElapsed);
			this.txtStatus.AppendText(s);
		}

		/// <summary>
		/// The size is parsed as decimal; the next connect sets it back to 10000.
		/// </summary>
		private void btnSetPdoBufSize_Click(object sender, System.EventArgs e)
		{
			ellalinCanBridge.SetPdoBufferSize(Convert.ToInt32(txtPDOBufSize.Text));
		}

		/// <summary>
		/// Returns 0 for an empty or rejected box; the ushort cast keeps only the low 16 bits.
		/// Clearing a rejected box raises its TextChanged, which calls this method again and logs
		/// "Enter SDO Index".
		/// </summary>
		public ushort GetSdoIndex()
		{
			ushort sdoIndex = 0;
			if (this.txtSDOIndex.Text != "")
			{
				try
				{
					sdoIndex = (ushort)NumberUtilities.ParseUInt(this.txtSDOIndex.Text);
				}
				catch (System.FormatException ex)
				{
					MessageBox.Show(ex.Message);
					txtSDOIndex.Text = "";
				}
				catch (System.OverflowException ex)
				{
					MessageBox.Show(ex.Message);
					txtSDOIndex.Text = "";
				}
			}
			else
			{
				txtStatus.AppendText("Enter SDO Index\r\n");
			}
			return sdoIndex;
		}
		
		/// <summary>
		/// Same rules as GetSdoIndex, but the full uint is returned; the SDO handlers then cast it
		/// to a byte.
		/// </summary>
		public uint GetSdoSubIndex()
		{
			uint sdoSubIndex = 0;
			if (this.txtSDOSubIndex.Text != "")
			{
				try
				{
					sdoSubIndex = NumberUtilities.ParseUInt(this.txtSDOSubIndex.Text);
				}
				catch (System.FormatException ex)
				{
					MessageBox.Show(ex.Message);
					txtSDOSubIndex.Text = "";
				}
				catch (System.OverflowException ex)
				{
					MessageBox.Show(ex.Message);
					txtSDOSubIndex.Text = "";
				}
			}
			else
			{
				txtStatus.AppendText("Enter SDO sub Index\r\n");
			}
			return sdoSubIndex;
		}
		
		/// <summary>
		/// SetSdoUnits keeps exactly one write box editable, so the editable one is the input: hex
		/// when the hex box is not read-only.
		/// </summary>
		private bool HexInput
		{
			get { return !this.txtSDOWrite.ReadOnly; }
		}
		
		/// <summary>
		/// Reads the write value from whichever box is the input, as hex or decimal digits through
		/// int.Parse. It returns 0 when that box is empty or rejected, after a message box or status
		/// line; a rejected value also marks the write as rejected.
		/// </summary>
		public int GetSdoWriteDataAsInt()
		{
			// With AllowHexSpecifier the digits are read as a 32-bit pattern, so "FFFFFFFF" gives
			// -1 and "FF" gives 255.
			int sdoData = 0;
			if (this.HexInput)
			{
				if (this.txtSDOWrite.Text != "")
				{
					try
					{
						sdoData = int.Parse(this.txtSDOWrite.Text, System.Globalization.NumberStyles.AllowHexSpecifier);
					}
					catch (System.FormatException ex)
					{
						MessageBox.Show(ex.Message);
						sdoWriteDataRejected = true;
					}
					catch (System.OverflowException ex)
					{
						MessageBox.Show(ex.Message);
						sdoWriteDataRejected = true;
					}
				}
				else
				{
					txtStatus.AppendText("Please enter SDO data.\r\n");
				}
			}
			else
			{
				if (this.txtSDOWriteDecimal.Text != "")
				{
					try
					{
						sdoData = int.Parse(this.txtSDOWriteDecimal.Text);
					}
					catch (System.FormatException ex)
					{
						MessageBox.Show(ex.Message);
						sdoWriteDataRejected = true;
					}
					catch (System.OverflowException ex)
					{
						MessageBox.Show(ex.Message);
						sdoWriteDataRejected = true;
					}
				} else {
					txtStatus.AppendText("Please enter SDO data.\r\n");
				}
			}
			return sdoData;
		}
		
		/// <summary>
		/// Same flow as the int getter, but a uint: hex "FFFFFFFF" gives 4294967295, and decimal
		/// "-1" throws OverflowException, which rejects the write.
		/// </summary>
		public uint GetSdoWriteDataAsUInt()
		{
			uint sdoData = 0;
			if (this.HexInput)
			{
				if (this.txtSDOWrite.Text != "")
				{
					try
					{
						sdoData = uint.Parse(this.txtSDOWrite.Text, System.Globalization.NumberStyles.AllowHexSpecifier);
					}
					catch (System.FormatException ex)
					{
						MessageBox.Show(ex.Message);
						sdoWriteDataRejected = true;
					}
					catch (System.OverflowException ex)
					{
						MessageBox.Show(ex.Message);
						sdoWriteDataRejected = true;
					}
				}
				else
				{
					txtStatus.AppendText("Please enter SDO data.\r\n");
				}
			}
			else
			{
				if (this.txtSDOWriteDecimal.Text != "")
				{
					try
					{
						sdoData = uint.Parse(this.txtSDOWriteDecimal.Text);
					}
					catch (System.FormatException ex)
					{
						MessageBox.Show(ex.Message);
						sdoWriteDataRejected = true;
					}
					catch (System.OverflowException ex)
					{
						MessageBox.Show(ex.Message);
						sdoWriteDataRejected = true;
					}
				} else {
					txtStatus.AppendText("Please enter SDO data.\r\n");
				}
			}
			return sdoData;
		}
		
		/// <summary>
		/// Used for the live 48 and 64-bit mirror of the hex box. Bad input clears the box and
		/// shows a message but does not set the rejected flag; clearing raises TextChanged again,
		/// which then takes the empty branch.
		/// </summary>
		public long GetSdoWriteDataAsLong()
		{
			long sdoData = 0;
			if (this.HexInput)
			{
				if (this.txtSDOWrite.Text != "")
				{
					try
					{
						sdoData = NumberUtilities.ParseLong(this.txtSDOWrite.Text);
					}
					catch (System.FormatException ex)
					{
						MessageBox.Show(ex.Message);
						txtSDOWrite.Text = "";
					}
					catch (System.OverflowException ex)
					{
						MessageBox.Show(ex.Message);
						txtSDOWrite.Text = "";
					}
				}
				else
				{
					txtStatus.AppendText("Please enter SDO data.\r\n");
				}
			}
			else
			{
				if (this.txtSDOWriteDecimal.Text != "")
				{
					try
					{
						sdoData = long.Parse(this.txtSDOWriteDecimal.Text);
					}
					catch (System.FormatException ex)
					{
						MessageBox.Show(ex.Message);
						txtSDOWriteDecimal.Text = "";
					}
					catch (System.OverflowException ex)
					{
						MessageBox.Show(ex.Message);
						txtSDOWriteDecimal.Text = "";
					}
				} else {
					txtStatus.AppendText("Please enter SDO data.\r\n");
				}
			}
			return sdoData;
		}
		
		/// <summary>
		/// Used by the 48 and 64-bit writes. It both rejects the write and clears the offending
		/// box; that clear raises TextChanged and refreshes the mirrors from an empty box.
		/// </summary>
		public ulong GetSdoWriteDataAsUInt64()
		{
			ulong sdoData = 0;
			if (this.HexInput)
			{
				if (this.txtSDOWrite.Text != "")
				{
					try
					{
						sdoData = ulong.Parse(this.txtSDOWrite.Text, System.Globalization.NumberStyles.AllowHexSpecifier);
					}
					catch (System.FormatException ex)
					{
						MessageBox.Show(ex.Message);
						sdoWriteDataRejected = true;
						txtSDOWrite.Text = "";
					}
					catch (System.OverflowException ex)
					{
						MessageBox.Show(ex.Message);
						sdoWriteDataRejected = true;
						txtSDOWrite.Text = "";
					}
				}
				else
				{
					txtStatus.AppendText("Please enter SDO data.\r\n");
				}
			}
			else
			{
				if (this.txtSDOWriteDecimal.Text != "")
				{
					try
					{
						sdoData = ulong.Parse(this.txtSDOWriteDecimal.Text);
					}
					catch (System.FormatException ex)
					{
						MessageBox.Show(ex.Message);
						sdoWriteDataRejected = true;
						txtSDOWriteDecimal.Text = "";
					}
					catch (System.OverflowException ex)
					{
						MessageBox.Show(ex.Message);
						sdoWriteDataRejected = true;
						txtSDOWriteDecimal.Text = "";
					}
				} else {
					txtStatus.AppendText("Please enter SDO data.\r\n");
				}
			}
			return sdoData;
		}

		/// <summary>
		/// Silent variant for the live mirrors: no message boxes, nothing cleared, and false on
		/// empty or unparsable input.
		/// </summary>
		public bool TryGetSdoWriteDataAsInt(out int value)
		{
			bool success = true;
			int result = 0;
			if (this.HexInput)
			{
				if (this.txtSDOWrite.Text != "")
				{
					try
					{
						result = NumberUtilities.ParseInt(this.txtSDOWrite.Text);
					}
					catch (System.FormatException)
					{
						success = false;
					}
					catch (System.OverflowException)
					{
						success = false;
					}
				}
				else
				{
					success = false;
				}
			}
			else
			{
				if (this.txtSDOWriteDecimal.Text != "")
				{
					try
					{
						// In decimal mode the range follows the checked type, so "200" fails as
						// Integer8 but passes as Integer16.
						if (this.rdoSdoSByte.Checked)
						{
							result = sbyte.Parse(this.txtSDOWriteDecimal.Text);
						}
						else if (this.rdoSdoInt16.Checked)
						{
							result = short.Parse(this.txtSDOWriteDecimal.Text);
						}
						else
						{
							result = int.Parse(this.txtSDOWriteDecimal.Text);
						}
					}
					catch (System.FormatException)
					{
						success = false;
					}
					catch (System.OverflowException)
					{
						success = false;
					}
				} else {
					success = false;
				}
			}
			value = result;
			return success;
		}
		
		/// <summary>
		/// Silent uint variant for the live mirrors; a negative decimal entry makes it return
		/// false.
		/// </summary>
		public bool TryGetSdoWriteDataAsUInt(out uint value)
		{
			bool success = true;
			uint result = 0;
			if (this.HexInput)
			{
				if (this.txtSDOWrite.Text != "")
				{
					try
					{
						result = NumberUtilities.ParseUInt(this.txtSDOWrite.Text);
					}
					catch (System.FormatException)
					{
						success = false;
					}
					catch (System.OverflowException)
					{
						success = false;
					}
				}
				else
				{
					success = false;
				}
			}
			else
			{
				if (this.txtSDOWriteDecimal.Text != "")
				{
					try
					{
						result = uint.Parse(this.txtSDOWriteDecimal.Text);
					}
					catch (System.FormatException)
					{
						success = false;
					}
					catch (System.OverflowException)
					{
						success = false;
					}
				} else {
					success = false;
				}
			}
			value = result;
			return success;
		}
		
		/// <summary>
		/// Raw text of the input box, used for real and string types that need their own parsing.
		/// </summary>
		private string GetSdoWriteText()
		{
			if (this.HexInput)
			{
				return this.txtSDOWrite.Text;
			}
			else
			{
				return this.txtSDOWriteDecimal.Text;
			}
		}
		
		/// <summary>
		/// Parses the read box back into a number for the binary and decimal views; a parse failure
		/// clears the box.
		/// </summary>
		public int GetSdoReadDataAsInt()
		{
			int sdoData = 0;
			if (this.txtSDORead.Text != "")
			{
				try
				{
					sdoData = NumberUtilities.ParseInt(this.txtSDORead.Text);
				}
				catch (System.FormatException ex)
				{
					MessageBox.Show(ex.Message);
					txtSDORead.Text = "";
				}
				catch (System.OverflowException ex)
				{
					MessageBox.Show(ex.Message);
					txtSDORead.Text = "";
				}
			}
			return sdoData;
		}
		
		/// <summary>
		/// The 64-bit form of the same parse, for the 48 and 64-bit read views.
		/// </summary>
		public long GetSdoReadDataAsLong()
		{
			long sdoData = 0;
			if (this.txtSDORead.Text != "")
			{
				try
				{
					sdoData = NumberUtilities.ParseLong(this.txtSDORead.Text);
				}
				catch (System.FormatException ex)
				{
					MessageBox.Show(ex.Message);
					txtSDORead.Text = "";
				}
				catch (System.OverflowException ex)
				{
					MessageBox.Show(ex.Message);
					txtSDORead.Text = "";
				}
			}
			return sdoData;
		}
		
		public ulong GetSdoReadDataAsUInt64()
		{
			ulong sdoData = 0;
			if (this.txtSDORead.Text != "")
			{
				try
				{
					sdoData = NumberUtilities.ParseUInt64(this.txtSDORead.Text);
				}
				catch (System.FormatException ex)
				{
					MessageBox.Show(ex.Message);
					txtSDORead.Text = "";
				}
				catch (System.OverflowException ex)
				{
					MessageBox.Show(ex.Message);
					txtSDORead.Text = "";
				}
			}
			return sdoData;
		}

		/// <summary>
		/// Each change of the index text refreshes its binary and decimal mirrors. A rejected text
		/// is cleared by GetSdoIndex, which fires this handler again with an empty box, and the
		/// mirrors then show 0.
		/// </summary>
		private void txtSDOIndex_TextChanged(object sender, System.EventArgs e)
		{
			uint index = this.GetSdoIndex();
			string binValue = NumberUtilities.ToBinaryString(index, true);
			this.txtSDOIndexBin.Text = binValue;
			this.txtSDOIndexDecimal.Text = index.ToString();
		}

		private void txtSDOSubIndex_TextChanged(object sender, System.EventArgs e)
		{
			uint subIndex = this.GetSdoSubIndex();
			string binValue = NumberUtilities.ToBinaryString(subIndex, true);
			this.txtSDOSubIndexBin.Text = binValue;
			this.txtSDOSubIndexDecimal.Text = subIndex.ToString();
		}

		/// <summary>
		/// Refreshes the binary and decimal views of the read box for the integer types and clears
		/// them for real, string and octet types, whose text is not a plain number.
		/// </summary>
		private void txtSDORead_TextChanged(object sender, System.EventArgs e)
		{
			if (this.rdoSdoByte.Checked
			    || this.rdoSdoUint16.Checked
			    || this.rdoSdoUInt32.Checked)
			{
				// Unsigned values come from the int parse reinterpreted as uint, so a 32-bit read
				// of "FFFFFFFF" shows 4294967295.
				uint value = (uint)this.GetSdoReadDataAsInt();
				string binValue = NumberUtilities.ToBinaryString(value, true);
				this.txtSDOReadBin.Text = binValue;
				this.txtSDOReadDecimal.Text = value.ToString();
			}
			else if (this.rdoSdoSByte.Checked
			    || this.rdoSdoInt16.Checked
			    || this.rdoSdoInt32.Checked)
			{
				int value = this.GetSdoReadDataAsInt();
				// The hex text is only as wide as the type, so "FE" read as Integer8 is -2.
				if (this.rdoSdoSByte.Checked)
				{
					value = (sbyte)value;
				}
				else if (this.rdoSdoInt16.Checked)
				{
					value = (short)value;
				}
				string binValue = string.Empty;
				// Negative values get no binary form, so -2 shows only "-2".
				if (value >= 0)
				{
					binValue = NumberUtilities.ToBinaryString((uint)value, true);
				}
				this.txtSDOReadBin.Text = binValue;
				this.txtSDOReadDecimal.Text = value.ToString();
			}
			else if (this.rdoSdoUInt48.Checked
			    || this.rdoSdoUInt64.Checked)
			{
				ulong value = (ulong)this.GetSdoReadDataAsLong();
				string binValue = NumberUtilities.ToBinaryString(value, true);
				this.txtSDOReadBin.Text = binValue;
				this.txtSDOReadDecimal.Text = value.ToString();
			}
			else
			{
				this.txtSDOReadBin.Clear();
				this.txtSDOReadDecimal.Clear();
			}
		}

		/// <summary>
		/// Runs only while hex is the input. Writing the decimal box raises its TextChanged, but
		/// that handler returns at once because HexInput is still true, so the two boxes never
		/// update each other in a loop.
		/// </summary>
		private void txtSDOWrite_TextChanged(object sender, System.EventArgs e)
		{
			if (this.HexInput)
			{
				if (this.rdoSdoSByte.Checked
				    || this.rdoSdoInt16.Checked
				    || this.rdoSdoInt32.Checked)
				{
					int value;
					bool success = this.TryGetSdoWriteDataAsInt(out value);
					if (success)
					{
						// A negative value is shown as its 32-bit pattern: -2 gives 32 bits with
						// only the last one clear, and decimal "-2".
						string binValue = NumberUtilities.ToBinaryString((uint)value, true);
						this.txtSDOWriteBin.Text = binValue;
						this.txtSDOWriteDecimal.Text = value.ToString();
					}
					else
					{
						this.txtSDOWriteBin.Text = string.Empty;
						this.txtSDOWriteDecimal.Text = string.Empty;
					}
				}
				else if (this.rdoSdoByte.Checked
				    || this.rdoSdoUint16.Checked
				    || this.rdoSdoUInt32.Checked)
				{
					uint value;
					bool success = this.TryGetSdoWriteDataAsUInt(out value);
					if (success)
					{
						string binValue = NumberUtilities.ToBinaryString(value, true);
						this.txtSDOWriteBin.Text = binValue;
						this.txtSDOWriteDecimal.Text = value.ToString();
					}
					else
					{
						this.txtSDOWriteBin.Text = string.Empty;
						this.txtSDOWriteDecimal.Text = string.Empty;
					}
				}
				else if (this.rdoSdoUInt48.Checked
				    || this.rdoSdoUInt64.Checked)
				{
					// This path uses the long getter, which clears the hex box on a bad entry.
					ulong value = (ulong)this.GetSdoWriteDataAsLong();
					string binValue = NumberUtilities.ToBinaryString(value, true);
					this.txtSDOWriteBin.Text = binValue;
					this.txtSDOWriteDecimal.Text = value.ToString();
				}
				else
				{
					this.txtSDOWriteBin.Clear();
					this.txtSDOWriteDecimal.Clear();
				}
			}
		} 

		/// <summary>
		/// Mirror of the hex handler for decimal input; its writes to the hex box are ignored
		/// there, because HexInput is then false.
		/// </summary>
		private void txtSDOWriteDecimal_TextChanged(object sender, System.EventArgs e)
		{
			if (this.HexInput == false)
			{
				if (this.rdoSdoSByte.Checked
				    || this.rdoSdoInt16.Checked
				    || this.rdoSdoInt32.Checked)
				{
					int value;
					bool success = this.TryGetSdoWriteDataAsInt(out value);
					string binValue = string.Empty;
					string hexValue = string.Empty;
					if (success)
					{
						if (value >= 0)
						{
							binValue = NumberUtilities.ToBinaryString((uint)value, true);
						}
						// Hex for a signed value is the full 32-bit pattern even for narrow types,
						// so Integer8 -2 shows "FFFFFFFE".
						hexValue = value.ToString("X");
					}
					this.txtSDOWriteBin.Text = binValue;
					this.txtSDOWrite.Text = hexValue;
				}
				else if (this.rdoSdoByte.Checked
				    || this.rdoSdoUint16.Checked
				    || this.rdoSdoUInt32.Checked)
				{
					uint value;
					bool success = this.TryGetSdoWriteDataAsUInt(out value);
					if (success)
					{
						string binValue = NumberUtilities.ToBinaryString(value, true);
						this.txtSDOWriteBin.Text = binValue;
						this.txtSDOWrite.Text = value.ToString("X");
					}
					else
					{
						this.txtSDOWriteBin.Clear();
						this.txtSDOWrite.Clear();
					}
				}
				else if (this.rdoSdoUInt48.Checked
				    || this.rdoSdoUInt64.Checked)
				{
					ulong value = this.GetSdoWriteDataAsUInt64();
					string binValue = NumberUtilities.ToBinaryString(value, true);
					this.txtSDOWriteBin.Text = binValue;
					this.txtSDOWrite.Text = value.ToString("X");
				}
				else
				{
					this.txtSDOWriteBin.Clear();
					this.txtSDOWrite.Clear();
				}
			}
		}

		/// <summary>
		/// The COB-ID comes from the COB-ID box and the size is parsed as a decimal byte; the
		/// logged time covers only the request call.
		/// </summary>
		private void btnRequestPdo_Click(object sender, System.EventArgs e)
		{
			uint cobId = this.GetCobId();
			bridgeTimer.Start();
			byte pdoSize = byte.Parse(txtPdoSize.Text);
			Pdo pdo = new Pdo(cobId, pdoSize);
			ellalinCanBridge.RequestPdo(pdo);
			double timeElapsed = bridgeTimer.ElapsedMilliseconds;
			string s = string.Format("pdo requested in {0}ms\r\n", timeElapsed);
			this.txtStatus.AppendText(s);
		}
		
		/// <summary>
		/// Registers a receive PDO of size 0 with the bridge, logs its id parts in hex, and adds
		/// its COB-ID to the filter list and the combo box. Registering the same id twice adds it
		/// twice to both.
		/// </summary>
		private void btnRegPDO_Click(object sender, System.EventArgs e)
		{
			uint cobId = this.GetCobId();
			Pdo receivePdo = new Pdo(cobId, 0);
			ellalinCanBridge.RegisterPdo(receivePdo);
			string s = string.Format("Registered PDO: cob id-{0}, node id-{1}, code-{2}\r\n",
			                         receivePdo.CobId.Id.ToString("X"),
			                         receivePdo.CobId.NodeId.ToString("X"),
			                         receivePdo.CobId.FunctionCode.ToString("X"));
			this.txtStatus.AppendText(s);
			this.registeredPdos.Add(receivePdo.CobId);
			this.cbxRegPdos.Items.Add(receivePdo.CobId.Id.ToString("X"));
		}
		
		/// <summary>
		/// Maps the function combo's position to a function code: TPDO1 to TPDO4 give 0x3, 0x5,
		/// 0x7, 0x9 and RPDO1 to RPDO4 give 0x4, 0x6, 0x8, 0xA. With nothing selected (-1) it falls
		/// back to 0x3.
		/// </summary>
		private uint GetPdoFuncCode()
		{
			uint funcCode;
			switch(this.cbxPdoFunc.SelectedIndex)
			{
				case 0:
					funcCode = 0x3;
					break;
				case 1:
					funcCode = 0x5;
					break;
				case 2:
					funcCode = 0x7;
					break;
				case 3:
					funcCode = 0x9;
					break;
				case 4:
					funcCode = 0x4;
					break;
				case 5:
					funcCode = 0x6;
					break;
				case 6:
					funcCode = 0x8;
					break;
				case 7:
					funcCode = 0xA;
					break;
				default:
					funcCode = 0x3;
					break;
			}
			return funcCode;
		}

		/// <summary>
		/// Fills the COB-ID box from the selected node and the chosen function, so Request,
		/// Transmit and Register can then use it. How the two values combine is left to CobId.
		/// </summary>
		private void btnCalcCobId_Click(object sender, System.EventArgs e)
		{
			byte nodeId;
			if (this.txtNodeSelection.Text != "")
			{
				nodeId = this.GetNodeId();
			}
			else
			{
				this.txtStatus.AppendText("Enter Node Id\r\n");
				return;
			}
			uint funcCode = this.GetPdoFuncCode();
			CobId cobId = new CobId(nodeId, (byte)funcCode);
			this.txtCobId.Text = cobId.Id.ToString("X");
		}

		/// <summary>
		/// The size is a decimal byte; only the first size data boxes are read, each parsed and cut
		/// to a byte, so size 3 reads boxes 1 to 3 and sizes above 8 still fill only 8.
		/// </summary>
		private void btnTransmitPdo_Click(object sender, System.EventArgs e)
		{
			uint cobId = this.GetCobId();
			byte pdoSize;
			if (txtPdoSize.Text != "")
			{
				pdoSize = Convert.ToByte(txtPdoSize.Text);
			}
			else
			{
				this.txtStatus.AppendText("Enter PDO size\r\n");
				return;
			}
			Pdo pdo = new Pdo(cobId, pdoSize);
			if (pdoSize > 0) pdo.Data[0] = (byte)NumberUtilities.ParseUInt(txtPDOByte1.Text);
			if (pdoSize > 1) pdo.Data[1] = (byte)NumberUtilities.ParseUInt(txtPDOByte2.Text);
			if (pdoSize > 2) pdo.Data[2] = (byte)NumberUtilities.ParseUInt(txtPDOByte3.Text);
			if (pdoSize > 3) pdo.Data[3] = (byte)NumberUtilities.ParseUInt(txtPDOByte4.Text);
			if (pdoSize > 4) pdo.Data[4] = (byte)NumberUtilities.ParseUInt(txtPDOByte5.Text);
			if (pdoSize > 5) pdo.Data[5] = (byte)NumberUtilities.ParseUInt(txtPDOByte6.Text);
			if (pdoSize > 6) pdo.Data[6] = (byte)NumberUtilities.ParseUInt(txtPDOByte7.Text);
			if (pdoSize > 7) pdo.Data[7] = (byte)NumberUtilities.ParseUInt(txtPDOByte8.Text);
			// A local timer, so this timing is independent of the shared one.
			HighResolutionTimer ht = new HighResolutionTimer();
			ht.Start();
			ellalinCanBridge.TransmitPdo(pdo);
			double timeElapsed = ht.ElapsedMilliseconds;
			string s = string.Format("Transmit PDO, Time: {0:f2}ms\r\n", timeElapsed);
			this.txtStatus.AppendText(s);
		}

		/// <summary>
		/// Parses the COB-ID box; returns 0 when it is empty or rejected, and a rejected box is
		/// cleared.
		/// </summary>
		public uint GetCobId()
		{
			uint cobId = 0;
			if (this.txtCobId.Text != "")
			{
				try
				{
					cobId = NumberUtilities.ParseUInt(this.txtCobId.Text);
				}
				catch (System.FormatException ex)
				{
					MessageBox.Show(ex.Message);
					txtCobId.Text = "";
				}
				catch (System.OverflowException ex)
				{
					MessageBox.Show(ex.Message);
					txtCobId.Text = "";
				}
			}
			else
			{
				txtStatus.AppendText("Enter COB-ID\r\n");
			}
			return cobId;
		}
		
		/// <summary>
		/// Disconnected disables every group. Connected enables the NMT and node groups, and the
		/// SDO, PDO and type groups only once a node id is shown; otherwise those keep their
		/// current state.
		/// </summary>
		private void SetEnabledControls()
		{
			if (!this.ellalinCanBridge.IsConnected)
			{
				this.grpNmtState.Enabled = false;
				this.grpNodes.Enabled = false;
				this.grpIOType.Enabled = false;
				this.grpPDO.Enabled = false;
				this.grpSDO.Enabled = false;
			}
			else
			{
				this.grpNmtState.Enabled = true;
				this.grpNodes.Enabled = true;
				if (this.txtNodeSelection.Text != String.Empty)
				{
					this.grpIOType.Enabled = true;
					this.grpPDO.Enabled = true;
					this.grpSDO.Enabled = true;
				}
			}
		}

		/// <summary>
		/// A DllNotFoundException from the selector is reported but still lets the form open, with
		/// the groups disabled because nothing is connected.
		/// </summary>
		private void frmCANBridgeTest_Load(object sender, System.EventArgs e)
		{
			try
			{
				bridgeSelector.Initialize();
			}
			catch (System.DllNotFoundException ex)
			{
				MessageBox.Show(ex.Message, "Error");
			}
			// Default to 0x3 for TPDO 1.
			this.cbxPdoFunc.SelectedIndex = 0;
			// Default to Octet string aka byte array.
			this.rdoSdoOctect.Checked = true;
			// Runs after the defaults are set, so the first layout already reflects the
			// disconnected state.
			this.SetEnabledControls();
		}

		private void frmCANBridgeTest_Closed(object sender, System.EventArgs e)
		{
			// The bridge connection is closed when the main window goes away, since the shared
			// bridge outlives this form's controls; its handlers come off the bridge too.
			ellalinCanBridge.EllalinCanEmcyReceived -= this.ellalinCanBridge_EllalinCanEmcyReceived;
			ellalinCanBridge.PdoReceived -= this.ellalinCanBridge_PdoReceived;
			if (ellalinCanBridge.IsConnected)
			{
				try
				{
					ellalinCanBridge.Disconnect();
				} catch (EllalinCanOpenException ex)
				{
					MessageBox.Show(ex.Message, "Disconnect Error");
				}
			}
		}

		/// <summary>
		/// The Hex link makes the hex box the input.
		/// </summary>
		private void btnHex_Click(object sender, EventArgs e)
		{
			this.SetSdoUnits(false);
		}

		private void btnDecimal_Click(object sender, EventArgs e)
		{
			this.SetSdoUnits(true);
		}

		/// <summary>
		/// The two boxes always take opposite ReadOnly values, which is what HexInput relies on.
		/// </summary>
		private void SetSdoUnits(bool decimalUnits)
		{
			bool hexUnits = !decimalUnits;
			this.txtSDOWrite.ReadOnly = !hexUnits;
			this.txtSDOWriteDecimal.ReadOnly = hexUnits;
		}

		/// <summary>
		/// status message delegate for tcp/ip configuration dialog
		/// </summary>
		public void logStatus(string s)
		{
			this.txtStatus.AppendText(s);
		}
		
		private void frmBridgeConfiguration_StatusMessage(object sender,
		                                                  BridgeTest.Controls.StatusMessageEventArgs e)
		{
			this.logStatus(e.Message);
		}
		
		/// <summary>
		/// The connection is dropped only when the reconfigured bridge is the connected one;
		/// OnDisconnect then resets the view.
		/// </summary>
		private void frmBridgeConfiguration_IpAddressSet(object sender, EventArgs e)
		{
			if (SelectedBridgeAddress == ConnectedBridgeAddress)
			{
				ellalinCanBridge.Disconnect();
				this.OnDisconnect();
			}
		}
		
		/// <summary>
		/// Any configuration update drops the connection unconditionally, and the view is reset to
		/// match.
		/// </summary>
		private void frmBridgeConfiguration_ConfigurationUpdated(object sender, EventArgs e)
		{
			ellalinCanBridge.Disconnect();
			this.OnDisconnect();
		}
		
		/// <summary>
		/// Disposes the designer container when called from Dispose rather than a finalizer, then
		/// lets the base class release the window.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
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
			this.txtStatus = new System.Windows.Forms.TextBox();
			this.cxmStatus = new System.Windows.Forms.ContextMenu();
			this.mnuStatusClear = new System.Windows.Forms.MenuItem();
			this.lsvPdo = new System.Windows.Forms.ListView();
			this.clhPdoTime = new System.Windows.Forms.ColumnHeader();
			this.clhPdoNodeId = new System.Windows.Forms.ColumnHeader();
			this.clhPdoFunction = new System.Windows.Forms.ColumnHeader();
			this.clhPdoCobId = new System.Windows.Forms.ColumnHeader();
			this.clhPdoData = new System.Windows.Forms.ColumnHeader();
			this.clhPdoSize = new System.Windows.Forms.ColumnHeader();
			this.cxmPdoEvents = new System.Windows.Forms.ContextMenu();
			this.mnuClearPdoEvents = new System.Windows.Forms.MenuItem();
			this.mnuLogPdoEvents = new System.Windows.Forms.MenuItem();
			this.mnuAutoScrollPdoEvents = new System.Windows.Forms.MenuItem();
			this.mnuFilterUnregisteredPdoEvents = new System.Windows.Forms.MenuItem();
			this.lsvEmcy = new System.Windows.Forms.ListView();
			this.clhEmcyTime = new System.Windows.Forms.ColumnHeader();
			this.clhEmcyNodeId = new System.Windows.Forms.ColumnHeader();
			this.clhEmcyErrorType = new System.Windows.Forms.ColumnHeader();
			this.clhEmcyBridgeError = new System.Windows.Forms.ColumnHeader();
			this.clhEmcyRegister = new System.Windows.Forms.ColumnHeader();
			this.clhEmcyCode = new System.Windows.Forms.ColumnHeader();
			this.clhEmcyMsgField = new System.Windows.Forms.ColumnHeader();
			this.cxmEmcyEvents = new System.Windows.Forms.ContextMenu();
			this.mnuClearEmcyEvents = new System.Windows.Forms.MenuItem();
			this.mnuLogEmcyEvents = new System.Windows.Forms.MenuItem();
			this.mnuAutoScrollEmcyEvents = new System.Windows.Forms.MenuItem();
			this.btnScanNodes = new System.Windows.Forms.Button();
			this.lsvNodes = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.frmCANBridgeTest_Fill_Panel = new System.Windows.Forms.Panel();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.bridgeSelector = new BridgeTest.Controls.BridgeSelector();
			this.grpNmtState = new System.Windows.Forms.GroupBox();
			this.chkAllNodes = new System.Windows.Forms.CheckBox();
			this.btnNmtCommand = new System.Windows.Forms.Button();
			this.cmbNmtCommand = new System.Windows.Forms.ComboBox();
			this.btnGetNmtState = new System.Windows.Forms.Button();
			this.txtNmtState = new System.Windows.Forms.TextBox();
			this.grpPDO = new System.Windows.Forms.GroupBox();
			this.btnTransmitPdo = new System.Windows.Forms.Button();
			this.lblPdoSize = new System.Windows.Forms.Label();
			this.lblPDOData = new System.Windows.Forms.Label();
			this.txtPDOByte3 = new System.Windows.Forms.TextBox();
			this.txtPDOByte4 = new System.Windows.Forms.TextBox();
			this.txtPDOByte5 = new System.Windows.Forms.TextBox();
			this.txtPDOByte6 = new System.Windows.Forms.TextBox();
			this.txtPDOByte7 = new System.Windows.Forms.TextBox();
			this.txtPDOByte8 = new System.Windows.Forms.TextBox();
			this.txtPDOByte2 = new System.Windows.Forms.TextBox();
			this.txtPDOByte1 = new System.Windows.Forms.TextBox();
			this.btnSetPdoBufSize = new System.Windows.Forms.Button();
			this.txtPDOBufSize = new System.Windows.Forms.TextBox();
			this.btnRegPDO = new System.Windows.Forms.Button();
			this.txtPdoSize = new System.Windows.Forms.TextBox();
			this.btnRequestPdo = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblRegisteredPdo = new System.Windows.Forms.Label();
			this.cbxRegPdos = new System.Windows.Forms.ComboBox();
			this.txtCobId = new System.Windows.Forms.TextBox();
			this.btnCalcCobId = new System.Windows.Forms.Button();
			this.lblCobId = new System.Windows.Forms.Label();
			this.lblPdoFunction = new System.Windows.Forms.Label();
			this.cbxPdoFunc = new System.Windows.Forms.ComboBox();
			this.grpSDO = new System.Windows.Forms.GroupBox();
			this.btnHex = new System.Windows.Forms.Button();
			this.btnDecimal = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.txtSDOWriteDecimal = new System.Windows.Forms.TextBox();
			this.txtSDOReadDecimal = new System.Windows.Forms.TextBox();
			this.txtSDOSubIndexDecimal = new System.Windows.Forms.TextBox();
			this.txtSDOIndexDecimal = new System.Windows.Forms.TextBox();
			this.txtSDOWriteBin = new System.Windows.Forms.TextBox();
			this.txtSDOReadBin = new System.Windows.Forms.TextBox();
			this.txtSDOSubIndexBin = new System.Windows.Forms.TextBox();
			this.txtSDOIndexBin = new System.Windows.Forms.TextBox();
			this.txtSDOWrite = new System.Windows.Forms.TextBox();
			this.txtSDORead = new System.Windows.Forms.TextBox();
			this.btnSDOWrite = new System.Windows.Forms.Button();
			this.btnSDORead = new System.Windows.Forms.Button();
			this.lblSdoSubIndex = new System.Windows.Forms.Label();
			this.lblSdoIndex = new System.Windows.Forms.Label();
			this.txtSDOSubIndex = new System.Windows.Forms.TextBox();
			this.txtSDOIndex = new System.Windows.Forms.TextBox();
			this.grpNodes = new System.Windows.Forms.GroupBox();
			this.txtNodeState = new System.Windows.Forms.TextBox();
			this.btnFindNode = new System.Windows.Forms.Button();
			this.txtNodeSelection = new System.Windows.Forms.TextBox();
			this.lblNodeSelection = new System.Windows.Forms.Label();
			this.grpIOType = new System.Windows.Forms.GroupBox();
			this.rdoSdoUInt64 = new System.Windows.Forms.RadioButton();
			this.rdoSdoUInt48 = new System.Windows.Forms.RadioButton();
			this.rdoSdoOctect = new System.Windows.Forms.RadioButton();
			this.rdoSdoDouble = new System.Windows.Forms.RadioButton();
			this.rdoSdoUint16 = new System.Windows.Forms.RadioButton();
			this.rdoSdoUInt32 = new System.Windows.Forms.RadioButton();
			this.rdoSdoSByte = new System.Windows.Forms.RadioButton();
			this.rdoSdoString = new System.Windows.Forms.RadioButton();
			this.rdoSdoSingle = new System.Windows.Forms.RadioButton();
			this.rdoSdoInt32 = new System.Windows.Forms.RadioButton();
			this.rdoSdoInt16 = new System.Windows.Forms.RadioButton();
			this.rdoSdoByte = new System.Windows.Forms.RadioButton();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.canConfiguratorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lSSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.bridgeConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.ellalinSerialConverterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hexConverterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nodesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.defaultProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.virtualNodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.candelabraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dualTurretToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.triplePZTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rFIDTransceiverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cANcoderEncoderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.temperatureSensorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dualMotorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.genericDMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dMFocusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dMZoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dMDiffuserDiskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dMNDWheelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dMRingSpotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ofdDownload = new System.Windows.Forms.OpenFileDialog();
			this.sfdUpload = new System.Windows.Forms.SaveFileDialog();
			this.hrTurretToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.grpNmtState.SuspendLayout();
			this.grpPDO.SuspendLayout();
			this.panel1.SuspendLayout();
			this.grpSDO.SuspendLayout();
			this.grpNodes.SuspendLayout();
			this.grpIOType.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtStatus
			// 
			this.txtStatus.ContextMenu = this.cxmStatus;
			this.txtStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtStatus.Location = new System.Drawing.Point(3, 3);
			this.txtStatus.MaxLength = 2147483647;
			this.txtStatus.Multiline = true;
			this.txtStatus.Name = "txtStatus";
			this.txtStatus.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtStatus.Size = new System.Drawing.Size(845, 180);
			this.txtStatus.TabIndex = 24;
			// 
			// cxmStatus
			// 
			this.cxmStatus.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuStatusClear});
			// 
			// mnuStatusClear
			// 
			this.mnuStatusClear.Index = 0;
			this.mnuStatusClear.Text = "&Clear";
			this.mnuStatusClear.Click += new System.EventHandler(this.mnuStatusClear_Click);
			// 
			// lsvPdo
			// 
			this.lsvPdo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
									this.clhPdoTime,
									this.clhPdoNodeId,
									this.clhPdoFunction,
									this.clhPdoCobId,
									this.clhPdoData,
									this.clhPdoSize});
			this.lsvPdo.ContextMenu = this.cxmPdoEvents;
			this.lsvPdo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lsvPdo.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lsvPdo.FullRowSelect = true;
			this.lsvPdo.GridLines = true;
			this.lsvPdo.HideSelection = false;
			this.lsvPdo.Location = new System.Drawing.Point(3, 3);
			this.lsvPdo.Name = "lsvPdo";
			this.lsvPdo.Size = new System.Drawing.Size(845, 180);
			this.lsvPdo.TabIndex = 36;
			this.lsvPdo.UseCompatibleStateImageBehavior = false;
			this.lsvPdo.View = System.Windows.Forms.View.Details;
			// 
			// clhPdoTime
			// 
			this.clhPdoTime.Text = "Time";
			this.clhPdoTime.Width = 130;
			// 
			// clhPdoNodeId
			// 
			this.clhPdoNodeId.Text = "NodeId";
			this.clhPdoNodeId.Width = 58;
			// 
			// clhPdoFunction
			// 
			this.clhPdoFunction.Text = "Function";
			this.clhPdoFunction.Width = 81;
			// 
			// clhPdoCobId
			// 
			this.clhPdoCobId.Text = "COB-ID";
			this.clhPdoCobId.Width = 58;
			// 
			// clhPdoData
			// 
			this.clhPdoData.Text = "Data";
			this.clhPdoData.Width = 196;
			// 
			// clhPdoSize
			// 
			this.clhPdoSize.Text = "Size";
			// 
			// cxmPdoEvents
			// 
			this.cxmPdoEvents.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuClearPdoEvents,
									this.mnuLogPdoEvents,
									this.mnuAutoScrollPdoEvents,
									this.mnuFilterUnregisteredPdoEvents});
			// 
			// mnuClearPdoEvents
			// 
			this.mnuClearPdoEvents.Index = 0;
			this.mnuClearPdoEvents.Text = "&Clear";
			this.mnuClearPdoEvents.Click += new System.EventHandler(this.mnuClearPdoEvents_Click);
			// 
			// mnuLogPdoEvents
			// 
			this.mnuLogPdoEvents.Checked = true;
			this.mnuLogPdoEvents.Index = 1;
			this.mnuLogPdoEvents.Text = "&Log";
			this.mnuLogPdoEvents.Click += new System.EventHandler(this.mnuLogPdoEvents_Click);
			// 
			// mnuAutoScrollPdoEvents
			// 
			this.mnuAutoScrollPdoEvents.Checked = true;
			this.mnuAutoScrollPdoEvents.Index = 2;
			this.mnuAutoScrollPdoEvents.Text = "&AutoScroll";
			this.mnuAutoScrollPdoEvents.Click += new System.EventHandler(this.mnuAutoScrollPdoEvents_Click);
			// 
			// mnuFilterUnregisteredPdoEvents
			// 
			this.mnuFilterUnregisteredPdoEvents.Index = 3;
			this.mnuFilterUnregisteredPdoEvents.Text = "Filter Unregistered";
			this.mnuFilterUnregisteredPdoEvents.Click += new System.EventHandler(this.mnuFilterUnregisteredPdoEvents_Click);
			// 
			// lsvEmcy
			// 
			this.lsvEmcy.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
									this.clhEmcyTime,
									this.clhEmcyNodeId,
									this.clhEmcyErrorType,
									this.clhEmcyBridgeError,
									this.clhEmcyRegister,
									this.clhEmcyCode,
									this.clhEmcyMsgField});
			this.lsvEmcy.ContextMenu = this.cxmEmcyEvents;
			this.lsvEmcy.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lsvEmcy.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lsvEmcy.GridLines = true;
			this.lsvEmcy.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lsvEmcy.Location = new System.Drawing.Point(3, 3);
			this.lsvEmcy.Name = "lsvEmcy";
			this.lsvEmcy.Size = new System.Drawing.Size(845, 180);
			this.lsvEmcy.TabIndex = 37;
			this.lsvEmcy.UseCompatibleStateImageBehavior = false;
			this.lsvEmcy.View = System.Windows.Forms.View.Details;
			// 
			// clhEmcyTime
			// 
			this.clhEmcyTime.Text = "Time";
			this.clhEmcyTime.Width = 130;
			// 
			// clhEmcyNodeId
			// 
			this.clhEmcyNodeId.Text = "NodeId";
			this.clhEmcyNodeId.Width = 64;
			// 
			// clhEmcyErrorType
			// 
			this.clhEmcyErrorType.Text = "Error Type";
			this.clhEmcyErrorType.Width = 105;
			// 
			// clhEmcyBridgeError
			// 
			this.clhEmcyBridgeError.Text = "Bridge Error";
			this.clhEmcyBridgeError.Width = 107;
			// 
			// clhEmcyRegister
			// 
			this.clhEmcyRegister.Text = "Register";
			this.clhEmcyRegister.Width = 77;
			// 
			// clhEmcyCode
			// 
			this.clhEmcyCode.Text = "Code";
			this.clhEmcyCode.Width = 96;
			// 
			// clhEmcyMsgField
			// 
			this.clhEmcyMsgField.Text = "Msg Field";
			this.clhEmcyMsgField.Width = 256;
			// 
			// cxmEmcyEvents
			// 
			this.cxmEmcyEvents.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
									this.mnuClearEmcyEvents,
									this.mnuLogEmcyEvents,
									this.mnuAutoScrollEmcyEvents});
			// 
			// mnuClearEmcyEvents
			// 
			this.mnuClearEmcyEvents.Index = 0;
			this.mnuClearEmcyEvents.Text = "&Clear";
			this.mnuClearEmcyEvents.Click += new System.EventHandler(this.mnuClearEmcyEvents_Click);
			// 
			// mnuLogEmcyEvents
			// 
			this.mnuLogEmcyEvents.Checked = true;
			this.mnuLogEmcyEvents.Index = 1;
			this.mnuLogEmcyEvents.Text = "&Log";
			this.mnuLogEmcyEvents.Click += new System.EventHandler(this.mnuLogEmcyEvents_Click);
			// 
			// mnuAutoScrollEmcyEvents
			// 
			this.mnuAutoScrollEmcyEvents.Checked = true;
			this.mnuAutoScrollEmcyEvents.Index = 2;
			this.mnuAutoScrollEmcyEvents.Text = "&AutoScroll";
			this.mnuAutoScrollEmcyEvents.Click += new System.EventHandler(this.mnuAutoScrollEmcyEvents_Click);
			// 
			// btnScanNodes
			// 
			this.btnScanNodes.Location = new System.Drawing.Point(8, 152);
			this.btnScanNodes.Name = "btnScanNodes";
			this.btnScanNodes.Size = new System.Drawing.Size(75, 23);
			this.btnScanNodes.TabIndex = 4;
			this.btnScanNodes.Text = "Scan Nodes";
			this.btnScanNodes.Click += new System.EventHandler(this.btnScanNodes_Click);
			// 
			// lsvNodes
			// 
			this.lsvNodes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
									this.columnHeader1,
									this.columnHeader2,
									this.columnHeader3});
			this.lsvNodes.FullRowSelect = true;
			this.lsvNodes.GridLines = true;
			this.lsvNodes.Location = new System.Drawing.Point(8, 16);
			this.lsvNodes.Name = "lsvNodes";
			this.lsvNodes.Size = new System.Drawing.Size(248, 128);
			this.lsvNodes.TabIndex = 8;
			this.lsvNodes.UseCompatibleStateImageBehavior = false;
			this.lsvNodes.View = System.Windows.Forms.View.Details;
			this.lsvNodes.SelectedIndexChanged += new System.EventHandler(this.lsvNodes_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "NodeId";
			this.columnHeader1.Width = 50;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Status";
			this.columnHeader2.Width = 75;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Device Name";
			this.columnHeader3.Width = 119;
			// 
			// frmCANBridgeTest_Fill_Panel
			// 
			this.frmCANBridgeTest_Fill_Panel.Location = new System.Drawing.Point(0, 0);
			this.frmCANBridgeTest_Fill_Panel.Name = "frmCANBridgeTest_Fill_Panel";
			this.frmCANBridgeTest_Fill_Panel.Size = new System.Drawing.Size(200, 100);
			this.frmCANBridgeTest_Fill_Panel.TabIndex = 0;
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right);
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Location = new System.Drawing.Point(0, 462);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(859, 212);
			this.tabControl1.TabIndex = 37;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.txtStatus);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(851, 186);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Status";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.lsvPdo);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(851, 186);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "PDO Event";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.lsvEmcy);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(851, 186);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Emergency Events";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.toolStripStatusLabel1,
									this.toolStripStatusLabel2,
									this.toolStripStatusLabel3});
			this.statusStrip1.Location = new System.Drawing.Point(0, 672);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(859, 24);
			this.statusStrip1.TabIndex = 38;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(83, 19);
			this.toolStripStatusLabel1.Text = "Disconnected";
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(4, 19);
			// 
			// toolStripStatusLabel3
			// 
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			this.toolStripStatusLabel3.Size = new System.Drawing.Size(0, 19);
			// 
			// bridgeSelector
			// 
			this.bridgeSelector.Location = new System.Drawing.Point(12, 32);
			this.bridgeSelector.Name = "bridgeSelector";
			this.bridgeSelector.Size = new System.Drawing.Size(268, 112);
			this.bridgeSelector.TabIndex = 35;
			this.bridgeSelector.StatusMessage += new BridgeTest.Controls.StatusMessageEventHandler(this.bridgeSelector_StatusMessage);
			this.bridgeSelector.Disconnected += new EventHandler(this.bridgeSelector_Disconnected);
			this.bridgeSelector.Connected += new EventHandler(this.bridgeSelector_Connected);
			// 
			// grpNmtState
			// 
			this.grpNmtState.Controls.Add(this.chkAllNodes);
			this.grpNmtState.Controls.Add(this.btnNmtCommand);
			this.grpNmtState.Controls.Add(this.cmbNmtCommand);
			this.grpNmtState.Controls.Add(this.btnGetNmtState);
			this.grpNmtState.Controls.Add(this.txtNmtState);
			this.grpNmtState.Location = new System.Drawing.Point(12, 168);
			this.grpNmtState.Name = "grpNmtState";
			this.grpNmtState.Size = new System.Drawing.Size(268, 104);
			this.grpNmtState.TabIndex = 34;
			this.grpNmtState.TabStop = false;
			this.grpNmtState.Text = "NMT State Machine";
			// 
			// chkAllNodes
			// 
			this.chkAllNodes.Location = new System.Drawing.Point(186, 72);
			this.chkAllNodes.Name = "chkAllNodes";
			this.chkAllNodes.Size = new System.Drawing.Size(72, 24);
			this.chkAllNodes.TabIndex = 20;
			this.chkAllNodes.Text = "All Nodes";
			// 
			// btnNmtCommand
			// 
			this.btnNmtCommand.Location = new System.Drawing.Point(186, 16);
			this.btnNmtCommand.Name = "btnNmtCommand";
			this.btnNmtCommand.Size = new System.Drawing.Size(76, 23);
			this.btnNmtCommand.TabIndex = 12;
			this.btnNmtCommand.Text = "NMT";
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
			this.cmbNmtCommand.Location = new System.Drawing.Point(186, 48);
			this.cmbNmtCommand.Name = "cmbNmtCommand";
			this.cmbNmtCommand.Size = new System.Drawing.Size(76, 21);
			this.cmbNmtCommand.TabIndex = 11;
			// 
			// btnGetNmtState
			// 
			this.btnGetNmtState.Location = new System.Drawing.Point(9, 16);
			this.btnGetNmtState.Name = "btnGetNmtState";
			this.btnGetNmtState.Size = new System.Drawing.Size(80, 23);
			this.btnGetNmtState.TabIndex = 10;
			this.btnGetNmtState.Text = "Get State";
			this.btnGetNmtState.Click += new System.EventHandler(this.btnGetNmtState_Click);
			// 
			// txtNmtState
			// 
			this.txtNmtState.Location = new System.Drawing.Point(8, 49);
			this.txtNmtState.Name = "txtNmtState";
			this.txtNmtState.ReadOnly = true;
			this.txtNmtState.Size = new System.Drawing.Size(88, 20);
			this.txtNmtState.TabIndex = 8;
			// 
			// grpPDO
			// 
			this.grpPDO.Controls.Add(this.btnTransmitPdo);
			this.grpPDO.Controls.Add(this.lblPdoSize);
			this.grpPDO.Controls.Add(this.lblPDOData);
			this.grpPDO.Controls.Add(this.txtPDOByte3);
			this.grpPDO.Controls.Add(this.txtPDOByte4);
			this.grpPDO.Controls.Add(this.txtPDOByte5);
			this.grpPDO.Controls.Add(this.txtPDOByte6);
			this.grpPDO.Controls.Add(this.txtPDOByte7);
			this.grpPDO.Controls.Add(this.txtPDOByte8);
			this.grpPDO.Controls.Add(this.txtPDOByte2);
			this.grpPDO.Controls.Add(this.txtPDOByte1);
			this.grpPDO.Controls.Add(this.btnSetPdoBufSize);
			this.grpPDO.Controls.Add(this.txtPDOBufSize);
			this.grpPDO.Controls.Add(this.btnRegPDO);
			this.grpPDO.Controls.Add(this.txtPdoSize);
			this.grpPDO.Controls.Add(this.btnRequestPdo);
			this.grpPDO.Controls.Add(this.panel1);
			this.grpPDO.Location = new System.Drawing.Point(576, 32);
			this.grpPDO.Name = "grpPDO";
			this.grpPDO.Size = new System.Drawing.Size(272, 240);
			this.grpPDO.TabIndex = 15;
			this.grpPDO.TabStop = false;
			this.grpPDO.Text = "PDO";
			// 
			// btnTransmitPdo
			// 
			this.btnTransmitPdo.Location = new System.Drawing.Point(88, 24);
			this.btnTransmitPdo.Name = "btnTransmitPdo";
			this.btnTransmitPdo.Size = new System.Drawing.Size(64, 23);
			this.btnTransmitPdo.TabIndex = 17;
			this.btnTransmitPdo.Text = "Transmit";
			this.btnTransmitPdo.Click += new System.EventHandler(this.btnTransmitPdo_Click);
			// 
			// lblPdoSize
			// 
			this.lblPdoSize.Location = new System.Drawing.Point(24, 136);
			this.lblPdoSize.Name = "lblPdoSize";
			this.lblPdoSize.Size = new System.Drawing.Size(40, 16);
			this.lblPdoSize.TabIndex = 16;
			this.lblPdoSize.Text = "Size:";
			this.lblPdoSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPDOData
			// 
			this.lblPDOData.Location = new System.Drawing.Point(8, 168);
			this.lblPDOData.Name = "lblPDOData";
			this.lblPDOData.Size = new System.Drawing.Size(56, 32);
			this.lblPDOData.TabIndex = 12;
			this.lblPDOData.Text = "PDO Data (Hex)";
			// 
			// txtPDOByte3
			// 
			this.txtPDOByte3.Location = new System.Drawing.Point(112, 168);
			this.txtPDOByte3.Name = "txtPDOByte3";
			this.txtPDOByte3.Size = new System.Drawing.Size(24, 20);
			this.txtPDOByte3.TabIndex = 11;
			this.txtPDOByte3.Text = "0";
			this.txtPDOByte3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtPDOByte4
			// 
			this.txtPDOByte4.Location = new System.Drawing.Point(136, 168);
			this.txtPDOByte4.Name = "txtPDOByte4";
			this.txtPDOByte4.Size = new System.Drawing.Size(24, 20);
			this.txtPDOByte4.TabIndex = 10;
			this.txtPDOByte4.Text = "0";
			this.txtPDOByte4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtPDOByte5
			// 
			this.txtPDOByte5.Location = new System.Drawing.Point(160, 168);
			this.txtPDOByte5.Name = "txtPDOByte5";
			this.txtPDOByte5.Size = new System.Drawing.Size(24, 20);
			this.txtPDOByte5.TabIndex = 9;
			this.txtPDOByte5.Text = "0";
			this.txtPDOByte5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtPDOByte6
			// 
			this.txtPDOByte6.Location = new System.Drawing.Point(184, 168);
			this.txtPDOByte6.Name = "txtPDOByte6";
			this.txtPDOByte6.Size = new System.Drawing.Size(24, 20);
			this.txtPDOByte6.TabIndex = 8;
			this.txtPDOByte6.Text = "0";
			this.txtPDOByte6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtPDOByte7
			// 
			this.txtPDOByte7.Location = new System.Drawing.Point(208, 168);
			this.txtPDOByte7.Name = "txtPDOByte7";
			this.txtPDOByte7.Size = new System.Drawing.Size(24, 20);
			this.txtPDOByte7.TabIndex = 7;
			this.txtPDOByte7.Text = "0";
			this.txtPDOByte7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtPDOByte8
			// 
			this.txtPDOByte8.Location = new System.Drawing.Point(232, 168);
			this.txtPDOByte8.Name = "txtPDOByte8";
			this.txtPDOByte8.Size = new System.Drawing.Size(24, 20);
			this.txtPDOByte8.TabIndex = 6;
			this.txtPDOByte8.Text = "0";
			this.txtPDOByte8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtPDOByte2
			// 
			this.txtPDOByte2.Location = new System.Drawing.Point(88, 168);
			this.txtPDOByte2.Name = "txtPDOByte2";
			this.txtPDOByte2.Size = new System.Drawing.Size(24, 20);
			this.txtPDOByte2.TabIndex = 5;
			this.txtPDOByte2.Text = "0";
			this.txtPDOByte2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtPDOByte1
			// 
			this.txtPDOByte1.Location = new System.Drawing.Point(64, 168);
			this.txtPDOByte1.Name = "txtPDOByte1";
			this.txtPDOByte1.Size = new System.Drawing.Size(24, 20);
			this.txtPDOByte1.TabIndex = 4;
			this.txtPDOByte1.Text = "0";
			this.txtPDOByte1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnSetPdoBufSize
			// 
			this.btnSetPdoBufSize.Location = new System.Drawing.Point(16, 208);
			this.btnSetPdoBufSize.Name = "btnSetPdoBufSize";
			this.btnSetPdoBufSize.Size = new System.Drawing.Size(104, 23);
			this.btnSetPdoBufSize.TabIndex = 3;
			this.btnSetPdoBufSize.Text = "Set PDO Buf Size";
			this.btnSetPdoBufSize.Click += new System.EventHandler(this.btnSetPdoBufSize_Click);
			// 
			// txtPDOBufSize
			// 
			this.txtPDOBufSize.Location = new System.Drawing.Point(128, 208);
			this.txtPDOBufSize.Name = "txtPDOBufSize";
			this.txtPDOBufSize.Size = new System.Drawing.Size(100, 20);
			this.txtPDOBufSize.TabIndex = 2;
			this.txtPDOBufSize.Text = "100";
			// 
			// btnRegPDO
			// 
			this.btnRegPDO.Location = new System.Drawing.Point(192, 24);
			this.btnRegPDO.Name = "btnRegPDO";
			this.btnRegPDO.Size = new System.Drawing.Size(64, 23);
			this.btnRegPDO.TabIndex = 1;
			this.btnRegPDO.Text = "Register";
			this.btnRegPDO.Click += new System.EventHandler(this.btnRegPDO_Click);
			// 
			// txtPdoSize
			// 
			this.txtPdoSize.Location = new System.Drawing.Point(64, 136);
			this.txtPdoSize.Name = "txtPdoSize";
			this.txtPdoSize.Size = new System.Drawing.Size(48, 20);
			this.txtPdoSize.TabIndex = 15;
			// 
			// btnRequestPdo
			// 
			this.btnRequestPdo.Location = new System.Drawing.Point(8, 24);
			this.btnRequestPdo.Name = "btnRequestPdo";
			this.btnRequestPdo.Size = new System.Drawing.Size(64, 23);
			this.btnRequestPdo.TabIndex = 0;
			this.btnRequestPdo.Text = "Request";
			this.btnRequestPdo.Click += new System.EventHandler(this.btnRequestPdo_Click);
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.lblRegisteredPdo);
			this.panel1.Controls.Add(this.cbxRegPdos);
			this.panel1.Controls.Add(this.txtCobId);
			this.panel1.Controls.Add(this.btnCalcCobId);
			this.panel1.Controls.Add(this.lblCobId);
			this.panel1.Controls.Add(this.lblPdoFunction);
			this.panel1.Controls.Add(this.cbxPdoFunc);
			this.panel1.ForeColor = System.Drawing.Color.Coral;
			this.panel1.Location = new System.Drawing.Point(8, 64);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(248, 54);
			this.panel1.TabIndex = 18;
			// 
			// lblRegisteredPdo
			// 
			this.lblRegisteredPdo.ForeColor = System.Drawing.Color.Black;
			this.lblRegisteredPdo.Location = new System.Drawing.Point(104, 29);
			this.lblRegisteredPdo.Name = "lblRegisteredPdo";
			this.lblRegisteredPdo.Size = new System.Drawing.Size(64, 18);
			this.lblRegisteredPdo.TabIndex = 22;
			this.lblRegisteredPdo.Text = "Registered:";
			this.lblRegisteredPdo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbxRegPdos
			// 
			this.cbxRegPdos.Location = new System.Drawing.Point(176, 26);
			this.cbxRegPdos.Name = "cbxRegPdos";
			this.cbxRegPdos.Size = new System.Drawing.Size(64, 21);
			this.cbxRegPdos.TabIndex = 21;
			// 
			// txtCobId
			// 
			this.txtCobId.Location = new System.Drawing.Point(48, 3);
			this.txtCobId.Name = "txtCobId";
			this.txtCobId.Size = new System.Drawing.Size(32, 20);
			this.txtCobId.TabIndex = 18;
			// 
			// btnCalcCobId
			// 
			this.btnCalcCobId.ForeColor = System.Drawing.Color.Black;
			this.btnCalcCobId.Location = new System.Drawing.Point(8, 25);
			this.btnCalcCobId.Name = "btnCalcCobId";
			this.btnCalcCobId.Size = new System.Drawing.Size(72, 23);
			this.btnCalcCobId.TabIndex = 20;
			this.btnCalcCobId.Text = "Calculate";
			this.btnCalcCobId.Click += new System.EventHandler(this.btnCalcCobId_Click);
			// 
			// lblCobId
			// 
			this.lblCobId.ForeColor = System.Drawing.Color.Black;
			this.lblCobId.Location = new System.Drawing.Point(0, 6);
			this.lblCobId.Name = "lblCobId";
			this.lblCobId.Size = new System.Drawing.Size(48, 18);
			this.lblCobId.TabIndex = 19;
			this.lblCobId.Text = "COBID:";
			this.lblCobId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPdoFunction
			// 
			this.lblPdoFunction.ForeColor = System.Drawing.Color.Black;
			this.lblPdoFunction.Location = new System.Drawing.Point(112, 6);
			this.lblPdoFunction.Name = "lblPdoFunction";
			this.lblPdoFunction.Size = new System.Drawing.Size(56, 18);
			this.lblPdoFunction.TabIndex = 23;
			this.lblPdoFunction.Text = "Function:";
			this.lblPdoFunction.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbxPdoFunc
			// 
			this.cbxPdoFunc.Items.AddRange(new object[] {
									"TPDO1",
									"TPDO2",
									"TPDO3",
									"TPDO4",
									"RPDO1",
									"RPDO2",
									"RPDO3",
									"RPDO4"});
			this.cbxPdoFunc.Location = new System.Drawing.Point(176, 3);
			this.cbxPdoFunc.Name = "cbxPdoFunc";
			this.cbxPdoFunc.Size = new System.Drawing.Size(64, 21);
			this.cbxPdoFunc.TabIndex = 13;
			// 
			// grpSDO
			// 
			this.grpSDO.Controls.Add(this.btnHex);
			this.grpSDO.Controls.Add(this.btnDecimal);
			this.grpSDO.Controls.Add(this.label2);
			this.grpSDO.Controls.Add(this.txtSDOWriteDecimal);
			this.grpSDO.Controls.Add(this.txtSDOReadDecimal);
			this.grpSDO.Controls.Add(this.txtSDOSubIndexDecimal);
			this.grpSDO.Controls.Add(this.txtSDOIndexDecimal);
			this.grpSDO.Controls.Add(this.txtSDOWriteBin);
			this.grpSDO.Controls.Add(this.txtSDOReadBin);
			this.grpSDO.Controls.Add(this.txtSDOSubIndexBin);
			this.grpSDO.Controls.Add(this.txtSDOIndexBin);
			this.grpSDO.Controls.Add(this.txtSDOWrite);
			this.grpSDO.Controls.Add(this.txtSDORead);
			this.grpSDO.Controls.Add(this.btnSDOWrite);
			this.grpSDO.Controls.Add(this.btnSDORead);
			this.grpSDO.Controls.Add(this.lblSdoSubIndex);
			this.grpSDO.Controls.Add(this.lblSdoIndex);
			this.grpSDO.Controls.Add(this.txtSDOSubIndex);
			this.grpSDO.Controls.Add(this.txtSDOIndex);
			this.grpSDO.Location = new System.Drawing.Point(12, 288);
			this.grpSDO.Name = "grpSDO";
			this.grpSDO.Size = new System.Drawing.Size(548, 168);
			this.grpSDO.TabIndex = 12;
			this.grpSDO.TabStop = false;
			this.grpSDO.Text = "SDO";
			// 
			// btnHex
			// 
			this.btnHex.FlatAppearance.BorderSize = 0;
			this.btnHex.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnHex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnHex.Location = new System.Drawing.Point(153, 13);
			this.btnHex.Name = "btnHex";
			this.btnHex.Size = new System.Drawing.Size(36, 23);
			this.btnHex.TabIndex = 36;
			this.btnHex.Text = "Hex";
			this.btnHex.UseVisualStyleBackColor = true;
			this.btnHex.Click += new System.EventHandler(this.btnHex_Click);
			// 
			// btnDecimal
			// 
			this.btnDecimal.FlatAppearance.BorderSize = 0;
			this.btnDecimal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDecimal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDecimal.Location = new System.Drawing.Point(494, 11);
			this.btnDecimal.Name = "btnDecimal";
			this.btnDecimal.Size = new System.Drawing.Size(53, 23);
			this.btnDecimal.TabIndex = 35;
			this.btnDecimal.Text = "Decimal";
			this.btnDecimal.UseVisualStyleBackColor = true;
			this.btnDecimal.Click += new System.EventHandler(this.btnDecimal_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(385, 18);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(36, 13);
			this.label2.TabIndex = 29;
			this.label2.Text = "Binary";
			// 
			// txtSDOWriteDecimal
			// 
			this.txtSDOWriteDecimal.Location = new System.Drawing.Point(436, 134);
			this.txtSDOWriteDecimal.Name = "txtSDOWriteDecimal";
			this.txtSDOWriteDecimal.ReadOnly = true;
			this.txtSDOWriteDecimal.Size = new System.Drawing.Size(104, 20);
			this.txtSDOWriteDecimal.TabIndex = 27;
			this.txtSDOWriteDecimal.TextChanged += new System.EventHandler(this.txtSDOWriteDecimal_TextChanged);
			// 
			// txtSDOReadDecimal
			// 
			this.txtSDOReadDecimal.Location = new System.Drawing.Point(436, 102);
			this.txtSDOReadDecimal.Name = "txtSDOReadDecimal";
			this.txtSDOReadDecimal.ReadOnly = true;
			this.txtSDOReadDecimal.Size = new System.Drawing.Size(104, 20);
			this.txtSDOReadDecimal.TabIndex = 26;
			// 
			// txtSDOSubIndexDecimal
			// 
			this.txtSDOSubIndexDecimal.Location = new System.Drawing.Point(436, 70);
			this.txtSDOSubIndexDecimal.Name = "txtSDOSubIndexDecimal";
			this.txtSDOSubIndexDecimal.ReadOnly = true;
			this.txtSDOSubIndexDecimal.Size = new System.Drawing.Size(104, 20);
			this.txtSDOSubIndexDecimal.TabIndex = 25;
			// 
			// txtSDOIndexDecimal
			// 
			this.txtSDOIndexDecimal.Location = new System.Drawing.Point(436, 38);
			this.txtSDOIndexDecimal.Name = "txtSDOIndexDecimal";
			this.txtSDOIndexDecimal.ReadOnly = true;
			this.txtSDOIndexDecimal.Size = new System.Drawing.Size(104, 20);
			this.txtSDOIndexDecimal.TabIndex = 24;
			// 
			// txtSDOWriteBin
			// 
			this.txtSDOWriteBin.Location = new System.Drawing.Point(199, 134);
			this.txtSDOWriteBin.Name = "txtSDOWriteBin";
			this.txtSDOWriteBin.ReadOnly = true;
			this.txtSDOWriteBin.Size = new System.Drawing.Size(222, 20);
			this.txtSDOWriteBin.TabIndex = 23;
			// 
			// txtSDOReadBin
			// 
			this.txtSDOReadBin.Location = new System.Drawing.Point(199, 102);
			this.txtSDOReadBin.Name = "txtSDOReadBin";
			this.txtSDOReadBin.ReadOnly = true;
			this.txtSDOReadBin.Size = new System.Drawing.Size(222, 20);
			this.txtSDOReadBin.TabIndex = 22;
			// 
			// txtSDOSubIndexBin
			// 
			this.txtSDOSubIndexBin.Location = new System.Drawing.Point(199, 70);
			this.txtSDOSubIndexBin.Name = "txtSDOSubIndexBin";
			this.txtSDOSubIndexBin.ReadOnly = true;
			this.txtSDOSubIndexBin.Size = new System.Drawing.Size(222, 20);
			this.txtSDOSubIndexBin.TabIndex = 21;
			// 
			// txtSDOIndexBin
			// 
			this.txtSDOIndexBin.Location = new System.Drawing.Point(199, 38);
			this.txtSDOIndexBin.Name = "txtSDOIndexBin";
			this.txtSDOIndexBin.ReadOnly = true;
			this.txtSDOIndexBin.Size = new System.Drawing.Size(222, 20);
			this.txtSDOIndexBin.TabIndex = 20;
			// 
			// txtSDOWrite
			// 
			this.txtSDOWrite.Location = new System.Drawing.Point(81, 134);
			this.txtSDOWrite.Name = "txtSDOWrite";
			this.txtSDOWrite.Size = new System.Drawing.Size(104, 20);
			this.txtSDOWrite.TabIndex = 8;
			this.txtSDOWrite.TextChanged += new System.EventHandler(this.txtSDOWrite_TextChanged);
			// 
			// txtSDORead
			// 
			this.txtSDORead.Location = new System.Drawing.Point(81, 102);
			this.txtSDORead.Name = "txtSDORead";
			this.txtSDORead.ReadOnly = true;
			this.txtSDORead.Size = new System.Drawing.Size(104, 20);
			this.txtSDORead.TabIndex = 7;
			this.txtSDORead.TextChanged += new System.EventHandler(this.txtSDORead_TextChanged);
			// 
			// btnSDOWrite
			// 
			this.btnSDOWrite.Location = new System.Drawing.Point(9, 134);
			this.btnSDOWrite.Name = "btnSDOWrite";
			this.btnSDOWrite.Size = new System.Drawing.Size(64, 23);
			this.btnSDOWrite.TabIndex = 6;
			this.btnSDOWrite.Text = "&Write";
			this.btnSDOWrite.Click += new System.EventHandler(this.btnSDOWrite_Click);
			// 
			// btnSDORead
			// 
			this.btnSDORead.Location = new System.Drawing.Point(9, 102);
			this.btnSDORead.Name = "btnSDORead";
			this.btnSDORead.Size = new System.Drawing.Size(64, 23);
			this.btnSDORead.TabIndex = 5;
			this.btnSDORead.Text = "&Read";
			this.btnSDORead.Click += new System.EventHandler(this.btnSDORead_Click);
			// 
			// lblSdoSubIndex
			// 
			this.lblSdoSubIndex.Location = new System.Drawing.Point(17, 70);
			this.lblSdoSubIndex.Name = "lblSdoSubIndex";
			this.lblSdoSubIndex.Size = new System.Drawing.Size(64, 23);
			this.lblSdoSubIndex.TabIndex = 4;
			this.lblSdoSubIndex.Text = "Sub Index:";
			this.lblSdoSubIndex.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblSdoIndex
			// 
			this.lblSdoIndex.Location = new System.Drawing.Point(17, 38);
			this.lblSdoIndex.Name = "lblSdoIndex";
			this.lblSdoIndex.Size = new System.Drawing.Size(56, 16);
			this.lblSdoIndex.TabIndex = 3;
			this.lblSdoIndex.Text = "Index:";
			this.lblSdoIndex.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtSDOSubIndex
			// 
			this.txtSDOSubIndex.Location = new System.Drawing.Point(81, 70);
			this.txtSDOSubIndex.Name = "txtSDOSubIndex";
			this.txtSDOSubIndex.Size = new System.Drawing.Size(104, 20);
			this.txtSDOSubIndex.TabIndex = 2;
			this.txtSDOSubIndex.Text = "0";
			this.txtSDOSubIndex.TextChanged += new System.EventHandler(this.txtSDOSubIndex_TextChanged);
			// 
			// txtSDOIndex
			// 
			this.txtSDOIndex.Location = new System.Drawing.Point(81, 38);
			this.txtSDOIndex.Name = "txtSDOIndex";
			this.txtSDOIndex.Size = new System.Drawing.Size(104, 20);
			this.txtSDOIndex.TabIndex = 1;
			this.txtSDOIndex.Text = "0";
			this.txtSDOIndex.TextChanged += new System.EventHandler(this.txtSDOIndex_TextChanged);
			// 
			// grpNodes
			// 
			this.grpNodes.Controls.Add(this.btnScanNodes);
			this.grpNodes.Controls.Add(this.txtNodeState);
			this.grpNodes.Controls.Add(this.btnFindNode);
			this.grpNodes.Controls.Add(this.txtNodeSelection);
			this.grpNodes.Controls.Add(this.lblNodeSelection);
			this.grpNodes.Controls.Add(this.lsvNodes);
			this.grpNodes.Location = new System.Drawing.Point(296, 32);
			this.grpNodes.Name = "grpNodes";
			this.grpNodes.Size = new System.Drawing.Size(264, 240);
			this.grpNodes.TabIndex = 13;
			this.grpNodes.TabStop = false;
			this.grpNodes.Text = "Nodes";
			// 
			// txtNodeState
			// 
			this.txtNodeState.Location = new System.Drawing.Point(96, 209);
			this.txtNodeState.Name = "txtNodeState";
			this.txtNodeState.Size = new System.Drawing.Size(80, 20);
			this.txtNodeState.TabIndex = 12;
			// 
			// btnFindNode
			// 
			this.btnFindNode.Location = new System.Drawing.Point(8, 208);
			this.btnFindNode.Name = "btnFindNode";
			this.btnFindNode.Size = new System.Drawing.Size(75, 23);
			this.btnFindNode.TabIndex = 14;
			this.btnFindNode.Text = "Find";
			this.btnFindNode.Click += new System.EventHandler(this.btnFindNode_Click);
			// 
			// txtNodeSelection
			// 
			this.txtNodeSelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtNodeSelection.Location = new System.Drawing.Point(96, 183);
			this.txtNodeSelection.Name = "txtNodeSelection";
			this.txtNodeSelection.ReadOnly = true;
			this.txtNodeSelection.Size = new System.Drawing.Size(80, 20);
			this.txtNodeSelection.TabIndex = 9;
			// 
			// lblNodeSelection
			// 
			this.lblNodeSelection.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.lblNodeSelection.Location = new System.Drawing.Point(2, 184);
			this.lblNodeSelection.Name = "lblNodeSelection";
			this.lblNodeSelection.Size = new System.Drawing.Size(88, 19);
			this.lblNodeSelection.TabIndex = 10;
			this.lblNodeSelection.Text = "Selected Node:";
			this.lblNodeSelection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// grpIOType
			// 
			this.grpIOType.Controls.Add(this.rdoSdoUInt64);
			this.grpIOType.Controls.Add(this.rdoSdoUInt48);
			this.grpIOType.Controls.Add(this.rdoSdoOctect);
			this.grpIOType.Controls.Add(this.rdoSdoDouble);
			this.grpIOType.Controls.Add(this.rdoSdoUint16);
			this.grpIOType.Controls.Add(this.rdoSdoUInt32);
			this.grpIOType.Controls.Add(this.rdoSdoSByte);
			this.grpIOType.Controls.Add(this.rdoSdoString);
			this.grpIOType.Controls.Add(this.rdoSdoSingle);
			this.grpIOType.Controls.Add(this.rdoSdoInt32);
			this.grpIOType.Controls.Add(this.rdoSdoInt16);
			this.grpIOType.Controls.Add(this.rdoSdoByte);
			this.grpIOType.Location = new System.Drawing.Point(576, 288);
			this.grpIOType.Name = "grpIOType";
			this.grpIOType.Size = new System.Drawing.Size(272, 168);
			this.grpIOType.TabIndex = 19;
			this.grpIOType.TabStop = false;
			this.grpIOType.Text = "I/O Type";
			// 
			// rdoSdoUInt64
			// 
			this.rdoSdoUInt64.Location = new System.Drawing.Point(144, 136);
			this.rdoSdoUInt64.Name = "rdoSdoUInt64";
			this.rdoSdoUInt64.Size = new System.Drawing.Size(120, 16);
			this.rdoSdoUInt64.TabIndex = 13;
			this.rdoSdoUInt64.Tag = "27";
			this.rdoSdoUInt64.Text = "Unsigned64 (0x1B)";
			// 
			// rdoSdoUInt48
			// 
			this.rdoSdoUInt48.Location = new System.Drawing.Point(144, 112);
			this.rdoSdoUInt48.Name = "rdoSdoUInt48";
			this.rdoSdoUInt48.Size = new System.Drawing.Size(120, 16);
			this.rdoSdoUInt48.TabIndex = 12;
			this.rdoSdoUInt48.Tag = "25";
			this.rdoSdoUInt48.Text = "Unsigned48 (0x19)";
			// 
			// rdoSdoOctect
			// 
			this.rdoSdoOctect.Location = new System.Drawing.Point(144, 64);
			this.rdoSdoOctect.Name = "rdoSdoOctect";
			this.rdoSdoOctect.Size = new System.Drawing.Size(120, 16);
			this.rdoSdoOctect.TabIndex = 11;
			this.rdoSdoOctect.TabStop = true;
			this.rdoSdoOctect.Tag = "10";
			this.rdoSdoOctect.Text = "OctetString (0xA)";
			// 
			// rdoSdoDouble
			// 
			this.rdoSdoDouble.Location = new System.Drawing.Point(144, 88);
			this.rdoSdoDouble.Name = "rdoSdoDouble";
			this.rdoSdoDouble.Size = new System.Drawing.Size(96, 16);
			this.rdoSdoDouble.TabIndex = 8;
			this.rdoSdoDouble.Tag = "17";
			this.rdoSdoDouble.Text = "Real64 (0x11)";
			// 
			// rdoSdoUint16
			// 
			this.rdoSdoUint16.Location = new System.Drawing.Point(8, 112);
			this.rdoSdoUint16.Name = "rdoSdoUint16";
			this.rdoSdoUint16.Size = new System.Drawing.Size(112, 16);
			this.rdoSdoUint16.TabIndex = 7;
			this.rdoSdoUint16.Tag = "6";
			this.rdoSdoUint16.Text = "Unsigned16 (0x6)";
			// 
			// rdoSdoUInt32
			// 
			this.rdoSdoUInt32.Location = new System.Drawing.Point(8, 136);
			this.rdoSdoUInt32.Name = "rdoSdoUInt32";
			this.rdoSdoUInt32.Size = new System.Drawing.Size(112, 16);
			this.rdoSdoUInt32.TabIndex = 6;
			this.rdoSdoUInt32.Tag = "7";
			this.rdoSdoUInt32.Text = "Unsigned32 (0x7)";
			// 
			// rdoSdoSByte
			// 
			this.rdoSdoSByte.Location = new System.Drawing.Point(8, 18);
			this.rdoSdoSByte.Name = "rdoSdoSByte";
			this.rdoSdoSByte.Size = new System.Drawing.Size(96, 16);
			this.rdoSdoSByte.TabIndex = 5;
			this.rdoSdoSByte.Tag = "2";
			this.rdoSdoSByte.Text = "Integer8 (0x2)";
			// 
			// rdoSdoString
			// 
			this.rdoSdoString.Location = new System.Drawing.Point(144, 40);
			this.rdoSdoString.Name = "rdoSdoString";
			this.rdoSdoString.Size = new System.Drawing.Size(120, 16);
			this.rdoSdoString.TabIndex = 4;
			this.rdoSdoString.Tag = "9";
			this.rdoSdoString.Text = "VisibleString (0x9)";
			// 
			// rdoSdoSingle
			// 
			this.rdoSdoSingle.Location = new System.Drawing.Point(144, 16);
			this.rdoSdoSingle.Name = "rdoSdoSingle";
			this.rdoSdoSingle.Size = new System.Drawing.Size(88, 16);
			this.rdoSdoSingle.TabIndex = 3;
			this.rdoSdoSingle.Tag = "8";
			this.rdoSdoSingle.Text = "Real32 (0x8)";
			// 
			// rdoSdoInt32
			// 
			this.rdoSdoInt32.Location = new System.Drawing.Point(8, 64);
			this.rdoSdoInt32.Name = "rdoSdoInt32";
			this.rdoSdoInt32.Size = new System.Drawing.Size(104, 16);
			this.rdoSdoInt32.TabIndex = 2;
			this.rdoSdoInt32.Tag = "4";
			this.rdoSdoInt32.Text = "Integer32 (0x4)";
			// 
			// rdoSdoInt16
			// 
			this.rdoSdoInt16.Location = new System.Drawing.Point(8, 40);
			this.rdoSdoInt16.Name = "rdoSdoInt16";
			this.rdoSdoInt16.Size = new System.Drawing.Size(104, 16);
			this.rdoSdoInt16.TabIndex = 1;
			this.rdoSdoInt16.Tag = "3";
			this.rdoSdoInt16.Text = "Integer16 (0x3)";
			// 
			// rdoSdoByte
			// 
			this.rdoSdoByte.Location = new System.Drawing.Point(8, 88);
			this.rdoSdoByte.Name = "rdoSdoByte";
			this.rdoSdoByte.Size = new System.Drawing.Size(128, 16);
			this.rdoSdoByte.TabIndex = 0;
			this.rdoSdoByte.Tag = "5";
			this.rdoSdoByte.Text = "Unsigned8 (0x5)";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.fileToolStripMenuItem,
									this.toolsToolStripMenuItem,
									this.nodesToolStripMenuItem,
									this.helpToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.menuStrip1.Size = new System.Drawing.Size(859, 24);
			this.menuStrip1.TabIndex = 36;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.fileToolStripMenuItem.Text = "File";
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
			this.exitToolStripMenuItem.Text = "&Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// toolsToolStripMenuItem
			// 
			this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.canConfiguratorToolStripMenuItem,
									this.lSSToolStripMenuItem,
									this.toolStripSeparator1,
									this.bridgeConfigurationToolStripMenuItem,
									this.toolStripSeparator2,
									this.ellalinSerialConverterToolStripMenuItem,
									this.hexConverterToolStripMenuItem});
			this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
			this.toolsToolStripMenuItem.Text = "Tools";
			// 
			// canConfiguratorToolStripMenuItem
			// 
			this.canConfiguratorToolStripMenuItem.Name = "canConfiguratorToolStripMenuItem";
			this.canConfiguratorToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.canConfiguratorToolStripMenuItem.Text = "Can Configurator";
			this.canConfiguratorToolStripMenuItem.Click += new System.EventHandler(this.canConfiguratorToolStripMenuItem_Click);
			// 
			// lSSToolStripMenuItem
			// 
			this.lSSToolStripMenuItem.Name = "lSSToolStripMenuItem";
			this.lSSToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.lSSToolStripMenuItem.Text = "LSS";
			this.lSSToolStripMenuItem.Click += new System.EventHandler(this.lSSToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(184, 6);
			// 
			// bridgeConfigurationToolStripMenuItem
			// 
			this.bridgeConfigurationToolStripMenuItem.Name = "bridgeConfigurationToolStripMenuItem";
			this.bridgeConfigurationToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.bridgeConfigurationToolStripMenuItem.Text = "Bridge Configuration";
			this.bridgeConfigurationToolStripMenuItem.Click += new System.EventHandler(this.bridgeConfigurationToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(184, 6);
			// 
			// ellalinSerialConverterToolStripMenuItem
			// 
			this.ellalinSerialConverterToolStripMenuItem.Name = "ellalinSerialConverterToolStripMenuItem";
			this.ellalinSerialConverterToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.ellalinSerialConverterToolStripMenuItem.Text = "Ellalin Serial Converter";
			this.ellalinSerialConverterToolStripMenuItem.Click += new System.EventHandler(this.ellalinSerialConverterToolStripMenuItem_Click);
			// 
			// hexConverterToolStripMenuItem
			// 
			this.hexConverterToolStripMenuItem.Name = "hexConverterToolStripMenuItem";
			this.hexConverterToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
			this.hexConverterToolStripMenuItem.Text = "Hex Converter";
			this.hexConverterToolStripMenuItem.Click += new System.EventHandler(this.hexConverterToolStripMenuItem_Click);
			// 
			// nodesToolStripMenuItem
			// 
			this.nodesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.defaultProfileToolStripMenuItem,
									this.toolStripSeparator3,
									this.virtualNodeToolStripMenuItem,
									this.candelabraToolStripMenuItem,
									this.dualTurretToolStripMenuItem,
									this.hrTurretToolStripMenuItem,
									this.triplePZTToolStripMenuItem,
									this.rFIDTransceiverToolStripMenuItem,
									this.cANcoderEncoderToolStripMenuItem,
									this.temperatureSensorToolStripMenuItem,
									this.dualMotorToolStripMenuItem});
			this.nodesToolStripMenuItem.Name = "nodesToolStripMenuItem";
			this.nodesToolStripMenuItem.Size = new System.Drawing.Size(53, 20);
			this.nodesToolStripMenuItem.Text = "Nodes";
			// 
			// defaultProfileToolStripMenuItem
			// 
			this.defaultProfileToolStripMenuItem.Name = "defaultProfileToolStripMenuItem";
			this.defaultProfileToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
			this.defaultProfileToolStripMenuItem.Text = "Default Profile";
			this.defaultProfileToolStripMenuItem.Click += new System.EventHandler(this.defaultProfileToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(193, 6);
			// 
			// virtualNodeToolStripMenuItem
			// 
			this.virtualNodeToolStripMenuItem.Name = "virtualNodeToolStripMenuItem";
			this.virtualNodeToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
			this.virtualNodeToolStripMenuItem.Text = "Virtual Node";
			this.virtualNodeToolStripMenuItem.Click += new System.EventHandler(this.virtualNodeToolStripMenuItem_Click);
			// 
			// candelabraToolStripMenuItem
			// 
			this.candelabraToolStripMenuItem.Name = "candelabraToolStripMenuItem";
			this.candelabraToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
			this.candelabraToolStripMenuItem.Text = "Candelabra";
			this.candelabraToolStripMenuItem.Click += new System.EventHandler(this.candelabraToolStripMenuItem_Click);
			// 
			// dualTurretToolStripMenuItem
			// 
			this.dualTurretToolStripMenuItem.Name = "dualTurretToolStripMenuItem";
			this.dualTurretToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
			this.dualTurretToolStripMenuItem.Text = "Objective/Zoom Turret";
			this.dualTurretToolStripMenuItem.Click += new System.EventHandler(this.dualTurretToolStripMenuItem_Click);
			// 
			// triplePZTToolStripMenuItem
			// 
			this.triplePZTToolStripMenuItem.Name = "triplePZTToolStripMenuItem";
			this.triplePZTToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
			this.triplePZTToolStripMenuItem.Text = "Triple PZT";
			this.triplePZTToolStripMenuItem.Click += new System.EventHandler(this.triplePZTToolStripMenuItem_Click);
			// 
			// rFIDTransceiverToolStripMenuItem
			// 
			this.rFIDTransceiverToolStripMenuItem.Name = "rFIDTransceiverToolStripMenuItem";
			this.rFIDTransceiverToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
			this.rFIDTransceiverToolStripMenuItem.Text = "RFID Transceiver";
			this.rFIDTransceiverToolStripMenuItem.Click += new System.EventHandler(this.rFIDTransceiverToolStripMenuItem_Click);
			// 
			// cANcoderEncoderToolStripMenuItem
			// 
			this.cANcoderEncoderToolStripMenuItem.Name = "cANcoderEncoderToolStripMenuItem";
			this.cANcoderEncoderToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
			this.cANcoderEncoderToolStripMenuItem.Text = "CANcoder Encoder";
			this.cANcoderEncoderToolStripMenuItem.Click += new System.EventHandler(this.cANcoderEncoderToolStripMenuItem_Click);
			// 
			// temperatureSensorToolStripMenuItem
			// 
			this.temperatureSensorToolStripMenuItem.Name = "temperatureSensorToolStripMenuItem";
			this.temperatureSensorToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
			this.temperatureSensorToolStripMenuItem.Text = "Temperature Sensor";
			this.temperatureSensorToolStripMenuItem.Click += new System.EventHandler(this.temperatureSensorToolStripMenuItem_Click);
			// 
			// dualMotorToolStripMenuItem
			// 
			this.dualMotorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.genericDMToolStripMenuItem,
									this.dMFocusToolStripMenuItem,
									this.dMZoomToolStripMenuItem,
									this.dMDiffuserDiskToolStripMenuItem,
									this.dMNDWheelToolStripMenuItem,
									this.dMRingSpotToolStripMenuItem});
			this.dualMotorToolStripMenuItem.Name = "dualMotorToolStripMenuItem";
			this.dualMotorToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
			this.dualMotorToolStripMenuItem.Text = "Dual Motor";
			// 
			// genericDMToolStripMenuItem
			// 
			this.genericDMToolStripMenuItem.Name = "genericDMToolStripMenuItem";
			this.genericDMToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
			this.genericDMToolStripMenuItem.Text = "DM Generic";
			this.genericDMToolStripMenuItem.Click += new System.EventHandler(this.genericDMToolStripMenuItem_Click);
			// 
			// dMFocusToolStripMenuItem
			// 
			this.dMFocusToolStripMenuItem.Name = "dMFocusToolStripMenuItem";
			this.dMFocusToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
			this.dMFocusToolStripMenuItem.Text = "DM Focus";
			this.dMFocusToolStripMenuItem.Click += new System.EventHandler(this.dMFocusToolStripMenuItem_Click);
			// 
			// dMZoomToolStripMenuItem
			// 
			this.dMZoomToolStripMenuItem.Name = "dMZoomToolStripMenuItem";
			this.dMZoomToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
			this.dMZoomToolStripMenuItem.Text = "DM Zoom";
			this.dMZoomToolStripMenuItem.Click += new System.EventHandler(this.dMZoomToolStripMenuItem_Click);
			// 
			// dMDiffuserDiskToolStripMenuItem
			// 
			this.dMDiffuserDiskToolStripMenuItem.Name = "dMDiffuserDiskToolStripMenuItem";
			this.dMDiffuserDiskToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
			this.dMDiffuserDiskToolStripMenuItem.Text = "DM Diffuser Disk";
			this.dMDiffuserDiskToolStripMenuItem.Click += new System.EventHandler(this.dMDiffuserDiskToolStripMenuItem_Click);
			// 
			// dMNDWheelToolStripMenuItem
			// 
			this.dMNDWheelToolStripMenuItem.Name = "dMNDWheelToolStripMenuItem";
			this.dMNDWheelToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
			this.dMNDWheelToolStripMenuItem.Text = "DM ND Wheel";
			this.dMNDWheelToolStripMenuItem.Click += new System.EventHandler(this.dMNDWheelToolStripMenuItem_Click);
			// 
			// dMRingSpotToolStripMenuItem
			// 
			this.dMRingSpotToolStripMenuItem.Name = "dMRingSpotToolStripMenuItem";
			this.dMRingSpotToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
			this.dMRingSpotToolStripMenuItem.Text = "DM Ring Spot";
			this.dMRingSpotToolStripMenuItem.Click += new System.EventHandler(this.dMRingSpotToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.helpToolStripMenuItem.Text = "Help";
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
			this.aboutToolStripMenuItem.Text = "&About";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// hrTurretToolStripMenuItem
			// 
			this.hrTurretToolStripMenuItem.Name = "hrTurretToolStripMenuItem";
			this.hrTurretToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
			this.hrTurretToolStripMenuItem.Text = "HR Turret";
			this.hrTurretToolStripMenuItem.Click += new System.EventHandler(this.hrTurretToolStripMenuItem_Click);
			// 
			// frmBridgeMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(859, 696);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.bridgeSelector);
			this.Controls.Add(this.grpNmtState);
			this.Controls.Add(this.grpPDO);
			this.Controls.Add(this.grpSDO);
			this.Controls.Add(this.grpNodes);
			this.Controls.Add(this.grpIOType);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.MinimumSize = new System.Drawing.Size(867, 730);
			this.Name = "frmBridgeMain";
			this.Text = "Bridge Test";
			this.Closed += new System.EventHandler(this.frmCANBridgeTest_Closed);
			this.Load += new System.EventHandler(this.frmCANBridgeTest_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.grpNmtState.ResumeLayout(false);
			this.grpNmtState.PerformLayout();
			this.grpPDO.ResumeLayout(false);
			this.grpPDO.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.grpSDO.ResumeLayout(false);
			this.grpSDO.PerformLayout();
			this.grpNodes.ResumeLayout(false);
			this.grpNodes.PerformLayout();
			this.grpIOType.ResumeLayout(false);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Static, so one resource manager for this assembly's BitMapResources serves every
		/// instance of the form.
		/// </summary>
		private static System.Resources.ResourceManager resourceManager 
			= new System.Resources.ResourceManager("BridgeTest.BitMapResources", System.Reflection.Assembly.GetExecutingAssembly());

		private System.Windows.Forms.ToolStripMenuItem hrTurretToolStripMenuItem;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.Button btnDecimal;
		private System.Windows.Forms.Button btnHex;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
		private System.Windows.Forms.ToolStripMenuItem defaultProfileToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
	}
}
