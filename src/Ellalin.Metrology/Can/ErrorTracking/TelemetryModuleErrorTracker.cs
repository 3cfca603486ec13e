using System;
using Ellalin.Metrology.Can.EllalinCan.Bridge;
using log4net;

namespace Ellalin.Metrology.Can.ErrorTracking
{
    /// <summary>
    /// Records a telemetry module's errors through log4net: each EMCY as an error, and the
    /// "error reset" EMCY (code 0x0000) as information.
    /// </summary>
    public class TelemetryModuleErrorTracker : CanErrorTracker
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(TelemetryModuleErrorTracker));

        protected override void Record(Emergency emergency)
        {
            EmcyMessage message = emergency.EmcyMsg;
            if (message.ErrorCode == 0)
            {
                log.InfoFormat("Node {0}: errors reset (error register 0x{1:X2})", emergency.NodeId, message.ErrorRegister);
            }
            else
            {
                log.ErrorFormat("Node {0}: EMCY 0x{1:X4} ({2}), error register 0x{3:X2}, manufacturer field {4}",
                    emergency.NodeId, message.ErrorCode, emergency.ErrorType, message.ErrorRegister,
                    BitConverter.ToString(message.ManufacturerErrorField));
            }
        }
    }
}
