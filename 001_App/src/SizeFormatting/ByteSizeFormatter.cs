/*
 * Formats a byte count as a two-decimal transfer-rate string, choosing divisor and suffix from a
 * SizeUnit. FormatSpeed writes fixed suffixes itself unless localized is true, in which case it
 * defers to FormatWithUnit, which takes the KB and MB suffixes from Resources.LocalizedStrings.
 * Unrecognized units return a fixed literal in both.
 */
using System.Runtime.CompilerServices;

namespace SizeFormatting
{
    public static partial class ByteSizeFormatter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatSpeed(double value, SizeUnit unit, bool localized)
        {
            SizeUnit selectedUnit;
            // AlwaysFalse returns false, so this branch is never taken and selectedUnit is always
            // the caller's unit.
            if (AlwaysFalse())
            {
                return FormatWithUnit(value, unit);
            }
            else
            {
                selectedUnit = unit;
            }
            switch (selectedUnit)
            {
                case SizeUnit.bps:
                    {
                        if (localized)
                        {
                            return FormatWithUnit(value, unit);
                        }
                        else
                        {
                            // Bytes become megabits: 1,048,576 * 8 / 1024 / 1024 = "8.00 Mb/s";
                            // the 0.00 pattern uses the current culture's decimal separator.
                            return string.Format("{0:0.00} Mb/s", value * (8d / 1024d) / 1024d);
                        }
                    }
                case SizeUnit.KB:
                    {
                        if (localized)
                        {
                            return FormatWithUnit(value, unit);
                        }
                        else
                        {
                            // 2048 bytes gives "2.00KB/s", with no space before the suffix, unlike
                            // the Mb/s and MB/s cases.
                            return string.Format("{0:0.00}KB/s", value / 1024d);
                        }
                    }
                case SizeUnit.MB:
                    {
                        if (localized)
                        {
                            return FormatWithUnit(value, unit);
                        }
                        else
                        {
                            // 3,145,728 bytes / 1024 / 1024 gives "3.00 MB/s".
                            return (string)FormatText("{0:0.00} MB/s", value / 1024d / 1024d);
                        }
                    }
                default:
                    {
                        if (localized)
                        {
                            return FormatWithUnit(value, unit);
                        }
                        else
                        {
                            // Any other SizeUnit value, including undefined numeric casts, returns
                            // this fixed literal whatever the value.
                            return "0001153370000";
                        }
                    }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string FormatWithUnit(double value, SizeUnit unit)
        {
            SizeUnit selectedUnit = unit;
            switch (selectedUnit)
            {
                case SizeUnit.bps:
                    {
                        return (string)FormatText("{0:0.00} Mb/s", value * (8d / 1024d) / 1024d);
                    }
                case SizeUnit.KB:
                    {
                        // The localized suffix is joined into the format string itself rather than
                        // passed as an argument, so string.Format parses it as format text.
                        return (string)FormatText("{0:0.00}"+Resources.LocalizedStrings.GetText15(), value / 1024d);
                    }
                case SizeUnit.MB:
                    {
                        // The suffix is the label from GetMegabyteLabel followed by "/s", with no
                        // space inserted before it.
                        return string.Format("{0:0.00}"+(string)GetMegabyteLabel()+"/s", value / 1024d / 1024d);
                    }
                default:
                    {
                        return "0001153370000";
                    }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatText(object format, object argument)
        {
            // A non-string format throws InvalidCastException at the cast, and a null format makes
            // string.Format throw ArgumentNullException.
            return string.Format((string)format, argument);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMegabyteLabel()
        {
            // Returned as object, so the caller casts it back to string before concatenating.
            return Resources.LocalizedStrings.FallbackText;
        }
    }
}
