using System.Drawing;
using RectFiveColorMatching;
using System.Drawing.Drawing2D;

namespace DualGradientPainting
{
  /// <summary>
  /// Element which holds a top and a bottom gradient brush.
  /// </summary>
  public class DualGradientPainter : RectFourColorMatching.RectFourColorMatcher
  {
    #region Public members
    public Rectangle FillBounds;
    public Rectangle BorderBounds;
    public LinearGradientBrush TopGradientBrush;
    public LinearGradientBrush BottomGradientBrush;
    #endregion

    /// <summary>
    /// Creates a new element.
    /// </summary>
    public DualGradientPainter(Rectangle sourceRectangle, Color backColor, Color lightColor, Color mediumColor, Color shadowColor):base(sourceRectangle, backColor, lightColor, mediumColor, shadowColor)
    {
      Diagnostics2.Startup2.Log();
    }

    /// <summary>
    /// Frees all used resources.
    /// </summary>
    public override void Dispose(bool disposing)
    {
			// The top brush is the only field checked. When it is set, the bottom brush must be
			// set too.
			if (TopGradientBrush != null)
      {
				TopGradientBrush.Dispose();
        BottomGradientBrush.Dispose();

				TopGradientBrush = null;
        BottomGradientBrush = null;
			}

			// The fill and border bounds are plain rectangles and hold no resources to release.
			base.Dispose(disposing);
		}
  }
}
