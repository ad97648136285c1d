/*
 * Each content-image override checks the context first and returns a fixed fallback, then throws
 * for kinds outside 0 to 63, then returns a fixed answer; the effect method uses a different
 * context check than the other two.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using Rendering4;
using ImageEffects;
using Layout2;
using ContentModel2;
using Styling4;

namespace RibbonRendering
{
	public partial class BackgroundStyleProvider : ColorTableBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ShortTextResult GetContentImageV(ContentKind kind, RenderContext context)
		{
			// When this check holds, -1 is returned before the kind is validated, so an invalid
			// kind raises no exception.
			if (kDEWwxJ6nc33dNIK8QyJ(context))
			{
				return (ShortTextResult)(-1);
			}
			if (!IsKnownContentKind(kind))
			{
				throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
			}
			return (ShortTextResult)1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ImageEffectKind GetContentImageEffect(ContentKind kind, RenderContext context)
		{
			if (Utilities.ContextChecks.fFRIPu7DcVj(context))
			{
				return (ImageEffectKind)0;
			}
			if (!IsKnownContentKind(kind))
			{
				throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
			}
			// Kind 37 yields 1 in every context; other kinds yield 2 only for context 1.
			if ((int)kind == 37)
			{
				return (ImageEffectKind)1;
			}
			if (context == (RenderContext)1)
			{
				return (ImageEffectKind)2;
			}
			return (ImageEffectKind)1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Color GetContentImageColorMap(ContentKind kind, RenderContext context)
		{
			// Both exits return Color.Empty, so only an out-of-range kind changes the outcome, by
			// throwing.
			if (kDEWwxJ6nc33dNIK8QyJ(context))
			{
				return Color.Empty;
			}
			if (!IsKnownContentKind(kind))
			{
				throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
			}
			return Color.Empty;
		}

		private static bool IsKnownContentKind(ContentKind kind)
		{
			int value = (int)kind;
			// Inclusive bounds: 63 passes, while 64 or -1 fails.
			return value >= 0 && value <= 63;
		}
	}
}
