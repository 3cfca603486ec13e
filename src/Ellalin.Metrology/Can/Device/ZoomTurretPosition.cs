namespace Ellalin.Metrology.Can.Device
{
    /// <summary>One row of the zoom turret's encoder table: the tube found at a position.</summary>
    public class ZoomTurretPosition
    {
        public ZoomTurretPosition(int position, byte tubeId)
        {
            Position = position;
            TubeId = tubeId;
        }

        public int Position { get; private set; }

        public byte TubeId { get; private set; }
    }
}
