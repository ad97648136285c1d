using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using PaintContexts;
using TextDrawing;

namespace Ribbon.Rendering
{
    /// <summary>
    /// Effect fills of the tab background: each fills the path inside the bounds with GDI+ gradients
    /// of the two back colours, turned for the bar orientation, and hands back the shared item.
    /// </summary>
    internal static class BorderPainters
    {
        /// <summary>The gradient angle that runs from the bar side outwards.</summary>
        internal static float AngleFor(BarOrientation orientation)
        {
            switch (orientation)
            {
                case BarOrientation.Bottom: return 270f;
                case BarOrientation.Left: return 0f;
                case BarOrientation.Right: return 180f;
                default: return 90f;
            }
        }

        private static RectangleF Grow(Rectangle r) { return new RectangleF(r.X - 1, r.Y - 1, r.Width + 2, r.Height + 2); }

        internal static void FillLinear(PaintContext context, Rectangle bounds, Color color1, Color color2, BarOrientation orientation, GraphicsPath path, Blend blend)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0) return;
            using (LinearGradientBrush brush = new LinearGradientBrush(Grow(bounds), color1, color2, AngleFor(orientation)))
            {
                if (blend != null) brush.Blend = blend;
                context.GetGraphics().FillPath(brush, path);
            }
        }

        /// <summary>Fills with color1 at the centre fading to color2 at the edges; focus widens the centre; hatch lays a light cross over it.</summary>
        internal static void FillCenter(PaintContext context, Rectangle bounds, Color center, Color surround, GraphicsPath path, float focus, bool hatch)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0) return;
            Graphics g = context.GetGraphics();
            using (GraphicsPath ellipse = new GraphicsPath())
            {
                RectangleF r = Grow(bounds);
                ellipse.AddEllipse(r.X - r.Width / 4, r.Y - r.Height / 4, r.Width * 1.5f, r.Height * 1.5f);
                using (SolidBrush back = new SolidBrush(surround))
                    g.FillPath(back, path);
                using (PathGradientBrush brush = new PathGradientBrush(ellipse))
                {
                    brush.CenterColor = center;
                    brush.SurroundColors = new Color[] { surround };
                    if (focus > 0f) brush.FocusScales = new PointF(focus, focus);
                    g.FillPath(brush, path);
                }
            }
            if (hatch)
            {
                using (HatchBrush brush = new HatchBrush(HatchStyle.DiagonalCross, Color.FromArgb(40, surround), Color.Transparent))
                    g.FillPath(brush, path);
            }
        }

        /// <summary>A linear gradient with a light gloss over the part of the tab on the bar's far side; split is that part's share.</summary>
        internal static void FillGloss(PaintContext context, Rectangle bounds, Color color1, Color color2, BarOrientation orientation, GraphicsPath path, float split, int glossAlpha)
        {
            FillLinear(context, bounds, color1, color2, orientation, path, null);
            if (bounds.Width <= 0 || bounds.Height <= 0) return;
            Rectangle gloss = bounds;
            switch (orientation)
            {
                case BarOrientation.Bottom: gloss.Height = Math.Max(1, (int)(bounds.Height * split)); gloss.Y = bounds.Bottom - gloss.Height; break;
                case BarOrientation.Left: gloss.Width = Math.Max(1, (int)(bounds.Width * split)); break;
                case BarOrientation.Right: gloss.Width = Math.Max(1, (int)(bounds.Width * split)); gloss.X = bounds.Right - gloss.Width; break;
                default: gloss.Height = Math.Max(1, (int)(bounds.Height * split)); break;
            }
            Graphics g = context.GetGraphics();
            Region old = g.Clip;
            g.SetClip(gloss, CombineMode.Intersect);
            using (LinearGradientBrush brush = new LinearGradientBrush(Grow(gloss), Color.FromArgb(glossAlpha, Color.White), Color.FromArgb(glossAlpha / 4, Color.White), AngleFor(orientation)))
                g.FillPath(brush, path);
            g.Clip = old;
        }

        internal static IDisposable PaintSolidCenter(PaintContext c, Rectangle r, Color c1, Color c2, BarOrientation o, GraphicsPath p, IDisposable item) { FillCenter(c, r, c1, c2, p, 0.7f, false); return item; }
        internal static IDisposable PaintBlendCenterStar(PaintContext c, Rectangle r, Color c1, Color c2, BarOrientation o, GraphicsPath p, IDisposable item) { FillCenter(c, r, c1, c2, p, 0.2f, false); return item; }
        internal static IDisposable PaintDiffusionHatch(PaintContext c, Rectangle r, Color c1, Color c2, BarOrientation o, GraphicsPath p, IDisposable item) { FillGloss(c, r, c1, c2, o, p, 0.5f, 80); FillCenter(c, r, Color.Transparent, Color.Transparent, p, 0f, true); return item; }
        internal static IDisposable PaintDiffusionSoftHatch(PaintContext c, Rectangle r, Color c1, Color c2, BarOrientation o, GraphicsPath p, IDisposable item) { FillGloss(c, r, c1, c2, o, p, 0.5f, 40); FillCenter(c, r, Color.Transparent, Color.Transparent, p, 0f, true); return item; }
        internal static IDisposable PaintGlossy(PaintContext c, Rectangle r, Color c1, Color c2, BarOrientation o, GraphicsPath p, IDisposable item) { FillGloss(c, r, c1, c2, o, p, 0.5f, 160); return item; }
        internal static IDisposable PaintWaterSharp(PaintContext c, Rectangle r, Color c1, Color c2, BarOrientation o, GraphicsPath p, IDisposable item) { FillGloss(c, r, c1, c2, o, p, 0.4f, 200); return item; }
        internal static IDisposable PaintRipple(PaintContext c, Rectangle r, Color c1, Color c2, BarOrientation o, GraphicsPath p, IDisposable item)
        {
            FillLinear(c, r, c1, c2, o, p, null);
            using (HatchBrush brush = new HatchBrush(HatchStyle.Wave, Color.FromArgb(50, Color.White), Color.Transparent))
                c.GetGraphics().FillPath(brush, p);
            return item;
        }
        internal static IDisposable PaintSatin(PaintContext c, Rectangle r, Color c1, Color c2, BarOrientation o, GraphicsPath p, IDisposable item) { FillGloss(c, r, c1, c2, o, p, 0.6f, 50); return item; }
        internal static IDisposable PaintFrost(PaintContext c, Rectangle r, Color c1, Color c2, BarOrientation o, GraphicsPath p, IDisposable item) { FillGloss(c, r, c1, c2, o, p, 1f, 90); return item; }
        internal static IDisposable PaintMetal(PaintContext c, Rectangle r, Color c1, Color c2, BarOrientation o, GraphicsPath p, IDisposable item)
        {
            Blend blend = new Blend(4);
            blend.Factors = new float[] { 0f, 1f, 0.3f, 1f };
            blend.Positions = new float[] { 0f, 0.45f, 0.55f, 1f };
            FillLinear(c, r, c1, c2, o, p, blend);
            return item;
        }
        internal static IDisposable PaintCrystal(PaintContext c, Rectangle r, Color c1, Color c2, BarOrientation o, GraphicsPath p, IDisposable item) { FillGloss(c, r, c1, c2, o, p, 0.5f, 220); return item; }
    }
}
