/*
 * Wraps one connection at a time to a bridge, through a single shared instance. Bridges are found
 * through SimulatedBridgeApi, and Connect picks one by MAC and checks its IP. Almost every other
 * call goes through Connected(), which throws NotConnected while no bridge is held. NMT and PDO
 * frames go out through Transmit, while SDO reads and writes go through Transfer, which turns
 * abort codes and timeouts into an SdoResult and throws on anything but success. Incoming frames
 * reach OnFrameReceived on the bridge's receive thread, which raises EMCY or PDO events and then
 * passes every frame on through FrameReceived.
 */
using System;
using System.Linq;
using BridgeTest.Stubs;
using Ellalin.Metrology.Can.DS301;

namespace Ellalin.Metrology.Can.EllalinCan.Bridge
{
    /// <summary>
    /// The Ethernet-to-CAN bridge, reached through its native API: bridge scan and connection,
    /// NMT, SDO, PDO and EMCY on the connected bridge's bus, and the bridge's own settings. One
    /// shared Instance serves the whole program.
    /// </summary>
    public class EllalinCanBridge
    {
        /// <summary>
        /// NMT commands go out on COB-ID 0, the identifier CiA 301 gives them.
        /// </summary>
        private const uint NmtCobId = 0x000;
        /// <summary>
        /// The CiA 301 abort code for an SDO protocol timeout, filled in when the transfer throws
        /// TimeoutException instead of returning a code.
        /// </summary>
        private const uint SdoTimeoutAbortCode = 0x05040000;
        private static readonly EllalinCanBridge instance = new EllalinCanBridge();
        /// <summary>
        /// Null while disconnected; Connect sets it and Disconnect clears it, and IsConnected and
        /// Connected() both follow it.
        /// </summary>
        private SimulatedBridge bridge;

        public static EllalinCanBridge Instance
        {
            get { return instance; }
        }

        public bool IsConnected
        {
            get { return bridge != null && bridge.IsConnected; }
        }

        public event EventHandler<EllalinCanEmcyReceivedEventArgs> EllalinCanEmcyReceived;

        public event EventHandler<PdoReceivedEventArgs> PdoReceived;

        /// <summary>Every frame from the bus, on the bridge's receive thread.</summary>
        internal event Action<uint, byte[]> FrameReceived;

        /// <summary>Loads the native API; DllNotFoundException when it is not installed.</summary>
        public void Initialize()
        {
            SimulatedBridgeApi.Initialize();
        }

        /// <summary>Fills the list from slot 0 with the bridges found, clears the rest, and returns the count.</summary>
        public int EnumerateBridges(BridgeAddress[] list)
        {
            // Clearing first leaves every slot past the returned count at its default: a list of 8
            // with 2 bridges found fills slots 0 and 1 and clears 2 to 7, while a list of 4 with 6
            // bridges fills all 4 and returns 4.
            Array.Clear(list, 0, list.Length);
            int count = Math.Min(list.Length, SimulatedBridgeApi.Bridges.Count);
            for (int i = 0; i < count; i++)
            {
                SimulatedBridge found = SimulatedBridgeApi.Bridges[i];
                list[i] = new BridgeAddress(new BridgeIPAddress(System.Net.IPAddress.Parse(found.IPAddress).GetAddressBytes()),
                                            new BridgeMacAddress(found.MacAddress));
            }
            return count;
        }

        /// <summary>Connects to the bridge with that MAC address, resetting it first when asked.</summary>
        public void Connect(BridgeAddress address, bool resetOnConnect)
        {
            // Find matches by MAC alone; the IP check then turns a bridge at another address into
            // BridgeNotFound too.
            SimulatedBridge found = Find(address);
            if (found == null || found.IPAddress != address.IPAddress.ToString())
            {
                throw new EllalinCanOpenException("No bridge answers at " + address, ApiReturnValue.BridgeNotFound);
            }
            found.FrameReceived += OnFrameReceived;
            found.Connect();
            // Assigned only after found.Connect() returns, so a Connect that throws leaves the
            // field as it was, and ResetBridge below already sees the new bridge through
            // Connected().
            bridge = found;
            if (resetOnConnect)
            {
                ResetBridge();
            }
        }

        public void Disconnect()
        {
            // With no bridge held this does nothing, so calling it twice is harmless.
            if (bridge != null)
            {
                bridge.FrameReceived -= OnFrameReceived;
                bridge.Disconnect();
                bridge = null;
            }
        }

        public void ResetBridge()
        {
            Connected().Reset();
        }

        public void SetPdoBufferSize(int size)
        {
            Connected().PdoBufferSize = size;
        }

