using System;
using System.Collections.Generic;
using Ellalin.Metrology.Can.DS301;
using Ellalin.Metrology.Can.DS401;
using Ellalin.Metrology.Can.Network;

namespace Ellalin.Metrology.Can.Device
{
    /// <summary>How the LED driver produces its light.</summary>
    public enum LedModeOfOperation
    {
        Pwm = 0,
        ConstantCurrent = 1
    }

    /// <summary>The edge of the lock signal that a phase-locked PWM period starts on.</summary>
    public enum PhaseLockEdge
    {
        Rising = 0,
        Falling = 1
    }

    /// <summary>The signal that the PWM locks its phase to.</summary>
    public enum LedPhaseLockSignal
    {
        VsyncSquare = 0,
        ExtInput = 1
    }

    /// <summary>
    /// The LED driver node: enable, intensity, PWM and phase lock settings, current and voltage
    /// limits by SDO; its average current, peak current and forward voltage are CiA 401 16-bit
    /// analog inputs, which it reports in its first TPDO. Device access failures surface as
    /// EllalinCanOpenException.
    /// </summary>
    public class LedLlc : CanDevice, IDisposable
    {
        private const ushort EnableIndex = 0x2000;
        private const ushort ExternalVinControlIndex = 0x2001;
        private const ushort ModeOfOperationIndex = 0x2002;
        private const ushort LightLevelIndex = 0x2003;
        private const ushort PwmFrequencyIndex = 0x2004;
        private const ushort MinPwmFrequencyIndex = 0x2005;
        private const ushort MaxPwmFrequencyIndex = 0x2006;
        private const ushort PwmPhaseIndex = 0x2007;
        private const ushort PhaseLockIndex = 0x2008;
        private const ushort PhaseLockSignalIndex = 0x2009;
        private const ushort PhaseLockEdgeIndex = 0x200A;
        private const ushort PulseWidthModeIndex = 0x200B;
        private const ushort PulseWidthIndex = 0x200C;
        private const ushort MaxPulseWidthIndex = 0x200D;
        private const ushort PulseIntegrationIndex = 0x200E;
        private const ushort VsyncFrequencyIndex = 0x200F;
        private const ushort ExternalSyncFrequencyIndex = 0x2010;
        private const ushort MaxAverageCurrentIndex = 0x2011;
        private const ushort MaxPeakCurrentIndex = 0x2012;
        private const ushort MaxForwardVoltageIndex = 0x2013;
        /// <summary>CiA 401: read analog input 16-bit, one sub-index per input.</summary>
        private const ushort AnalogInput16Index = 0x6401;
        private const byte AverageCurrentInput = 1;
        private const byte PeakCurrentInput = 2;
        private const byte ForwardVoltageInput = 3;
        private const ushort Tpdo1MappingIndex = 0x1A00;
        private const int StartTimeout = 1000;

        private readonly object inputLock = new object();
        private readonly short?[] inputs = new short?[ForwardVoltageInput + 1];
        /// <summary>For each byte offset of TPDO 1 that carries one of the inputs, its sub-index.</summary>
        private KeyValuePair<int, byte>[] tpdoInputs = new KeyValuePair<int, byte>[0];

        public LedLlc(IDS301Device device) : base(device)
        {
        }

        public event EventHandler<AnalogInput16ChangedEventArgs> AverageCurrentChanged;

        public event EventHandler<AnalogInput16ChangedEventArgs> PeakCurrentChanged;

        public event EventHandler<AnalogInput16ChangedEventArgs> ForwardVoltageChanged;

