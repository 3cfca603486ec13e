using System;
using System.Collections.Generic;
using Ellalin.Metrology.Can.DS301;

namespace Ellalin.Metrology.Can.Device
{
    /// <summary>
    /// The zoom turret of a dual turret node. The node sends its state and actual position in
    /// TPDO2; a position written to it starts a move that the node confirms there. The encoder
    /// table names the tube at each position.
    /// </summary>
    public class DTZoomTurret : DualTurretAxis<ZoomTurretState>
    {
        public const ushort StateIndex = 0x2100;
        public const ushort ActualPositionIndex = 0x2101;
        public const ushort DesiredPositionIndex = 0x2102;
        public const ushort JogIndex = 0x2103;
        public const ushort HomeIndex = 0x2104;
        public const ushort MotorizedIndex = 0x2105;
        public const ushort PositionsIndex = 0x2106;
        public const ushort EncoderTableIndex = 0x2107;
        public const ushort ZoomMotorCurrentIndex = 0x2202;

        /// <summary>TPDO2 maps the state byte, then the actual position byte.</summary>
        private const int StateTpdo = 2;

        public DTZoomTurret(IDS301Device node)
            : base(node, StateTpdo, StateIndex, ActualPositionIndex)
        {
        }

        public event EventHandler<ZoomTurretStateChangedEventArgs> StateChanged;

        public event EventHandler<ZoomTurretPositionTableChangedEventArgs> PositionTableChanged;

        /// <summary>
        /// Starts the node if it is not operational, then reads the configuration, the encoder
        /// table, the state and the actual position from it.
        /// </summary>
        public void Initialize()
        {
            StartAndReadConfiguration(MotorizedIndex, PositionsIndex);

            // Sub-index 0 holds the number of rows; row n (position n) is sub-index n.
            int rows = (int)ReadUnsigned(EncoderTableIndex, 0, 1);
            var table = new List<ZoomTurretPosition>(rows);
            for (int row = 1; row <= rows; row++)
            {
                table.Add(new ZoomTurretPosition(row, (byte)ReadUnsigned(EncoderTableIndex, (byte)row, 1)));
            }
            var handler = PositionTableChanged;
            if (handler != null)
            {
                handler(this, new ZoomTurretPositionTableChangedEventArgs(table));
            }

            ReadState();
            GetActualPosition();
        }

        /// <summary>The state as the node reports it now.</summary>
        public ZoomTurretState ZoomTurretDeviceState
        {
            get { return ReadState(); }
        }

        /// <summary>Moves the zoom turret to an absolute position.</summary>
        public void Move(int position)
        {
            WriteUnsigned(DesiredPositionIndex, 0, (uint)position, 1);
        }

        /// <summary>Turns the zoom turret one step, clockwise (+1) or counter-clockwise (-1).</summary>
        public void Jog(bool clockwise)
        {
            Write(JogIndex, 0, new byte[] { clockwise ? (byte)1 : unchecked((byte)-1) });
        }

        /// <summary>Starts homing; the node shows Homing in its state until it is done.</summary>
        public void Home()
        {
            WriteUnsigned(HomeIndex, 0, 1, 1);
        }

        /// <summary>The zoom motor's current, in mA.</summary>
        public int GetZoomMotorCurrent()
        {
            return (int)ReadUnsigned(ZoomMotorCurrentIndex, 0, 2);
        }

        protected override ZoomTurretState CreateState(byte flags)
        {
            return new ZoomTurretState(flags);
        }

        protected override void OnStateChanged(ZoomTurretState newState)
        {
            var handler = StateChanged;
            if (handler != null)
            {
                handler(this, new ZoomTurretStateChangedEventArgs(newState));
            }
        }
    }
}
