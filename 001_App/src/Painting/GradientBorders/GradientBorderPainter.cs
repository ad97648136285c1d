/*
 * Holds drawing state for gradient borders and linear styles: each class keeps the inputs it last
 * drew with, plus the GDI+ paths, brushes and pens built for them. Each comparison method checks
 * new inputs against the stored ones and then overwrites them, so its result tells whether
 * anything changed since the previous call. Each Dispose override releases the held graphics
 * objects, clears the fields, then calls the base Dispose.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace Painting.GradientBorders
{
    public class GradientBorderPainter : RenderBase
    {
        public BorderSide LastOrientation = default;

        public GraphicsPath OuterPath = default;

        public GraphicsPath InnerPath = default;

        public GraphicsPath FillPath = default;

        public SolidBrush FillBrush = default;

        public LinearGradientBrush GradientBrush = default;

        public Pen BorderPen = default;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool StateMatches(Rectangle bounds, Color startColor, Color midColor, Color endColor, Color borderColor, BorderSide orientation)
        {
            bool matches = g7HRujuajsn.Equals(bounds)
                && NrmRuYqGEKE.Equals(startColor)
                && PZXRuv8tdAy.Equals(midColor)
                && Yh4Ru0JTtTv.Equals(endColor)
                && riFRuV7Fc0h.Equals(borderColor)
                && orientation == LastOrientation;

            g7HRujuajsn = bounds;
            NrmRuYqGEKE = startColor;
            PZXRuv8tdAy = midColor;
            Yh4Ru0JTtTv = endColor;
            riFRuV7Fc0h = borderColor;
            LastOrientation = orientation;
            return matches;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose(bool disposing)
        {
            // InnerPath gates the whole set; because every field is nulled below, a second Dispose
            // call finds it null and goes straight to the base.
            if (InnerPath != null)
            {
                OuterPath.Dispose();
                DisposePath(InnerPath);
                FillPath.Dispose();
                DisposeBrush(FillBrush);
                GradientBrush.Dispose();
                DisposePen(BorderPen);
                OuterPath = null;
                InnerPath = null;
                FillPath = null;
                FillBrush = null;
                GradientBrush = null;
                BorderPen = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Casts to GraphicsPath before disposing, so an argument of another type throws
        /// InvalidCastException; the brush and pen helpers cast the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposePath(object path)
        {
            ((GraphicsPath)path).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeBrush(object brush)
        {
            ((Brush)brush).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposePen(object pen)
        {
            ((Pen)pen).Dispose();
        }
    }
}

namespace Painting.PathGradientBorders
{
  public class PathGradientBorderPainter : GradientBase
  {
    public BorderSide LastOrientation = default;

    public RectangleF OuterBounds = default;

    public RectangleF InnerBounds = default;

    public GraphicsPath OuterPath = default;

    public GraphicsPath InnerPath = default;

    public GraphicsPath FillPath = default;

    public SolidBrush FillBrush = default;

    public LinearGradientBrush GradientBrush = default;

    public PathGradientBrush PathBrush = default;

    public Pen BorderPen = default;

    public Pen HighlightPen = default;

    /// <summary>
    /// Returns true only when GuVRuqIRGcK returns true for the bounds and three colours and the
    /// orientation equals the stored one. LastOrientation is updated on every call, even when the
    /// first test already failed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool CheckStyleChanged(Rectangle bounds, Color startColor, Color midColor, Color endColor, BorderSide orientation)
    {
      bool l = GuVRuqIRGcK(bounds, startColor, midColor, endColor) && orientation == LastOrientation;
      LastOrientation = orientation;
      return l;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Dispose(bool disposing)
    {
      // OuterPath gates the set of paths, brushes and pens; PathBrush has its own null check, so
      // the rest are released even when it was never created.
      if (OuterPath != null)
      {
        DisposePath(OuterPath);
        InnerPath.Dispose();
        FillPath.Dispose();
        DisposeBrush(FillBrush);
        DisposeBrush(GradientBrush);
        DisposePen(BorderPen);
        HighlightPen.Dispose();
        OuterPath = null;
        InnerPath = null;
        FillPath = null;
        FillBrush = null;
        GradientBrush = null;
        BorderPen = null;
        HighlightPen = null;
        if (PathBrush != null)
        {
          PathBrush.Dispose();
          PathBrush = null;
        }
      }

      base.Dispose(disposing);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void DisposePath(object path)
    {
      ((GraphicsPath) path).Dispose();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void DisposeBrush(object brush)
    {
      ((Brush) brush).Dispose();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void DisposePen(object pen)
    {
      ((Pen) pen).Dispose();
    }
  }
}

namespace Painting.LinearStyles
{
  public class LinearStyleState : StyleStateBase
  {
    public RectangleF PreviousBounds = default;

    public RectangleF LastInnerBounds = default;

    public Color StartColor = default;

    public Color MidColor = default;

    public Color EndColor = default;

    public Color BorderColor = default;

    public BorderSide LastDirection = default;

    public RectangleF GradientBounds = default;

    public LinearGradientBrush FillBrush = default;

    public LinearGradientBrush BorderBrush = default;

    /// <summary>
    /// Compares two rectangles, four colours and a direction with the stored ones, then overwrites
    /// all seven. Example: with stored bounds 0,0,10,10, a call with 0,0,10,12 returns false and
    /// stores the new bounds, and repeating that same call returns true.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool HasSameState(RectangleF bounds, RectangleF innerBounds, Color startColor, Color midColor, Color endColor, Color borderColor, BorderSide direction)
    {
      bool x = PreviousBounds.Equals(bounds)
        && LastInnerBounds.Equals(innerBounds)
        && StartColor.Equals(startColor)
        && MidColor.Equals(midColor)
        && EndColor.Equals(endColor)
        && BorderColor.Equals(borderColor)
        && LastDirection == direction;

      PreviousBounds = bounds;
      LastInnerBounds = innerBounds;
      StartColor = startColor;
      MidColor = midColor;
      EndColor = endColor;
      BorderColor = borderColor;
      LastDirection = direction;
      return x;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Dispose(bool disposing)
    {
      // BorderBrush gates both brushes; nulling them means a repeated Dispose skips straight to
      // the base.
      if (BorderBrush != null)
      {
        DisposeBrush(BorderBrush);
        FillBrush.Dispose();
        BorderBrush = null;
        FillBrush = null;
      }

      base.Dispose(disposing);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void DisposeBrush(object brush)
    {
      ((Brush) brush).Dispose();
    }
  }
}
