using System;

namespace Ellalin.Metrology.Can.EllalinCan.Bridge
{
    /// <summary>What a call of the bridge's API returned.</summary>
    public enum ApiReturnValue
    {
        Success = 0,
        NotInitialized,
        NotConnected,
        BridgeNotFound,
        InvalidParameter,
        SdoFailed
    }

    /// <summary>A call of the bridge's API failed.</summary>
    public class EllalinCanOpenException : Exception
    {
        public EllalinCanOpenException(string message, ApiReturnValue returnValue) : base(message)
        {
            ReturnValue = returnValue;
        }

        public ApiReturnValue ReturnValue { get; private set; }
    }

    /// <summary>An SDO transfer failed: the node aborted it or did not answer.</summary>
    public class EllalinCanOpenSdoException : EllalinCanOpenException
    {
        public EllalinCanOpenSdoException(string message, SdoResult sdoResult) : base(message, ApiReturnValue.SdoFailed)
        {
            SdoResult = sdoResult;
        }

        public SdoResult SdoResult { get; private set; }
    }
}
