/*
 * Answers short-text alignment, angle and image queries with fixed values: an empty context gets a
 * fallback, a kind valued 0 to 63 gets one constant, and any other kind throws.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using Alignment;
using ContentModel2;
using Rendering4;
using Resources2;
using Styling4;
using Utilities;
namespace App.ContentText
{
	public partial class ShortTextProvider : ColorTableBase
	{
		/// <summary>
		/// Inclusive upper bound used by IsKnownContentKind.
		/// </summary>
		private const int LastContentKindValue = 63;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override BorderImageAlign GetContentShortTextColorAlign(ContentKind kind, RenderContext context)
		{
			// Checked before the kind, so an empty context returns the fallback even for an
			// out-of-range kind.
			if (ContextChecks.IsEmpty(context))
			{
				return BorderImageAlign.Default;
			}
			if (IsKnownContentKind(kind))
			{
				return BorderImageAlign.Center;
			}
			throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override float GetContentShortTextColorAngle(ContentKind kind, RenderContext context)
		{
			if (ContextChecks.IsEmpty(context))
			{
				return -1f;
			}
			if (IsKnownContentKind(kind))
			{
				return 90f;
			}
			throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Image GetContentShortTextImage(ContentKind kind, RenderContext context)
		{
			if (ContextChecks.IsEmpty(context))
			{
				return null;
			}
			if (IsKnownContentKind(kind))
			{
				// A known kind still yields no image, just as an empty context does.
				return null;
			}
			throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
		}

		private static bool IsKnownContentKind(ContentKind kind)
		{
			int value = (int)kind;
			// Inclusive range: a kind cast to 63 passes, while 64 or -1 fails.
			return value >= 0 && value <= LastContentKindValue;
		}
	}
}
