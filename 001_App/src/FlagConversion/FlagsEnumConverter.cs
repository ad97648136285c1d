using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Runtime.CompilerServices;
namespace FlagConversion
{
  internal class FlagsEnumConverter : EnumConverter
  {
    public FlagsEnumConverter(System.Type type) : base(type)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, System.Type destinationType)
    {
      // Conversions to anything but string are left to the base enum handling.
      if ((object) destinationType != (object) typeof(string))
        return base.ConvertTo(context, culture, value, destinationType);
      CornerStyle style = (CornerStyle) value;
      // Only when every bit of All is set does the single all-corners text replace the list; a
      // partial set falls through to per-corner names.
      if ((style & CornerStyle.All) == CornerStyle.All)
        return Resources2.ResourceStrings.GetString2(251272);
      StringBuilder text = new StringBuilder();
      if ((style & CornerStyle.TopLeft) == CornerStyle.TopLeft)
        text.Append(Resources2.ResourceStrings.GetString2(225750));
      if ((style & CornerStyle.TopRight) == CornerStyle.TopRight)
      {
        // A separator goes only between names, never before the first one.
        if (text.Length > 0)
          text.Append(Resources2.ResourceStrings.GetString2(62322));
        text.Append(Resources2.ResourceStrings.GetString2(225774));
      }
      if ((style & CornerStyle.BottomLeft) == CornerStyle.BottomLeft)
      {
        if (text.Length > 0)
          text.Append(Resources2.ResourceStrings.GetString2(62322));
        text.Append(Resources2.ResourceStrings.GetString2(225738));
      }
      if ((style & CornerStyle.BottomRight) == CornerStyle.BottomRight)
      {
        if (text.Length > 0)
          text.Append(Resources2.ResourceStrings.GetString2(62322));
        text.Append(Resources2.ResourceStrings.GetString2(225760));
      }
      // No corner bits set, so the none text is written, which ConvertFrom maps back to zero.
      if (text.Length == 0)
        text.Append(Resources2.ResourceStrings.GetString2(154538));
      return (object) text.ToString();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
    {
      if (!(value is string))
        return base.ConvertFrom(context, culture, value);
      string text = (string) value;
      CornerStyle style = (CornerStyle) 0;
      // The all-corners text is tested first and returns at once, so any other names in the same
      // text are ignored.
      if (text.Contains(Resources2.ResourceStrings.GetString2(251272)))
        return (object) CornerStyle.All;
      // The none text wins over individual corner names; checked before them so it yields an empty
      // set.
      if (text.Contains(Resources2.ResourceStrings.GetString2(154538)))
        return (object) style;
      if (text.Contains(Resources2.ResourceStrings.GetString2(225750)))
        style |= CornerStyle.TopLeft;
      if (text.Contains(Resources2.ResourceStrings.GetString2(225774)))
        style |= CornerStyle.TopRight;
      if (text.Contains(Resources2.ResourceStrings.GetString2(225738)))
        style |= CornerStyle.BottomLeft;
      if (text.Contains(Resources2.ResourceStrings.GetString2(225760)))
        style |= CornerStyle.BottomRight;
      return (object) style;
    }
  }
}
