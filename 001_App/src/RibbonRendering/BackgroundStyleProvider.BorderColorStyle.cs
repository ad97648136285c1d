/*
 * Supplies fixed border colour settings for each border part. Each of the three overrides first
 * returns an inherit result when the context is excluded, then throws for part values outside the
 * known range, and otherwise gives a constant answer: linear style, a 90 degree angle, and an
 * alignment looked up per part.
 */
using System;

namespace RibbonRendering
{
public partial class BackgroundStyleProvider : Rendering4.ColorTableBase
{

/// <summary>
/// Known parts are the integer values 0 to 68.
/// </summary>
private const int BorderPartCount = 69;

/// <summary>
/// Parts listed here align to the control. Any other known part aligns locally, so part 19 gives
/// Control and part 18 gives Local.
/// </summary>
private static readonly int[] ControlAlignedParts = { 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 31, 32, 34, 35, 36, 67, 68 };

/// <summary>
/// Casting to int rejects negative values and values of 69 or more, which an enum variable can
/// still hold.
/// </summary>
private static bool IsKnownPart(ControlModel.BorderPart part)
{
int value = (int)part;
return value >= 0 && value < BorderPartCount;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public override Styles3.BackColorStyle GetBorderColorStyle(ControlModel.BorderPart part, Styling4.RenderContext context)
{
// The exclusion check comes before validation, so an excluded context never throws, even for an
// unknown part.
if (Utilities.ContextChecks.IsExcluded(context))
{
return Styles3.BackColorStyle.Inherit;
}
if (!IsKnownPart(part))
{
throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
}
return Styles3.BackColorStyle.Linear;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public override Alignment.BorderImageAlign GetBorderColorAlign(ControlModel.BorderPart part, Styling4.RenderContext context)
{
if (Utilities.ContextChecks.IsExcluded(context))
{
return Alignment.BorderImageAlign.Inherit;
}
if (!IsKnownPart(part))
{
throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
}
return Array.IndexOf(ControlAlignedParts, (int)part) >= 0 ? Alignment.BorderImageAlign.Control : Alignment.BorderImageAlign.Local;
}

[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public override float GetBorderColorAngle(ControlModel.BorderPart part, Styling4.RenderContext context)
{
if (Utilities.ContextChecks.IsExcluded(context))
{
// -1 marks the excluded case, apart from the 90 returned for every known part.
return -1f;
}
if (!IsKnownPart(part))
{
throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
}
return 90f;
}

} //class BackgroundStyleProvider


} // namespace RibbonRendering
