/*
 * Paints ribbon button backgrounds and borders, and sizes an item's image and text during layout.
 * The painting helpers share one pattern: they take a GraphicsContext, a target rectangle or path
 * and two colours, open a PathClipScope on the shape, and layer fills. A first fill lays down a
 * base colour, and a second fill, shifted or shrunk by a pixel or so, lets an edge of the first
 * show through. The layout helpers find the owning RibbonStrip by walking up the control parents
 * and use its StripPadding to derive padding and font size. They also add image and text sizes
 * into a grid of Size cells, indexed by horizontal and vertical alignment.
 */
namespace RibbonRendering
{
    /// <summary>
    ///  Renderer used for all paintings that have a plain background with a border.
    /// </summary>

    public partial class RibbonButtonRenderer : RibbonRendererBase
    {
        #region Methods

        /// <summary>
        ///  Fills a path and overlays a shifted copy of it, clipped to the original path.
        /// </summary>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FillShadowedPath(GraphicsContext a, System.Drawing.Rectangle b, System.Drawing.Color c, System.Drawing.Color d, GradientStyle e, float l, BorderSide o, System.Drawing.Drawing2D.GraphicsPath x)
        {
            // The base brush uses c as both gradient colours, so the first pass is effectively a
            // single colour over the whole path.
            System.Drawing.Brush y = CreateGradientBrush(b, c, c, e, l, o);
            try
            {
                a.GetGraphics().FillPath(y, x);
            }
            finally { if (y != null) y.Dispose(); }

            // The overlay is drawn on a clone so that x itself is not moved and can still serve as
            // the clip shape below.
            System.Drawing.Drawing2D.GraphicsPath @as = (System.Drawing.Drawing2D.GraphicsPath)x.Clone();

            BorderSide @do = o;

            // The offset is 1.5 units: Bottom moves the copy right and down, Top and Right move it
            // right and up, and Left moves it left and down. Any other side leaves the copy
            // unshifted, so it fully covers the base fill.
            if (@do == BorderSide.Bottom)
            {
                @as.Transform(new System.Drawing.Drawing2D.Matrix(1, 0, 0, 1, +1.5F, +1.5F));
            }
            else if (@do == BorderSide.Top ||
                     @do == BorderSide.Right)
            {
                @as.Transform(new System.Drawing.Drawing2D.Matrix(1, 0, 0, 1, +1.5F, -1.5F));
            }
            else if (@do == BorderSide.Left)
            {
                @as.Transform(new System.Drawing.Drawing2D.Matrix(1, 0, 0, 1, -1.5F, +1.5F));
            }

            // The clip is the unshifted path, so the shifted overlay is trimmed to the original
            // outline and a thin band of the base colour c stays visible on the side the copy
            // moved away from.
            PathClipScope by = new PathClipScope(a.GetGraphics(), x);
            try
            {
                using (System.Drawing.Brush di = CreateGradientBrush(b, d, d, e, l, o))
                {
                    a.GetGraphics().FillPath(di, @as);
                }
            }
            finally { if (by != null) by.Dispose(); }

            @as.Dispose();
        }

        /// <summary>
        ///  Draws a border for buttons, menu items.
        /// </summary>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FillInsetBorder(GraphicsContext a, System.Drawing.Rectangle b, System.Drawing.Color c, System.Drawing.Color d, GradientStyle e, System.Drawing.Drawing2D.GraphicsPath l)
        {
            // Offset interior rectangle and add 1px border about glyph.
            using (new PathClipScope(a.GetGraphics(), l))
            {
                // The whole rectangle is first filled with d. The inset fill below then covers all
                // of it except a one-pixel strip, which becomes the border.
                using (System.Drawing.SolidBrush x = new System.Drawing.SolidBrush(d))
                {
                    a.GetGraphics().FillRectangle(x, b);
                }
                {

                System.Drawing.SolidBrush y;
                {
                GradientStyle @as = e;
                // Each inset style trims the rectangle on the named side, for example InsetTop
                // moves Y down by one and shortens Height by one. InsetAll with (0,0,20,10) gives
                // (1,1,18,8). Any other style trims nothing, so colour c covers the d fill
                // completely.
                if (@as == GradientStyle.InsetTop)
                {
                b.Y += 1;
                b.Height -= 1;
                }
                else if (@as == GradientStyle.InsetBottom)
                {
                b.Height -= 1;
                }
                else if (@as == GradientStyle.InsetLeft)
                {
                b.X += 1;
                b.Width -= 1;
                }
                else if (@as == GradientStyle.InsetRight)
                {
                b.Width -= 1;
                }
                else if (@as == GradientStyle.InsetAll)
                {
                b.X += 1;
                b.Y += 1;
                b.Width -= 2;
                b.Height -= 2;
                }

                y = new System.Drawing.SolidBrush(c);
                try
                {
                a.GetGraphics().FillRectangle(y, b);
                }
                finally { if (y != null) y.Dispose(); }}
            }
            }
        }

