using System;
using Ellalin.Metrology.Can.DS301;
using Ellalin.Metrology.Can.ErrorTracking;
using Ellalin.Metrology.Common;

namespace Ellalin.Metrology.Can.Device
{
    /// <summary>
    /// A two-channel temperature sensor. The node sends both channels in TPDO1; TemperatureChanged
    /// is raised on the bridge's receive thread for a TPDO, and on the reading thread when a read
    /// finds a new value.
    /// </summary>
    public class TemperatureSensor : CanDevice
    {
        /// <summary>Temperatures, array of INTEGER16 in 0.1 degC, sub-index = channel (1, 2).</summary>
        public const ushort TemperatureIndex = 0x2000;

        private const double DigitsPerDegree = 10.0;

        private readonly object sync = new object();
        private int currentChannel = 1;
        private double temperature = double.NaN;

        public TemperatureSensor(IDS301Device device) : base(device)
        {
        }

        public event EventHandler<DoubleValueEventArgs> TemperatureChanged;

        /// <summary>The channel read (1 or 2); set it before Initialize.</summary>
        public int CurrentChannel
        {
            get { return currentChannel; }
            set { currentChannel = value; }
        }

        /// <summary>The current channel's temperature in degC, read from the node.</summary>
        public double Temperature
        {
            get
            {
                double value = ReadSigned(TemperatureIndex, (byte)currentChannel, 2) / DigitsPerDegree;
                if (SetTemperature(value))
                {
                    OnTemperatureChanged(value);
                }
                return value;
            }
        }

        /// <summary>Starts the node, so that it reports its changes in TPDOs, and reads its values.</summary>
        public void Initialize()
        {
            Bridge.SetNodeState(NodeId, NmtCommand.StartRemoteNode);
            SetTemperature(ReadSigned(TemperatureIndex, (byte)currentChannel, 2) / DigitsPerDegree);
        }

        public override void Dispose()
        {
            CanErrorHandler.RemoveErrorHandler(this);
            base.Dispose();
        }

        protected override void OnTpdo(int number, byte[] data)
        {
            int offset = 2 * (currentChannel - 1);
            if (number == 1 && data.Length >= offset + 2)
            {
                double value = BitConverter.ToInt16(data, offset) / DigitsPerDegree;
                if (SetTemperature(value))
                {
                    OnTemperatureChanged(value);
                }
            }
        }

        /// <summary>Keeps the value; true when it differs from the last one.</summary>
        private bool SetTemperature(double value)
        {
            lock (sync)
            {
                bool changed = value != temperature;
                temperature = value;
                return changed;
            }
        }

        private void OnTemperatureChanged(double value)
        {
            EventHandler<DoubleValueEventArgs> handler = TemperatureChanged;
            if (handler != null)
            {
                handler(this, new DoubleValueEventArgs(value));
            }
        }
    }
}
