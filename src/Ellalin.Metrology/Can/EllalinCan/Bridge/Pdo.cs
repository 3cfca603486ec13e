using System;

namespace Ellalin.Metrology.Can.EllalinCan.Bridge
{
    /// <summary>
    /// A CAN identifier as CiA 301 splits it: the function code in bits 7-10, the node id in bits 0-6.
    /// </summary>
    public class CobId
    {
        public CobId(byte nodeId, byte functionCode)
        {
            NodeId = nodeId;
            FunctionCode = functionCode;
        }

        public CobId(uint id) : this((byte)(id & 0x7F), (byte)((id >> 7) & 0x0F))
        {
        }

        public byte NodeId { get; private set; }

        public byte FunctionCode { get; private set; }

        public uint Id
        {
            get { return (uint)(FunctionCode << 7) | NodeId; }
        }

        public override bool Equals(object obj)
        {
            var other = obj as CobId;
            return other != null && other.Id == Id;
        }

        public override int GetHashCode()
        {
            return (int)Id;
        }
    }

    /// <summary>A process data object: a COB-ID and up to eight bytes of data.</summary>
    public class Pdo
    {
        public Pdo(uint cobId, byte size)
        {
            CobId = new CobId(cobId);
            Size = size;
            Data = new byte[8];
        }

        internal Pdo(uint cobId, byte[] data) : this(cobId, (byte)data.Length)
        {
            Buffer.BlockCopy(data, 0, Data, 0, data.Length);
        }

        public CobId CobId { get; private set; }

        public byte[] Data { get; private set; }

        public int Size { get; private set; }
    }

    public class PdoReceivedEventArgs : EventArgs
    {
        public PdoReceivedEventArgs(Pdo pdo)
        {
            Pdo = pdo;
        }

        public Pdo Pdo { get; private set; }
    }

    /// <summary>The result of looking for a node on the bus.</summary>
    public enum NodeSearchResult
    {
        NotFound,
        Found
    }
}