        /// <summary>
        ///  Draws a gradient rectangle with a white top-left edge.
        /// </summary>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DrawEmbossedFrame(GraphicsContext a, System.Drawing.Rectangle b, System.Drawing.Rectangle c, System.Drawing.Color d, System.Drawing.Color e, GradientStyle l, float o, BorderSide x, System.Drawing.Drawing2D.GraphicsPath y)
        {
            using (new PathClipScope(a.GetGraphics(), y))
            {
            // White goes down first over the full rectangle, and the gradient then covers
            // everything except a one-pixel white line on the top and left edges.
            a.GetGraphics().FillRectangle(System.Drawing.Brushes.White, b);

            // Moving X and Y by one while cutting Width and Height by only one keeps the right and
            // bottom edges fixed. For example, (0,0,20,10) becomes (1,1,19,9).
            b.X += 1;
            b.Y += 1;
            b.Width -= 1;
            b.Height -= 1;

            // The gradient's bounds come from c, not from the shrunken b, so its shape does not
            // change with the one-pixel trim.
            using (System.Drawing.Brush by = CreateGradientBrush(c, d, e, GradientStyle.Linear, o, x))
            {
                a.GetGraphics().FillRectangle(by, b);
            }
            }
        }

        /// <summary>
        ///  Draws a solid background for items with attached arrows such as toolstrip buttons.
        /// </summary>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FillSplitBackground(GraphicsContext a, System.Drawing.Rectangle b, System.Drawing.Rectangle c, System.Drawing.Color d, System.Drawing.Color e, GradientStyle l, float o, BorderSide x, System.Drawing.Drawing2D.GraphicsPath y)
        {
            PathClipScope @as = new PathClipScope(a.GetGraphics(), y);
            try
            {
            // The lightened d is laid under the whole rectangle. The trim below uncovers a
            // one-pixel strip of it on the side opposite the named side.
            using (System.Drawing.SolidBrush by = new System.Drawing.SolidBrush(ColorMath.Lighten(d)))
            {
                a.GetGraphics().FillRectangle(by, b);
            }
            {

            System.Drawing.Brush di;
            {
            BorderSide @do = x;
            // Bottom trims the top edge, Top trims the bottom edge, Right trims the left edge and
            // Left trims the right edge. Any other value trims nothing, so the light fill is fully
            // hidden.
            if (@do == BorderSide.Bottom)
            {
                b.Y += 1;
                b.Height -= 1;
            }
            else if (@do == BorderSide.Top)
            {
                b.Height -= 1;
            }
            else if (@do == BorderSide.Right)
            {
                b.X += 1;
                b.Width -= 1;
            }
            else if (@do == BorderSide.Left)
            {
                b.Width -= 1;
            }

            // The gradient is always Linear here, whatever the style argument says, and it spans c
            // rather than the trimmed b.
            di = CreateGradientBrush(c, d, e, GradientStyle.Linear, o, x);
            try
            {
                a.GetGraphics().FillRectangle(di, b);
            }
            finally { if (di != null) di.Dispose(); }}
            }
            }
            finally { if (@as != null) @as.Dispose(); }
        }

        /// <summary>
        ///  Draws background for a standard button.
        /// </summary>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DrawOutlinedPath(GraphicsContext a, System.Drawing.Rectangle b, System.Drawing.Rectangle c, System.Drawing.Color d, System.Drawing.Color e, GradientStyle l, float o, BorderSide x, System.Drawing.Drawing2D.GraphicsPath y)
        {
            using (new PathClipScope(a.GetGraphics(), y))
            {
            System.Drawing.Brush by = CreateGradientBrush(c, d, e, l, o, x);
            try
            {
            a.GetGraphics().FillPath(by, y);
            }
            finally { if (by != null) by.Dispose(); }
            // After the gradient fill, a one-pixel line in the first colour d is drawn along the
            // side of b named by x. Rectangle.Right and Bottom lie one past the last pixel, hence
            // the minus one.
            using (System.Drawing.Pen di = new System.Drawing.Pen(d))
            {
                BorderSide @do = x;
                if (@do == BorderSide.Top)
                {
                a.GetGraphics().DrawLine(di, b.Left, b.Top, b.Right - 1, b.Top);
                }
                else if (@do == BorderSide.Right)
                {
                a.GetGraphics().DrawLine(di, b.Right - 1, b.Top, b.Right - 1, b.Bottom - 1);
                }
                else if (@do == BorderSide.Bottom)
                {
                a.GetGraphics().DrawLine(di, b.Left, b.Bottom - 1, b.Right - 1, b.Bottom - 1);
                }
                else if (@do == BorderSide.Left)
                {
                a.GetGraphics().DrawLine(di, b.Left, b.Top, b.Left, b.Bottom - 1);
                }
            }
            }
        }

