/*
 * Turns an entry's text into SDO payload bytes and payload bytes back into text. GetBytes parses
 * integers through ParseInteger and cuts them to the type's size. ToString widens up to eight
 * payload bytes before reading a number, while strings and octet strings pass through whole.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Ellalin.Metrology.Can.DS301
{
    /// <summary>
    /// Converts entry values between their text form (as in a DCF: decimal, 0x hex or leading-0
    /// octal) and the little-endian bytes an SDO carries.
    /// </summary>
    public static class DictionaryEntryConverter
    {
        public static byte[] GetBytes(DictionaryEntryDataType dataType, string value)
        {
            // The size comes from SizeInBytes of a throwaway VarObject of this type; only the
            // integer branch uses it.
            int size = new VarObject { DataType = (ushort)dataType }.SizeInBytes;
            switch (dataType)
            {
                case DictionaryEntryDataType.VisibleString:
                case DictionaryEntryDataType.Domain:
                    return Encoding.ASCII.GetBytes(value ?? "");
                case DictionaryEntryDataType.OctetString:
                    // Space-separated hex bytes: "0A ff 3" gives 0A FF 03.
                    return (value ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(b => Convert.ToByte(b, 16)).ToArray();
                case DictionaryEntryDataType.Real32:
                    // Real values use the invariant culture, so the decimal separator is always a
                    // dot.
                    return BitConverter.GetBytes(Single.Parse(value, CultureInfo.InvariantCulture));
                case DictionaryEntryDataType.Real64:
                    return BitConverter.GetBytes(Double.Parse(value, CultureInfo.InvariantCulture));
                default:
                    byte[] bytes = BitConverter.GetBytes(ParseInteger(value));
                    // The 64-bit value is cut or zero-padded to size. On a little-endian machine,
                    // "0x1234" with size 2 gives 34 12, and "-1" with size 1 gives FF.
                    Array.Resize(ref bytes, size);
                    return bytes;
            }
        }

        public static string ToString(ushort dataType, byte[] value)
        {
            return ToString(dataType, value, "");
        }

        /// <summary>
        /// The text of a value: format "x" gives integers as DCF-style hex ("0x64"), any other
        /// format decimal. Strings are text, octet strings hex bytes.
        /// </summary>
        public static string ToString(ushort dataType, byte[] value, string format)
        {
            // Only "x" or "X" selects hex; the empty format of the two-argument overload gives
            // decimal.
            bool hex = format == "x" || format == "X";
            var bytes = new byte[8];
            // Copying into a zeroed eight-byte buffer lets short payloads be read as wider
            // numbers. Longer payloads are cut to eight bytes, but only for numbers.
            Buffer.BlockCopy(value, 0, bytes, 0, Math.Min(value.Length, 8));
            switch ((DictionaryEntryDataType)dataType)
            {
                case DictionaryEntryDataType.VisibleString:
                case DictionaryEntryDataType.Domain:
                    return Encoding.ASCII.GetString(value);
                case DictionaryEntryDataType.OctetString:
                    return String.Join(" ", value.Select(b => b.ToString("X2")));
                case DictionaryEntryDataType.Real32:
                    return BitConverter.ToSingle(bytes, 0).ToString(CultureInfo.InvariantCulture);
                case DictionaryEntryDataType.Real64:
                    return BitConverter.ToDouble(bytes, 0).ToString(CultureInfo.InvariantCulture);
                case DictionaryEntryDataType.Integer8:
                    // Hex reads signed types as unsigned: Integer8 byte FF gives "0xFF" or decimal
                    // "-1", and Integer16 bytes FF FF give "0xFFFF" or "-1".
                    return hex ? "0x" + bytes[0].ToString("X") : ((sbyte)bytes[0]).ToString();
                case DictionaryEntryDataType.Integer16:
                    return hex ? "0x" + BitConverter.ToUInt16(bytes, 0).ToString("X") : BitConverter.ToInt16(bytes, 0).ToString();
                case DictionaryEntryDataType.Integer32:
                    return hex ? "0x" + BitConverter.ToUInt32(bytes, 0).ToString("X") : BitConverter.ToInt32(bytes, 0).ToString();
                case DictionaryEntryDataType.Integer64:
                    return hex ? "0x" + BitConverter.ToUInt64(bytes, 0).ToString("X") : BitConverter.ToInt64(bytes, 0).ToString();
                default:
                    // Boolean, the unsigned types and any other type read all eight buffer bytes
                    // as unsigned, e.g. bytes 2C 01 give 300 or "0x12C".
                    ulong number = BitConverter.ToUInt64(bytes, 0);
                    return hex ? "0x" + number.ToString("X") : number.ToString();
            }
        }

        /// <summary>Parses decimal, 0x hex or leading-0 octal, negative numbers included.</summary>
        public static long ParseInteger(string value)
        {
            string text = value.Trim();
            // A leading minus is removed first and applied last, so "-0x10" gives -16.
            bool negative = text.StartsWith("-");
            if (negative)
            {
                text = text.Substring(1);
            }
            long number;
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                number = (long)UInt64.Parse(text.Substring(2), NumberStyles.HexNumber);
            }
            else if (text.Length > 1 && text[0] == '0')
            {
                // A leading 0 with more digits means octal: "010" gives 8, while "0" alone is read
                // as decimal 0.
                number = (long)Convert.ToUInt64(text, 8);
            }
            else
            {
                // Any other text is read as decimal, e.g. "300" gives 300.
                number = (long)UInt64.Parse(text);
            }
            return negative ? -number : number;
        }
    }
}
