namespace Ellalin.Metrology.Can.DS301
{
    /// <summary>
    /// The identifying entries of a node's communication profile area: 0x1008, 0x1009, 0x100A and
    /// 0x1018. An entry the node lacks is not supported and keeps its default.
    /// </summary>
    public class CommunicationProfile
    {
        public bool IsManufacturerDeviceNameSupported { get; set; }

        public string ManufacturerDeviceName { get; set; }

        public bool IsManufacturerHardwareVersionSupported { get; set; }

        public string ManufacturerHardwareVersion { get; set; }

        public bool IsManufacturerSoftwareVersionSupported { get; set; }

        public string ManufacturerSoftwareVersion { get; set; }

        public bool IsIdentitySupported { get; set; }

        public IdentityObject Identity { get; set; }
    }
}
