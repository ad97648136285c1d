using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BorderStyles;
using PaintContexts;
using TextDrawing;
using LayoutContexts;
using Utilities;

namespace Ribbon.Rendering
{
    // Helpers the pieces of RibbonTabRenderer call but no piece declares.
    public partial class RibbonTabRenderer
    {
        private static Graphics GetGraphicsOf(LayoutContext context) { return context.GetGraphics(); }

        private static Control GetOwnerControl(LayoutContext context) { return context.GetOwnerControl(); }

        private static RightToLeft GetRightToLeft(Control control)
        {
            return control == null ? RightToLeft.No : control.RightToLeft;
        }

        private static Rectangle GetColorAlignRectangle(PaintContext context, Alignment.BorderImageAlign align, Rectangle bounds)
        {
            return context.GetAlignedRectangle(align, bounds);
        }

        private static CornerStyle GetCornerStyle(SeparatorInfo separator, Styling4.RenderContext state) { return separator.GetBorderDrawBorders(state); }
        private static Hit.GraphicsHint GetBorderGraphicsHint(SeparatorInfo separator, Styling4.RenderContext state) { return separator.GetBorderGraphicsHint(state); }
        private static Color GetBorderColor2(SeparatorInfo separator, Styling4.RenderContext state) { return separator.GetBorderColor2(state); }
        private static ImageStyles.ImageStyle2 GetBorderImageStyle(SeparatorInfo separator, Styling4.RenderContext state) { return separator.GetBorderImageStyle(state); }
        private static Alignment.BorderImageAlign GetBorderImageAlign(SeparatorInfo separator, Styling4.RenderContext state) { return separator.GetBorderImageAlign(state); }
        private static Color GetBackColor(BackgroundProperties.IBackgroundStyle back, Styling4.RenderContext state) { return back.GetBackColor1(state); }

        /// <summary>The inner path of a double border sits one border width inside, so its rounding shrinks by that width.</summary>
        private static int GetInnerRounding(SeparatorInfo separator, Styling4.RenderContext state)
        {
            return Math.Max(0, separator.GetBorderRounding(state) - separator.GetBorderWidth(state));
        }

        /// <summary>The measured text size, rounded up to whole pixels.</summary>
        private static Size GetLayoutSize(TextDrawing.DisposableResource layout) { return Size.Ceiling(layout.Size); }

        private static Color GetStyleColor() { return SystemColors.Window; }

        private static void ApplyFocus(LinearGradientBrush brush, float focus) { brush.SetBlendTriangularShape(focus); }
        private static void ApplyFullFocus(LinearGradientBrush brush, float focus, float scale) { brush.SetSigmaBellShape(focus, scale); }

        private static Blend MakeBlend(float[] factors, float[] positions)
        {
            Blend blend = new Blend(factors.Length);
            blend.Factors = factors;
            blend.Positions = positions;
            return blend;
        }

        // The values of the statics BinPlayer.UI.RendererOffice2003.cs declares, as far as the pieces in the
        // build use them: the overlap is the 3 .3's padding example gives; the border inset and the 2-pixel
        // corner cut follow the tab outlines (one pixel inside, 2-pixel diagonals). The stored blends of the
        // linear fill styles: factor 0 is the first colour, 1 the second.
        static RibbonTabRenderer()
        {
            BorderOverlapWidth = 3;
            BorderInset = 1;
            DefaultRadius = 2;
            FillBlend1 = MakeBlend(new float[] { 0f, 0.5f, 1f }, new float[] { 0f, 0.5f, 1f });
            FillBlend2 = MakeBlend(new float[] { 0f, 0.2f, 1f }, new float[] { 0f, 0.5f, 1f });
            FillBlend3 = MakeBlend(new float[] { 0f, 0.8f, 1f }, new float[] { 0f, 0.5f, 1f });
            FillBlend7 = MakeBlend(new float[] { 0f, 0f, 1f, 1f }, new float[] { 0f, 0.33f, 0.66f, 1f });
            FillBlend8 = MakeBlend(new float[] { 0f, 1f, 1f }, new float[] { 0f, 0.33f, 1f });
            FillBlend9 = MakeBlend(new float[] { 0f, 0f, 1f }, new float[] { 0f, 0.66f, 1f });
            FillBlend10 = MakeBlend(new float[] { 0f, 0.4f, 0.6f, 1f }, new float[] { 0f, 0.5f, 0.5f, 1f });
            FillBlend11 = MakeBlend(new float[] { 0f, 0.6f, 1f }, new float[] { 0f, 0.25f, 1f });
            FillBlend12 = MakeBlend(new float[] { 1f, 0f, 1f }, new float[] { 0f, 0.5f, 1f });
            FillBlend13 = MakeBlend(new float[] { 0f, 0.3f, 0.7f, 1f }, new float[] { 0f, 0.1f, 0.9f, 1f });
            FillBlend14 = MakeBlend(new float[] { 0f, 0.5f, 0.5f, 1f }, new float[] { 0f, 0.4f, 0.6f, 1f });
            FillBlend15 = MakeBlend(new float[] { 0f, 1f, 0.5f, 1f }, new float[] { 0f, 0.5f, 0.5f, 1f });
            FillBlend16 = MakeBlend(new float[] { 0f, 0.25f, 0.75f, 1f }, new float[] { 0f, 0.5f, 0.5f, 1f });
            DipBlend = MakeBlend(new float[] { 0f, 1f, 0f }, new float[] { 0f, 0.5f, 1f });
            EdgeBlend2 = MakeBlend(new float[] { 1f, 0f, 0f, 1f }, new float[] { 0f, 0.1f, 0.9f, 1f });
            CenterBlend2 = MakeBlend(new float[] { 0f, 1f, 1f, 0f }, new float[] { 0f, 0.4f, 0.6f, 1f });
        }

