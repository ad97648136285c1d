/*
 * Extends the four-colour matcher with a fifth colour, so a match holds only when the rectangle
 * and all five colours repeat.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using RectFourColorMatching;

namespace RectFiveColorMatching
{
	public partial class RectFiveColorMatcher : RectFourColorMatcher
	{
		public RectFiveColorMatcher()
		{
		}

		/// <summary>Remembers the rectangle and colours the cached drawing objects were made for.</summary>
		public RectFiveColorMatcher(Rectangle bounds, Color first, Color second, Color third, Color fourth, Color fifth)
			: base(bounds, first, second, third, fourth)
		{
			FifthColor = fifth;
		}

		public Color FifthColor;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool MatchesRectAndFiveColors(Rectangle bounds, Color first, Color second, Color third, Color fourth, Color fifth)
		{
			// The && short-circuits, but every lower level stores its values before returning and
			// the fifth is stored next, so all fields update either way.
			bool result = MatchesRectAndFourColors(bounds, first, second, third, fourth) && FifthColor.Equals(fifth);
			FifthColor = fifth;
			return result;
		}
	}
}
