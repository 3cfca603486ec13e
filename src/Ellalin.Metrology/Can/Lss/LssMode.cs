namespace Ellalin.Metrology.Can.Lss
{
    /// <summary>The LSS slave states of CiA 305, with the codes of switch state global.</summary>
    public enum LssMode
    {
        WaitState = 0,
        ConfigurationState = 1
    }
}