        /// <summary>Sends an NMT command; node 0 addresses every node.</summary>
        public void SetNodeState(int nodeId, NmtCommand command)
        {
            // These are the CiA 301 NMT command specifiers. The command's numeric value minus one
            // picks one, so value 1 sends 0x01 and value 5 sends 0x82, and any value outside 1 to
            // 5 throws IndexOutOfRangeException.
            byte[] specifiers = { 0x01, 0x02, 0x80, 0x81, 0x82 };
            Transmit(NmtCobId, new byte[] { specifiers[(int)command - 1], (byte)nodeId });
        }

        public NodeState GetNodeState(byte nodeId)
        {
            byte? state = Connected().GetNodeState(nodeId);
            // A node the bridge holds no state for comes back as Unknown instead of throwing.
            return state.HasValue ? (NodeState)state.Value : NodeState.Unknown;
        }

        /// <summary>One result per node id, index 0 unused.</summary>
        public NodeSearchResult[] EnumerateNodes()
        {
            // Indexed by node id, so the 128 slots cover ids 0 to 127. Ids of 128 or above are
            // skipped, and every slot not found keeps the default NotFound.
            var results = new NodeSearchResult[128];
            foreach (byte id in Connected().NodeIds.Where(id => id < results.Length))
            {
                results[id] = NodeSearchResult.Found;
            }
            return results;
        }

        public NodeSearchResult FindNode(byte nodeId)
        {
            return Connected().GetNodeState(nodeId).HasValue ? NodeSearchResult.Found : NodeSearchResult.NotFound;
        }

        /// <summary>Reads the entry into sdo.Data; Result.Size tells how many bytes came.</summary>
        public void SdoRead(Sdo sdo)
        {
            byte[] data = null;
            // Transfer throws on any result but success, so the lines below run only with data set
            // by a completed upload.
            Transfer(sdo, "read", () => Connected().SdoUpload(sdo.NodeId, sdo.Index, sdo.SubIndex, out data));
            // The reply is cut to the caller's buffer: a 10-byte reply into a 4-byte Data copies 4
            // bytes and reports Size 4.
            int size = Math.Min(data.Length, sdo.Data.Length);
            Buffer.BlockCopy(data, 0, sdo.Data, 0, size);
            sdo.Result.Size = size;
        }

        public void SdoWrite(Sdo sdo)
        {
            if (sdo.Data == null)
            {
                throw new EllalinCanOpenException("SDO write without data", ApiReturnValue.InvalidParameter);
            }
            Transfer(sdo, "write", () => Connected().SdoDownload(sdo.NodeId, sdo.Index, sdo.SubIndex, sdo.Data));
            sdo.Result.Size = sdo.Data.Length;
        }

        /// <summary>Sends a remote request for the PDO's COB-ID.</summary>
        public void RequestPdo(Pdo pdo)
        {
            Connected().RequestRemote(pdo.CobId.Id);
        }

        /// <summary>
        /// The bridge passes every PDO it receives on; registering checks that the COB-ID is one
        /// of a PDO (0x180 to 0x57F).
        /// </summary>
        public void RegisterPdo(Pdo pdo)
        {
            if (!IsPdo(pdo.CobId.Id))
            {
                throw new EllalinCanOpenException(String.Format("0x{0:X} is not a PDO COB-ID", pdo.CobId.Id), ApiReturnValue.InvalidParameter);
            }
        }

        public void TransmitPdo(Pdo pdo)
        {
            // Only the first Size bytes of the 8-byte Data go on the bus, so a PDO of Size 2 sends
            // a two-byte frame.
            var data = new byte[pdo.Size];
            Buffer.BlockCopy(pdo.Data, 0, data, 0, pdo.Size);
            Transmit(pdo.CobId.Id, data);
        }

        public void GetBridgeConfiguration(out byte nodeId, out int baudRate)
        {
            nodeId = Connected().NodeId;
            // Connected() on the line above has already checked that bridge is set.
            baudRate = bridge.BaudRate;
        }

        public void SetBridgeConfiguration(byte nodeId, int baudRate)
        {
            Connected().NodeId = nodeId;
            bridge.BaudRate = baudRate;
        }

        public void SetTcpTimeout(int timeout)
        {
            Connected().TcpTimeout = timeout;
        }

        /// <summary>Gives the bridge with the address's MAC the address's IP.</summary>
        public void SetIPAddress(BridgeAddress address)
        {
            SimulatedBridge found = Find(address);
            if (found == null)
            {
                throw new EllalinCanOpenException("No bridge has MAC " + address.MacAddress, ApiReturnValue.BridgeNotFound);
            }
            found.IPAddress = address.IPAddress.ToString();
        }

