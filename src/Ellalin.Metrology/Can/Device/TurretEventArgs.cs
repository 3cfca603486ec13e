/*
 * Carries turret notifications to event handlers: a state snapshot for the objective or zoom
 * turret, a new position number, or the zoom turret's position table. Each class sets its one
 * value in its constructor, and handlers can only read it.
 */
using System;
using System.Collections.Generic;

namespace Ellalin.Metrology.Can.Device
{
    public class ObjectiveTurretStateChangedEventArgs : EventArgs
    {
        public ObjectiveTurretStateChangedEventArgs(ObjectiveTurretState state)
        {
            State = state;
        }

        public ObjectiveTurretState State { get; private set; }
    }

    public class ZoomTurretStateChangedEventArgs : EventArgs
    {
        public ZoomTurretStateChangedEventArgs(ZoomTurretState state)
        {
            State = state;
        }

        public ZoomTurretState State { get; private set; }
    }

    public class TurretPositionChangedEventArgs : EventArgs
    {
        public TurretPositionChangedEventArgs(int position)
        {
            Position = position;
        }

        public int Position { get; private set; }
    }

    public class ZoomTurretPositionTableChangedEventArgs : EventArgs
    {
        public ZoomTurretPositionTableChangedEventArgs(IList<ZoomTurretPosition> positions)
        {
            // The list is kept as passed, not copied, so handlers see the same list object the
            // sender holds.
            Positions = positions;
        }

        public IList<ZoomTurretPosition> Positions { get; private set; }
    }
}
