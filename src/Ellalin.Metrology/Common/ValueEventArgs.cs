using System;

namespace Ellalin.Metrology.Common
{
    public class Int32ValueEventArgs : EventArgs
    {
        public Int32ValueEventArgs(int value)
        {
            Value = value;
        }

        public int Value { get; private set; }
    }

    public class DoubleValueEventArgs : EventArgs
    {
        public DoubleValueEventArgs(double value)
        {
            Value = value;
        }

        public double Value { get; private set; }
    }
}
