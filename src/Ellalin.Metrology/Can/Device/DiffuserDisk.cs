using System;
using Ellalin.Metrology.Can.DS301;
using Ellalin.Metrology.Common;

namespace Ellalin.Metrology.Can.Device
{
    /// <summary>How the diffuser disk's motor is driven.</summary>
    public enum DiffuserDiskMode
    {
        /// <summary>Turns at the target velocity.</summary>
        VelocityMode = 0,

        /// <summary>Follows the sync signal.</summary>
        SyncMode = 1
    }

    /// <summary>
    /// The diffuser disk motor of a dual-motor node: drive enable, mode, target velocity and the
    /// actual velocity (rps), which the node sends in TPDO1.
    /// </summary>
    public class DiffuserDisk : CanDevice
    {
        private const ushort DriveEnableIndex = 0x2000;
        private const ushort ModeOfOperationIndex = 0x2001;
        private const ushort TargetVelocityIndex = 0x2002;
        private const ushort ActualVelocityIndex = 0x2003;

        private readonly object velocityLock = new object();
        private double actualVelocity = Double.NaN;

        public DiffuserDisk(IDS301Device device) : base(device)
        {
        }

        /// <summary>The actual velocity in rps, raised when the node reports a new one; may come off the UI thread.</summary>
        public event EventHandler<DoubleValueEventArgs> ActualVelocityChanged;

        public bool IsEnabled
        {
            get { return ReadUnsigned(DriveEnableIndex, 0, 1) != 0; }
            set { WriteUnsigned(DriveEnableIndex, 0, value ? 1u : 0u, 1); }
        }

        public DiffuserDiskMode ModeOfOperation
        {
            get { return (DiffuserDiskMode)ReadUnsigned(ModeOfOperationIndex, 0, 1); }
        }

        /// <summary>Read from the node each time; a new value is also raised as ActualVelocityChanged.</summary>
        public double ActualVelocity
        {
            get
            {
                double velocity = ReadReal32(ActualVelocityIndex, 0);
                UpdateActualVelocity(velocity);
                return velocity;
            }
        }

        /// <summary>Starts the node so that it sends its actual velocity in TPDO1.</summary>
        public void Initialize()
        {
            Bridge.SetNodeState(NodeId, NmtCommand.StartRemoteNode);
        }

        public double GetTargetVelocity()
        {
            return ReadReal32(TargetVelocityIndex, 0);
        }

        /// <summary>TPDO1 holds the actual velocity (REAL32).</summary>
        protected override void OnTpdo(int number, byte[] data)
        {
            if (number == 1 && data.Length >= 4)
            {
                UpdateActualVelocity(BitConverter.ToSingle(data, 0));
            }
        }

        private void UpdateActualVelocity(double velocity)
        {
            lock (velocityLock)
            {
                if (velocity.Equals(actualVelocity))
                {
                    return;
                }
                actualVelocity = velocity;
            }
            EventHandler<DoubleValueEventArgs> handler = ActualVelocityChanged;
            if (handler != null)
            {
                handler(this, new DoubleValueEventArgs(velocity));
            }
        }
    }
}
