/*
 * Tests whether a string parses as a long.
 */
using System.Globalization;
using System.Runtime.CompilerServices;

namespace StringExtensions
{
    internal static class StringParsing
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsLong(this string str)
        {
            // "-42" gives true; "1e3", "1,000", null and out-of-range values give false.
            return long.TryParse(str, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out long result);
        }
    }
}
