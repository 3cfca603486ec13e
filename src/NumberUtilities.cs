/*
 * Converts between text and integers. Each Parse method reads a hexadecimal string with no prefix
 * or sign and returns 0 for an empty string. On bad or out-of-range input it shows the parse error
 * in a message box and still returns 0, so a zero result may mean either. The two ToBinaryString
 * overloads write a value's bits, optionally grouped in fours.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Linq;
using System.Globalization;

namespace BridgeTest
{
    public class NumberUtilities
    {

        /// <summary>
        /// Accepts values 0 to FF only; "1FF" overflows, shows the message and yields 0. The byte
        /// result is widened to uint on return.
        /// </summary>
        public static uint ParseByte(String s)
        {
            byte retVal = 0;
            if (s != "")
            {
                try
                {
                    retVal = byte.Parse(s, NumberStyles.AllowHexSpecifier);
                }
               
                catch (FormatException fe)
                {
                    MessageBox.Show(fe.Message);
                    
                }
                catch (OverflowException oe)
                {
                    MessageBox.Show(oe.Message);
                }
            }
            return retVal;
        }

        public static int ParseInt(String s)
        {
            int retVal = 0;
            if (s != "")
            {
                try
                {
                    // Hex digits are read as a two's-complement bit pattern, so "FFFFFFFF" gives
                    // -1 and "7FFFFFFF" gives int.MaxValue.
                    retVal = Int32.Parse(s, NumberStyles.AllowHexSpecifier);
                }

                catch (FormatException fe)
                {
                    MessageBox.Show(fe.Message);

                }
                catch (OverflowException oe)
                {
                    MessageBox.Show(oe.Message);
                }
            }
            return retVal;
        }

        public static uint ParseUInt(String s)
        {
            uint retVal = 0;
            if (s != "")
            {
                try
                {
                    // Up to eight hex digits; "100000000" overflows and returns 0.
                    retVal = UInt32.Parse(s, NumberStyles.AllowHexSpecifier);
                }

                catch (FormatException fe)
                {
                    MessageBox.Show(fe.Message);

                }
                catch (OverflowException oe)
                {
                    MessageBox.Show(oe.Message);
                }
            }
            return retVal;
        }

        public static long ParseLong(String s)
        {
            Int64 retVal = 0;
            if (s != "")
            {
                try
                {
                    // As with ParseInt, sixteen F digits give -1.
                    retVal = Int64.Parse(s, NumberStyles.AllowHexSpecifier);
                }

                catch (FormatException fe)
                {
                    MessageBox.Show(fe.Message);

                }
                catch (OverflowException oe)
                {
                    MessageBox.Show(oe.Message);
                }
            }
            return retVal;
        }

        public static UInt64 ParseUInt64(String s)
        {
            UInt64 retVal = 0;
            if (s != "")
            {
                try
                {
                    retVal = UInt64.Parse(s, NumberStyles.AllowHexSpecifier);
                }

                catch (FormatException fe)
                {
                    MessageBox.Show(fe.Message);

                }
                catch (OverflowException oe)
                {
                    MessageBox.Show(oe.Message);
                }
            }
            return retVal;
        }
        
        public static String ToBinaryString(UInt32 number, bool insertSpace)
        {
            StringBuilder sb = new StringBuilder();
            int spaceCount = 0;
            // Walks bits from lowest to highest, inserting each digit at the front, so the
            // finished string reads most significant first.
            for (int i = 0; i < 32; i++)
            {
                // get i'th bit
                UInt32 bit = (UInt32)1 << i;
                // Once a bit's weight exceeds the number, no higher bit can be set, so the loop
                // stops. Bit 0 is always written, so 0 becomes "0". Example: 5 writes 1, 0, 1 and
                // stops at weight 8, giving "101".
                if ((bit > number) && (i != 0))
                    break;
                // A space goes in front of every fourth digit before that digit is written, so 18
                // yields "1 0010".
                if ((insertSpace) && ((i % 4) == 0) && (i != 0))
                {
                    sb.Insert(0, " ");
                    spaceCount++;
                }
                if ((bit & number) == bit)
                {
                    sb.Insert(0, "1");
                }
                else
                {
                    sb.Insert(0, "0");
                }
            }
            if (sb.Length == 0)
                sb.Append("0");
            if (insertSpace == true)
            {
                // Pads with leading zeros until the digit count, not counting spaces, is a
                // multiple of four: "1 0010" becomes "0001 0010", and 0 becomes "0000".
                while (((sb.Length - spaceCount) % 4) != 0)
                {
                    sb.Insert(0, "0");
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// Same algorithm as the 32-bit overload, running over up to 64 bits.
        /// </summary>
        public static String ToBinaryString(UInt64 number, bool insertSpace)
        {
            StringBuilder sb = new StringBuilder();
            int spaceCount = 0;
            for (int i = 0; i < 64; i++)
            {
                // get i'th bit
                UInt64 bit = (UInt64)1 << i;
                if ((bit > number) && (i != 0))
                    break;
                if ((insertSpace) && ((i % 4) == 0) && (i != 0))
                {
                    sb.Insert(0, " ");
                    spaceCount++;
                }
                if ((bit & number) == bit)
                {
                    sb.Insert(0, "1");
                }
                else
                {
                    sb.Insert(0, "0");
                }
            }
            if (sb.Length == 0)
                sb.Append("0");
            if (insertSpace == true)
            {
                while (((sb.Length - spaceCount) % 4) != 0)
                {
                    sb.Insert(0, "0");
                }
            }
            return sb.ToString();
        }
    }
}
