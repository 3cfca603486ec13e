using System;

namespace Ellalin.Metrology.Can.DS401
{
    /// <summary>
    /// A 16-bit analog input (CiA 401 object 0x6401, read analog input 16-bit) reported a new value.
    /// </summary>
    public class AnalogInput16ChangedEventArgs : EventArgs
    {
        public AnalogInput16ChangedEventArgs(short input)
        {
            Input = input;
        }

        /// <summary>The input's new value, as the node reports it.</summary>
        public short Input { get; private set; }
    }
}
