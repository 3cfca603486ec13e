namespace Ellalin.Metrology.Can.DS301
{
    /// <summary>
    /// NMT commands in the order the program's combo boxes list them; the bridge maps each to the
    /// CiA 301 command specifier.
    /// </summary>
    public enum NmtCommand
    {
        StartRemoteNode = 1,
        EnterStopped = 2,
        EnterPreOperational = 3,
        ResetNode = 4,
        ResetCommunication = 5
    }

    /// <summary>
    /// A node's NMT state as node guarding or heartbeat reports it (CiA 301 state codes).
    /// </summary>
    public enum NodeState
    {
        Unknown = -1,
        BootUp = 0x00,
        Stopped = 0x04,
        Operational = 0x05,
        PreOperational = 0x7F
    }
}