        private static bool aRqaDwI4B4Mp6x1kmTac(CornerStyle corner) { return (corner & CornerStyle.Bottom) != 0; }

        private static bool ayCnDqI4VBWwtEkEv9nd(CornerStyle corner) { return (corner & CornerStyle.All) == CornerStyle.All; }

        private static IDisposable PaintHatchCenter(PaintContext c, Rectangle r, Color c1, Color c2, BarOrientation o, GraphicsPath p, IDisposable item) { BorderPainters.FillCenter(c, r, c1, c2, p, 0.5f, true); return item; }
        private static IDisposable PaintSolidHatchCenter(PaintContext c, Rectangle r, Color c1, Color c2, BarOrientation o, GraphicsPath p, IDisposable item) { BorderPainters.FillCenter(c, r, c1, c2, p, 0.8f, true); return item; }
        private static IDisposable PaintBlendCenter(PaintContext c, Rectangle r, Color c1, Color c2, BarOrientation o, GraphicsPath p, IDisposable item) { BorderPainters.FillCenter(c, r, c1, c2, p, 0f, false); return item; }
        private static IDisposable PaintSolidCenterStar(PaintContext c, Rectangle r, Color c1, Color c2, BarOrientation o, GraphicsPath p, IDisposable item) { BorderPainters.FillCenter(c, r, c1, c2, p, 0.6f, true); return item; }
        private static IDisposable PaintDiffusion(PaintContext c, Rectangle r, Color c1, Color c2, BarOrientation o, GraphicsPath p, IDisposable item) { BorderPainters.FillGloss(c, r, c1, c2, o, p, 0.5f, 80); return item; }
        private static IDisposable PaintDiffusionThin(PaintContext c, Rectangle r, Color c1, Color c2, BarOrientation o, GraphicsPath p, IDisposable item) { BorderPainters.FillGloss(c, r, c1, c2, o, p, 0.25f, 80); return item; }
        private static IDisposable PaintWater(PaintContext c, Rectangle r, Color c1, Color c2, BarOrientation o, GraphicsPath p, IDisposable item) { BorderPainters.FillGloss(c, r, c1, c2, o, p, 0.45f, 120); return item; }
        private static IDisposable PaintPearl(PaintContext c, Rectangle r, Color c1, Color c2, BarOrientation o, GraphicsPath p, IDisposable item) { BorderPainters.FillGloss(c, r, c1, c2, o, p, 0.5f, 60); BorderPainters.FillCenter(c, r, Color.FromArgb(60, Color.White), Color.FromArgb(0, Color.White), p, 0f, false); return item; }
        private static IDisposable PaintChrome(PaintContext c, Rectangle r, Color c1, Color c2, BarOrientation o, GraphicsPath p, IDisposable item) { BorderPainters.FillLinear(c, r, c1, c2, o, p, DipBlend); return item; }
        private static IDisposable PaintRadiance(PaintContext c, Rectangle r, Color c1, Color c2, BarOrientation o, GraphicsPath p, IDisposable item) { BorderPainters.FillCenter(c, r, c2, c1, p, 0.3f, false); return item; }
    }
}
