using System;
using Ellalin.Metrology.Can.Device;
using Ellalin.Metrology.Can.DS301;

namespace Ellalin.Metrology.Can.EllalinCan.Bridge
{
    /// <summary>The bridge's state bits (0x2103).</summary>
    [Flags]
    public enum BridgeStates
    {
        None = 0,
        EStop = 0x01,
        Pos12VTrip = 0x02,
        Neg12VTrip = 0x04,
        Ext12VPowered = 0x08,
        GalvanicIsolation = 0x10,
        ExtCanPowered = 0x20
    }

    /// <summary>The level the trigger output gives when it fires.</summary>
    public enum TriggerOutput
    {
        Output0 = 0,
        Output1 = 1
    }

    /// <summary>The bridge's configuration as read from its record 0x2104.</summary>
    public class BridgeConfiguration
    {
        private readonly byte canPortsEnabled;

        public BridgeConfiguration(ushort configurationRegister, TriggerOutput triggerOutputLevel, byte canPortsEnabled, bool isTriggerEnabled)
        {
            ConfigurationRegister = configurationRegister;
            TriggerOutputLevel = triggerOutputLevel;
            this.canPortsEnabled = canPortsEnabled;
            IsTriggerEnabled = isTriggerEnabled;
        }

        /// <summary>Bit 0 reset power, bit 1 VD mode 0, bit 2 VD mode 1.</summary>
        public ushort ConfigurationRegister { get; private set; }

        public TriggerOutput TriggerOutputLevel { get; private set; }

        public bool IsTriggerEnabled { get; private set; }

        public bool IsCanPort1Enabled
        {
            get { return (canPortsEnabled & 0x01) != 0; }
        }

        public bool IsCanPort2Enabled
        {
            get { return (canPortsEnabled & 0x02) != 0; }
        }

        public bool IsCanPort3Enabled
        {
            get { return (canPortsEnabled & 0x04) != 0; }
        }

        public bool IsCanPort4Enabled
        {
            get { return (canPortsEnabled & 0x08) != 0; }
        }
    }

    /// <summary>
    /// The bridge's own CANopen node (the virtual node): its version, state and configuration, the
    /// sync generator, the focus scanner (powfoc) settings, and its digital and analog I/O, which
    /// follow CiA 401 (0x6000, 0x6200, 0x6401). Its supply and current limits (0x2100) are
    /// written by the window itself.
    /// </summary>
    public class EllalinCanBridgeNode : CanDevice
    {
        private const ushort BridgeVersionIndex = 0x2101;
        private const ushort BridgeRevisionIndex = 0x2102;
        private const ushort BridgeStateIndex = 0x2103;
        /// <summary>Sub 1 configuration register, 2 trigger output level, 3 CAN ports enabled (bits 0-3), 4 trigger enable.</summary>
        private const ushort BridgeConfigurationIndex = 0x2104;
        private const ushort SyncGeneratorFrequencyIndex = 0x2105;
        /// <summary>Sub 1 start position, 2 maximum velocity (um/s), 3 maximum travel (um).</summary>
        private const ushort PowfocIndex = 0x2106;
        private const ushort DigitalInput8Index = 0x6000;
        private const ushort DigitalOutput8Index = 0x6200;
        private const ushort AnalogInput16Index = 0x6401;

        public EllalinCanBridgeNode(IDS301Device device) : base(device)
        {
        }

        public byte BridgeVersion { get; private set; }

        public byte BridgeRevision { get; private set; }

        public BridgeStates BridgeState
        {
            get { return (BridgeStates)ReadUnsigned(BridgeStateIndex, 0, 1); }
        }

        /// <summary>Reads the version and revision; throws ApplicationException when the node does not answer.</summary>
        public void Initialize()
        {
            try
            {
                BridgeVersion = (byte)ReadUnsigned(BridgeVersionIndex, 0, 1);
                BridgeRevision = (byte)ReadUnsigned(BridgeRevisionIndex, 0, 1);
            }
            catch (EllalinCanOpenException ex)
            {
                throw new ApplicationException(string.Format("Node {0} does not answer.", NodeId), ex);
            }
        }

        public BridgeConfiguration GetBridgeConfigurationFromDevice()
        {
            return new BridgeConfiguration(
                (ushort)ReadUnsigned(BridgeConfigurationIndex, 1, 2),
                ReadUnsigned(BridgeConfigurationIndex, 2, 1) != 0 ? TriggerOutput.Output1 : TriggerOutput.Output0,
                (byte)ReadUnsigned(BridgeConfigurationIndex, 3, 1),
                ReadUnsigned(BridgeConfigurationIndex, 4, 1) != 0);
        }

        public void SetTriggerEnableState(bool enabled)
        {
            WriteUnsigned(BridgeConfigurationIndex, 4, enabled ? 1u : 0u, 1);
        }

        /// <summary>Sync generator frequency in Hz.</summary>
        public float GetSyncGeneratorFrequency()
        {
            return ReadReal32(SyncGeneratorFrequencyIndex, 0);
        }

        public void SetSyncGeneratorFrequency(float hz)
        {
            WriteReal32(SyncGeneratorFrequencyIndex, 0, hz);
        }

        public byte DigitalInputRead8()
        {
            return (byte)ReadUnsigned(DigitalInput8Index, 1, 1);
        }

        public byte DigitalOutputRead8()
        {
            return (byte)ReadUnsigned(DigitalOutput8Index, 1, 1);
        }

        public void DigitalOutputWrite8(byte value)
        {
            WriteUnsigned(DigitalOutput8Index, 1, value, 1);
        }

        /// <summary>Raw counts (full scale 1024) of analog input 1 to 8.</summary>
        public ushort AnalogInputRead16(int channel)
        {
            return (ushort)ReadUnsigned(AnalogInput16Index, (byte)channel, 2);
        }

        public uint GetPowfocStartPosition()
        {
            return ReadUnsigned(PowfocIndex, 1, 2);
        }

        public uint GetPowfocMaxVelocity()
        {
            return ReadUnsigned(PowfocIndex, 2, 2);
        }

        public uint GetPowfocMaxTravel()
        {
            return ReadUnsigned(PowfocIndex, 3, 2);
        }

        public void SetPowfocStartPosition(uint position)
        {
            WritePowfoc(1, position);
        }

        public void SetPowfocMaxVelocity(uint velocity)
        {
            WritePowfoc(2, velocity);
        }

        public void SetPowfocMaxTravel(uint travel)
        {
            WritePowfoc(3, travel);
        }

        private void WritePowfoc(byte subIndex, uint value)
        {
            WriteUnsigned(PowfocIndex, subIndex, value, 2);
        }
    }
}
