/*
 * Builds the GDI+ outlines and brushes used to paint ribbon buttons, and paints one framed box
 * from them. The three path helpers append one side of a button rectangle (a rounded corner, a
 * mirrored corner or a bulging curve) to a GraphicsPath the caller supplies, picked by a
 * BorderSide value. Each can first add a baseline along the opposite edge. CreateGradientBrush and
 * CreateTextureBrush turn colours, a style, an angle and a placement setting into new Brush
 * objects that the caller must dispose. PaintFilledBox clips to a path, snaps the path's bounds to
 * whole pixels and fills three nested rectangles with two solid brushes from CreateGradientBrush.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using AEUl6yGgPi4hpshiaytN;
using C5rjvMVHMJ6BWRR37BY;
using c7MKiGb8iLGqNPAmWMu;
using hpnYJ4ODaphPRBJZF6f;
using JGgbUoGGk6ahaJOuImLb;
using VOuWU35RdmabWcGfrsj;
using YMu8I75FeO9aj2DECVx;

namespace RibbonRendering
{
    public partial class RibbonButtonRenderer : RibbonRendererBase
    {
        /// <summary>
        /// Appends a figure with one rounded corner to the path. When not open, it starts with a
        /// baseline along the edge opposite the given side, then a one-pixel step, a quarter arc in
        /// the corner, and a closing line. Successive AddLine and AddArc calls in an open figure
        /// are joined by GDI+, so each piece connects to the end of the one before. A side outside
        /// the four handled cases adds nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddRoundedBorderPath(GraphicsPath path, BorderSide side, Rectangle rect, bool isOpen, int radius)
        {
            // The arc's bounding square is at most 9 pixels and at most half the width and half
            // the height. For a 40x12 rect that gives min(9, 20, 6) = 6.
            int arcSize = Math.Min(Math.Min(9, rect.Width / 2), rect.Height / 2);
            // Radius offsets are capped at half the matching dimension, so a radius of 20 on a
            // rect 16 wide gives offsetX = 8.
            int offsetX = Math.Min(radius, rect.Width / 2);
            int offsetY = Math.Min(radius, rect.Height / 2);
            switch (side)
            {
                case BorderSide.Top:
                    // With isOpen set, the baseline is skipped and the figure leaves the bottom
                    // edge undrawn.
                    if (!isOpen)
                    {
                        path.AddLine(rect.Right, rect.Bottom, rect.Left, rect.Bottom);
                    }
                    // A one-pixel stub up the left edge gives the arc a start point just above the
                    // bottom-left corner.
                    path.AddLine(rect.Left, rect.Bottom, rect.Left, rect.Bottom - 1);
                    // The arc starts at 180° (left) and sweeps +90° to the top, rounding the
                    // top-left corner.
                    path.AddArc(rect.Left, rect.Top, arcSize, arcSize, 180f, 90f);
                    path.AddLine(rect.Right - offsetX, rect.Top, rect.Right, rect.Bottom);
                    break;
                // Bottom mirrors Top vertically: the baseline runs along the top and the arc is
                // anchored to the bottom edge.
                case BorderSide.Bottom:
                    if (!isOpen)
                    {
                        path.AddLine(rect.Right, rect.Top, rect.Left, rect.Top);
                    }
                    path.AddLine(rect.Left, rect.Top, rect.Left, rect.Top + 1);
                    // Starting at 180° and sweeping -90° runs from the left point to the bottom
                    // point of the arc square.
                    path.AddArc(rect.Left, rect.Bottom - arcSize, arcSize, arcSize, 180f, -90f);
                    path.AddLine(rect.Right - offsetX, rect.Bottom, rect.Right, rect.Top);
                    break;
                // Left and Right use offsetY instead of offsetX because their closing line runs
                // vertically.
                case BorderSide.Left:
                    if (!isOpen)
                    {
                        path.AddLine(rect.Right, rect.Bottom, rect.Right, rect.Top);
                    }
                    path.AddLine(rect.Right, rect.Top, rect.Right - 1, rect.Top);
                    // The arc starts at -90° (top) and sweeps -90° to the left, rounding the
                    // top-left corner from the other direction.
                    path.AddArc(rect.Left, rect.Top, arcSize, arcSize, -90f, -90f);
                    path.AddLine(rect.Left, rect.Bottom - offsetY, rect.Right, rect.Bottom);
                    break;
                case BorderSide.Right:
                    if (!isOpen)
                    {
                        path.AddLine(rect.Left, rect.Bottom, rect.Left, rect.Top);
                    }
                    path.AddLine(rect.Left, rect.Top, rect.Left + 1, rect.Top);
                    // The arc starts at -90° (top) and sweeps +90° to the right, rounding the
                    // top-right corner.
                    path.AddArc(rect.Right - arcSize, rect.Top, arcSize, arcSize, -90f, 90f);
                    path.AddLine(rect.Right, rect.Bottom - offsetY, rect.Left, rect.Bottom);
                    break;
            }
        }

        /// <summary>
        /// Same build order as AddRoundedBorderPath, but the arc sits in the right-hand corner and
        /// the closing line runs to the left side. Only Top and Bottom are handled. Left and Right
        /// leave the path unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddPartialBorderPath(GraphicsPath path, BorderSide side, Rectangle rect, bool isOpen, int radius)
        {
            int arcSize = Math.Min(Math.Min(9, rect.Width / 2), rect.Height / 2);
            int offsetX = Math.Min(radius, rect.Width / 2);
            switch (side)
            {
                case BorderSide.Top:
                    if (!isOpen)
                    {
                        path.AddLine(rect.Left, rect.Bottom, rect.Right, rect.Bottom);
                    }
                    path.AddLine(rect.Right, rect.Bottom, rect.Right, rect.Bottom - 1);
                    // The arc starts at 0° (right) and sweeps -90° up to the top, rounding the
                    // top-right corner.
                    path.AddArc(rect.Right - arcSize, rect.Top, arcSize, arcSize, 0f, -90f);
                    path.AddLine(rect.Left + offsetX, rect.Top, rect.Left, rect.Bottom);
                    break;
                case BorderSide.Bottom:
                    if (!isOpen)
                    {
                        path.AddLine(rect.Left, rect.Top, rect.Right, rect.Top);
                    }
                    path.AddLine(rect.Right, rect.Top, rect.Right, rect.Top + 1);
                    // The arc starts at 0° and sweeps +90° down to the bottom, rounding the
                    // bottom-right corner.
                    path.AddArc(rect.Right - arcSize, rect.Bottom - arcSize, arcSize, arcSize, 0f, 90f);
                    path.AddLine(rect.Left + offsetX, rect.Bottom, rect.Left, rect.Top);
                    break;
            }
        }

        /// <summary>
        /// Appends a smooth bulging edge as a cardinal spline through seven points, symmetric about
        /// the middle of the side. Larger rects get a lower tension, so the curve bends less
        /// between points. Rects too small on the curved axis are handed to DrawRoundedBorder
        /// instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddShapeOutline(GraphicsPath path, BorderSide side, Rectangle rect, bool isOpen)
        {
            int size = Math.Min(rect.Width, rect.Height);
            int limited = Math.Min(size, 50);
            // Tension falls 0.01 per pixel of the smaller dimension, floored at 0.05. For size 20
            // it is 0.5 - 0.2 = 0.3. At size 45 or more it bottoms out at 0.05, because 0.5 - 0.5
            // = 0 is clamped.
            float tension = Math.Max(0.5f - 0.01f * limited, 0.05f);
            // The inset of the second and sixth points is a tenth of the dimension, capped at 5. A
            // width of 30 gives 3 and a width of 80 gives 5.
            int insetX = Math.Min(5, rect.Width / 10);
            int insetY = Math.Min(5, rect.Height / 10);
            switch (side)
            {
                case BorderSide.Top:
                    {
                        // Below 14 pixels wide, the seven-point curve is not built. The call
                        // delegates and returns at once, so no baseline is added here either.
                        if (rect.Width < 14)
                        {
                            DrawRoundedBorder(path, side, rect, isOpen);
                            return;
                        }
                        if (!isOpen)
                        {
                            path.AddLine(rect.Right, rect.Bottom, rect.Left, rect.Bottom);
                        }
                        // For width 60: half = 30 and sixth = 10. The curve touches rect.Top at x
                        // = Left+30, sits 2 px lower at Left+10 and Right-10, and sits 5 px lower
                        // at the insets before dropping to the bottom corners.
                        int half = rect.Width / 2;
                        int sixth = rect.Width / 6;
                        path.AddCurve(new Point[]
                        {
                            new Point(rect.Left, rect.Bottom),
                            new Point(rect.Left + insetX, rect.Top + 5),
                            new Point(rect.Left + sixth, rect.Top + 2),
                            new Point(rect.Left + half, rect.Top),
                            new Point(rect.Right - sixth, rect.Top + 2),
                            new Point(rect.Right - insetX, rect.Top + 5),
                            new Point(rect.Right, rect.Bottom)
                        }, tension);
                        break;
                    }
                // Bottom mirrors Top: the curve hangs from the top corners and reaches rect.Bottom
                // at the horizontal centre.
                case BorderSide.Bottom:
                    {
                        if (rect.Width < 14)
                        {
                            DrawRoundedBorder(path, side, rect, isOpen);
                            return;
                        }
                        if (!isOpen)
                        {
                            path.AddLine(rect.Right, rect.Top, rect.Left, rect.Top);
                        }
                        int half = rect.Width / 2;
                        int sixth = rect.Width / 6;
                        path.AddCurve(new Point[]
                        {
                            new Point(rect.Left, rect.Top),
                            new Point(rect.Left + insetX, rect.Bottom - 5),
                            new Point(rect.Left + sixth, rect.Bottom - 2),
                            new Point(rect.Left + half, rect.Bottom),
                            new Point(rect.Right - sixth, rect.Bottom - 2),
                            new Point(rect.Right - insetX, rect.Bottom - 5),
                            new Point(rect.Right, rect.Top)
                        }, tension);
                        break;
                    }
                case BorderSide.Left:
                    {
                        // For vertical sides the size test, half and sixth use the height, because
                        // the curve runs top to bottom.
                        if (rect.Height < 14)
                        {
                            DrawRoundedBorder(path, side, rect, isOpen);
                            return;
                        }
                        if (!isOpen)
                        {
                            path.AddLine(rect.Right, rect.Top, rect.Right, rect.Bottom);
                        }
                        int half = rect.Height / 2;
                        int sixth = rect.Height / 6;
                        // The same seven-point profile rotated: the curve runs from bottom-right
                        // to top-right and reaches rect.Left at mid-height.
                        path.AddCurve(new Point[]
                        {
                            new Point(rect.Right, rect.Bottom),
                            new Point(rect.Left + 5, rect.Bottom - insetY),
                            new Point(rect.Left + 2, rect.Bottom - sixth),
                            new Point(rect.Left, rect.Bottom - half),
                            new Point(rect.Left + 2, rect.Top + sixth),
                            new Point(rect.Left + 5, rect.Top + insetY),
                            new Point(rect.Right, rect.Top)
                        }, tension);
                        break;
                    }
                case BorderSide.Right:
                    {
                        // As with Left, height under 14 falls back to DrawRoundedBorder.
                        if (rect.Height < 14)
                        {
                            DrawRoundedBorder(path, side, rect, isOpen);
                            return;
                        }
                        if (!isOpen)
                        {
                            path.AddLine(rect.Left, rect.Top, rect.Left, rect.Bottom);
                        }
                        int half = rect.Height / 2;
                        int sixth = rect.Height / 6;
                        // Mirror of the Left curve, reaching rect.Right at mid-height.
                        path.AddCurve(new Point[]
                        {
                            new Point(rect.Left, rect.Bottom),
                            new Point(rect.Right - 5, rect.Bottom - insetY),
                            new Point(rect.Right - 2, rect.Bottom - sixth),
                            new Point(rect.Right, rect.Bottom - half),
                            new Point(rect.Right - 2, rect.Top + sixth),
                            new Point(rect.Right - 5, rect.Top + insetY),
                            new Point(rect.Left, rect.Top)
                        }, tension);
                        break;
                    }
            }
        }

        /// <summary>
        /// True for any non-null image. It does not check the image's size or contents.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool HasImage(Image image)
        {
            return image != null;
        }

        /// <summary>
        /// Returns a new brush that the caller must dispose. Solid returns a SolidBrush of
        /// startColor and ignores every other argument. Any other style builds a
        /// LinearGradientBrush whose angle is turned by the side: Bottom adds 180°, Left subtracts
        /// 90°, Right adds 90°, and Top keeps it. For example, angle 90 on Bottom becomes 270,
        /// reversing the gradient's direction. Styles with no case in the second switch keep the
        /// default linear blend.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Brush CreateGradientBrush(Rectangle bounds, Color startColor, Color endColor, GradientStyle style, float angle, BorderSide side)
        {
            if (style == GradientStyle.Solid)
            {
                return new SolidBrush(startColor);
            }
            switch (side)
            {
                case BorderSide.Bottom:
                    angle += 180f;
                    break;
                case BorderSide.Left:
                    angle -= 90f;
                    break;
                case BorderSide.Right:
                    angle += 90f;
                    break;
            }
            // Only this style replaces the caller's start colour, so for it the startColor
            // argument has no effect.
            if (style == GradientStyle.ToTopSegmentWidthGray)
            {
                startColor = TW73wLnj3oZBQBONf0SY();
            }
            // The LinearGradientBrush constructor throws ArgumentException for a bounds rectangle
            // with zero width or height, so non-solid styles need a non-empty area.
            LinearGradientBrush brush = new LinearGradientBrush(bounds, startColor, endColor, angle);
            switch (style)
            {
                case GradientStyle.ToHalfHightBottom:
                    // A sigma bell with focus 0.5 puts the end colour at the middle of the
                    // gradient, fading back to the start colour at both ends.
                    brush.SetSigmaBellShape(0.5f);
                    break;
                case GradientStyle.ToSrcColor:
                    // Focus 1 with scale 1 places the full end colour at the far end along a
                    // bell-shaped falloff.
                    brush.SetSigmaBellShape(1f, 1f);
                    break;
                // The remaining styles assign a static Blend object, so changing one of those
                // fields changes every brush later built for its style.
                case GradientStyle.ToTopSegment:
                    brush.Blend = BellCurveBlend;
                    break;
                case GradientStyle.ToHalfHightTop:
                    brush.Blend = DiagonalBlend;
                    break;
                case GradientStyle.ColorBlendVertical:
                    brush.Blend = ReverseDiagonalBlend;
                    break;
                case GradientStyle.ColorBlendVerticalInc:
                    brush.Blend = HorizontalBandBlend;
                    break;
                case GradientStyle.ToTopHalfHigtSegment:
                    brush.Blend = SoftEdgeBlend;
                    break;
                case GradientStyle.ToBottomHalfHigtSegment:
                    brush.Blend = FocusBlend;
                    break;
                case GradientStyle.ToTopSegmentWidth:
                    brush.Blend = CenterFadeBlend;
                    break;
                case GradientStyle.ToBottomHalfWidthSegment:
                    brush.Blend = EdgeFadeBlend;
                    break;
                case GradientStyle.ToBottomSegmentWidth:
                    brush.Blend = SharpCenterBlend;
                    break;
                case GradientStyle.ColorBlendHorizontalInc:
                    brush.Blend = CornerGlowBlend;
                    break;
                case GradientStyle.ColorBlendSigmaVertical:
                    brush.Blend = RidgeBlend;
                    break;
                case GradientStyle.ColorBlendSigmaHorizontal:
                    brush.Blend = SplitBlend;
                    break;
                case GradientStyle.GrayBlend:
                    brush.Blend = PeakBlend;
                    break;
                case GradientStyle.ToBottomHalfHigtSegmentGray:
                    brush.Blend = WideCenterBlend;
                    break;
                case GradientStyle.ToTopSegmentWidthGray:
                    brush.Blend = VerticalBandBlend;
                    break;
            }
            return brush;
        }

        /// <summary>
        /// Returns a new TextureBrush that the caller must dispose. Every non-tiling placement
        /// clamps the image so it is drawn once, translated so its top-left lands at the chosen
        /// anchor inside bounds. The tiling placements anchor the tile grid at the bounds'
        /// top-left. An image larger than bounds gets a negative centring offset, so only the
        /// middle of the image shows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Brush CreateTextureBrush(Rectangle bounds, Image image, BackgroundImageSettings settings)
        {
            TextureBrush brush = new TextureBrush(image);
            switch (settings)
            {
                case BackgroundImageSettings.TopLeft:
                    brush.WrapMode = WrapMode.Clamp;
                    brush.TranslateTransform(bounds.Left, bounds.Top);
                    break;
                case BackgroundImageSettings.TopCenter:
                    brush.WrapMode = WrapMode.Clamp;
                    // Centring example: bounds.Left 10, Width 100, image 40 wide gives x = 10 +
                    // (100 - 40) / 2 = 40.
                    brush.TranslateTransform(bounds.Left + (bounds.Width - image.Width) / 2, bounds.Top);
                    break;
                case BackgroundImageSettings.TopRight:
                    brush.WrapMode = WrapMode.Clamp;
                    brush.TranslateTransform(bounds.Right - image.Width, bounds.Top);
                    break;
                case BackgroundImageSettings.LeftCenter:
                    brush.WrapMode = WrapMode.Clamp;
                    brush.TranslateTransform(bounds.Left, bounds.Top + (bounds.Height - image.Height) / 2);
                    break;
                case BackgroundImageSettings.Center:
                    brush.WrapMode = WrapMode.Clamp;
                    brush.TranslateTransform(bounds.Left + (bounds.Width - image.Width) / 2, bounds.Top + (bounds.Height - image.Height) / 2);
                    break;
                case BackgroundImageSettings.RightCenter:
                    brush.WrapMode = WrapMode.Clamp;
                    brush.TranslateTransform(bounds.Right - image.Width, bounds.Top + (bounds.Height - image.Height) / 2);
                    break;
                case BackgroundImageSettings.BottomLeft:
                    brush.WrapMode = WrapMode.Clamp;
                    brush.TranslateTransform(bounds.Left, bounds.Bottom - image.Height);
                    break;
                case BackgroundImageSettings.BottomCenter:
                    brush.WrapMode = WrapMode.Clamp;
                    brush.TranslateTransform(bounds.Left + (bounds.Width - image.Width) / 2, bounds.Bottom - image.Height);
                    break;
                case BackgroundImageSettings.BottomRight:
                    brush.WrapMode = WrapMode.Clamp;
                    brush.TranslateTransform(bounds.Right - image.Width, bounds.Bottom - image.Height);
                    break;
                case BackgroundImageSettings.Fit:
                    brush.WrapMode = WrapMode.Clamp;
                    brush.TranslateTransform(bounds.Left, bounds.Top);
                    // TranslateTransform and ScaleTransform prepend by default, so points are
                    // scaled first and then shifted, and the offset itself is not scaled. A 50x25
                    // image in 100x100 bounds is stretched by 2 horizontally and 4 vertically.
                    brush.ScaleTransform((float)bounds.Width / image.Width, (float)bounds.Height / image.Height);
                    break;
                case BackgroundImageSettings.Tile:
                    brush.WrapMode = WrapMode.Tile;
                    brush.TranslateTransform(bounds.Left, bounds.Top);
                    break;
                case BackgroundImageSettings.TileFlipX:
                    brush.WrapMode = WrapMode.TileFlipX;
                    brush.TranslateTransform(bounds.Left, bounds.Top);
                    break;
                case BackgroundImageSettings.TileFlipY:
                    brush.WrapMode = WrapMode.TileFlipY;
                    brush.TranslateTransform(bounds.Left, bounds.Top);
                    break;
                case BackgroundImageSettings.TileFlipXY:
                    brush.WrapMode = WrapMode.TileFlipXY;
                    brush.TranslateTransform(bounds.Left, bounds.Top);
                    break;
                default:
                    // Any value outside the listed placements ends in ArgumentOutOfRangeException,
                    // with its message taken from StringTable.
                    throw new ArgumentOutOfRangeException(StringTable.CFrA7zMD9sS(219722));
            }
            return brush;
        }

        /// <summary>
        /// Paints a framed box inside the region of path: a 2-pixel outer-colour frame, then a
        /// 1-pixel inner-colour ring, then an outer-colour centre. All of the painting happens
        /// while the PathClipScope built from the context's graphics and the path is alive. The
        /// bounds argument only reaches CreateGradientBrush, which ignores it for Solid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PaintFilledBox(GraphicsContext context, Rectangle bounds, Color outerColor, Color innerColor, GraphicsPath path)
        {
            using (new PathClipScope(context.QbJUg2sWKN4(), path))
            {
                RectangleF pathBounds = path.GetBounds();
                Rectangle box;
                // If any bounds component is fractional, the box is snapped to whole pixels and
                // grown to cover the fraction. Otherwise the exact values are only cast.
                if (Math.Round((double)pathBounds.X) != pathBounds.X || Math.Round((double)pathBounds.Y) != pathBounds.Y || Math.Round((double)pathBounds.Width) != pathBounds.Width || Math.Round((double)pathBounds.Height) != pathBounds.Height)
                {
                    int left = (int)Math.Round((double)pathBounds.X);
                    int top = (int)Math.Round((double)pathBounds.Y);
                    // Width gains 1 plus the part cut off by rounding X. With X = 10.4 and Width =
                    // 20.3: left = 10 and width = round(21.7) = 22. Math.Round rounds halves to
                    // even by default, so 10.5 gives 10.
                    int width = (int)Math.Round((double)(pathBounds.Width + 1f + (pathBounds.X - left)));
                    int height = (int)Math.Round((double)(pathBounds.Height + 1f + (pathBounds.Y - top)));
                    box = new Rectangle(left, top, width, height);
                }
                else
                {
                    box = new Rectangle((int)pathBounds.X, (int)pathBounds.Y, (int)pathBounds.Width, (int)pathBounds.Height);
                }
                // Solid style makes both brushes plain SolidBrushes. The using blocks dispose them
                // after the three fills.
                using (Brush outerBrush = CreateGradientBrush(bounds, outerColor, outerColor, GradientStyle.Solid, 0f, BorderSide.Top))
                {
                    using (Brush innerBrush = CreateGradientBrush(bounds, innerColor, innerColor, GradientStyle.Solid, 0f, BorderSide.Top))
                    {
                        context.QbJUg2sWKN4().FillRectangle(outerBrush, box);
                        // Shrinking by 2 on each side turns a 20x20 box into 16x16, leaving a
                        // 2-pixel outer frame.
                        box.Inflate(-2, -2);
                        context.QbJUg2sWKN4().FillRectangle(innerBrush, box);
                        // Shrinking by 1 more gives 14x14, so only a 1-pixel inner-colour ring
                        // survives before the centre is refilled with the outer colour.
                        box.Inflate(-1, -1);
                        context.QbJUg2sWKN4().FillRectangle(outerBrush, box);
                    }
                }
            }
        }
    }
}
