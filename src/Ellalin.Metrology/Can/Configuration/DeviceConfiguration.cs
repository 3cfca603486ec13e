/*
 * Holds what a DCF read yields: the file name, the [DeviceInfo] and [DeviceComissioning] sections,
 * and the object dictionary. The two section classes appear as expandable nodes in a property grid
 * through ExpandableObjectConverter.
 */
using System.ComponentModel;
using Ellalin.Metrology.Can.DS301;

namespace Ellalin.Metrology.Can.Configuration
{
    /// <summary>A device's configuration as a DCF (CiA 306) describes it.</summary>
    public class DeviceConfiguration
    {
        /// <summary>
        /// Values are set only here; the private setters keep the references fixed after
        /// construction, while the section objects keep their public setters.
        /// </summary>
        public DeviceConfiguration(string fileName, DeviceInformation deviceInformation, DeviceCommissioning devCommissioning, ObjectDictionary dictionary)
        {
            FileName = fileName;
            DeviceInformation = deviceInformation;
            DevCommissioning = devCommissioning;
            Dictionary = dictionary;
        }

        public string FileName { get; private set; }

        public DeviceInformation DeviceInformation { get; private set; }

        public DeviceCommissioning DevCommissioning { get; private set; }

        public ObjectDictionary Dictionary { get; private set; }
    }

    /// <summary>The [DeviceInfo] section of a DCF.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DeviceInformation
    {
        public string VendorName { get; set; }

        public uint VendorNumber { get; set; }

        public string ProductName { get; set; }

        public uint ProductNumber { get; set; }

        public uint RevisionNumber { get; set; }

        public string OrderCode { get; set; }

        public override string ToString()
        {
            // The product name is the text a property grid shows for the collapsed section.
            return ProductName;
        }
    }

    /// <summary>The [DeviceComissioning] section of a DCF.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DeviceCommissioning
    {
        public byte NodeId { get; set; }

        public string NodeName { get; set; }

        public int Baudrate { get; set; }

        public override string ToString()
        {
            // E.g. NodeId 5 and NodeName "Axis" give "0x5 Axis".
            return string.Format("0x{0:X} {1}", NodeId, NodeName);
        }
    }
}
