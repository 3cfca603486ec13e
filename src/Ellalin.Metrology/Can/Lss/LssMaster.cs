using System;
using System.Collections.Generic;
using System.Threading;
using Ellalin.Metrology.Can.DS301;
using Ellalin.Metrology.Can.EllalinCan.Bridge;
using Ellalin.Metrology.Can.Network;

namespace Ellalin.Metrology.Can.Lss
{
    /// <summary>
    /// The LSS master of CiA 305 on the connected bridge's bus: requests go out on COB-ID 0x7E5 and
    /// the slaves answer on 0x7E4. One shared Instance; StartService must run before any request.
    /// </summary>
    public class LssMaster
    {
        private const uint MasterCobId = 0x7E5;
        private const uint SlaveCobId = 0x7E4;
        /// <summary>
        /// This is how many milliseconds to wait for a slave's answer.
        /// </summary>
        private const int AnswerTimeout = 1000;

        private const byte SwitchStateGlobal = 0x04;
        private const byte ConfigureNodeIdCommand = 0x11;
        private const byte ConfigureBitTimingCommand = 0x13;
        private const byte StoreConfigurationCommand = 0x17;
        /// <summary>
        /// The vendor id, product code, revision and serial follow as 0x40 to 0x43. A matching
        /// slave answers 0x44.
        /// </summary>
        private const byte SwitchStateSelectiveVendorId = 0x40;
        private const byte SwitchStateSelectiveAnswer = 0x44;
        private const byte InquireVendorIdCommand = 0x5A;
        private const byte InquireProductCodeCommand = 0x5B;
        private const byte InquireRevisionNumberCommand = 0x5C;
        private const byte InquireSerialNumberCommand = 0x5D;
        private const byte InquireNodeIdCommand = 0x5E;

        /// <summary>CiA 305 bit timing table 0, indexed by table index (5 is reserved).</summary>
        private static readonly int[] bitTimingTable = { 1000, 800, 500, 250, 125, -1, 50, 20, 10 };

        private static readonly LssMaster instance = new LssMaster();
        /// <summary>
        /// This queue is filled on the bridge's receive thread. Locking the queue itself guards it,
        /// and it is also the monitor WaitForAnswer waits on.
        /// </summary>
        private readonly Queue<byte[]> answers = new Queue<byte[]>();
        /// <summary>
        /// This lock serialises requests, so one request never takes another's answer. It also
        /// guards bridge.
        /// </summary>
        private readonly object requestLock = new object();
        private EllalinCanBridge bridge;

        private LssMaster()
        {
        }

        public static LssMaster Instance
        {
            get { return instance; }
        }

        /// <summary>Starts listening for LSS answers on the connected bridge.</summary>
        public void StartService()
        {
            EllalinCanBridge connected = EllalinCanBridge.Instance;
            if (!connected.IsConnected)
            {
                throw new LssInvalidOperationException("The LSS service cannot start: no bridge is connected.");
            }
            lock (requestLock)
            {
                // On a restart the handler is moved, so it is never subscribed twice.
                if (bridge != null)
                {
                    bridge.FrameReceived -= OnFrameReceived;
                }
                bridge = connected;
                bridge.FrameReceived += OnFrameReceived;
            }
        }

        public void ShutdownService()
        {
            lock (requestLock)
            {
                if (bridge == null)
                {
                    throw new LssInvalidOperationException("The LSS service is not running.");
                }
                bridge.FrameReceived -= OnFrameReceived;
                bridge = null;
            }
        }

        /// <summary>
        /// Switch state selective: the one slave whose 0x1018 holds the identity's vendor id,
        /// product code, revision and serial number enters the configuration state and answers.
        /// </summary>
        public void SwitchModeSelective(IdentityObject identity)
        {
            uint[] values = { identity.VendorId, identity.ProductCode, identity.RevisionNumber, identity.SerialNumber };
            lock (requestLock)
            {
                // Stale answers are dropped before sending, so an old 0x44 is not taken as the
                // answer to this switch.
                ClearAnswers();
                for (int i = 0; i < values.Length; i++)
                {
                    // One frame is sent per identity field, in order. The slave answers only after
                    // the last one, and only if all four matched.
                    Send((byte)(SwitchStateSelectiveVendorId + i), values[i]);
                }
                if (WaitForAnswer(SwitchStateSelectiveAnswer) == null)
                {
                    throw new LssCommandNotAcknowledgedException(String.Format(
                        "No node acknowledged the identity vendor 0x{0:X8}, product 0x{1:X8}, revision 0x{2:X8}, serial 0x{3:X8}.",
                        identity.VendorId, identity.ProductCode, identity.RevisionNumber, identity.SerialNumber));
                }
            }
        }

        /// <summary>Switch state global: every slave enters the state; no answer comes.</summary>
        public void SwitchModeGlobal(LssMode mode)
        {
            lock (requestLock)
            {
                // No answer is awaited, so nothing confirms that the slaves switched.
                Send(SwitchStateGlobal, (uint)mode);
            }
        }

        /// <summary>The slave in the configuration state takes the id at its next reset communication.</summary>
        public void ConfigureNodeId(byte nodeId)
        {
            CheckError(Request(ConfigureNodeIdCommand, nodeId, "configure node-id"), "configure node-id");
        }

