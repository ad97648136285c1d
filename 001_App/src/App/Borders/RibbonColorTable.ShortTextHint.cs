/*
 * Answers three short-text questions for a content kind: which hint kind applies, which prefix
 * result applies, and which multi-line draw mode to use. All three throw
 * ArgumentOutOfRangeException for kinds outside 0 to LastContentKind unless an earlier state or
 * context check returns first.
 */
namespace App.Borders
{
	public partial class RibbonColorTable : Rendering4.ColorTableBase
	{
		private const int LastContentKind = 63;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override TextLayout.TextHintKind GetContentShortTextHint(ContentModel2.ContentKind kind, Styling4.RenderContext context)
		{
			CheckLayoutState();
			// When the hint or context check fails, -1 is returned before the range check, so an
			// invalid kind does not throw in that case.
			if (!CheckHintState())
			{
				return (TextLayout.TextHintKind)(-1);
			}
			if (IsContextRestricted(context))
			{
				return (TextLayout.TextHintKind)(-1);
			}
			if ((int)kind < 0 || (int)kind > LastContentKind)
			{
				throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
			}
			return (TextLayout.TextHintKind)2;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override TextPrefixes.PrefixResult GetContentShortTextPrefix(ContentModel2.ContentKind kind, Styling4.RenderContext context)
		{
			if (Utilities.ContextChecks.IsSpecialContext(context))
			{
				CheckHintState();
				if (!CheckLayoutState())
				{
					return (TextPrefixes.PrefixResult)(-1);
				}
				// In a special context the kind is reset to the default value 0, which matches no
				// case below and so yields 1.
				kind = default(ContentModel2.ContentKind);
			}
			switch ((int)kind)
			{
			// The listed kinds return 0. Other kinds in range, such as 21, 37 or 63, reach the
			// final return of 1.
			case 19:
			case 20:
			case 23:
			case 24:
			case 25:
			case 26:
			case 27:
			case 28:
			case 29:
			case 30:
			case 31:
			case 32:
			case 33:
			case 34:
			case 35:
			case 36:
			case 38:
			case 39:
			case 40:
			case 46:
			case 47:
			case 48:
				return (TextPrefixes.PrefixResult)0;
			}
			if ((int)kind < 0 || (int)kind > LastContentKind)
			{
				throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
			}
			return (TextPrefixes.PrefixResult)1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override Chrome.BackDrawMode GetContentShortTextMultiLine(ContentModel2.ContentKind kind, Styling4.RenderContext context)
		{
			if (Utilities.ContextChecks.IsSpecialContext(context))
			{
				CheckHintState();
				if (!CheckLayoutState())
				{
					return (Chrome.BackDrawMode)0;
				}
				// After this reset the result is 1. A failed layout check above returns 0 instead.
				kind = default(ContentModel2.ContentKind);
			}
			if ((int)kind < 0 || (int)kind > LastContentKind)
			{
				throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
			}
			return (Chrome.BackDrawMode)1;
		}
	}
}
