using System;
using Ellalin.Metrology.Can.DS301;

namespace Ellalin.Metrology.Can.Device
{
    /// <summary>
    /// The objective turret of a dual turret node. The node sends its state and actual position in
    /// TPDO1; a desired position written to it starts a move that the node confirms there.
    /// </summary>
    public class DTObjectiveTurret : DualTurretAxis<ObjectiveTurretState>
    {
        public const ushort StateIndex = 0x2000;
        public const ushort ActualPositionIndex = 0x2001;
        public const ushort DesiredPositionIndex = 0x2002;
        public const ushort JogClockwiseIndex = 0x2003;
        public const ushort MotorizedIndex = 0x2004;
        public const ushort PositionsIndex = 0x2005;
        public const ushort MotorCurrentIndex = 0x2201;

        /// <summary>TPDO1 maps the state byte, then the actual position byte.</summary>
        private const int StateTpdo = 1;

        public DTObjectiveTurret(IDS301Device node)
            : base(node, StateTpdo, StateIndex, ActualPositionIndex)
        {
        }

        public event EventHandler<ObjectiveTurretStateChangedEventArgs> StateChanged;

        /// <summary>
        /// Starts the node if it is not operational, then reads the configuration, the state and
        /// the actual position from it.
        /// </summary>
        public void Initialize()
        {
            StartAndReadConfiguration(MotorizedIndex, PositionsIndex);
            ReadState();
            GetActualPosition();
        }

        /// <summary>The state as the node reports it now.</summary>
        public ObjectiveTurretState ObjectiveTurretDeviceState
        {
            get { return ReadState(); }
        }

        /// <summary>Sends the turret to a position, 1 to TurretConfiguration.Positions.</summary>
        public void SetDesiredPosition(int position)
        {
            WriteUnsigned(DesiredPositionIndex, 0, (uint)position, 1);
        }

        /// <summary>Turns the turret one position clockwise.</summary>
        public void JogObjectiveTurretClockwise()
        {
            WriteUnsigned(JogClockwiseIndex, 0, 1, 1);
        }

        /// <summary>The objective motor's current, in mA.</summary>
        public int GetMotorCurrent()
        {
            return (int)ReadUnsigned(MotorCurrentIndex, 0, 2);
        }

        protected override ObjectiveTurretState CreateState(byte flags)
        {
            return new ObjectiveTurretState(flags);
        }

        protected override void OnStateChanged(ObjectiveTurretState newState)
        {
            var handler = StateChanged;
            if (handler != null)
            {
                handler(this, new ObjectiveTurretStateChangedEventArgs(newState));
            }
        }
    }
}