        public void ConfigureBitTiming(BaudRate baudRate)
        {
            // This is a reverse lookup: 125 gives index 4, and 50 gives 6. A bit rate not listed
            // throws below.
            int tableIndex = Array.IndexOf(bitTimingTable, (int)baudRate);
            if (tableIndex < 0)
            {
                throw new ArgumentOutOfRangeException("baudRate", baudRate, "CiA 305 bit timing table 0 has no such bit rate.");
            }
            // Byte 1 is the table selector (0, the CiA table) and byte 2 the index in it.
            CheckError(Request(ConfigureBitTimingCommand, (uint)(tableIndex << 8), "configure bit timing"), "configure bit timing");
        }

        public void StoreConfiguration()
        {
            CheckError(Request(StoreConfigurationCommand, 0, "store configuration"), "store configuration");
        }

        public uint InquireVendorId()
        {
            return ToUInt32(Request(InquireVendorIdCommand, 0, "inquire vendor id"));
        }

        public uint InquireProductCode()
        {
            return ToUInt32(Request(InquireProductCodeCommand, 0, "inquire product code"));
        }

        public uint InquireRevisionNumber()
        {
            return ToUInt32(Request(InquireRevisionNumberCommand, 0, "inquire revision number"));
        }

        public uint InquireSerialNumber()
        {
            return ToUInt32(Request(InquireSerialNumberCommand, 0, "inquire serial number"));
        }

        public byte InquireNodeId()
        {
            // Byte 1 of the answer is the node id.
            return Request(InquireNodeIdCommand, 0, "inquire node-id")[1];
        }

        private static uint ToUInt32(byte[] answer)
        {
            // Bytes 1 to 4 hold the value in BitConverter's byte order, the same order Send
            // writes.
            return BitConverter.ToUInt32(answer, 1);
        }

        /// <summary>Sends the command and returns the answer with the same command specifier.</summary>
        private byte[] Request(byte commandSpecifier, uint value, string what)
        {
            // Locks are always taken requestLock first, then answers. OnFrameReceived takes only
            // answers, so the receive thread never waits on a request.
            lock (requestLock)
            {
                ClearAnswers();
                Send(commandSpecifier, value);
                byte[] answer = WaitForAnswer(commandSpecifier);
                if (answer == null)
                {
                    throw new LssCommandNotAcknowledgedException("No node answered LSS " + what
                        + ". Is a node in the configuration state?");
                }
                return answer;
            }
        }

        /// <summary>Byte 1 of a configuration answer is the error code, byte 2 the specific error when it is 255.</summary>
        private static void CheckError(byte[] answer, string what)
        {
            byte error = answer[1];
            if (error == 0)
            {
                return;
            }
            string reason;
            switch (error)
            {
                case 1:
                    // Code 1 means a different thing for the store command than for the configure
                    // commands.
                    reason = what == "store configuration" ? "storing is not supported" : "the value is out of range or not supported";
                    break;
                case 2:
                    reason = "storage media access error";
                    break;
                case 255:
                    reason = String.Format("implementation specific error {0}", answer[2]);
                    break;
                default:
                    reason = String.Format("error code {0}", error);
                    break;
            }
            throw new LssResponseException("The node refused LSS " + what + ": " + reason + ".");
        }

        private void Send(byte commandSpecifier, uint value)
        {
            if (bridge == null)
            {
                throw new LssInvalidOperationException("The LSS service is not running.");
            }
            // Bytes 5 to 7 stay 0.
            var frame = new byte[8];
            frame[0] = commandSpecifier;
            Buffer.BlockCopy(BitConverter.GetBytes(value), 0, frame, 1, 4);
            try
            {
                bridge.Transmit(MasterCobId, frame);
            }
            catch (EllalinCanOpenException ex)
            {
                throw new LssInvalidOperationException("The LSS request could not be sent.", ex);
            }
        }

        private void ClearAnswers()
        {
            lock (answers)
            {
                answers.Clear();
            }
        }

        /// <summary>The first answer with that command specifier, or null when none comes in time.</summary>
        private byte[] WaitForAnswer(byte commandSpecifier)
        {
            // One deadline covers the whole wait, so answers with other specifiers do not extend
            // it.
            DateTime deadline = DateTime.UtcNow.AddMilliseconds(AnswerTimeout);
            lock (answers)
            {
                while (true)
                {
                    while (answers.Count > 0)
                    {
                        byte[] answer = answers.Dequeue();
                        // An answer with another specifier is discarded, not kept for a later
                        // wait.
                        if (answer[0] == commandSpecifier)
                        {
                            return answer;
                        }
                    }
                    int left = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                    // Wait releases answers so OnFrameReceived can enqueue. A false return means
                    // the time ran out with no pulse.
                    if (left <= 0 || !Monitor.Wait(answers, left))
                    {
                        return null;
                    }
                }
            }
        }

        private void OnFrameReceived(uint cobId, byte[] data)
        {
            // Short frames are ignored, so every queued answer has bytes 0 to 7 to index.
            if (cobId != SlaveCobId || data.Length < 8)
            {
                return;
            }
            lock (answers)
            {
                // The frame is cloned, so the queued answer does not share the array the bridge
                // passed on.
                answers.Enqueue((byte[])data.Clone());
                Monitor.PulseAll(answers);
            }
        }
    }
}
