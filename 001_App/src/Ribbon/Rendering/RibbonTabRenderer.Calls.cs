using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ContentStyles2;
using TextDrawing;
using LayoutContexts;

namespace Ribbon.Rendering
{
    // The obfuscator's call stubs the pieces of RibbonTabRenderer call but no piece declares: each one
    // makes the single call its arguments and the other build of this renderer (RibbonButtonRenderer,
    // out of the build) show.
    public partial class RibbonTabRenderer
    {
        // RibbonTabRenderer.Content (content layout and drawing). The margin gap is one of the statics the lost
        // static constructor set; like the others BinPlayer.UI.RendererOffice2003.cs declares, it reads 0.
        private static readonly int ioarOF0Tkpk;

        // RibbonTabRenderer.TabBorder (tab border paths and paddings): four more of those statics, and the brush
        // and image-test calls under the names .10 gives them.
        private static readonly int OdirOpMKAty;
        private static readonly int VHsrOMEEdha;
        private static readonly int ehorOjmuNmc;
        private static readonly int OvtrOvH62My;

        private static Brush CreateBrush(Rectangle bounds, Color color1, Color color2, Styles3.BackColorStyle style, float angle, BarOrientation orientation)
        {
            return CreateGradientBrush(bounds, color1, color2, style, angle, orientation);
        }

        private static bool IsImageValid(Image image) { return HasImage(image); }
        private static object PSWfR0IGt73HQk6R8Mau(LayoutContext context) { return context.GetControl(); }
        private static Graphics GraphicsOf(LayoutContext context) { return context.GetGraphics(); }
        private static RightToLeft O4pOBZIGBQoLaTYSxtOv(object control) { return ((Control)control).RightToLeft; }
        private static void zoIONyIG6gkK4lABCZwU(object item) { ((IDisposable)item).Dispose(); }
        private static void SJdrUtIGUWF45X23fomY(object graphics, Rectangle bounds) { ControlPaint.DrawFocusRectangle((Graphics)graphics, bounds); }

        private static void tJtrLimyDWE(LayoutContext context, Graphics graphics, ContentLayout layout, ContentHandle content, ImageProviders.ElementStyle style,
            Styling4.RenderContext renderContext, Rectangle bounds, RightToLeft rightToLeft, int gap, ref Size[,] cellSizes, bool textOption)
        {
            LayoutLongText(context, graphics, layout, content, style, renderContext, bounds, rightToLeft, gap, ref cellSizes, textOption);
        }

        private static int gokfn8IGVeL7CiOnEJKQ(Size[,] cells, int column, int row, int spacing) { return ComputeSpanPadding(cells, column, row, spacing); }
        private static int terDuxIGlUfBngJFyWJU(Size[,] cells) { return GetTotalHeight(cells); }

        private static void jH4qlPIGy0E7BgFVjprK(ContentLayout layout, ContentHandle content, Styling4.RenderContext renderContext, RightToLeft rightToLeft,
            Layout2.ShortTextResult horizontal, Layout2.ShortTextResult vertical, int x, int y, int width, int height, int gap)
        {
            LayoutGridCells(layout, content, renderContext, rightToLeft, horizontal, vertical, x, y, width, height, gap);
        }

        private static Alignment.BorderImageAlign TspnxeIGA1dU3nKqreGv(ContentHandle content, Styling4.RenderContext state) { return content.GetContentShortTextColorAlign(state); }
        private static float IMNc3DIGGrYGu5MCwlkV(ContentHandle content, Styling4.RenderContext state) { return content.GetContentShortTextColorAngle(state); }
        private static object kxj4R9IG3ZadXexPIO85(ContentHandle content, Styling4.RenderContext state) { return content.GetContentShortTextNewFont(state); }
        private static Styles3.BackColorStyle aQVgndIGEsehjtrOdsJp(ContentHandle content, Styling4.RenderContext state) { return content.GetContentLongTextColorStyle(state); }
        private static Font IayBtkIG7S9U0PEGtOFU(ContentHandle content, Styling4.RenderContext state) { return content.GetContentLongTextNewFont(state); }
        private static ImageStyles.ImageStyle2 LvQl4TIGgWPHf3PwkFjJ(ContentHandle content, Styling4.RenderContext state) { return content.GetContentLongTextImageStyle(state); }
        private static Alignment.BorderImageAlign GRwyvTIGwNrfbB2j8tQO(ContentHandle content, Styling4.RenderContext state) { return content.GetContentLongTextImageAlign(state); }

