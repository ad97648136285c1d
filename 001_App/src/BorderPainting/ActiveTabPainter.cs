/*
 * Holds the GDI+ paths, brushes and pen for a tab border whose top corners are cut by short
 * diagonals, plus an elliptic highlight whose edge fades to transparent. PaintBorder only builds
 * the geometry and the highlight brush; it draws nothing, so a caller calls it first and then
 * paints with the public fields. Dispose releases everything together, but only once TopEdgePath
 * has been built.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BorderPainting
{
  /// <summary>
  /// Draws a border with rounded top corners and an elliptic highlight.
  /// </summary>
  public class ActiveTabPainter : RectTwoColorMatching.RectTwoColorMatcher
  {
    #region Public members
    public GraphicsPath TopEdgePath;
    public GraphicsPath OuterPath;
    public GraphicsPath InnerPath;
    public GraphicsPath EllipsePath;
    public PathGradientBrush HighlightBrush;
    public Rectangle HighlightBounds;
    public Pen BorderPen;
    public Brush FillBrush;
    public LinearGradientBrush GradientBrush;
    #endregion

    /// <summary>
    /// Creates a new element with the specified border colors.
    /// </summary>
    public ActiveTabPainter(Rectangle sourceRectangle, Color borderLightColor, Color borderShadowColor)
      : base(sourceRectangle, borderLightColor, borderShadowColor)
    {
      Diagnostics2.Startup2.Log();
    }

    /// <summary>
    /// Builds the border paths and the highlight for the specified rectangle.
    /// </summary>
    /// <param name="bounds">The rectangle containing the skin element.</param>
    /// <param name="context">The render context.</param>
    public void PaintBorder(Rectangle bounds, Styling4.RenderContext context)
    {
      TopEdgePath = new GraphicsPath();
      // Runs from the bottom left up, across the top and down the right side, stopping at Bottom -
      // 2; for bounds (0,0,80,24) the points are (0,22), (0,1.75), (1,0), (78,0), (79,1.75),
      // (79,22).
      TopEdgePath.AddLine(bounds.Left, bounds.Bottom - 2, bounds.Left, bounds.Top + 1.75f);
      TopEdgePath.AddLine(bounds.Left, bounds.Top + 1.75f, bounds.Left + 1, bounds.Top);
      TopEdgePath.AddLine(bounds.Left + 1, bounds.Top, bounds.Right - 2, bounds.Top);
      TopEdgePath.AddLine(bounds.Right - 2, bounds.Top, bounds.Right - 1, bounds.Top + 1.75f);
      TopEdgePath.AddLine(bounds.Right - 1, bounds.Top + 1.75f, bounds.Right - 1, bounds.Bottom - 2);

      // Same outline as TopEdgePath but reaching one pixel lower, to Bottom - 1 (23 in the 80x24
      // example).
      OuterPath = new GraphicsPath();
      OuterPath.AddLine(bounds.Left, bounds.Bottom - 1, bounds.Left, bounds.Top + 1.75f);
      OuterPath.AddLine(bounds.Left, bounds.Top + 1.75f, bounds.Left + 1, bounds.Top);
      OuterPath.AddLine(bounds.Left + 1, bounds.Top, bounds.Right - 2, bounds.Top);
      OuterPath.AddLine(bounds.Right - 2, bounds.Top, bounds.Right - 1, bounds.Top + 1.75f);
      OuterPath.AddLine(bounds.Right - 1, bounds.Top + 1.75f, bounds.Right - 1, bounds.Bottom - 1);

      // Spreads the ellipse past both sides and into the lower half; for 80x24 this gives (-10,
      // 10, 96, 28), so the brush's center point works out to (38, 24) through integer division.
      HighlightBounds = new Rectangle(bounds.Left - bounds.Width / 8, bounds.Top + bounds.Height / 2 - 2, bounds.Width + bounds.Width / 5, bounds.Height + 4);
      EllipsePath = new GraphicsPath();
      EllipsePath.AddEllipse(HighlightBounds);
      HighlightBrush = new PathGradientBrush(EllipsePath);
      HighlightBrush.CenterPoint = new PointF(HighlightBounds.Left + HighlightBounds.Width / 2, HighlightBounds.Top + HighlightBounds.Height / 2);
      HighlightBrush.SurroundColors = new Color[] { Color.Transparent };

      // Shrinks the local copy only, since Rectangle is a struct; the caller's rectangle is
      // unchanged. For (0,0,80,24) it becomes (2,2,77,22).
      bounds.X += 2;
      bounds.Y += 2;
      bounds.Width -= 3;
      bounds.Height -= 2;

      InnerPath = new GraphicsPath();
      // The left corner drops by 1 rather than 1.75, so its diagonal is steeper than the right
      // one: (2,23), (2,3), (3,2), (77,2), (78,3.75), (78,23).
      InnerPath.AddLine(bounds.Left, bounds.Bottom - 1, bounds.Left, bounds.Top + 1f);
      InnerPath.AddLine(bounds.Left, bounds.Top + 1f, bounds.Left + 1, bounds.Top);
      InnerPath.AddLine(bounds.Left + 1, bounds.Top, bounds.Right - 2, bounds.Top);
      InnerPath.AddLine(bounds.Right - 2, bounds.Top, bounds.Right - 1, bounds.Top + 1.75f);
      InnerPath.AddLine(bounds.Right - 1, bounds.Top + 1.75f, bounds.Right - 1, bounds.Bottom - 1);
    }

    /// <summary>
    /// Frees all used resources.
    /// </summary>
    public override void Dispose(bool disposing)
    {
			// TopEdgePath acts as the marker that PaintBorder has run. Setting the fields to null
			// afterwards makes a second Dispose skip this block.
			if (TopEdgePath != null)
      {
        TopEdgePath.Dispose();
        OuterPath.Dispose();
        InnerPath.Dispose();
        EllipsePath.Dispose();
        HighlightBrush.Dispose();

        BorderPen.Dispose();
        FillBrush.Dispose();
        GradientBrush.Dispose();

        TopEdgePath = null;

        OuterPath = null;
        InnerPath = null;
        EllipsePath = null;
        HighlightBrush = null;

        BorderPen = null;
        FillBrush = null;
        GradientBrush = null;
      }

			// Reached on every call, whether or not any resources were built.
			base.Dispose(disposing);
    }
  }
}