        public void GetFirmwareVersion(out byte majorVersion, out byte minorVersion)
        {
            // Expects "major.minor" text, so "3.12" gives 3 and 12; each part must fit in a byte.
            string[] parts = Connected().FirmwareVersion.Split('.');
            majorVersion = Byte.Parse(parts[0]);
            minorVersion = Byte.Parse(parts[1]);
        }

        public BridgeResetTypes GetLastBridgeResetTypes()
        {
            return (BridgeResetTypes)Connected().LastResetTypes;
        }

        public BridgeErrorCode GetLastBridgeError()
        {
            return (BridgeErrorCode)Connected().LastError;
        }

        /// <summary>Sends one CAN frame on the connected bridge's bus.</summary>
        internal void Transmit(uint cobId, byte[] data)
        {
            Connected().Send(cobId, data);
        }

        private static bool IsPdo(uint cobId)
        {
            // Covers CiA 301 function codes 3 to 10 for any node id: 0x180 is function code 3 for
            // node 0, and 0x57F is function code 10 for node 127.
            return cobId >= 0x180 && cobId <= 0x57F;
        }

        private static SimulatedBridge Find(BridgeAddress address)
        {
            // Each bridge's MAC is wrapped in a BridgeMacAddress so the comparison goes through
            // its Equals. The first match wins, and null means there is none.
            return SimulatedBridgeApi.Bridges.FirstOrDefault(b => address.MacAddress.Equals(new BridgeMacAddress(b.MacAddress)));
        }

        private SimulatedBridge Connected()
        {
            if (!IsConnected)
            {
                throw new EllalinCanOpenException("No bridge is connected", ApiReturnValue.NotConnected);
            }
            return bridge;
        }

        private static void Transfer(Sdo sdo, string what, Func<uint> transfer)
        {
            try
            {
                // A returned abort code of 0 means success, and any other code marks the transfer
                // aborted.
                sdo.Result.AbortCode = transfer();
                sdo.Result.ResultCode = sdo.Result.AbortCode == 0 ? SdoResultCode.Success : SdoResultCode.Aborted;
            }
            catch (TimeoutException)
            {
                sdo.Result.ResultCode = SdoResultCode.Timeout;
                sdo.Result.AbortCode = SdoTimeoutAbortCode;
            }
            // Aborts and timeouts both end here, with the result attached so callers such as
            // EllalinCanDS301Device.TryRead can tell them apart. For example, a timed-out read of
            // node 5 at entry 0x1018 sub 1 reports "Timeout 0x05040000".
            if (sdo.Result.ResultCode != SdoResultCode.Success)
            {
                throw new EllalinCanOpenSdoException(String.Format("SDO {0} of node 0x{1:X} entry 0x{2:X4}sub{3:X} failed: {4} 0x{5:X8}",
                    what, sdo.NodeId, sdo.Index, sdo.SubIndex, sdo.Result.ResultCode, sdo.Result.AbortCode), sdo.Result);
            }
        }

        private void OnFrameReceived(uint cobId, byte[] data)
        {
            // 0x081 to 0x0FF are the EMCY COB-IDs, and 0x080 itself is left out. The emergency is
            // built only while someone subscribes.
            if (cobId > 0x080 && cobId <= 0x0FF && EllalinCanEmcyReceived != null)
            {
                // The field is read once, so the null check and the LastError read see the same
                // bridge even if Disconnect clears it meanwhile.
                SimulatedBridge receiving = bridge;
                var bridgeError = receiving == null ? BridgeErrorCode.None : (BridgeErrorCode)receiving.LastError;
                // The low seven bits are the sending node, so COB-ID 0x085 reports node 5.
                var emergency = new Emergency((byte)(cobId & 0x7F), new EmcyMessage(data), bridgeError);
                Raise(EllalinCanEmcyReceived, new EllalinCanEmcyReceivedEventArgs(emergency));
            }
            else if (IsPdo(cobId) && PdoReceived != null)
            {
                Raise(PdoReceived, new PdoReceivedEventArgs(new Pdo(cobId, data)));
            }
            // Raised for every frame, including those that also raised an EMCY or PDO event.
            if (FrameReceived != null)
            {
                FrameReceived(cobId, data);
            }
        }

        /// <summary>Hands e to each handler in turn: one that fails (a closed window's) keeps it from no other.</summary>
        private void Raise<T>(EventHandler<T> handlers, T e) where T : EventArgs
        {
            // Each handler is called on its own, so an exception from one is logged and the rest
            // still run.
            foreach (EventHandler<T> handler in handlers.GetInvocationList())
            {
                try
                {
                    handler(this, e);
                }
                catch (Exception ex)
                {
                    log4net.LogManager.GetLogger(typeof(EllalinCanBridge)).Error("Bridge event handler failed", ex);
                }
            }
        }
    }
}
