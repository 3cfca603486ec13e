namespace Ellalin.Metrology.Can.DS301
{
    /// <summary>
    /// Object dictionary data types by their CiA 301 index, as the program's type buttons tag them.
    /// </summary>
    public enum DictionaryEntryDataType : ushort
    {
        Boolean = 0x01,
        Integer8 = 0x02,
        Integer16 = 0x03,
        Integer32 = 0x04,
        Unsigned8 = 0x05,
        Unsigned16 = 0x06,
        Unsigned32 = 0x07,
        Real32 = 0x08,
        VisibleString = 0x09,
        OctetString = 0x0A,
        Domain = 0x0F,
        Real64 = 0x11,
        Integer64 = 0x15,
        Unsigned48 = 0x19,
        Unsigned64 = 0x1B
    }
}
