/*
 * Represents one CiA 301 node reached through the shared bridge. NmtState asks the bridge on each
 * get, and Dictionary comes from the node's DeviceConfiguration. CommunicationProfile issues a
 * fresh series of SDO reads on every get through TryRead. TryRead treats an aborted transfer as
 * "not supported" and lets timeouts and other failures propagate.
 */
using System;
using System.Text;
using Ellalin.Metrology.Can.Configuration;
using Ellalin.Metrology.Can.DS301;

namespace Ellalin.Metrology.Can.EllalinCan.Bridge
{
    /// <summary>
    /// A CiA 301 node on the bridge's bus, with the dictionary its DCF describes. The NMT state
    /// and the communication profile are read from the node each time they are asked for.
    /// </summary>
    public class EllalinCanDS301Device : IDS301Device
    {
        private const ushort DeviceNameIndex = 0x1008;
        private const ushort HardwareVersionIndex = 0x1009;
        private const ushort SoftwareVersionIndex = 0x100A;
        private const ushort IdentityIndex = 0x1018;
        private readonly DeviceConfiguration configuration;
        private readonly EllalinCanBridge bridge;

        public EllalinCanDS301Device(byte nodeId, DeviceConfiguration configuration, EllalinCanBridge bridge)
        {
            NodeId = nodeId;
            this.configuration = configuration;
            this.bridge = bridge;
        }

        public byte NodeId { get; private set; }

        public NodeState NmtState
        {
            get { return bridge.GetNodeState(NodeId); }
        }

        public ObjectDictionary Dictionary
        {
            get { return configuration.Dictionary; }
        }

        /// <summary>Entries the node aborts are reported as unsupported.</summary>
        public CommunicationProfile CommunicationProfile
        {
            get
            {
                var profile = new CommunicationProfile();
                byte[] data;
                // Each string entry is read into a buffer of MaximumStringSize bytes and decoded
                // as ASCII from only the bytes that came.
                if (TryRead(DeviceNameIndex, 0, VarObject.MaximumStringSize, out data))
                {
                    profile.IsManufacturerDeviceNameSupported = true;
                    profile.ManufacturerDeviceName = Encoding.ASCII.GetString(data);
                }
                if (TryRead(HardwareVersionIndex, 0, VarObject.MaximumStringSize, out data))
                {
                    profile.IsManufacturerHardwareVersionSupported = true;
                    profile.ManufacturerHardwareVersion = Encoding.ASCII.GetString(data);
                }
                if (TryRead(SoftwareVersionIndex, 0, VarObject.MaximumStringSize, out data))
                {
                    profile.IsManufacturerSoftwareVersionSupported = true;
                    profile.ManufacturerSoftwareVersion = Encoding.ASCII.GetString(data);
                }
                // Sub 1, the vendor id, decides whether the identity object is reported at all;
                // subs 2 to 4 are read only after it succeeds, and each may be absent.
                if (TryRead(IdentityIndex, 1, 4, out data))
                {
                    profile.IsIdentitySupported = true;
                    uint vendorId = BitConverter.ToUInt32(data, 0);
                    var features = IdentityObjectFeatures.VendorId;
                    var values = new uint[5];
                    for (byte sub = 2; sub <= 4; sub++)
                    {
                        if (TryRead(IdentityIndex, sub, 4, out data))
                        {
                            // Sub 2 sets bit 1 (0x2), sub 3 sets bit 2 (0x4) and sub 4 sets bit 3
                            // (0x8). values is indexed by sub-index, so slots 0 and 1 stay unused
                            // and a sub that aborts leaves 0.
                            features |= (IdentityObjectFeatures)(1 << (sub - 1));
                            values[sub] = BitConverter.ToUInt32(data, 0);
                        }
                    }
                    profile.Identity = new IdentityObject(features, vendorId, values[2], values[3], values[4]);
                }
                return profile;
            }
        }

        private bool TryRead(ushort index, byte subIndex, int size, out byte[] data)
        {
            var sdo = new Sdo(NodeId, index, subIndex, size);
            try
            {
                bridge.SdoRead(sdo);
            }
            catch (EllalinCanOpenSdoException ex)
            {
                // Only an abort means "not supported"; a timeout is rethrown to the caller.
                if (ex.SdoResult.ResultCode != SdoResultCode.Aborted)
                {
                    throw;
                }
                data = null;
                return false;
            }
            // Identity entries get at least 4 bytes so BitConverter.ToUInt32 can read them: a
            // 2-byte reply becomes 4 bytes with the upper two zero.
            data = new byte[Math.Max(sdo.Result.Size, index == IdentityIndex ? 4 : 0)];
            Buffer.BlockCopy(sdo.Data, 0, data, 0, sdo.Result.Size);
            return true;
        }
    }
}
