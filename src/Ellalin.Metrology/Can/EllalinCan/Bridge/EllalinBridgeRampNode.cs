using Ellalin.Metrology.Can.Device;
using Ellalin.Metrology.Can.DS301;

namespace Ellalin.Metrology.Can.EllalinCan.Bridge
{
    /// <summary>The ramp player of the bridge's own node (the focus scanner ramp); see RampNode.</summary>
    public class EllalinBridgeRampNode : RampNode
    {
        public EllalinBridgeRampNode(IDS301Device device) : base(device)
        {
        }

        public uint GetTriggerFrame(uint ramp)
        {
            return ReadTriggerFrame(ramp);
        }

        public void SetTriggerFrame(uint ramp, uint frame)
        {
            WriteTriggerFrame(ramp, frame);
        }
    }
}
