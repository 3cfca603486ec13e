namespace Ellalin.Metrology.Can.DS301
{
    /// <summary>The areas of a CiA 301 object dictionary, by index.</summary>
    public static class DictionaryEntryCategory
    {
        /// <summary>Standardized device profile area, 0x6000-0x9FFF.</summary>
        public static bool IsStandardizedRecordIndex(ushort index)
        {
            return index >= 0x6000 && index <= 0x9FFF;
        }

        /// <summary>Manufacturer-specific area, 0x2000-0x5FFF.</summary>
        public static bool IsManufacturerSpecificRecordIndex(ushort index)
        {
            return index >= 0x2000 && index <= 0x5FFF;
        }

        /// <summary>SDO server parameters, 0x1200-0x127F.</summary>
        public static bool IsSdoServerRecordIndex(ushort index)
        {
            return index >= 0x1200 && index <= 0x127F;
        }

        /// <summary>SDO client parameters, 0x1280-0x12FF.</summary>
        public static bool IsSdoClientRecordIndex(ushort index)
        {
            return index >= 0x1280 && index <= 0x12FF;
        }

        /// <summary>RPDO communication parameters, 0x1400-0x15FF.</summary>
        public static bool IsRPdoCommunicationRecordIndex(ushort index)
        {
            return index >= 0x1400 && index <= 0x15FF;
        }

        /// <summary>RPDO mapping parameters, 0x1600-0x17FF.</summary>
        public static bool IsRPdoMapRecordIndex(ushort index)
        {
            return index >= 0x1600 && index <= 0x17FF;
        }

        /// <summary>TPDO communication parameters, 0x1800-0x19FF.</summary>
        public static bool IsTPdoCommunicationRecordIndex(ushort index)
        {
            return index >= 0x1800 && index <= 0x19FF;
        }

        /// <summary>TPDO mapping parameters, 0x1A00-0x1BFF.</summary>
        public static bool IsTPdoMapRecordIndex(ushort index)
        {
            return index >= 0x1A00 && index <= 0x1BFF;
        }

        /// <summary>The rest of the communication profile area 0x1000-0x1FFF (0x1000-0x11FF, 0x1300-0x13FF, 0x1C00-0x1FFF).</summary>
        public static bool IsNormalCommunicationRecordIndex(ushort index)
        {
            return index >= 0x1000 && index <= 0x1FFF
                && !IsSdoServerRecordIndex(index) && !IsSdoClientRecordIndex(index)
                && !(index >= 0x1400 && index <= 0x1BFF);
        }
    }
}
