using System;
using System.Threading;
using Ellalin.Metrology.Can.DS301;
using Ellalin.Metrology.Common;

namespace Ellalin.Metrology.Can.Device
{
    /// <summary>
    /// A single-channel uCAN temperature sensor. The node sends its temperature in TPDO1;
    /// TemperatureChanged is raised on the thread that created the sensor (the window's thread).
    /// </summary>
    public class UCanTemperatureSensor : CanDevice
    {
        /// <summary>Temperature, INTEGER16 in 0.1 degC, read-only.</summary>
        public const ushort TemperatureIndex = 0x2000;

        private const double DigitsPerDegree = 10.0;

        private readonly SynchronizationContext context;
        private readonly object sync = new object();
        private double temperature = double.NaN;

        public UCanTemperatureSensor(IDS301Device device) : base(device)
        {
            context = SynchronizationContext.Current;
        }

        public event EventHandler<DoubleValueEventArgs> TemperatureChanged;

        /// <summary>The temperature in degC, read from the node.</summary>
        public double Temperature
        {
            get
            {
                double value = ReadSigned(TemperatureIndex, 0, 2) / DigitsPerDegree;
                if (SetTemperature(value))
                {
                    RaiseTemperatureChanged(value);
                }
                return value;
            }
        }

        /// <summary>Starts the node, so that it reports its changes in TPDOs, and reads its values.</summary>
        public void Initialize()
        {
            Bridge.SetNodeState(NodeId, NmtCommand.StartRemoteNode);
            double value = ReadSigned(TemperatureIndex, 0, 2) / DigitsPerDegree;
            if (SetTemperature(value))
            {
                RaiseTemperatureChanged(value);
            }
        }

        protected override void OnTpdo(int number, byte[] data)
        {
            if (number == 1 && data.Length >= 2)
            {
                double value = BitConverter.ToInt16(data, 0) / DigitsPerDegree;
                if (SetTemperature(value))
                {
                    RaiseTemperatureChanged(value);
                }
            }
        }

        private bool SetTemperature(double value)
        {
            lock (sync)
            {
                bool changed = value != temperature;
                temperature = value;
                return changed;
            }
        }

        /// <summary>Posts the event to the creating thread, so its handlers may touch the window.</summary>
        private void RaiseTemperatureChanged(double value)
        {
            if (context != null)
            {
                context.Post(delegate { OnTemperatureChanged(value); }, null);
            }
            else
            {
                OnTemperatureChanged(value);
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
