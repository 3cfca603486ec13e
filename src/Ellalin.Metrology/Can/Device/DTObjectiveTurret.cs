using System;
using Ellalin.Metrology.Can.DS301;
using Ellalin.Metrology.Can.Network;

namespace Ellalin.Metrology.Can.Device
{
    /// <summary>
    /// The objective turret of a dual turret node. The node sends its state and actual position in
    /// TPDO1; a desired position written to it starts a move that the node confirms there.
    /// </summary>
    public class DTObjectiveTurret : CanDevice
    {
        public const ushort StateIndex = 0x2000;
        public const ushort ActualPositionIndex = 0x2001;
        public const ushort DesiredPositionIndex = 0x2002;
        public const ushort JogClockwiseIndex = 0x2003;
        public const ushort MotorizedIndex = 0x2004;
        public const ushort PositionsIndex = 0x2005;
        public const ushort SupplyVoltageIndex = 0x2200;
        public const ushort MotorCurrentIndex = 0x2201;

        /// <summary>TPDO1 maps the state byte, then the actual position byte.</summary>
        private const int StateTpdo = 1;

        private readonly object sync = new object();
        private ObjectiveTurretState state;
        private int position = -1;

        public DTObjectiveTurret(IDS301Device node)
            : base(node)
        {
        }

        public event EventHandler<ObjectiveTurretStateChangedEventArgs> StateChanged;

        public event EventHandler<TurretPositionChangedEventArgs> PositionChanged;

        public TurretConfiguration TurretConfiguration { get; private set; }

        /// <summary>
        /// Starts the node if it is not operational, then reads the configuration, the state and
        /// the actual position from it.
        /// </summary>
        public void Initialize()
        {
            // The node sends its state and position in TPDOs, which it does only while operational.
            if (NmtState != NodeState.Operational)
            {
                Bridge.SetNodeState(NodeId, NmtCommand.StartRemoteNode);
                CanOpenNetwork.WaitUntilNmtState(this, NodeState.Operational, 2000);
            }
            TurretConfiguration = new TurretConfiguration(ReadUnsigned(MotorizedIndex, 0, 1) != 0,
                (int)ReadUnsigned(PositionsIndex, 0, 1));
            UpdateState((byte)ReadUnsigned(StateIndex, 0, 1));
            UpdatePosition((int)ReadUnsigned(ActualPositionIndex, 0, 1));
        }

        /// <summary>The state as the node reports it now.</summary>
        public ObjectiveTurretState ObjectiveTurretDeviceState
        {
            get
            {
                UpdateState((byte)ReadUnsigned(StateIndex, 0, 1));
                lock (sync)
                {
                    return state;
                }
            }
        }

        /// <summary>The position (1 to Positions) that the node reports now.</summary>
        public int GetActualPosition()
        {
            int actual = (int)ReadUnsigned(ActualPositionIndex, 0, 1);
            UpdatePosition(actual);
            return actual;
        }

        /// <summary>Sends the turret to a position, 1 to TurretConfiguration.Positions.</summary>
        public void SetDesiredPosition(int position)
        {
            if (TurretConfiguration != null && (position < 1 || position > TurretConfiguration.Positions))
            {
                throw new ArgumentOutOfRangeException("position", position,
                    string.Format("The objective turret has positions 1 to {0}.", TurretConfiguration.Positions));
            }
            WriteUnsigned(DesiredPositionIndex, 0, (uint)position, 1);
        }

        /// <summary>Turns the turret one position clockwise.</summary>
        public void JogObjectiveTurretClockwise()
        {
            WriteUnsigned(JogClockwiseIndex, 0, 1, 1);
        }

        /// <summary>The 12 V supply as the node measures it, in mV.</summary>
        public int Get12VActualVoltage()
        {
            return (int)ReadUnsigned(SupplyVoltageIndex, 0, 2);
        }

        /// <summary>The objective motor's current, in mA.</summary>
        public int GetMotorCurrent()
        {
            return (int)ReadUnsigned(MotorCurrentIndex, 0, 2);
        }

        protected override void OnTpdo(int number, byte[] data)
        {
            if (number != StateTpdo || data.Length < 2)
            {
                return;
            }
            UpdateState(data[0]);
            UpdatePosition(data[1]);
        }

        private void UpdateState(byte flags)
        {
            ObjectiveTurretState newState;
            lock (sync)
            {
                if (state != null && state.Flags == flags)
                {
                    return;
                }
                newState = state = new ObjectiveTurretState(flags);
            }
            var handler = StateChanged;
            if (handler != null)
            {
                handler(this, new ObjectiveTurretStateChangedEventArgs(newState));
            }
        }

        private void UpdatePosition(int newPosition)
        {
            lock (sync)
            {
                if (position == newPosition)
                {
                    return;
                }
                position = newPosition;
            }
            var handler = PositionChanged;
            if (handler != null)
            {
                handler(this, new TurretPositionChangedEventArgs(newPosition));
            }
        }
    }
}
