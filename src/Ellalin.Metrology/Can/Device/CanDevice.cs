using System;
using Ellalin.Metrology.Can.DS301;
using Ellalin.Metrology.Can.EllalinCan.Bridge;

namespace Ellalin.Metrology.Can.Device
{
    /// <summary>
    /// The base of the device classes: wraps the node its window hands it and hands on its
    /// IDS301Device members, reads and writes the node's entries by SDO on the shared bridge, and
    /// passes the node's TPDOs to OnTpdo (on the bridge's receive thread).
    /// </summary>
    public abstract class CanDevice : IDS301Device, IDisposable
    {
        private readonly IDS301Device device;

        protected CanDevice(IDS301Device device)
        {
            this.device = device;
            Bridge.PdoReceived += OnPdoReceived;
        }

        public byte NodeId
        {
            get { return device.NodeId; }
        }

        public NodeState NmtState
        {
            get { return device.NmtState; }
        }

        public CommunicationProfile CommunicationProfile
        {
            get { return device.CommunicationProfile; }
        }

        public ObjectDictionary Dictionary
        {
            get { return device.Dictionary; }
        }

        protected static EllalinCanBridge Bridge
        {
            get { return EllalinCanBridge.Instance; }
        }

        public virtual void Dispose()
        {
            Bridge.PdoReceived -= OnPdoReceived;
        }

        /// <summary>Called with the number (1 to 4) and data of each TPDO the node sends.</summary>
        protected virtual void OnTpdo(int number, byte[] data)
        {
        }

        /// <summary>The entry's bytes, as many as the node returned (at most size).</summary>
        protected byte[] Read(ushort index, byte subIndex, int size)
        {
            var sdo = new Sdo(NodeId, index, subIndex, size);
            Bridge.SdoRead(sdo);
            var data = new byte[sdo.Result.Size];
            Buffer.BlockCopy(sdo.Data, 0, data, 0, data.Length);
            return data;
        }

        protected void Write(ushort index, byte subIndex, byte[] data)
        {
            Bridge.SdoWrite(new Sdo(NodeId, index, subIndex, data));
        }

        /// <summary>An unsigned entry of size bytes (1 to 4), little-endian.</summary>
        protected uint ReadUnsigned(ushort index, byte subIndex, int size)
        {
            var bytes = new byte[4];
            byte[] data = Read(index, subIndex, size);
            Buffer.BlockCopy(data, 0, bytes, 0, data.Length);
            return BitConverter.ToUInt32(bytes, 0);
        }

        /// <summary>A signed entry of size bytes (1 to 4), its sign extended.</summary>
        protected int ReadSigned(ushort index, byte subIndex, int size)
        {
            int shift = 32 - 8 * size;
            return ((int)ReadUnsigned(index, subIndex, size) << shift) >> shift;
        }

        protected void WriteUnsigned(ushort index, byte subIndex, uint value, int size)
        {
            var data = new byte[size];
            Buffer.BlockCopy(BitConverter.GetBytes(value), 0, data, 0, size);
            Write(index, subIndex, data);
        }

        protected float ReadReal32(ushort index, byte subIndex)
        {
            return BitConverter.ToSingle(Read(index, subIndex, 4), 0);
        }

        protected void WriteReal32(ushort index, byte subIndex, float value)
        {
            Write(index, subIndex, BitConverter.GetBytes(value));
        }

        private void OnPdoReceived(object sender, PdoReceivedEventArgs e)
        {
            // TPDO1 to TPDO4 have the function codes 3, 5, 7 and 9.
            CobId cobId = e.Pdo.CobId;
            if (cobId.NodeId == NodeId && cobId.FunctionCode % 2 == 1 && cobId.FunctionCode >= 3 && cobId.FunctionCode <= 9)
            {
                var data = new byte[e.Pdo.Size];
                Buffer.BlockCopy(e.Pdo.Data, 0, data, 0, data.Length);
                OnTpdo((cobId.FunctionCode - 1) / 2, data);
            }
        }
    }
}
