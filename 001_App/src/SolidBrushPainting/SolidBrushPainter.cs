using System.Drawing;
using System.Drawing.Drawing2D;

namespace SolidBrushPainting
{
  /// <summary>
  /// Element which holds a border path, a solid fill brush and an edge pen.
  /// </summary>
  public class SolidBrushPainter : RectTwoColorMatching.RectTwoColorMatcher
  {
    #region Public members
    public GraphicsPath BorderPath;
    public SolidBrush SolidFillBrush;
    public Pen EdgePen;
    #endregion

    /// <summary>
    /// Creates a new element with the specified border colors.
    /// </summary>
    public SolidBrushPainter(Rectangle sourceRectangle, Color borderLightColor, Color borderShadowColor)
                        : base(sourceRectangle, borderLightColor, borderShadowColor)
    {
      Diagnostics2.Startup2.Log();
    }

    /// <summary>
    /// Frees all used resources.
    /// </summary>
    public override void Dispose(bool disposing)
    {
      // The border path is the only field checked. When it is set, the fill brush and edge pen
      // must be set too.
      if (BorderPath != null)
      {
				BorderPath.Dispose();
				SolidFillBrush.Dispose();
				EdgePen.Dispose();

				// Clearing the fields lets the null check above skip this block on a repeated
				// call.
				BorderPath = null;
				SolidFillBrush = null;
				EdgePen = null;
			}

			base.Dispose(disposing);
    }
  }
}
