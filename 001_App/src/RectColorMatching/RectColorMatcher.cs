/*
 * Reports whether a rectangle and a colour equal those from the previous call, then remembers
 * them.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using Disposal;

namespace RectColorMatching
{
	public class RectColorMatcher : DisposableBase
	{
		public Rectangle LastRectangle;

		public Color LastColor;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool MatchesRectAndColor(Rectangle bounds, Color color)
		{
			// The result uses the previous values, and the new ones are stored even on a mismatch,
			// so a second identical call returns true.
			bool result = LastRectangle.Equals(bounds) && LastColor.Equals(color);
			LastRectangle = bounds;
			LastColor = color;
			return result;
		}
	}
}
