using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Net;

namespace Ellalin.Metrology.Can.EllalinCan.Bridge
{
    /// <summary>A bridge on the network: its IP address and the MAC address that identifies it.</summary>
    public class BridgeAddress
    {
        public BridgeAddress(BridgeIPAddress ipAddress, BridgeMacAddress macAddress)
        {
            IPAddress = ipAddress;
            MacAddress = macAddress;
        }

        public BridgeIPAddress IPAddress { get; set; }

        public BridgeMacAddress MacAddress { get; private set; }

        /// <summary>True when the address holds no bridge (IP 0.0.0.0).</summary>
        public bool IsEmpty
        {
            get { return IPAddress == null || IPAddress.GetAddressBytes().All(b => b == 0); }
        }

        public override string ToString()
        {
            return IPAddress + " (" + MacAddress + ")";
        }
    }

    public class BridgeIPAddress : IPAddress
    {
        /// <summary>The four octets, leftmost first.</summary>
        public BridgeIPAddress(byte[] address) : base(address)
        {
        }
    }

    public class BridgeMacAddress
    {
        private readonly byte[] bytes;

        public BridgeMacAddress(byte[] address)
        {
            bytes = (byte[])address.Clone();
        }

        /// <summary>Parses twelve hex digits, with or without '-' or ':' between the octets.</summary>
        public static BridgeMacAddress Parse(string text)
        {
            string digits = text.Replace("-", "").Replace(":", "");
            if (digits.Length != 12)
            {
                throw new FormatException("A MAC address has twelve hex digits: " + text);
            }
            return new BridgeMacAddress(Enumerable.Range(0, 6)
                .Select(i => Byte.Parse(digits.Substring(2 * i, 2), NumberStyles.HexNumber)).ToArray());
        }

        public byte[] GetAddressBytes()
        {
            return (byte[])bytes.Clone();
        }

        /// <summary>"X" gives the twelve hex digits alone; any other format '-' between octets.</summary>
        public string ToString(string format)
        {
            string separator = format == "X" ? "" : "-";
            return String.Join(separator, bytes.Select(b => b.ToString("X2")));
        }

        public override string ToString()
        {
            return ToString("");
        }

        public override bool Equals(object obj)
        {
            var other = obj as BridgeMacAddress;
            return other != null && other.bytes.SequenceEqual(bytes);
        }

        public override int GetHashCode()
        {
            return ToString("X").GetHashCode();
        }
    }

    public class BridgeAddressCollection : Collection<BridgeAddress>
    {
    }

    /// <summary>The causes of the bridge's last reset.</summary>
    [Flags]
    public enum BridgeResetTypes
    {
        None = 0,
        PowerOn = 1,
        Software = 2
    }

    /// <summary>The last error the bridge recorded: the CiA 301 abort code of its last failed SDO.</summary>
    public enum BridgeErrorCode : uint
    {
        None = 0,
        SdoTimeout = 0x05040000,
        ReadOfWriteOnly = 0x06010001,
        WriteToReadOnly = 0x06010002,
        ObjectDoesNotExist = 0x06020000,
        LengthMismatch = 0x06070010,
        SubIndexDoesNotExist = 0x06090011
    }
}
