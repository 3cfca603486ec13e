using System;
using Ellalin.Metrology.Can.DS301;

namespace Ellalin.Metrology.Can.Device
{
    /// <summary>The driver status bits the triple PZT reports (0x2020).</summary>
    [Flags]
    public enum TriplePztDriverStatus
    {
        None = 0,
        DriverStatusHvOn = 0x01,
        DriverStatusLargeAperture = 0x02
    }

    /// <summary>
    /// A three-channel PZT driver playing ramps (see RampNode): per ramp a gain for each channel
    /// A, B and C, an RDAC gain and three MDAC gains, and its high-voltage input and channel
    /// voltages in volts. DriverState and RampState hold what the node last reported;
    /// MakeDeviceStateCurrent reads both again.
    /// </summary>
    public class TriplePzt : RampNode
    {
        private const ushort DriverStatusIndex = 0x2020;
        /// <summary>Sub-index (ramp - 1) * 3 + channel, channels 1 to 3.</summary>
        private const ushort RampGainIndex = 0x2021;
        private const ushort RdacGainIndex = 0x2022;
        private const ushort MdacGainIndex = 0x2023;
        private const ushort HighVoltageInputIndex = 0x2024;
        private const ushort ChannelVoltageIndex = 0x2025;
        private const int ChannelCount = 3;

        private TriplePztDriverStatus driverState;

        public TriplePzt(IDS301Device device) : base(device)
        {
        }

        public TriplePztDriverStatus DriverState
        {
            get { return driverState; }
        }

        public override void Initialize()
        {
            base.Initialize();
            MakeDeviceStateCurrent();
        }

        /// <summary>Reads the driver status and the ramp state from the node.</summary>
        public void MakeDeviceStateCurrent()
        {
            driverState = (TriplePztDriverStatus)ReadUnsigned(DriverStatusIndex, 0, 1);
            ReadRampState();
        }

        public uint GetTriggerFrameRegister(uint ramp)
        {
            return ReadTriggerFrame(ramp);
        }

        public void SetTriggerFrameRegister(uint ramp, uint value)
        {
            WriteTriggerFrame(ramp, value);
        }

        public uint GetRampGain(uint ramp, uint gainIndex)
        {
            return ReadUnsigned(RampGainIndex, GainSubIndex(ramp, gainIndex), 2);
        }

        /// <summary>
        /// Writes the gain (0 to 65535) of one channel for one ramp; with verify, reads it back
        /// and throws InvalidOperationException when the node kept another value.
        /// </summary>
        public void SetRampGain(uint ramp, uint gainIndex, uint gain, bool verify)
        {
            byte sub = GainSubIndex(ramp, gainIndex);
            if (gain > ushort.MaxValue)
            {
                throw new ArgumentOutOfRangeException("gain", gain, "A ramp gain is 0 to 65535.");
            }
            WriteUnsigned(RampGainIndex, sub, gain, 2);
            if (verify && ReadUnsigned(RampGainIndex, sub, 2) != gain)
            {
                throw new InvalidOperationException(string.Format("Ramp {0} gain {1} was not taken.", ramp, gainIndex));
            }
        }

        public uint GetRdacGain()
        {
            return ReadUnsigned(RdacGainIndex, 0, 2);
        }

        public void SetRdacGain(uint gain)
        {
            WriteUnsigned(RdacGainIndex, 0, CheckGain(gain), 2);
        }

        public uint GetMdacGain(int channel)
        {
            return ReadUnsigned(MdacGainIndex, CheckChannel(channel), 2);
        }

        public void SetMdacGain(int channel, uint gain)
        {
            WriteUnsigned(MdacGainIndex, CheckChannel(channel), CheckGain(gain), 2);
        }

        /// <summary>High-voltage supply input in volts.</summary>
        public float GetHighVoltageInput()
        {
            return ReadReal32(HighVoltageInputIndex, 0);
        }

        /// <summary>Output voltage of channel 1 to 3 (A to C) in volts.</summary>
        public float GetChannelVoltage(int channel)
        {
            return ReadReal32(ChannelVoltageIndex, CheckChannel(channel));
        }

        private static byte GainSubIndex(uint ramp, uint gainIndex)
        {
            if (gainIndex < 1 || gainIndex > ChannelCount)
            {
                throw new ArgumentOutOfRangeException("gainIndex", gainIndex, "Gains are numbered 1 to 3.");
            }
            return (byte)((ramp - 1) * ChannelCount + gainIndex);
        }

        private static byte CheckChannel(int channel)
        {
            if (channel < 1 || channel > ChannelCount)
            {
                throw new ArgumentOutOfRangeException("channel", channel, "Channels are numbered 1 to 3.");
            }
            return (byte)channel;
        }

        /// <summary>The DAC gains are 16-bit.</summary>
        private static uint CheckGain(uint gain)
        {
            if (gain > ushort.MaxValue)
            {
                throw new ArgumentOutOfRangeException("gain", gain, "A DAC gain is 0 to 65535.");
            }
            return gain;
        }
    }
}
