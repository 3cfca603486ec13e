using System;
using Ellalin.Metrology.Can.DS301;
using Ellalin.Metrology.Can.EllalinCan.Bridge;

namespace Ellalin.Metrology.Can.Device
{
    /// <summary>The ramp state a ramp node reports (its 0x2001 value); Unknown before any report.</summary>
    public enum RampState
    {
        Unknown = -1,
        Idle = 0,
        Start = 1,
        Sync = 2,
        InProgress = 3,
        Abort = 4,
        Return = 5
    }

    public class RampStateChangedEventArgs : EventArgs
    {
        public RampStateChangedEventArgs(RampState state)
        {
            State = state;
        }

        public RampState State { get; private set; }
    }

    /// <summary>
    /// The ramp player shared by the triple PZT and the bridge's own node: four ramp buffers of
    /// 16-bit samples, each with a rate, a trigger frame, a size and a valid flag, one of them
    /// selected, played and aborted by command; the state the node reports comes by TPDO 1 or by
    /// a read, and RampStateChanged is raised when it differs from the last one known.
    /// </summary>
    /// <remarks>
    /// A ramp buffer is downloaded and uploaded by SDO as one DOMAIN per ramp (0x2007 sub 1..4),
    /// the samples little-endian, two bytes each. A download first clears the ramp's valid flag
    /// (command 0x2006 sub n = 0), writes the number of samples (0x2005 sub n), then the DOMAIN,
    /// then validates the ramp (0x2006 sub n = 1); the node confirms by setting its valid flag
    /// (0x2004 sub n). An upload reads as many samples as the node reports for the ramp.
    /// Play and abort write the state asked for (Start, Abort) to the ramp command (0x2002); the
    /// node confirms by reporting that state.
    /// </remarks>
    public abstract class RampNode : CanDevice
    {
        private const ushort SelectedRampIndex = 0x2000;
        private const ushort RampStateIndex = 0x2001;
        private const ushort RampCommandIndex = 0x2002;
        private const ushort RampRateIndex = 0x2003;
        private const ushort RampValidIndex = 0x2004;
        private const ushort RampSizeIndex = 0x2005;
        private const ushort RampValidateIndex = 0x2006;
        private const ushort RampBufferIndex = 0x2007;
        private const ushort TriggerFrameIndex = 0x2008;
        private const ushort VsyncFrequencyIndex = 0x2009;

        private readonly object stateLock = new object();
        private RampState rampState = RampState.Unknown;

        protected RampNode(IDS301Device device) : base(device)
        {
        }

        public event EventHandler<RampStateChangedEventArgs> RampStateChanged;

        /// <summary>The last ramp state the node reported.</summary>
        public RampState RampState
        {
            get { lock (stateLock) { return rampState; } }
        }

        /// <summary>Reads the ramp state; throws ApplicationException when the node does not answer.</summary>
        public virtual void Initialize()
        {
            try
            {
                ReadRampState();
            }
            catch (EllalinCanOpenException ex)
            {
                throw new ApplicationException(string.Format("Node {0} does not answer.", NodeId), ex);
            }
        }

        public uint GetSelectedRamp()
        {
            return ReadUnsigned(SelectedRampIndex, 0, 1);
        }

        public void SetSelectedRamp(uint ramp)
        {
            WriteUnsigned(SelectedRampIndex, 0, ramp, 1);
        }

        /// <summary>Ramp rate in Hz.</summary>
        public float GetRampRate(uint ramp)
        {
            return ReadReal32(RampRateIndex, (byte)ramp);
        }

        public void SetRampRate(uint ramp, float rateHz)
        {
            WriteReal32(RampRateIndex, (byte)ramp, rateHz);
        }

        public ushort GetRampSize(uint ramp)
        {
            return (ushort)ReadUnsigned(RampSizeIndex, (byte)ramp, 2);
        }

        public bool IsRampValid(uint ramp)
        {
            return ReadUnsigned(RampValidIndex, (byte)ramp, 1) != 0;
        }

        /// <summary>VSync frequency in Hz, as the node measures it.</summary>
        public float GetVsyncFrequency()
        {
            return ReadReal32(VsyncFrequencyIndex, 0);
        }

        public void StartRamp()
        {
            WriteUnsigned(RampCommandIndex, 0, (uint)RampState.Start, 1);
            ReadRampState();
        }

        public void AbortRamp()
        {
            WriteUnsigned(RampCommandIndex, 0, (uint)RampState.Abort, 1);
            ReadRampState();
        }

        public void SetRampBuffer(uint ramp, ushort[] samples)
        {
            byte sub = (byte)ramp;
            var data = new byte[samples.Length * 2];
            Buffer.BlockCopy(samples, 0, data, 0, data.Length);
            WriteUnsigned(RampValidateIndex, sub, 0, 1);
            WriteUnsigned(RampSizeIndex, sub, (uint)samples.Length, 2);
            Write(RampBufferIndex, sub, data);
            WriteUnsigned(RampValidateIndex, sub, 1, 1);
        }

        public ushort[] GetRampBuffer(uint ramp)
        {
            byte sub = (byte)ramp;
            byte[] data = Read(RampBufferIndex, sub, GetRampSize(ramp) * 2);
            var samples = new ushort[data.Length / 2];
            Buffer.BlockCopy(data, 0, samples, 0, samples.Length * 2);
            return samples;
        }

        protected uint ReadTriggerFrame(uint ramp)
        {
            return ReadUnsigned(TriggerFrameIndex, (byte)ramp, 4);
        }

        protected void WriteTriggerFrame(uint ramp, uint frame)
        {
            WriteUnsigned(TriggerFrameIndex, (byte)ramp, frame, 4);
        }

        protected void ReadRampState()
        {
            UpdateRampState((byte)ReadUnsigned(RampStateIndex, 0, 1));
        }

        /// <summary>TPDO 1 carries the ramp state in its first byte.</summary>
        protected override void OnTpdo(int number, byte[] data)
        {
            if (number == 1 && data.Length >= 1)
            {
                UpdateRampState(data[0]);
            }
        }

        private void UpdateRampState(byte value)
        {
            RampState state = Enum.IsDefined(typeof(RampState), (int)value) ? (RampState)value : RampState.Unknown;
            lock (stateLock)
            {
                if (state == rampState)
                {
                    return;
                }
                rampState = state;
            }
            EventHandler<RampStateChangedEventArgs> handler = RampStateChanged;
            if (handler != null)
            {
                handler(this, new RampStateChangedEventArgs(state));
            }
        }
    }
}
