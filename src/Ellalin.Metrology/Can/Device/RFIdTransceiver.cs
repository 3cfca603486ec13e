using System;
using Ellalin.Metrology.Can.DS301;

namespace Ellalin.Metrology.Can.Device
{
    public class RFIdTransceiverChangedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// An RFID transceiver node: the serial number and memory size of the tag in its field, and
    /// the tag's label data, read and written by SDO. Changes are raised on the caller's thread.
    /// </summary>
    public class RFIdTransceiver : CanDevice
    {
        /// <summary>Serial number of the tag in the field, UNSIGNED32, read-only.</summary>
        public const ushort SerialNumberIndex = 0x2000;

        /// <summary>Size in bytes of the tag's label memory, UNSIGNED16, read-only.</summary>
        public const ushort LabelDataBufferSizeIndex = 0x2001;

        /// <summary>The tag's label data, DOMAIN, read-write.</summary>
        public const ushort LabelDataIndex = 0x2002;

        public RFIdTransceiver(IDS301Device device) : base(device)
        {
        }

        public event EventHandler<RFIdTransceiverChangedEventArgs> RFIdTransceiverStateChanged;

        public uint SerialNumber { get; private set; }

        public int LabelDataBufferSize { get; private set; }

        /// <summary>The label data last read from the tag; null before the first read.</summary>
        public byte[] LabelData { get; private set; }

        public void Initialize()
        {
            ReadLabel();
        }

        /// <summary>Reads the tag's serial number, memory size and label data.</summary>
        public void ReadLabel()
        {
            uint serialNumber = ReadUnsigned(SerialNumberIndex, 0, 4);
            int size = (int)ReadUnsigned(LabelDataBufferSizeIndex, 0, 2);
            byte[] data = Read(LabelDataIndex, 0, size);

            bool changed = serialNumber != SerialNumber || size != LabelDataBufferSize || !SameData(data, LabelData);
            SerialNumber = serialNumber;
            LabelDataBufferSize = size;
            LabelData = data;
            if (changed)
            {
                OnStateChanged();
            }
        }

        /// <summary>Writes data to the tag's label memory, then reads the label back.</summary>
        public void WriteLabelDataBuffer(byte[] data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            Write(LabelDataIndex, 0, data);
            ReadLabel();
        }

        private static bool SameData(byte[] a, byte[] b)
        {
            if (a == null || b == null || a.Length != b.Length)
            {
                return a == b;
            }
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i])
                {
                    return false;
                }
            }
            return true;
        }

        private void OnStateChanged()
        {
            EventHandler<RFIdTransceiverChangedEventArgs> handler = RFIdTransceiverStateChanged;
            if (handler != null)
            {
                handler(this, new RFIdTransceiverChangedEventArgs());
            }
        }
    }
}