        /// <summary>
        /// Learns where TPDO 1 carries the inputs, reads them, and starts the node so that it
        /// reports their changes.
        /// </summary>
        public void Initialize()
        {
            var found = new List<KeyValuePair<int, byte>>();
            int count = (int)ReadUnsigned(Tpdo1MappingIndex, 0, 1);
            int offset = 0;
            for (byte sub = 1; sub <= count; sub++)
            {
                uint map = ReadUnsigned(Tpdo1MappingIndex, sub, 4);
                int bits = (int)(map & 0xFF);
                byte input = (byte)((map >> 8) & 0xFF);
                if ((map >> 16) == AnalogInput16Index && bits == 16 && input >= AverageCurrentInput && input <= ForwardVoltageInput)
                {
                    found.Add(new KeyValuePair<int, byte>(offset / 8, input));
                }
                offset += bits;
            }
            tpdoInputs = found.ToArray();
            for (byte input = AverageCurrentInput; input <= ForwardVoltageInput; input++)
            {
                ReadInput(input);
            }
            if (NmtState != NodeState.Operational)
            {
                Bridge.SetNodeState(NodeId, NmtCommand.StartRemoteNode);
                CanOpenNetwork.WaitUntilNmtState(this, NodeState.Operational, StartTimeout);
            }
        }

        public bool IsEnabled
        {
            get { return ReadUnsigned(EnableIndex, 0, 1) != 0; }
            set { WriteUnsigned(EnableIndex, 0, value ? 1u : 0u, 1); }
        }

        /// <summary>True: the external Vin input sets the intensity; false: the light level entry.</summary>
        public bool IsExternalVinControlEnabled
        {
            get { return ReadUnsigned(ExternalVinControlIndex, 0, 1) != 0; }
            set { WriteUnsigned(ExternalVinControlIndex, 0, value ? 1u : 0u, 1); }
        }

        public LedModeOfOperation ModeOfOperation
        {
            get { return (LedModeOfOperation)ReadUnsigned(ModeOfOperationIndex, 0, 1); }
            set { WriteUnsigned(ModeOfOperationIndex, 0, (uint)value, 1); }
        }

        public bool IsPwmPhaseLocked
        {
            get { return ReadUnsigned(PhaseLockIndex, 0, 1) != 0; }
            set { WriteUnsigned(PhaseLockIndex, 0, value ? 1u : 0u, 1); }
        }

        public LedPhaseLockSignal PhaseLockSignal
        {
            get { return (LedPhaseLockSignal)ReadUnsigned(PhaseLockSignalIndex, 0, 1); }
            set { WriteUnsigned(PhaseLockSignalIndex, 0, (uint)value, 1); }
        }

        public PhaseLockEdge PhaseLockEdge
        {
            get { return (PhaseLockEdge)ReadUnsigned(PhaseLockEdgeIndex, 0, 1); }
            set { WriteUnsigned(PhaseLockEdgeIndex, 0, (uint)value, 1); }
        }

        public bool IsPulseWidthMode
        {
            get { return ReadUnsigned(PulseWidthModeIndex, 0, 1) != 0; }
            set { WriteUnsigned(PulseWidthModeIndex, 0, value ? 1u : 0u, 1); }
        }

        public bool IsPulseIntegrated
        {
            get { return ReadUnsigned(PulseIntegrationIndex, 0, 1) != 0; }
            set { WriteUnsigned(PulseIntegrationIndex, 0, value ? 1u : 0u, 1); }
        }

        /// <summary>Lowest PWM frequency in Hz.</summary>
        public uint MinPwmFrequency
        {
            get { return ReadUnsigned(MinPwmFrequencyIndex, 0, 4); }
        }

        /// <summary>Highest PWM frequency in Hz.</summary>
        public uint MaxPwmFrequency
        {
            get { return ReadUnsigned(MaxPwmFrequencyIndex, 0, 4); }
        }

        /// <summary>Widest pulse in degrees of the locked period.</summary>
        public float MaxPulseWidth
        {
            get { return ReadReal32(MaxPulseWidthIndex, 0); }
        }

        /// <summary>Light level in percent, 0 to 100.</summary>
        public float GetLightLevelPercent()
        {
            return ReadReal32(LightLevelIndex, 0);
        }

        public void SetLightLevelPercent(float percent)
        {
            WriteReal32(LightLevelIndex, 0, percent);
        }

        /// <summary>PWM frequency in Hz.</summary>
        public uint GetPwmFrequency()
        {
            return ReadUnsigned(PwmFrequencyIndex, 0, 4);
        }

