/*
 * Base of the colour-matching chain: it remembers a rectangle and two colours, which are seeded by
 * the constructor or taken from the latest match call.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using Disposal;

namespace RectTwoColorMatching
{
	public partial class RectTwoColorMatcher : DisposableBase
	{
		public RectTwoColorMatcher()
		{
		}

		/// <summary>Remembers the rectangle and colours the cached drawing objects were made for.</summary>
		public RectTwoColorMatcher(Rectangle bounds, Color first, Color second)
		{
			LastRectangle = bounds;
			FirstColor = first;
			SecondColor = second;
		}

		public Rectangle LastRectangle;

		public Color FirstColor;

		public Color SecondColor;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool MatchesRectAndTwoColors(Rectangle bounds, Color first, Color second)
		{
			// The comparison uses the old key and the new key is then stored regardless, so the
			// result shows whether anything changed since the last call or construction.
			bool result = LastRectangle.Equals(bounds) && FirstColor.Equals(first) && SecondColor.Equals(second);
			LastRectangle = bounds;
			FirstColor = first;
			SecondColor = second;
			return result;
		}
	}
}
