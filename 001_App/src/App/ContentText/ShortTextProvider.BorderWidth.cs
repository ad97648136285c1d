using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using ControlModel;
using Rendering4;
using Styling4;
using Utilities;
using Resources2;

#nullable disable
namespace App.ContentText;

public partial class ShortTextProvider : ColorTableBase
{
  /// <summary>
  /// Highest accepted BorderPart value; the three methods reject anything outside 0 to 68 with
  /// ArgumentOutOfRangeException.
  /// </summary>
  private const int LastBorderPart = 68;

  [MethodImpl(MethodImplOptions.NoInlining)]
  public override int GetBorderWidth(BorderPart a, RenderContext b)
  {
    // When this context check holds, -1 is returned before the range check, so an out-of-range
    // part does not throw in that case.
    if (ContextChecks.fFRIPu7DcVj(b))
      return -1;
    int part = (int) a;
    if (part < 0 || part > LastBorderPart)
      throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
    // Parts 27 and 54 to 57 get width 0; every other valid part gets width 1.
    return part == 27 || part >= 54 && part <= 57 ? 0 : 1;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public override int GetBorderRounding(BorderPart a, RenderContext b)
  {
    if (ContextChecks.fFRIPu7DcVj(b))
      return -1;
    int part = (int) a;
    if (part < 0 || part > LastBorderPart)
      throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
    switch (part)
    {
      case 22:
      case 30:
        return 1;
      case 0:
      case 1:
      case 2:
      case 3:
      case 4:
      case 6:
      case 7:
      case 12:
      case 13:
      case 14:
      case 15:
      case 16:
      case 17:
      case 18:
      case 26:
      case 33:
        return 2;
      case 21:
      case 23:
      case 24:
        return 3;
      case 67:
      case 68:
        return 5;
      // Valid parts not listed above get no rounding.
      default:
        return 0;
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public override Image GetBorderImage(BorderPart a, RenderContext b)
  {
    if (ContextChecks.fFRIPu7DcVj(b))
      return (Image) null;
    int part = (int) a;
    if (part < 0 || part > LastBorderPart)
      throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
    // The range is still checked here, but a valid part always gets null.
    return (Image) null;
  }
}