        /// <summary>
        ///  Fills a path with a gradient, clipped to the shrunken rectangle.
        /// </summary>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FillClippedBackground(GraphicsContext a, System.Drawing.Rectangle b, System.Drawing.Rectangle c, System.Drawing.Color d, System.Drawing.Color e, GradientStyle l, float o, BorderSide x, System.Drawing.Drawing2D.GraphicsPath y)
        {
            // Inflate(-1,-1) pulls every edge in by one, for example (0,0,20,10) becomes
            // (1,1,18,8). The outer pixel ring of the path is therefore left unpainted.
            b.Inflate(-1, -1);

            PathClipScope @as = new PathClipScope(a.GetGraphics(), b);
            try
            {
            using (System.Drawing.Brush by = CreateGradientBrush(c, d, e, GradientStyle.Glass, o, x))
            {
                a.GetGraphics().FillPath(by, y);
            }
            }
            finally { if (@as != null) @as.Dispose(); }
        }

        /// <summary>
        ///  Fills a path with a gradient and overlays a path gradient from its centre.
        /// </summary>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FillPathGradientRegion(GraphicsContext a, System.Drawing.Rectangle b, System.Drawing.Rectangle c, System.Drawing.Color d, System.Drawing.Color e, GradientStyle l, float o, BorderSide x, System.Drawing.Drawing2D.GraphicsPath y)
        {
            // Both fills are limited to rectangle b. The radial gradient over c comes first, then
            // a path-gradient overlay that fades from d at the path centre to e at its outline.
            using (new PathClipScope(a.GetGraphics(), b))
            {
            using (System.Drawing.Brush by = CreateGradientBrush(c, d, e, GradientStyle.Radial, o, x))
            {
                a.GetGraphics().FillPath(by, y);
            }
            {
            System.Drawing.Drawing2D.PathGradientBrush di = new System.Drawing.Drawing2D.PathGradientBrush(y);
            try
            {
                // BlendPattern sets how quickly colour moves from the centre to the edge. A single
                // surround colour applies e to every point on the outline.
                di.Blend = BlendPattern;
                di.CenterColor = d;
                di.SurroundColors = new System.Drawing.Color[] { e };
                a.GetGraphics().FillPath(di, y);
            }
            finally { if (di != null) di.Dispose(); }
        }
            }
        }

        /// <summary>
        /// Returns the suggested padding for the item based on the padding of the owning strip.
        /// </summary>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static System.Windows.Forms.Padding GetContentPadding(System.Windows.Forms.Padding a, ILayoutContext b, int c)
        {
            // When the control has no RibbonStrip ancestor, the caller's padding a is returned
            // unchanged.
            RibbonStrip d = FindOwnerContainer(b.GetControl());
            int l = default;

            if (d != null)
            {
                System.Windows.Forms.Padding e = d.StripPadding;

                // The derived padding is half of what is left of the strip's top padding after c
                // and 10 more are taken away. For example, Top 40 and c 16 give (40-16-10)/2 = 7,
                // so Padding(7). A result of zero or less gives Padding.Empty rather than the
                // caller's value.
                l = (e.Top - c - 10) / 2;

                // derive the padding from the owning strip if we can
                if (l > 0)
                {
                    return new System.Windows.Forms.Padding(l);
                }

                return System.Windows.Forms.Padding.Empty;
            }

            return a;
        }

        /// <summary>
        ///  Shrinks the font to fit the padding of the owning strip.
        /// </summary>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static System.Drawing.Font GetScaledFont(ILayoutContext a, System.Drawing.Font b)
        {
            RibbonStrip c = FindOwnerContainer(a.GetControl());

            if (c != null)
            {
                System.Windows.Forms.Padding d = c.StripPadding;
                // The allowed height is the strip's top padding minus 6. The font is only replaced
                // when it is taller than that and the limit is above 5.
                int e = d.Top - 6;

                if (b.Height > e && e > 5)
                {
                    // This turns the pixel limit into points. For example, Top 30 gives e 24, and
                    // at 96 DPI the size is 72/96 × (24/1.333) ≈ 13.5 points. Sizes of 3 or less
                    // keep the original font.
                    float l = 72 / a.GetGraphics().DpiY * (e / 1.333F);

                    if (l > 3)
                    {
                        b = new System.Drawing.Font(b.FontFamily, l, b.Style);
                    }
                }
            }

            return b;
        }

