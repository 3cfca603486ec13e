using System;

namespace BridgeTest
{
	public sealed class EllalinSerial
	{
		private bool ValidateEllalinSerialNumber(string serial)
		{
			if (serial == null)
				return false;

			if (serial.Length == 0)
				return false;


            string testString = serial.Trim();

			if (testString.Length < 9)          // require full 9-char serial number
				return false;

			if ( !char.IsLetter( testString, 0 ) || !char.IsLetter( testString, 1 ) )
				return false;

			UInt32 uweek = UInt32.MaxValue;
			try
			{
				// The year and sequence are parsed only to check that they are digits.
				UInt32.Parse( testString.Substring( 2, 2 ) );
				uweek = UInt32.Parse( testString.Substring( 4, 2 ) );
				UInt32.Parse( testString.Substring( 6, 3 ) );
			}
			catch ( System.FormatException )
			{
				return false;
			}

			// Week 53 would give a suffix of 5,300,000 and run into the next letter pair's block.
			if ( uweek > 52 )
				return false;

			return true;
		}


		public static UInt32 ParseEllalinSerialNumber(string serial)
		{
			if ( serial == null )
				throw new ArgumentNullException( "serial", "Serial number cannot be a null reference." );

			if ( serial.Length == 0)
				throw new ArgumentException( "Serial number cannot be the empty string." );

			serial = serial.Trim();

			string charPair = serial.Substring( 0, 2 ).ToUpper();		// 0-25   
			UInt32 retCode = (UInt32)(charPair[0] - 'A') * 26;			// 0-25
			retCode += (UInt32)( charPair[1] - 'A' );					// 0-25

			// Each letter pair gets a block of 5,300,000 codes, since the largest suffix is
			// 52*100000 + 99*1000 + 999 = 5,299,999. Pair "ZZ" (675) tops out at 3,582,799,999,
			// which still fits in a UInt32.
			retCode *= 5300000;											// multiply by number of 
																		// encodings for serial num suffix

			UInt32 iyear = UInt32.Parse( serial.Substring( 2, 2 ) );	// 0-99

			UInt32 uweek = UInt32.Parse( serial.Substring( 4, 2 ) );	// 0-52

			UInt32 uoffset = UInt32.Parse( serial.Substring( 6, 3 ) );	// 0-999

			// Week sits above year and offset, so "AB2310042" gives 1*5300000 + 10*100000 +
			// 23*1000 + 42 = 6,323,042.
			retCode += ( ( ( iyear * 1000 ) + ( uweek * 100000 ) + uoffset ) );

			return retCode;
		}

		public static string ParseEllalinSerialNumber(UInt32 encode)
		{
			// mod by 5,300,000 gives remainder of last year, week, etc.
			UInt32 suffix = encode - 5300000 * (encode / 5300000);
			// integer divide encode by 5300000, then divide by 26 for first letter, uletter:
			UInt32 uletter = (encode / 5300000) / 26;
			// offset by 65 for capital A
			char cletter = (char)( uletter + 65 );
			// subtract leading letter from index, leaving second letter:
			char nextletter = (char)( ( encode / 5300000 ) - ( uletter * 26 ) + 65 );

			// modulus 1000 gives least significant part, which is the offset
			UInt32 uoffset = suffix % 1000;
			// subtract off the offset part of the index
			suffix = suffix - uoffset;
			// divide by 1000 to drop offset
			suffix = suffix / 1000;
			// now modulo 100 will give the year
			UInt32 uyear = suffix % 100;
			// subtract off the year part of the index
			suffix = suffix - uyear;
			// divide by 100 to drop year
			suffix = suffix / 100;

			// now for week, we just divide to drop year and offset
			UInt32 uweek = suffix;
			// The padding puts back leading zeros, so year 5 comes out as "05" and sequence 42 as
			// "042".
			return String.Format( "{0}{1}{2:d2}{3:d2}{4:d3}", cletter, nextletter, uyear, uweek, uoffset );
		}
	}
}
