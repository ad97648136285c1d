/*
 * Supplies this color table's long-text hints: grid-fitted anti-aliased text, multi-line drawing
 * and ellipsis trimming. Each getter returns Inherit when the render context is in the override
 * state, answers for any content kind in range, and otherwise throws ArgumentOutOfRangeException.
 */
namespace App.Borders;
public partial class RibbonColorTable : Rendering4.ColorTableBase
{
	/// <summary>
	/// Valid kinds run from 0 to 63, so this must cover every kind the getters should accept.
	/// </summary>
	private const int ContentKindCount = 64;

	[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override TextLayout.TextHintKind GetContentLongTextHint(ContentModel2.ContentKind kind, Styling4.RenderContext context)
	{
		// The override check runs before the range check, so an out-of-range kind yields Inherit
		// here instead of throwing.
		if (Utilities.ContextChecks.IsOverrideState(context))
		{
			return TextLayout.TextHintKind.Inherit;
		}
		if (IsKnownContentKind(kind))
		{
			return TextLayout.TextHintKind.AntiAliasGridFit;
		}
		throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
	}

	[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override Chrome.BackDrawMode GetContentLongTextMultiLine(ContentModel2.ContentKind kind, Styling4.RenderContext context)
	{
		if (Utilities.ContextChecks.IsOverrideState(context))
		{
			return Chrome.BackDrawMode.Inherit;
		}
		if (IsKnownContentKind(kind))
		{
			return Chrome.BackDrawMode.True;
		}
		throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
	}

	[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override TextTrimming.TrimResult GetContentLongTextTrim(ContentModel2.ContentKind kind, Styling4.RenderContext context)
	{
		if (Utilities.ContextChecks.IsOverrideState(context))
		{
			return TextTrimming.TrimResult.Inherit;
		}
		if (IsKnownContentKind(kind))
		{
			return TextTrimming.TrimResult.EllipsisCharacter;
		}
		throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
	}

	private static bool IsKnownContentKind(ContentModel2.ContentKind kind)
	{
		int value = (int)kind;
		// Casting to int also catches undefined enum values: 63 passes, while 64 or -1 fails.
		return value >= 0 && value < ContentKindCount;
	}
}
