/*
 * Paints the background fills of ribbon tabs in several styles and works out image, padding and
 * font sizes for tab content. Each paint method gets its Graphics from the PaintContext and does
 * its fills inside a ClipScope built from a path or rectangle. Most of them lay a full fill first
 * and then cover a smaller area, so that a thin band of the first fill stays visible. The layout
 * helpers read ContentPadding from the nearest PaddedControl ancestor, and LoadImageLayout adds
 * image sizes into a grid indexed by alignment.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using TabRenderingHelpers;
using PaintContexts;
using TextDrawing;
using ElementRenderers;
using Styles3;
using Styling4;
using LayoutContexts;
using ContentStyles2;
using ImageProviders;

namespace Ribbon.Rendering
{
    public partial class RibbonTabRenderer : RendererBase
    {
        /// <summary>
        /// Draws three nested rectangles inside the path's bounds: color1 over the whole area,
        /// color2 inset by 2, then color1 again inset by a further 1. The result is a 2px color1
        /// ring, a 1px color2 ring and a color1 interior. The bounds argument only shapes the flat
        /// brushes, whose start and end colours are the same.
        /// </summary>
        private void PaintBorderFill(PaintContext context, Rectangle bounds, Color color1, Color color2, GraphicsPath path)
        {
            var g = context.GetGraphics();
            using (new ClipScope(g, path))
            {
                var rectBounds = path.GetBounds();

                Rectangle rect;
                // When any part of the path bounds is fractional, the origin is rounded and the
                // size grows by 1 plus the rounding offset so that the partial edge pixels are
                // covered. For example, X=10.4 and Width=20.3 give x=10 and w=round(21.7)=22.
                if (rectBounds.X != Math.Round(rectBounds.X) ||
                    rectBounds.Y != Math.Round(rectBounds.Y) ||
                    rectBounds.Width != Math.Round(rectBounds.Width) ||
                    rectBounds.Height != Math.Round(rectBounds.Height))
                {
                    var x = (int)Math.Round(rectBounds.X);
                    var y = (int)Math.Round(rectBounds.Y);
                    var w = (int)Math.Round(rectBounds.Width + 1 + (rectBounds.X - x));
                    var h = (int)Math.Round(rectBounds.Height + 1 + (rectBounds.Y - y));
                    rect = new Rectangle(x, y, w, h);
                }
                else
                {
                    // Whole-number bounds are cast directly with no extra pixel.
                    rect = new Rectangle((int)rectBounds.X, (int)rectBounds.Y,
                        (int)rectBounds.Width, (int)rectBounds.Height);
                }


                using (Brush brush = CreateGradientBrush(
                    bounds, color1, color1, BackColorStyle.Flat, 0f, BarOrientation.Top))
                using (Brush outerBrush = CreateGradientBrush(
                    bounds, color2, color2, BackColorStyle.Flat, 0f, BarOrientation.Top))
                {
                    g.FillRectangle(brush, rect);

                    // Inflate with negative values shrinks every side, so the width and height
                    // drop by 4 here and by 2 more below.
                    rect.Inflate(-2, -2);
                    g.FillRectangle(outerBrush, rect);

                    rect.Inflate(-1, -1);
                    g.FillRectangle(brush, rect);
                }
            }
        }

        /// <summary>
        /// Fills the path with mainColor1, then fills a copy moved 1.5px with mainColor2 inside the
        /// original path. Only a sliver of mainColor1 stays visible, along the edges the copy moves
        /// away from.
        /// </summary>
        private void PaintRoundedEdge(PaintContext context, Rectangle bounds, Color mainColor1, Color mainColor2,
            BackColorStyle style, float gradientAngle, BarOrientation orientation, GraphicsPath path)
        {
            var g = context.GetGraphics();
            using (var brush = CreateGradientBrush(bounds, mainColor1, mainColor1, style, gradientAngle, orientation))
            {
                g.FillPath(brush, path);
            }

            var mpath = (GraphicsPath)path.Clone();

            // Matrix(1,0,0,1,dx,dy) is a pure translation. Top moves the copy right and down,
            // leaving the top and left edges visible. Bottom and Left move it right and up, and
            // Right moves it left and down. Any other orientation leaves the copy in place, so it
            // covers mainColor1 completely.
            switch (orientation)
            {
                case BarOrientation.Top:
                    mpath.Transform(new Matrix(1, 0, 0, 1, 1.5f, 1.5f));
                    break;
                case BarOrientation.Bottom:
                case BarOrientation.Left:
                    mpath.Transform(new Matrix(1, 0, 0, 1, 1.5f, -1.5f));
                    break;
                case BarOrientation.Right:
                    mpath.Transform(new Matrix(1, 0, 0, 1, -1.5f, 1.5f));
                    break;
            }

            using (new ClipScope(g, path))
            using (var brush = CreateGradientBrush(bounds, mainColor2, mainColor2, style, gradientAngle, orientation))
            {
                g.FillPath(brush, mpath);
            }

            // The clone belongs to this method and is released once the offset fill is done.
            mpath.Dispose();
        }

        /// <summary>
        /// Fills the bounds with mainColor2, then fills a rectangle shrunk by 1px with mainColor1,
        /// leaving a 1px mainColor2 line on the sides the style selects. Rectangle is a struct, so
        /// the changes to bounds are local.
        /// </summary>
        private void PaintInsetBorder(PaintContext context, Rectangle bounds, Color mainColor1, Color mainColor2,
            BackColorStyle style, GraphicsPath path)
        {
            var g = context.GetGraphics();
            using (new ClipScope(g, path))
            {
                using (var brush = new SolidBrush(mainColor2))
                    g.FillRectangle(brush, bounds);

                // Horizontal keeps the left line, HorizontalReverse the right, Vertical the top
                // and VerticalReverse the bottom. HorizontalVertical keeps all four sides. Other
                // styles shrink nothing, so mainColor1 covers everything.
                switch (style)
                {
                    case BackColorStyle.Horizontal:
                        bounds.X += 1;
                        bounds.Width -= 1;
                        break;
                    case BackColorStyle.HorizontalReverse:
                        bounds.Width -= 1;
                        break;
                    case BackColorStyle.Vertical:
                        bounds.Y += 1;
                        bounds.Height -= 1;
                        break;
                    case BackColorStyle.VerticalReverse:
                        bounds.Height -= 1;
                        break;
                    case BackColorStyle.HorizontalVertical:
                        bounds.Location = new Point(bounds.X + 1, bounds.Y + 1);
                        bounds.Width -= 2;
                        bounds.Height -= 2;
                        break;
                }

                using (var brush = new SolidBrush(mainColor1))
                    g.FillRectangle(brush, bounds);
            }
        }

        /// <summary>
        /// White is filled first, then the gradient is drawn one pixel lower and further right,
        /// leaving a 1px white highlight along the top and left.
        /// </summary>
        private void PaintRaisedLight(PaintContext context, Rectangle bounds, Rectangle cRect, Color mainColor1,
            Color mainColor2, BackColorStyle style, float gradientAngle, BarOrientation orientation, GraphicsPath path)
        {
            var g = context.GetGraphics();
            using (new ClipScope(g, path))
            {
                g.FillRectangle(Brushes.White, bounds);

                bounds.X += 1;
                bounds.Y += 1;
                bounds.Width -= 1;
                bounds.Height -= 1;

                // The gradient's geometry comes from cRect rather than bounds, so the colour run
                // spans the content rectangle, not just the filled area.
                using (Brush brush = CreateGradientBrush(cRect, mainColor1,
                    mainColor2, BackColorStyle.LinearGradient, gradientAngle, orientation))
                {
                    g.FillRectangle(brush, bounds);
                }
            }
        }

        /// <summary>
        /// Fills a much lighter tint of mainColor1, then covers all but a 1px strip on the side
        /// named by the orientation. For example, Top keeps the top row.
        /// </summary>
        private void PaintSunkenShadow(PaintContext context, Rectangle bounds, Rectangle cRect, Color mainColor1,
            Color mainColor2, BackColorStyle style, float gradientAngle, BarOrientation orientation, GraphicsPath path)
        {
            var g = context.GetGraphics();
            using (new ClipScope(g, path))
            {
                using (var brush = new SolidBrush(ControlPaint.LightLight(mainColor1)))
                {
                    g.FillRectangle(brush, bounds);
                }

                switch (orientation)
                {
                    case BarOrientation.Top:
                        bounds.Y += 1;
                        bounds.Height -= 1;
                        break;
                    case BarOrientation.Bottom:
                        bounds.Height -= 1;
                        break;
                    case BarOrientation.Left:
                        bounds.X += 1;
                        bounds.Width -= 1;
                        break;
                    case BarOrientation.Right:
                        bounds.Width -= 1;
                        break;
                }

                using (Brush brush = CreateGradientBrush(cRect, mainColor1,
                    mainColor2, BackColorStyle.LinearGradient, gradientAngle, orientation))
                {
                    g.FillRectangle(brush, bounds);
                }
            }
        }

        /// <summary>
        /// Fills the path with the gradient in the given style, then draws a 1px mainColor1 line on
        /// the edge opposite the orientation.
        /// </summary>
        private void PaintLineBorder(PaintContext context, Rectangle bounds, Rectangle cRect, Color mainColor1,
            Color mainColor2, BackColorStyle style, float gradientAngle, BarOrientation orientation, GraphicsPath path)
        {
            var g = context.GetGraphics();
            using (new ClipScope(g, path))
            {
                using (Brush brush = CreateGradientBrush(cRect, mainColor1,
                    mainColor2, style, gradientAngle, orientation))
                {
                    g.FillPath(brush, path);
                }

                using (Pen pen = new Pen(mainColor1))
                {
                    // Right and Bottom of a Rectangle are exclusive, so the last pixel row or
                    // column is at Right - 1 or Bottom - 1. Drawing at Right itself would fall
                    // outside the bounds.
                    switch (orientation)
                    {
                        case BarOrientation.Bottom:
                            g.DrawLine(pen, bounds.Left, bounds.Top, bounds.Right - 1, bounds.Top);
                            break;
                        case BarOrientation.Left:
                            g.DrawLine(pen, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
                            break;
                        case BarOrientation.Right:
                            g.DrawLine(pen, bounds.Left, bounds.Top, bounds.Left, bounds.Bottom - 1);
                            break;
                        case BarOrientation.Top:
                            g.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the methods above, this one clips to the bounds shrunk by 1px on each side rather
        /// than to the path, so the glow fill stays off the outer pixel ring.
        /// </summary>
        private void PaintPathHatch(PaintContext context, Rectangle bounds, Rectangle cRect, Color mainColor1,
            Color mainColor2, BackColorStyle style, float gradientAngle, BarOrientation orientation, GraphicsPath path)
        {
            var g = context.GetGraphics();
            bounds.Inflate(-1, -1);

            using (new ClipScope(g, bounds))
            using (Brush brush = CreateGradientBrush(cRect, mainColor1, mainColor2,
                BackColorStyle.GlowGradient, gradientAngle, orientation))
            {
                g.FillPath(brush, path);
            }
        }

        /// <summary>
        /// Lays a glass gradient over the path, then a path gradient running from mainColor1 at the
        /// centre to mainColor2 at the outline.
        /// </summary>
        private void PaintGradientPath(PaintContext context, Rectangle bounds, Rectangle cRect, Color mainColor1,
            Color mainColor2, BackColorStyle style, float gradientAngle,
            BarOrientation orientation, GraphicsPath path)
        {
            var g = context.GetGraphics();
            using (new ClipScope(g, bounds))
            {
                using (Brush brush = CreateGradientBrush(cRect, mainColor1, mainColor2,
                    BackColorStyle.GlassGradient, gradientAngle, orientation))
                {
                    g.FillPath(brush, path);
                }

                using (var brush = new PathGradientBrush(path))
                {
                    brush.Blend = FillBlend12;
                    brush.CenterColor = mainColor1;
                    // With a single surround colour, GDI+ uses it for every point of the path.
                    brush.SurroundColors = new Color[] { mainColor2 };

                    g.FillPath(brush, path);
                }
            }
        }

        /// <summary>
        /// Without a PaddedControl ancestor, p is returned unchanged. Otherwise p is ignored and
        /// half of what remains of ContentPadding.Top, after h and 10 more pixels, is used on every
        /// side. For example, Top=40 and h=16 give (40-16-10)/2=7, so Padding(7). Integer division
        /// truncates, and a result of zero or less gives Padding.Empty.
        /// </summary>
        private static Padding GetContentPadding(Padding p, LayoutContext layout, int h)
        {
            var paddedControl = FindPaddedAncestor(layout.GetControl());
            if (paddedControl == null)
                return p;

            var verticalPadding = (paddedControl.ContentPadding.Top - h - 10) / 2;
            if (verticalPadding > 0)
                return new Padding(verticalPadding);
            else
                return Padding.Empty;
        }

        /// <summary>
        /// Shrinks the font when its pixel height exceeds ContentPadding.Top minus 6, as long as
        /// that limit is above 5. The returned font is either the argument or a new instance.
        /// </summary>
        private static Font FitFontToHeight(LayoutContext layout, Font font)
        {
            var tlp = FindPaddedAncestor(layout.GetControl());
            if (tlp != null)
            {
                var p = tlp.ContentPadding;
                var h = p.Top - 6;
                if (font.Height > h && h > 5)
                {
                    // Turns the pixel limit into points: pixels divided by 1.333, then times 72
                    // over the vertical DPI. With Top=30 (h=24) at 96 DPI this gives
                    // 0.75*18.0=13.5pt. Sizes of 3pt or less keep the original font.
                    var size = 72f / layout.GetGraphics().DpiY * (h / 1.333f);
                    if (size > 3.0f)
                        font = new Font(font.FontFamily, size, font.Style);
                }
                return font;
            }
            else
            {
                return font;
            }
        }

        /// <summary>
        /// Walks up the Parent chain, checking c itself first. It returns the first PaddedControl
        /// found, or null when the chain ends or c is null.
        /// </summary>
        private static PaddedControl FindPaddedAncestor(Control c)
        {
            while (true)
            {
                if (c == null)
                    break;
                if (c is PaddedControl)
                    break;
                c = c.Parent;
            }
            return c as PaddedControl;
        }

        /// <summary>
        /// MirrorX is cleared first, so it ends true only when an image exists and fits inside the
        /// bounds.
        /// </summary>
        private static void LoadImageLayout(ContentLayout layout, ContentHandle handle, ElementStyle style,
            RenderContext renderContext, Rectangle bounds, RightToLeft rightToLeft, ref Size[,] sizes)
        {
            layout.MirrorX = false;
            layout.BackgroundImage = style.GetImage(renderContext);
            layout.AccentColor = style.GetImageTransparentColor(renderContext);

            if (layout.BackgroundImage == null)
                return;

            try
            {
                // When the image fits, its size is added to the sizes cell chosen by the
                // right-to-left-adjusted horizontal flag and the numeric vertical alignment value.
                // Several images with the same alignment therefore add up in one cell.
                layout.FirstBounds.Size = layout.BackgroundImage.Size;

                if (bounds.Width >= layout.FirstBounds.Width && bounds.Height >= layout.FirstBounds.Height)
                {
                    var x = GetTextAlignmentFlag(rightToLeft, handle.GetContentImageH(renderContext));
                    var y = (int)handle.GetContentImageV(renderContext);
                    sizes[x, y].Width += layout.FirstBounds.Width;
                    sizes[x, y].Height += layout.FirstBounds.Height;
                    layout.MirrorX = true;
                }
            }
            catch
            {
                // Any exception, such as an alignment value outside the array, drops the image and
                // clears MirrorX. A size already added to the grid before the failure stays there.
                layout.BackgroundImage = null;
                layout.MirrorX = false;
            }
        }
    }
}
