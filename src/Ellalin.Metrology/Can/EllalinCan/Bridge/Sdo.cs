namespace Ellalin.Metrology.Can.EllalinCan.Bridge
{
    public enum SdoResultCode
    {
        Success,
        Aborted,
        Timeout
    }

    /// <summary>How an SDO transfer ended: the CiA 301 abort code, and the bytes transferred.</summary>
    public class SdoResult
    {
        public SdoResultCode ResultCode { get; internal set; }

        public uint AbortCode { get; internal set; }

        public int Size { get; internal set; }
    }

    /// <summary>
    /// One SDO transfer of an entry: a read fills Data (sized to the largest reply expected), a
    /// write sends it.
    /// </summary>
    public class Sdo
    {
        public Sdo(byte nodeId, ushort index, byte subIndex, int dataSize) : this(nodeId, index, subIndex, new byte[dataSize])
        {
        }

        public Sdo(byte nodeId, ushort index, byte subIndex, byte[] data)
        {
            NodeId = nodeId;
            Index = index;
            SubIndex = subIndex;
            Data = data;
            Result = new SdoResult();
        }

        public byte NodeId { get; private set; }

        public ushort Index { get; private set; }

        public byte SubIndex { get; set; }

        public byte[] Data { get; set; }

        public SdoResult Result { get; private set; }
    }
}
