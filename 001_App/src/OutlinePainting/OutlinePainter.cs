using System.Drawing;
using RectFiveColorMatching;
using System.Drawing.Drawing2D;

namespace OutlinePainting
{
  /// <summary>
  /// Element which holds two outline paths and their pens.
  /// </summary>
  public class OutlinePainter : RectFourColorMatching.RectFourColorMatcher
  {
    #region Public members
    public GraphicsPath OutlinePath;
    public GraphicsPath InnerOutlinePath;
    public Pen OutlinePen;
    public Pen InnerOutlinePen;
    #endregion

    /// <summary>
    /// Creates a new element.
    /// </summary>
    public OutlinePainter(Rectangle sourceRectangle, Color backColor, Color lightColor, Color mediumColor, Color shadowColor)
      : base(sourceRectangle, backColor, lightColor, mediumColor, shadowColor)
    {
      Diagnostics2.Startup2.Log();
    }

    /// <summary>
    /// Frees all used resources.
    /// </summary>
    public override void Dispose(bool disposing)
    {
      // The outline path is the only field checked. When it is set, the inner path and both pens
      // must be set too, or the calls below throw.
      if (OutlinePath != null)
      {
        OutlinePath.Dispose();
        InnerOutlinePath.Dispose();
        OutlinePen.Dispose();
        InnerOutlinePen.Dispose();

        // Clearing the fields makes a repeated Dispose skip this block.
        OutlinePath = null;
        InnerOutlinePath = null;
        OutlinePen = null;
        InnerOutlinePen = null;
      }

      base.Dispose(disposing);
    }
  }
}
