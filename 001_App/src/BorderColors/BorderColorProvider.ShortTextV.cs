/*
 * Answers, per content kind, whether short text applies in the vertical and multi-line horizontal
 * cases: an inactive context yields Default, an out-of-range kind throws, otherwise the answer is
 * fixed.
 */
using System;
using System.Runtime.CompilerServices;
using Layout2;
using Styling4;
using Resources2;
using Rendering4;
using ContentModel2;
using Utilities;

namespace BorderColors
{
	public partial class BorderColorProvider : ColorTableBase
	{
		private const int ContentKindCount = 64;

		private const int PlainContentKind = 47;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ShortTextResult GetContentShortTextV(ContentKind kind, RenderContext context)
		{
			// Runs before the range check, so an inactive context returns Default even for an
			// invalid kind.
			if (ContextChecks.IsInactive(context))
			{
				return ShortTextResult.Default;
			}
			int value = (int)kind;
			// Valid kinds are 0 through 63; for example, 64 or -1 throws.
			if (value < 0 || value >= ContentKindCount)
			{
				throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
			}
			// Only kind 47 gets False.
			return value == PlainContentKind ? ShortTextResult.False : ShortTextResult.True;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ShortTextResult GetContentShortTextMultiLineH(ContentKind kind, RenderContext context)
		{
			if (ContextChecks.IsInactive(context))
			{
				return ShortTextResult.Default;
			}
			int value = (int)kind;
			if (value < 0 || value >= ContentKindCount)
			{
				throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
			}
			// Every valid kind gets False here.
			return ShortTextResult.False;
		}
	}
}
