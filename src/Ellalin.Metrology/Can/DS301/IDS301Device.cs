namespace Ellalin.Metrology.Can.DS301
{
    /// <summary>
    /// A CANopen node as CiA 301 sees it: its id, its NMT state, its communication profile and
    /// its object dictionary.
    /// </summary>
    public interface IDS301Device
    {
        byte NodeId { get; }

        NodeState NmtState { get; }

        CommunicationProfile CommunicationProfile { get; }

        ObjectDictionary Dictionary { get; }
    }
}
