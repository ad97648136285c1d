using System.Drawing;
using System.Runtime.CompilerServices;
using RectThreeColorMatching;

namespace RectFourColorMatching
{
	public partial class RectFourColorMatcher : RectThreeColorMatcher
	{
		public Color FourthColor;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool MatchesRectAndFourColors(Rectangle bounds, Color first, Color second, Color third, Color fourth)
		{
			// The base comparison runs first, so every earlier value is updated whatever this
			// result is.
			bool result = MatchesRectAndThreeColors(bounds, first, second, third) && FourthColor.Equals(fourth);
			FourthColor = fourth;
			return result;
		}
	}
}
