/*
 * Decodes the EMCY frames the bridge reports. EmcyMessage splits the payload into the error code,
 * error register and manufacturer field. Emergency pairs that with the sending node and the
 * bridge's error state, and the event args carry it to subscribers.
 */
using System;

namespace Ellalin.Metrology.Can.EllalinCan.Bridge
{
    /// <summary>The error classes of CiA 301 EMCY error codes, by the code's upper byte.</summary>
    public enum EmcyErrorType
    {
        NoError = 0x00,
        Generic = 0x10,
        Current = 0x20,
        Voltage = 0x30,
        Temperature = 0x40,
        DeviceHardware = 0x50,
        DeviceSoftware = 0x60,
        AdditionalModules = 0x70,
        Monitoring = 0x80,
        ExternalError = 0x90,
        AdditionalFunctions = 0xF0,
        DeviceSpecific = 0xFF
    }

    /// <summary>The eight bytes of an EMCY frame (CiA 301).</summary>
    public class EmcyMessage
    {
        public EmcyMessage(byte[] data)
        {
            // Short payloads are zero-padded and longer ones cut to eight bytes, so the fields
            // below always read from a full frame.
            var frame = new byte[8];
            Buffer.BlockCopy(data, 0, frame, 0, Math.Min(data.Length, 8));
            // Bytes 0 and 1 hold the error code, read by BitConverter in the machine's byte order.
            ErrorCode = BitConverter.ToUInt16(frame, 0);
            ErrorRegister = frame[2];
            ManufacturerErrorField = new byte[5];
            Buffer.BlockCopy(frame, 3, ManufacturerErrorField, 0, 5);
        }

        public ushort ErrorCode { get; private set; }

        public byte ErrorRegister { get; private set; }

        public byte[] ManufacturerErrorField { get; private set; }
    }

    /// <summary>An emergency a node sent, with the bridge's own error state when it arrived.</summary>
    public class Emergency
    {
        public Emergency(byte nodeId, EmcyMessage emcyMsg, BridgeErrorCode bridgeError)
        {
            NodeId = nodeId;
            EmcyMsg = emcyMsg;
            BridgeError = bridgeError;
        }

        public byte NodeId { get; private set; }

        public EmcyMessage EmcyMsg { get; private set; }

        public BridgeErrorCode BridgeError { get; private set; }

        public EmcyErrorType ErrorType
        {
            get
            {
                // For example, 0xFF00 gives class 0xFF, which is defined as DeviceSpecific. 0x8130
                // gives 0x81, which is not defined, so the low nibble is masked off to give 0x80,
                // Monitoring.
                int errorClass = EmcyMsg.ErrorCode >> 8;
                return Enum.IsDefined(typeof(EmcyErrorType), errorClass) ? (EmcyErrorType)errorClass : (EmcyErrorType)(errorClass & 0xF0);
            }
        }
    }

    public class EllalinCanEmcyReceivedEventArgs : EventArgs
    {
        public EllalinCanEmcyReceivedEventArgs(Emergency emergency)
        {
            Emergency = emergency;
        }

        public Emergency Emergency { get; private set; }
    }
}
