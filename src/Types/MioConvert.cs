using System;
using System.Globalization;

namespace QuabeLor.Types
{
    /// <summary>
    /// Conversions between numbers and hexadecimal text.
    /// </summary>
    public static class MioConvert
    {
        /// <summary>
        /// Upper-case hex of value, zero-padded on the left to digits characters (longer values
        /// keep all their digits): LongToHex(10, 4) is "000A".
        /// </summary>
        public static string LongToHex(long value, int digits)
        {
            return value.ToString("X" + digits, CultureInfo.InvariantCulture);
        }

        /// <summary>Value of a hex text ("000A0001" is 655361); empty text is 0.</summary>
        public static long HexToLong(string hex)
        {
            if (string.IsNullOrEmpty(hex)) return 0;
            return long.Parse(hex, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
        }
    }
}
