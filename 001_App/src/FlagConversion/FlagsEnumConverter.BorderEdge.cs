/*
 * Turns BorderEdge flag values into display text and back for a property grid or designer, with
 * text looked up from StringTable by number. ConvertTo emits a single "all" name when every edge
 * bit is set. Otherwise it joins the set edges in the fixed order Left, Top, Right, Bottom with a
 * separator, or emits a "none" name when no edge is set. ConvertFrom uses the same looked-up names
 * and tests them by substring, so the text's order and separators don't matter. Any other
 * destination type or source value goes to the base EnumConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
using AEUl6yGgPi4hpshiaytN;
using sLCUYA5kWRvtKGi53xf;
namespace FlagConversion;

internal class FlagsEnumConverter : EnumConverter
{
    public FlagsEnumConverter()
        : base(typeof(BorderEdge))
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
        if (destinationType != typeof(string))
        {
            return base.ConvertTo(context, culture, value, destinationType);
        }
        // Unboxing needs a boxed BorderEdge; a null value throws here.
        BorderEdge edges = (BorderEdge)value;
        // Tested before the single edges so a full set yields one name instead of four joined
        // ones.
        if ((edges & BorderEdge.All) == BorderEdge.All)
        {
            return StringTable.CFrA7zMD9sS(217924);
        }
        // For Left|Bottom this yields the Left name, one separator, then the Bottom name.
        StringBuilder stringBuilder = new StringBuilder();
        if ((edges & BorderEdge.Left) == BorderEdge.Left)
        {
            stringBuilder.Append(StringTable.CFrA7zMD9sS(192402));
        }
        if ((edges & BorderEdge.Top) == BorderEdge.Top)
        {
            if (stringBuilder.Length > 0)
            {
                stringBuilder.Append(StringTable.CFrA7zMD9sS(29546));
            }
            stringBuilder.Append(StringTable.CFrA7zMD9sS(192426));
        }
        if ((edges & BorderEdge.Right) == BorderEdge.Right)
        {
            if (stringBuilder.Length > 0)
            {
                stringBuilder.Append(StringTable.CFrA7zMD9sS(29546));
            }
            stringBuilder.Append(StringTable.CFrA7zMD9sS(192390));
        }
        if ((edges & BorderEdge.Bottom) == BorderEdge.Bottom)
        {
            if (stringBuilder.Length > 0)
            {
                stringBuilder.Append(StringTable.CFrA7zMD9sS(29546));
            }
            stringBuilder.Append(StringTable.CFrA7zMD9sS(192412));
        }
        // Only reached when none of the four edge bits is set, for example a value of 0.
        if (stringBuilder.Length == 0)
        {
            stringBuilder.Append(StringTable.CFrA7zMD9sS(121190));
        }
        return stringBuilder.ToString();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
    {
        if (!(value is string))
        {
            return base.ConvertFrom(context, culture, value);
        }
        string text = (string)value;
        // Starts at 0, so text that names no edge converts to no edges.
        BorderEdge result = 0;
        // The "all" name wins over anything else in the text and returns at once.
        if (text.Contains(StringTable.CFrA7zMD9sS(217924)))
        {
            return BorderEdge.All;
        }
        // The "none" name returns 0 even if edge names also appear in the text.
        if (text.Contains(StringTable.CFrA7zMD9sS(121190)))
        {
            return result;
        }
        // Each match ORs in its flag, so "Top" then "Left" and "Left" then "Top" give the same
        // result.
        if (text.Contains(StringTable.CFrA7zMD9sS(192402)))
        {
            result |= BorderEdge.Left;
        }
        if (text.Contains(StringTable.CFrA7zMD9sS(192426)))
        {
            result |= BorderEdge.Top;
        }
        if (text.Contains(StringTable.CFrA7zMD9sS(192390)))
        {
            result |= BorderEdge.Right;
        }
        if (text.Contains(StringTable.CFrA7zMD9sS(192412)))
        {
            result |= BorderEdge.Bottom;
        }
        return result;
    }
}
