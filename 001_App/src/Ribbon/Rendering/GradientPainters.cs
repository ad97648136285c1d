using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using PaintContexts;
using TextDrawing;

namespace Ribbon.Rendering
{
    /// <summary>Light effect fills of the tab background (halo, beam, sheen, aurora), built on the BorderPainters gradients.</summary>
    internal static class GradientPainters
    {
        internal static IDisposable PaintHalo(PaintContext c, Rectangle r, Color c1, Color c2, BarOrientation o, GraphicsPath p, IDisposable item)
        {
            BorderPainters.FillLinear(c, r, c1, c2, o, p, null);
            BorderPainters.FillCenter(c, r, Color.FromArgb(120, Color.White), Color.FromArgb(0, Color.White), p, 0f, false);
            return item;
        }

        internal static IDisposable PaintBeam(PaintContext c, Rectangle r, Color c1, Color c2, BarOrientation o, GraphicsPath p, IDisposable item)
        {
            Blend blend = new Blend(3);
            blend.Factors = new float[] { 1f, 0f, 1f };
            blend.Positions = new float[] { 0f, 0.5f, 1f };
            BorderPainters.FillLinear(c, r, c1, c2, o, p, blend);
            return item;
        }

        internal static IDisposable PaintSheen(PaintContext c, Rectangle r, Color c1, Color c2, BarOrientation o, GraphicsPath p, IDisposable item)
        {
            BorderPainters.FillGloss(c, r, c1, c2, o, p, 0.35f, 100);
            return item;
        }

        /// <summary>A gradient with a soft band of light across the middle; sharp makes the band's edge hard.</summary>
        internal static IDisposable PaintAurora(PaintContext c, Rectangle r, Color c1, Color c2, BarOrientation o, GraphicsPath p, IDisposable item, bool sharp)
        {
            BorderPainters.FillLinear(c, r, c1, c2, o, p, null);
            Blend blend = new Blend(4);
            blend.Factors = sharp ? new float[] { 0f, 1f, 0f, 0f } : new float[] { 0f, 1f, 0.5f, 0f };
            blend.Positions = sharp ? new float[] { 0f, 0.5f, 0.5f, 1f } : new float[] { 0f, 0.4f, 0.6f, 1f };
            BorderPainters.FillLinear(c, r, Color.FromArgb(0, Color.White), Color.FromArgb(90, Color.White), o, p, blend);
            return item;
        }
    }
}
