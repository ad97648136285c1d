/*
 * Adds a third colour to the two-colour match, with the same compare-then-store behaviour.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using RectTwoColorMatching;

namespace RectThreeColorMatching
{
	public partial class RectThreeColorMatcher : RectTwoColorMatcher
	{
		public RectThreeColorMatcher()
		{
		}

		/// <summary>Remembers the rectangle and colours the cached drawing objects were made for.</summary>
		public RectThreeColorMatcher(Rectangle bounds, Color first, Color second, Color third)
			: base(bounds, first, second)
		{
			ThirdColor = third;
		}

		public Color ThirdColor;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool MatchesRectAndThreeColors(Rectangle bounds, Color first, Color second, Color third)
		{
			// The lower levels run first; when they already fail, the third colour is not
			// compared, but it is still stored next.
			bool result = MatchesRectAndTwoColors(bounds, first, second) && ThirdColor.Equals(third);
			ThirdColor = third;
			return result;
		}
	}
}