        /// <summary>
        ///  Searches up the parent tree until it finds the owning strip.
        /// </summary>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static RibbonStrip FindOwnerContainer(System.Windows.Forms.Control a)
        {
            // The walk starts at the control itself, so a RibbonStrip passed in is returned
            // directly. Reaching a null parent returns null.
            while (a != null && !((object)a is RibbonStrip))
            {
                a = a.Parent;
            }

            return (object)a as RibbonStrip;
        }

        /// <summary>
        ///  Loads the image of the item and adds its size to its grid cell, called for each image.
        /// </summary>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void LoadImageState(RibbonButtonRenderer.LayoutState a, ColorTable b, ElementStyle c, RibbonElementState d, System.Drawing.Rectangle e, System.Windows.Forms.RightToLeft l, ref System.Drawing.Size[,] o)
        {
            // State is reset first so that a missing image, a failed load or an image too big for
            // e leaves HasImage false.
            a.HasImage = false;
            a.Image = c.GetImage(d);
            a.ImageTransparentColor = c.GetImageTransparentColor(d);

            if (a.Image != null)
            {
            try
            {
                a.ImageRect.Size = a.Image.Size;

                // The image counts only if it fits inside e on both axes. A larger image keeps its
                // Image and size but adds nothing to the grid.
                if (e.Width >= a.ImageRect.Width && e.Height >= a.ImageRect.Height)
                {
                // The cell is picked by the horizontal alignment index, which depends on the
                // right-to-left setting, and by the vertical alignment as an integer. Sizes are
                // added, so several parts in one cell accumulate.
                int x = GetAlignmentIndex(l, b.GetContentImageH(d));

                int @do = (int)b.GetContentImageV(d);

                o[x, @do].Width += a.ImageRect.Width;
                o[x, @do].Height += a.ImageRect.Height;

                a.HasImage = true;
                }
            }
            catch
            {
            // Any exception while reading the image size or updating the grid drops the image
            // entirely.
            a.Image = null;
            a.HasImage = false;
            }
            }
        }

        /// <summary>
        ///  Measures the text of the item and stores its size.
        /// </summary>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void DrawItemText(ILayoutContext a, System.Drawing.Graphics b, RibbonButtonRenderer.LayoutState c, ColorTable d, ElementStyle e, RibbonElementState l, System.Drawing.Rectangle o, System.Windows.Forms.RightToLeft x, int y, ref System.Drawing.Size[,] @as, bool by)
        {
        c.HasText = false;

        // Null or empty text leaves HasText false and skips all measuring.
        string di = e.GetShortText();

        if (di == null || di.Length <= 0)
        {
            return;
        }

        if (d.GetContentShortTextDrawMode(l) == DrawMode.NoPrefix)
        {
            // In NoPrefix mode, three table strings are each replaced by the same replacement
            // string before measuring.
            di = di.Replace(StringTable.GetString(14396), StringTable.GetString(19694));
            di = di.Replace(StringTable.GetString(28604), StringTable.GetString(19694));
            di = di.Replace(StringTable.GetString(219746), StringTable.GetString(19694));
        }

        int @do = GetAlignmentIndex(x, d.GetContentShortTextH(l));
        int dr = (int)d.GetContentShortTextV(l);

        c.TextColor = ColorMath.Normalize(d.GetContentShortTextColor(l));
        c.TextTrim = d.GetContentShortTextTrim(l);

        bool ev = false;

        System.Drawing.Font @if = d.GetContentShortTextFont(l);

        // Only StripButton parts are scaled to the strip padding. Because GetScaledFont returns
        // the same object when it does not shrink, a reference comparison tells whether a smaller
        // font was chosen.
        if (d.GetColorPart() == ColorPart.StripButton)
        {
            System.Drawing.Font @in = GetScaledFont(a, @if);
            ev = !((object)@in == (object)@if);
            @if = @in;
        }

        c.TextLayout = TextLayoutHelper.CreateLayout(b, x, di, @if, c.TextTrim, d.GetContentShortTextMultiLineH(l), d.GetContentShortTextPrefix(l), c.TextColor, by, ev);

        System.Drawing.Size @is = c.TextLayout.Size;

        // The text is kept only if TryFitCellSize accepts the size for its cell, and that call may
        // adjust the size through the ref parameter before it is stored in TextRect.
        if (TryFitCellSize(@do, dr, @as, o, y, c.TextTrim, ref @is))
        {
            c.TextRect.Size = @is;
            c.HasText = true;
        }
        }

        #endregion
    }
}
