// Stand-in for the bridge maker's native API and the devices on its bus: one object dictionary
// entry of a simulated CANopen node, with its value parsed from a DCF (CiA 306).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Ellalin.Metrology.Can.DS301;

namespace BridgeTest.Stubs
{
    internal class SimulatedEntry
    {
        public SimulatedEntry(ushort index, byte subIndex, ushort dataType, string accessType, string valueText)
        {
            Index = index;
            SubIndex = subIndex;
            DataType = dataType;
            AccessType = (accessType ?? "rw").Trim().ToLowerInvariant();
            ValueText = valueText ?? "";
            Value = new byte[0];
        }

        public ushort Index { get; private set; }

        public byte SubIndex { get; private set; }

        public ushort DataType { get; private set; }

        public string AccessType { get; private set; }

        /// <summary>The value as the DCF writes it (ParameterValue, else DefaultValue).</summary>
        public string ValueText { get; private set; }

        public byte[] Value { get; set; }

        public uint Key
        {
            get { return MakeKey(Index, SubIndex); }
        }

        public bool IsReadable
        {
            get { return AccessType != "wo"; }
        }

        public bool IsWritable
        {
            get { return AccessType != "ro" && AccessType != "const"; }
        }

        /// <summary>Size in bytes of a fixed-size type; -1 for strings and domains.</summary>
        public int Size
        {
            get { return SizeOf(DataType); }
        }

        public static uint MakeKey(ushort index, byte subIndex)
        {
            return ((uint)index << 8) | subIndex;
        }

        public static int SizeOf(ushort dataType)
        {
            switch (dataType)
            {
                case 0x01: // BOOLEAN
                case 0x02: // INTEGER8
                case 0x05: // UNSIGNED8
                    return 1;
                case 0x03: // INTEGER16
                case 0x06: // UNSIGNED16
                    return 2;
                case 0x10: // INTEGER24
                case 0x16: // UNSIGNED24
                    return 3;
                case 0x04: // INTEGER32
                case 0x07: // UNSIGNED32
                case 0x08: // REAL32
                    return 4;
                case 0x12: // INTEGER40
                case 0x18: // UNSIGNED40
                    return 5;
                case 0x0C: // TIME_OF_DAY
                case 0x0D: // TIME_DIFFERENCE
                case 0x13: // INTEGER48
                case 0x19: // UNSIGNED48
                    return 6;
                case 0x14: // INTEGER56
                case 0x1A: // UNSIGNED56
                    return 7;
                case 0x11: // REAL64
                case 0x15: // INTEGER64
                case 0x1B: // UNSIGNED64
                    return 8;
                default:   // VISIBLE_STRING 0x09, OCTET_STRING 0x0A, UNICODE_STRING 0x0B, DOMAIN 0x0F
                    return -1;
            }
        }

        /// <summary>Sets Value from ValueText, $NODEID resolved against nodeId.</summary>
        public void Reload(byte nodeId)
        {
            Value = Encode(DataType, ValueText, nodeId);
        }

        public static byte[] Encode(ushort dataType, string text, byte nodeId)
        {
            text = (text ?? "").Trim();
            int size = SizeOf(dataType);
            switch (dataType)
            {
                case 0x09: // VISIBLE_STRING
                    return Encoding.GetEncoding("ISO-8859-1").GetBytes(text);
                case 0x0B: // UNICODE_STRING
                    return Encoding.Unicode.GetBytes(text);
                case 0x0A: // OCTET_STRING
                case 0x0F: // DOMAIN
                    return ParseHexBytes(text);
            }
            if (size < 0)
            {
                return new byte[0];
            }
            if (text.Length == 0)
            {
                return new byte[size];
            }
            ulong raw;
            if (dataType == 0x08 || dataType == 0x11)
            {
                if (!text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                {
                    double d = Double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
                    return dataType == 0x08 ? BitConverter.GetBytes((float)d) : BitConverter.GetBytes(d);
                }
            }
            raw = ParseInteger(text, nodeId);
            var bytes = new byte[size];
            for (int i = 0; i < size; i++)
            {
                bytes[i] = (byte)(raw >> (8 * i));
            }
            return bytes;
        }

        /// <summary>
        /// A CiA 306 integer: decimal, 0x hexadecimal or leading-0 octal, terms joined by '+',
        /// a term $NODEID standing for the node's id.
        /// </summary>
        public static ulong ParseInteger(string text, byte nodeId)
        {
            ulong sum = 0;
            foreach (string part in text.Split('+'))
            {
                string term = part.Trim();
                unchecked
                {
                    sum += term.Equals("$NODEID", StringComparison.OrdinalIgnoreCase)
                        ? nodeId : (ulong)DictionaryEntryConverter.ParseInteger(term);
                }
            }
            return sum;
        }

        private static byte[] ParseHexBytes(string text)
        {
            string hex = text.Replace(" ", "");
            if (hex.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                hex = hex.Substring(2);
            }
            var bytes = new List<byte>();
            for (int i = 0; i + 1 < hex.Length; i += 2)
            {
                byte b;
                if (!Byte.TryParse(hex.Substring(i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out b))
                {
                    return Encoding.GetEncoding("ISO-8859-1").GetBytes(text);
                }
                bytes.Add(b);
            }
            return bytes.ToArray();
        }
    }
}
