using System.Drawing;
using System.Windows.Forms;

namespace Ribbon.Rendering
{
	// Moved out of RibbonTabRenderer.DockGuides.cs (the dock-guide piece, still out of the build) because the content layout of .TextLayout places glyphs with it.
	public partial class RibbonTabRenderer
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Point GetGlyphLocation(RightToLeft rightToLeft, Layout2.ShortTextResult horizontalAlignment, Layout2.ShortTextResult verticalAlignment, Size glyphSize, int spacing, ref Rectangle bounds)
		{
			// A horizontal glyph placement also reserves that glyph's space in bounds, so the
			// caller is left with the area still free for text. Vertical placement never changes
			// bounds.
			Point location = Point.Empty;
			// In right-to-left layouts Near and Far trade places, so a glyph set to Near lands on
			// the right edge. Center is the same in both directions.
			if (rightToLeft == RightToLeft.Yes)
			{
				if (horizontalAlignment == Layout2.ShortTextResult.Near)
				{
					horizontalAlignment = Layout2.ShortTextResult.Far;
				}
				else if (horizontalAlignment == Layout2.ShortTextResult.Far)
				{
					horizontalAlignment = Layout2.ShortTextResult.Near;
				}
			}
			switch (horizontalAlignment)
			{
				// Near takes space from the left edge, so X moves and Width shrinks. With X=10,
				// W=100, glyph 16 and spacing 4, the glyph is at X=10 and bounds becomes X=30,
				// W=80.
				case Layout2.ShortTextResult.Near:
					location.X = bounds.Left;
					bounds.X += glyphSize.Width + spacing;
					bounds.Width -= glyphSize.Width + spacing;
					break;
				// A centred glyph reserves no space, so whatever is laid out in bounds afterwards
				// can overlap it. Integer division rounds the offset down, so an odd gap leaves
				// the extra pixel on the right.
				case Layout2.ShortTextResult.Center:
					location.X = bounds.Left + (bounds.Width - glyphSize.Width) / 2;
					break;
				// Far takes space from the right edge, so only Width shrinks. With X=10, W=100 and
				// glyph 16, the glyph is at X=94 and W becomes 80 when spacing is 4.
				case Layout2.ShortTextResult.Far:
					location.X = bounds.Right - glyphSize.Width;
					bounds.Width -= glyphSize.Width + spacing;
					break;
			}
			switch (verticalAlignment)
			{
				case Layout2.ShortTextResult.Near:
					location.Y = bounds.Top;
					break;
				// With height 25 and glyph 16, the offset is 9/2 = 4, so the extra pixel goes
				// below.
				case Layout2.ShortTextResult.Center:
					location.Y = bounds.Top + (bounds.Height - glyphSize.Height) / 2;
					break;
				case Layout2.ShortTextResult.Far:
					location.Y = bounds.Bottom - glyphSize.Height;
					break;
			}
			return location;
		}
	}
}