        private static object MDKdeOIGZwCEGATs77Nl(Rectangle bounds, Color color1, Color color2, Styles3.BackColorStyle style, float angle, BarOrientation orientation)
        {
            return CreateGradientBrush(bounds, color1, color2, style, angle, orientation);
        }

        private static object D7qJ3tIG2AgHJ1Sdi96p(Rectangle bounds, Image image, ImageStyles.ImageStyle2 style) { return CreateImageBrush(bounds, image, style); }
        private static bool nxlVaoIGDrdOGWmgHZN6(Image image) { return HasImage(image); }
        private static bool obDrLX9Ngmo(Image image) { return HasImage(image); }
        private static Rectangle NFCo9jIGQkay5CIH6ftX(LayoutContext context, Alignment.BorderImageAlign align, Rectangle bounds) { return context.GetAlignedRectangle(align, bounds); }
        private static void lMUaXOIGMaI0GqhxLbLX(DisposableResource text, object font) { text.Font = (Font)font; }

        private static bool MUMQxoIG4P5WUp1JDp3B(object graphics, Brush brush, Rectangle bounds, RightToLeft rightToLeft, BarOrientation orientation,
            bool textOption, Styling4.RenderContext renderContext, DisposableResource text)
        {
            return CaptionTextPainting.TextPainter.TryDrawText((Graphics)graphics, brush, bounds, rightToLeft, orientation, textOption, renderContext, text);
        }

        // RibbonTabRenderer.RoundedPaths (rounded fill and border paths, tab outlines by padding style). The path calls
        // add one segment each. The outline builders it names under other names: the other build's switch
        // draws its inset kind with the plain border lines on inset bounds (Raised), swaps the slanted and
        // bevelled shapes for the unmirrored side (Fill, Clip), and its content inset is the 4-pixel one .9
        // declares (InsetRectangleForFill, called by nothing else); .10's AppendRoundedRectangle, called by
        // nothing else, takes the rounded side's arguments. The framed outline (Inset) and the curve inset
        // are in no piece: they draw the plain border lines and take the corner inset.
        private static void AppendArc(GraphicsPath path, float x, float y, float width, float height, float start, float sweep) { path.AddArc(x, y, width, height, start, sweep); }
        private static void AppendLine(GraphicsPath path, float x1, float y1, float x2, float y2) { path.AddLine(x1, y1, x2, y2); }
        private static void AppendRectangle(GraphicsPath path, Rectangle bounds) { path.AddRectangle(bounds); }

        private static void AddRaisedOutline(GraphicsPath path, BarOrientation orientation, Rectangle bounds, bool open) { AddBorderLines(path, orientation, bounds, open); }
        private static void AddInsetOutline(GraphicsPath path, BarOrientation orientation, Rectangle bounds, bool open) { AddBorderLines(path, orientation, bounds, open); }
        private static void AddFillOutlineDefault(GraphicsPath path, BarOrientation orientation, Rectangle bounds, bool open) { AddClipOutline(path, orientation, bounds, open); }
        private static void AddClipOutlineDefault(GraphicsPath path, BarOrientation orientation, Rectangle bounds, bool open) { AddFillOutline(path, orientation, bounds, open); }
        private static void AppendRoundedSideDefault(GraphicsPath path, BarOrientation orientation, Rectangle bounds, bool open, int radius) { AppendRoundedRectangle(path, orientation, bounds, open, radius); }
        private static Rectangle InsetRectangleForOutline(Styling4.RenderContext context, Rectangle bounds, BarOrientation orientation) { return InsetRectangleForFill(context, bounds, orientation); }
        private static Rectangle InsetRectangleForCurve(Styling4.RenderContext context, Rectangle bounds, BarOrientation orientation) { return InsetRectangleForCorner(context, bounds, orientation); }
    }
}
