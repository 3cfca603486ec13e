namespace Ellalin.Metrology.Can.Device
{
    /// <summary>What a turret reports of itself: whether a motor drives it and how many positions it has.</summary>
    public class TurretConfiguration
    {
        public TurretConfiguration(bool isMotorized, int positions)
        {
            IsMotorized = isMotorized;
            Positions = positions;
        }

        public bool IsMotorized { get; private set; }

        public int Positions { get; private set; }
    }
}
