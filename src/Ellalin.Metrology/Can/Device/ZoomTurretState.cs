/*
 * Wraps one state byte from the zoom turret node and reads each of its eight bits as a flag, from
 * 0x01 up to 0x80. The byte is set once at construction, so each instance is a fixed snapshot.
 */
namespace Ellalin.Metrology.Can.Device
{
    /// <summary>The zoom turret's state flags, one bit each in the node's state byte.</summary>
    public class ZoomTurretState
    {
        private readonly byte flags;

        public ZoomTurretState(byte flags)
        {
            this.flags = flags;
        }

        /// <summary>
        /// These masks differ from ObjectiveTurretState's. For example, ZeroVelocity is 0x04 here
        /// but 0x02 there, so a raw byte means something different in each class.
        /// </summary>
        public bool ClockwiseRotation { get { return (flags & 0x01) != 0; } }
        public bool NotLoaded { get { return (flags & 0x02) != 0; } }
        public bool ZeroVelocity { get { return (flags & 0x04) != 0; } }
        public bool IsDoorOpen { get { return (flags & 0x08) != 0; } }
        public bool MoveInProgress { get { return (flags & 0x10) != 0; } }
        public bool Homing { get { return (flags & 0x20) != 0; } }
        public bool InPosition { get { return (flags & 0x40) != 0; } }
        public bool InDetent { get { return (flags & 0x80) != 0; } }

        internal byte Flags { get { return flags; } }
    }
}
