using System;

namespace Ellalin.Metrology.Can.DS301
{
    /// <summary>The sub-entries of the identity object 0x1018 that a node or a request holds.</summary>
    [Flags]
    public enum IdentityObjectFeatures
    {
        None = 0,
        VendorId = 1,
        ProductCode = 2,
        RevisionNumber = 4,
        SerialNumber = 8
    }

    /// <summary>
    /// The identity object 0x1018: vendor id, product code, revision number (major in the upper 16
    /// bits, minor in the lower) and serial number.
    /// </summary>
    public class IdentityObject
    {
        public IdentityObject(IdentityObjectFeatures features, uint vendorId, uint productCode, uint revisionNumber, uint serialNumber)
        {
            Features = features;
            VendorId = vendorId;
            ProductCode = productCode;
            RevisionNumber = revisionNumber;
            SerialNumber = serialNumber;
        }

        public IdentityObjectFeatures Features { get; private set; }

        public uint VendorId { get; private set; }

        public uint ProductCode { get; private set; }

        public uint RevisionNumber { get; private set; }

        public uint SerialNumber { get; private set; }

        public ushort MajorRevisionNumber
        {
            get { return (ushort)(RevisionNumber >> 16); }
        }

        public ushort MinorRevisionNumber
        {
            get { return (ushort)RevisionNumber; }
        }

        public bool IsProductCodeSupported
        {
            get { return (Features & IdentityObjectFeatures.ProductCode) != 0; }
        }

        public bool IsRevisionNumberSupported
        {
            get { return (Features & IdentityObjectFeatures.RevisionNumber) != 0; }
        }

        public bool IsSerialNumberSupported
        {
            get { return (Features & IdentityObjectFeatures.SerialNumber) != 0; }
        }
    }
}
