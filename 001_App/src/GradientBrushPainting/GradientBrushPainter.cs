using System.Drawing;
using System.Drawing.Drawing2D;

namespace GradientBrushPainting
{
  /// <summary>
  /// Element which holds a linear gradient brush.
  /// </summary>
  public class GradientBrushPainter : RectTwoColorMatching.RectTwoColorMatcher
  {
    #region Public members
    public LinearGradientBrush GradientBrush;
    #endregion

    /// <summary>
    /// Creates a new element with the specified border colors.
    /// </summary>
    public GradientBrushPainter(Rectangle sourceRectangle, Color borderLightColor, Color borderShadowColor)
      : base(sourceRectangle, borderLightColor, borderShadowColor)
    {
      Diagnostics2.Startup2.Log();
    }

    /// <summary>
    /// Frees all used resources.
    /// </summary>
    public override void Dispose(bool disposing)
    {
      // The null check together with the reset below lets Dispose run more than once without
      // disposing the brush twice.
      if (GradientBrush != null)
      {
				GradientBrush.Dispose();

				GradientBrush = null;
			}

			base.Dispose(disposing);
    }
  }
}