        public void SetPwmFrequency(uint frequency)
        {
            WriteUnsigned(PwmFrequencyIndex, 0, frequency, 4);
        }

        /// <summary>Phase of the locked PWM in degrees, 0 to 360.</summary>
        public uint GetPwmPhase()
        {
            return ReadUnsigned(PwmPhaseIndex, 0, 2);
        }

        public void SetPwmPhase(uint phase)
        {
            WriteUnsigned(PwmPhaseIndex, 0, phase, 2);
        }

        /// <summary>Pulse width in degrees of the locked period.</summary>
        public float GetPulseWidth()
        {
            return ReadReal32(PulseWidthIndex, 0);
        }

        public void SetPulseWidth(float width)
        {
            WriteReal32(PulseWidthIndex, 0, width);
        }

        /// <summary>Frequency of the Vsync square signal in Hz, as the node measures it.</summary>
        public double GetVsyncFrequency()
        {
            return ToDouble(ReadReal32(VsyncFrequencyIndex, 0));
        }

        /// <summary>Frequency of the external input in Hz, as the node measures it.</summary>
        public double GetExternalSyncFrequency()
        {
            return ToDouble(ReadReal32(ExternalSyncFrequencyIndex, 0));
        }

        public int GetMaxAverageCurrentLimit()
        {
            return ReadSigned(MaxAverageCurrentIndex, 0, 2);
        }

        public void SetMaxAverageCurrentLimit(int limit)
        {
            WriteLimit(MaxAverageCurrentIndex, limit);
        }

        public int GetMaxPeakCurrentLimit()
        {
            return ReadSigned(MaxPeakCurrentIndex, 0, 2);
        }

        public void SetMaxPeakCurrentLimit(int limit)
        {
            WriteLimit(MaxPeakCurrentIndex, limit);
        }

        public int GetMaxForwardVoltageLimit()
        {
            return ReadSigned(MaxForwardVoltageIndex, 0, 2);
        }

        public void SetMaxForwardVoltageLimit(int limit)
        {
            WriteLimit(MaxForwardVoltageIndex, limit);
        }

        public short GetAverageCurrent()
        {
            return ReadInput(AverageCurrentInput);
        }

        public short GetPeakCurrent()
        {
            return ReadInput(PeakCurrentInput);
        }

        public short GetForwardVoltage()
        {
            return ReadInput(ForwardVoltageInput);
        }

        protected override void OnTpdo(int number, byte[] data)
        {
            if (number != 1)
            {
                return;
            }
            foreach (KeyValuePair<int, byte> input in tpdoInputs)
            {
                if (input.Key + 2 <= data.Length)
                {
                    UpdateInput(input.Value, BitConverter.ToInt16(data, input.Key));
                }
            }
        }

        /// <summary>The limits are INTEGER16 entries.</summary>
        private void WriteLimit(ushort index, int limit)
        {
            WriteUnsigned(index, 0, (uint)limit, 2);
        }

        private short ReadInput(byte input)
        {
            short value = (short)ReadSigned(AnalogInput16Index, input, 2);
            UpdateInput(input, value);
            return value;
        }

        /// <summary>Keeps the input's value and raises its event when the value is new.</summary>
        private void UpdateInput(byte input, short value)
        {
            lock (inputLock)
            {
                if (inputs[input] == value)
                {
                    return;
                }
                inputs[input] = value;
            }
            EventHandler<AnalogInput16ChangedEventArgs> handler = input == AverageCurrentInput ? AverageCurrentChanged
                : input == PeakCurrentInput ? PeakCurrentChanged : ForwardVoltageChanged;
            if (handler != null)
            {
                handler(this, new AnalogInput16ChangedEventArgs(value));
            }
        }

        /// <summary>The REAL32 as its shortest decimal, so 59.94006f gives 59.94006, not 59.940059661865234.</summary>
        private static double ToDouble(float value)
        {
            if (float.IsNaN(value) || float.IsInfinity(value))
            {
                return value;
            }
            return (double)(decimal)value;
        }
    }
}
