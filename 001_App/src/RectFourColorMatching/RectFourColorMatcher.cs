/*
 * Adds a fourth remembered colour on top of the three-colour matcher; the constructor seeds it,
 * and the match method compares it and then overwrites it.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using RectThreeColorMatching;

namespace RectFourColorMatching
{
	public partial class RectFourColorMatcher : RectThreeColorMatcher
	{
		public RectFourColorMatcher()
		{
		}

		/// <summary>Remembers the rectangle and colours the cached drawing objects were made for.</summary>
		public RectFourColorMatcher(Rectangle bounds, Color first, Color second, Color third, Color fourth)
			: base(bounds, first, second, third)
		{
			FourthColor = fourth;
		}

		public Color FourthColor;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool MatchesRectAndFourColors(Rectangle bounds, Color first, Color second, Color third, Color fourth)
		{
			// For example, with a stored fourth colour of Red, a call with Blue returns false, and
			// the next call with Blue returns true if nothing else changed.
			bool result = MatchesRectAndThreeColors(bounds, first, second, third) && FourthColor.Equals(fourth);
			FourthColor = fourth;
			return result;
		}
	}
}
