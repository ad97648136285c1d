/*
 * Builds and paints the border, glow and highlight strokes of ribbon buttons and tabs with GDI+
 * paths, gradient brushes and pens. PaintOuterBorder and BuildRoundedBorder store gradient pens, a
 * glow rectangle with its brush, and an open border path in a RenderPalette. PaintSideHighlights
 * and PaintHighlights then stroke lines with the OuterPen and InnerPen those builders assign, so a
 * builder runs before its painter. PaintButtonState keeps brushes and pens in a ButtonPaintState
 * that the caller hands back on each call, and rebuilds them only when the bounds, colors or
 * border side change. It then draws the button and the edges for that side.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using c7MKiGb8iLGqNPAmWMu;
using NmZH6APKMh0SCF2tIME;
using dNurjyPs4HkPDgCiIBL;
using jEfurd2DVrdYaeIFQBX;
using JGgbUoGGk6ahaJOuImLb;
using efj6EI5Ky9cD5equUlg;
using RibbonColorTables;
using hpnYJ4ODaphPRBJZF6f;
using Xvdo4GPwJ5InHHvwYGG;

namespace RibbonRendering
{
    public partial class RibbonButtonRenderer : RibbonRendererBase
    {
        /// <summary>
        /// Fills the palette for a shape whose open side is on the left. The path starts at the
        /// bottom-left, runs along the bottom, bevels up to the right edge, climbs it, bevels back
        /// to the top, and ends at the top-left corner. All gradients run horizontally at 180
        /// degrees. The outer pen fades from alpha 125 to 67, the inner pen from 16 to 67, and the
        /// glow from 134 to 50. For bounds (0,0,40,20) the glow rectangle is (0,2,37,16), which
        /// trims 2 pixels from the top and bottom and 3 from the right.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void PaintOuterBorder(Rectangle bounds, Color color, RenderPalette palette)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddLine(bounds.Left + 1, bounds.Bottom - 1, bounds.Left + 2, bounds.Bottom - 2);
            path.AddLine(bounds.Left + 2, bounds.Bottom - 2, bounds.Right - 2.5f, bounds.Bottom - 2);
            path.AddLine(bounds.Right - 2.5f, bounds.Bottom - 2, bounds.Right - 1, bounds.Bottom - 4);
            path.AddLine(bounds.Right - 1, bounds.Bottom - 4, bounds.Right - 1, bounds.Top + 3);
            path.AddLine(bounds.Right - 1, bounds.Top + 3, bounds.Right - 2.5f, bounds.Top + 1);
            path.AddLine(bounds.Right - 2.5f, bounds.Top + 1, bounds.Left + 2, bounds.Top + 1);
            path.AddLine(bounds.Left + 2, bounds.Top + 1, bounds.Left + 1, bounds.Top);

            LinearGradientBrush outerBrush = new LinearGradientBrush(bounds, Color.FromArgb(125, color), Color.FromArgb(67, color), 180f);
            LinearGradientBrush innerBrush = new LinearGradientBrush(bounds, Color.FromArgb(16, color), Color.FromArgb(67, color), 180f);

            palette.OuterPen = new Pen(outerBrush);
            palette.InnerPen = new Pen(innerBrush);
            palette.GlowBounds = new Rectangle(bounds.Left, bounds.Top + 2, bounds.Width - 3, bounds.Height - 4);
            palette.GlowBrush = new LinearGradientBrush(bounds, Color.FromArgb(134, color), Color.FromArgb(50, color), 180f);
            palette.BorderPath = path;
        }

        /// <summary>
        /// Each of the three vertical lines near the right edge (Right-4, Right-3, Right-2) is
        /// drawn in white first and then overdrawn with a palette pen. Any transparency in that pen
        /// therefore blends with white rather than with what lies underneath. The outermost line is
        /// one pixel shorter at each end to follow the beveled corners. OuterPen then strokes the
        /// bottom inner line and InnerPen the top inner line. Last, white-backed corner ticks are
        /// drawn on the left, one pixel in from the corners and at the corners themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void PaintSideHighlights(Rectangle bounds, RenderPalette palette, Graphics graphics)
        {
            graphics.DrawLine(Pens.White, bounds.Right - 4, bounds.Bottom - 3, bounds.Right - 4, bounds.Top + 2);
            graphics.DrawLine(palette.ShadePen, bounds.Right - 4, bounds.Bottom - 3, bounds.Right - 4, bounds.Top + 2);
            graphics.DrawLine(Pens.White, bounds.Right - 3, bounds.Bottom - 3, bounds.Right - 3, bounds.Top + 2);
            graphics.DrawLine(palette.DarkShadePen, bounds.Right - 3, bounds.Bottom - 3, bounds.Right - 3, bounds.Top + 2);
            graphics.DrawLine(Pens.White, bounds.Right - 2, bounds.Bottom - 4, bounds.Right - 2, bounds.Top + 3);
            graphics.DrawLine(palette.EdgePen, bounds.Right - 2, bounds.Bottom - 4, bounds.Right - 2, bounds.Top + 3);
            graphics.DrawLine(palette.OuterPen, bounds.Right - 5, bounds.Bottom - 3, bounds.Left + 2, bounds.Bottom - 3);
            graphics.DrawLine(palette.InnerPen, bounds.Right - 3, bounds.Top + 2, bounds.Left + 2, bounds.Top + 2);
            graphics.DrawLine(Pens.White, bounds.Left + 1, bounds.Bottom - 3, bounds.Left, bounds.Bottom - 2);
            graphics.DrawLine(palette.CornerPen, bounds.Left + 1, bounds.Bottom - 3, bounds.Left, bounds.Bottom - 2);
            graphics.DrawLine(Pens.White, bounds.Left + 1, bounds.Top + 2, bounds.Left, bounds.Top + 1);
            graphics.DrawLine(palette.CornerPen, bounds.Left + 1, bounds.Top + 2, bounds.Left, bounds.Top + 1);
            graphics.DrawLine(Pens.White, bounds.Left + 1, bounds.Bottom - 2, bounds.Left, bounds.Bottom - 1);
            graphics.DrawLine(palette.OuterCornerPen, bounds.Left + 1, bounds.Bottom - 2, bounds.Left, bounds.Bottom - 1);
            graphics.DrawLine(Pens.White, bounds.Left + 1, bounds.Top + 1, bounds.Left, bounds.Top);
            graphics.DrawLine(palette.OuterCornerPen, bounds.Left + 1, bounds.Top + 1, bounds.Left, bounds.Top);
        }

        /// <summary>
        /// Vertical counterpart of PaintOuterBorder, with the path left open along the top. It
        /// starts at the top-left, runs down the left side, bevels into the bottom, crosses it, and
        /// climbs the right side to the top-right. Gradients run at 270 degrees with the same alpha
        /// pairs as the horizontal builder. For bounds (0,0,40,20) the glow rectangle is
        /// (2,0,36,17).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void BuildRoundedBorder(Rectangle bounds, Color color, RenderPalette palette)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddLine(bounds.Left, bounds.Top + 1, bounds.Left + 1, bounds.Top + 2);
            path.AddLine(bounds.Left + 1, bounds.Top + 2, bounds.Left + 1, bounds.Bottom - 2.5f);
            path.AddLine(bounds.Left + 1, bounds.Bottom - 2.5f, bounds.Left + 3, bounds.Bottom - 1);
            path.AddLine(bounds.Left + 3, bounds.Bottom - 1, bounds.Right - 4, bounds.Bottom - 1);
            path.AddLine(bounds.Right - 4, bounds.Bottom - 1, bounds.Right - 2, bounds.Bottom - 2.5f);
            path.AddLine(bounds.Right - 2, bounds.Bottom - 2.5f, bounds.Right - 2, bounds.Top + 2);
            path.AddLine(bounds.Right - 2, bounds.Top + 2, bounds.Right - 1, bounds.Top + 1);

            LinearGradientBrush outerBrush = new LinearGradientBrush(bounds, Color.FromArgb(125, color), Color.FromArgb(67, color), 270f);
            LinearGradientBrush innerBrush = new LinearGradientBrush(bounds, Color.FromArgb(16, color), Color.FromArgb(67, color), 270f);

            palette.OuterPen = new Pen(outerBrush);
            palette.InnerPen = new Pen(innerBrush);
            palette.GlowBounds = new Rectangle(bounds.Left + 2, bounds.Top, bounds.Width - 4, bounds.Height - 3);
            palette.GlowBrush = new LinearGradientBrush(bounds, Color.FromArgb(134, color), Color.FromArgb(50, color), 270f);
            palette.BorderPath = path;
        }

        /// <summary>
        /// Rotated form of PaintSideHighlights for shapes open at the top. The three white-backed
        /// shade lines run along the bottom at Bottom-4, Bottom-3 and Bottom-2, and the last is
        /// inset one more pixel at each end. OuterPen strokes the left inner column and InnerPen
        /// the right one. Corner ticks go at both top corners instead of the left side.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void PaintHighlights(Rectangle bounds, RenderPalette palette, Graphics graphics)
        {
            graphics.DrawLine(Pens.White, bounds.Left + 2, bounds.Bottom - 4, bounds.Right - 3, bounds.Bottom - 4);
            graphics.DrawLine(palette.ShadePen, bounds.Left + 2, bounds.Bottom - 4, bounds.Right - 3, bounds.Bottom - 4);
            graphics.DrawLine(Pens.White, bounds.Left + 2, bounds.Bottom - 3, bounds.Right - 3, bounds.Bottom - 3);
            graphics.DrawLine(palette.DarkShadePen, bounds.Left + 2, bounds.Bottom - 3, bounds.Right - 3, bounds.Bottom - 3);
            graphics.DrawLine(Pens.White, bounds.Left + 3, bounds.Bottom - 2, bounds.Right - 4, bounds.Bottom - 2);
            graphics.DrawLine(palette.EdgePen, bounds.Left + 3, bounds.Bottom - 2, bounds.Right - 4, bounds.Bottom - 2);
            graphics.DrawLine(palette.OuterPen, bounds.Left + 2, bounds.Bottom - 5, bounds.Left + 2, bounds.Top + 2);
            graphics.DrawLine(palette.InnerPen, bounds.Right - 3, bounds.Bottom - 3, bounds.Right - 3, bounds.Top + 2);
            graphics.DrawLine(Pens.White, bounds.Left + 2, bounds.Top + 1, bounds.Left + 1, bounds.Top);
            graphics.DrawLine(palette.CornerPen, bounds.Left + 2, bounds.Top + 1, bounds.Left + 1, bounds.Top);
            graphics.DrawLine(Pens.White, bounds.Right - 3, bounds.Top + 1, bounds.Right - 2, bounds.Top);
            graphics.DrawLine(palette.CornerPen, bounds.Right - 3, bounds.Top + 1, bounds.Right - 2, bounds.Top);
            graphics.DrawLine(Pens.White, bounds.Left + 1, bounds.Top + 1, bounds.Left, bounds.Top);
            graphics.DrawLine(palette.OuterCornerPen, bounds.Left + 1, bounds.Top + 1, bounds.Left, bounds.Top);
            graphics.DrawLine(Pens.White, bounds.Right - 2, bounds.Top + 1, bounds.Right - 1, bounds.Top);
            graphics.DrawLine(palette.OuterCornerPen, bounds.Right - 2, bounds.Top + 1, bounds.Right - 1, bounds.Top);
        }

        /// <summary>
        /// Returns the cache object the caller keeps for this element and passes back on the next
        /// paint. That object may be replaced when it is not a ButtonPaintState.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual IDisposable PaintButtonState(ButtonElement element, GraphicsContext context, Rectangle bounds, RibbonElementState state, RibbonColorTable colorTable, BorderSide side, IDisposable cachedState, bool selected)
        {
            // The gradient brushes cannot be built over an empty rectangle, so for zero or
            // negative size the cache is returned untouched and nothing is drawn.
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return cachedState;
            }

            // These five colors both pick the brushes and decide, through Matches, whether the
            // cached brushes are still valid for this state.
            Color backColor = colorTable.GetRibbonBackColor(state);
            Color backColor2 = colorTable.GetRibbonBackColor2(state);
            Color backColor3 = colorTable.GetRibbonBackColor3(state);
            Color backColor4 = colorTable.GetRibbonBackColor4(state);
            Color backColor5 = colorTable.GetRibbonBackColor5(state);

            bool rebuild = true;
            // When the cache holds some other disposable, it is disposed and replaced with a new
            // ButtonPaintState. In that branch rebuild stays true, so the new object always gets
            // its brushes and pens.
            ButtonPaintState paintState = cachedState as ButtonPaintState;
            if (paintState != null)
            {
                rebuild = !paintState.Matches(bounds, backColor, backColor2, backColor3, backColor4, backColor5, side);
            }
            else
            {
                if (cachedState != null)
                {
                    cachedState.Dispose();
                }
                paintState = new ButtonPaintState(bounds, backColor, backColor2, backColor3, backColor4, backColor5, side);
                cachedState = paintState;
            }

            if (rebuild)
            {
                // The same ButtonPaintState is disposed and refilled in place, so cachedState
                // still refers to it after the rebuild.
                paintState.Dispose();
                // The side selects a brush builder, with backColor4 as the fill color and
                // backColor5 as the edge color. A side outside these four cases gets no gradient
                // brushes from here.
                switch (side)
                {
                    case BorderSide.Top:
                        CreateTopGradients(bounds, backColor4, backColor5, paintState);
                        break;
                    case BorderSide.Bottom:
                        CreateBottomGradients(bounds, backColor4, backColor5, paintState);
                        break;
                    case BorderSide.Left:
                        CreateBackgroundBrushes(bounds, backColor4, backColor5, paintState);
                        break;
                    case BorderSide.Right:
                        InitializeVerticalBrushes(bounds, backColor4, backColor5, paintState);
                        break;
                }
                paintState.SidePen = new Pen(backColor);
                paintState.TopPen = new Pen(backColor2);
                paintState.TopEdgePen = new Pen(backColor3);
            }

            // The button body is always drawn with the fixed Selected and Tab flags, whatever
            // state was passed in. The inner cache it returns is stored on paintState so it is
            // reused on the next call.
            paintState.Cache = (ElementCache)DrawButton(context, bounds, RibbonElementState.Selected | RibbonElementState.Tab, colorTable, side, paintState.Cache);

            // Edges are drawn after the body so they lie on top of it. The selected flag changes
            // only how the top rows are drawn.
            switch (side)
            {
                case BorderSide.Top:
                    PaintGradientFills(bounds, backColor, backColor2, backColor3, backColor4, backColor5, paintState, context.GetGraphics(), selected);
                    break;
                case BorderSide.Left:
                    DrawLeftTabBorder(bounds, backColor, backColor2, backColor3, backColor4, backColor5, paintState, context.GetGraphics(), selected);
                    break;
                case BorderSide.Right:
                    DrawRightTabBorder(bounds, backColor, backColor2, backColor3, backColor4, backColor5, paintState, context.GetGraphics(), selected);
                    break;
                case BorderSide.Bottom:
                    DrawBottomTabBorder(bounds, backColor, backColor2, backColor3, backColor4, backColor5, paintState, context.GetGraphics(), selected);
                    break;
            }
            return cachedState;
        }

        /// <summary>
        /// Both rectangles reach 2 pixels past each side of the bounds, and the gradients run top
        /// to bottom at 90 degrees. For bounds (10,5,40,20) the header is (8,4,44,6) and the body
        /// is (8,6,44,19). The edge brush fades from alpha 48 to the opaque edge color.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreateTopGradients(Rectangle bounds, Color fillColor, Color edgeColor, ButtonPaintState state)
        {
            RectangleF headerBounds = new RectangleF(bounds.Left - 2, bounds.Top - 1, bounds.Width + 4, 6f);
            RectangleF bodyBounds = new RectangleF(bounds.Left - 2, bounds.Top + 1, bounds.Width + 4, bounds.Height - 1);
            state.HeaderBrush = new LinearGradientBrush(headerBounds, Color.FromArgb(48, edgeColor), Color.FromArgb(64, edgeColor), 90f);
            state.FillBrush = new LinearGradientBrush(bodyBounds, edgeColor, fillColor, 90f);
            state.EdgeBrush = new LinearGradientBrush(bodyBounds, Color.FromArgb(48, edgeColor), edgeColor, 90f);
        }

        /// <summary>
        /// Paints the header strip 4 pixels high, starting one pixel above and left of the bounds,
        /// then the side and top pen lines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void PaintGradientFills(Rectangle bounds, Color backColor, Color backColor2, Color backColor3, Color backColor4, Color backColor5, ButtonPaintState state, Graphics graphics, bool selected)
        {
            graphics.FillRectangle(state.HeaderBrush, bounds.Left - 1, bounds.Top - 1, bounds.Width + 2, 4);
            graphics.DrawLine(state.SidePen, bounds.Left + 2, bounds.Bottom - 2, bounds.Left + 2, bounds.Top + 3);
            graphics.DrawLine(state.SidePen, bounds.Right - 3, bounds.Bottom - 2, bounds.Right - 3, bounds.Top + 3);
            graphics.DrawLine(state.TopPen, bounds.Left + 2, bounds.Top + 2, bounds.Right - 3, bounds.Top + 2);
            // When selected, the two top rows span one pixel further at each end than when
            // unselected. For bounds 40 wide at Left 0, the top edge row runs 3 to 36 when
            // selected and 4 to 35 otherwise, which makes the unselected corners look rounder.
            if (selected)
            {
                graphics.DrawLine(state.TopPen, bounds.Left + 2, bounds.Top + 1, bounds.Right - 3, bounds.Top + 1);
                graphics.DrawLine(state.TopEdgePen, bounds.Left + 3, bounds.Top, bounds.Right - 4, bounds.Top);
            }
            else
            {
                graphics.DrawLine(state.TopPen, bounds.Left + 3, bounds.Top + 1, bounds.Right - 4, bounds.Top + 1);
                graphics.DrawLine(state.TopEdgePen, bounds.Left + 4, bounds.Top, bounds.Right - 5, bounds.Top);
            }
            // Two one-pixel columns of the fill gradient sit just inside each side. Four columns
            // of the edge gradient sit at Left-1, Left, Right-1 and Right, so the outer pair
            // paints one pixel beyond the bounds on each side.
            graphics.FillRectangle(state.FillBrush, bounds.Left + 1, bounds.Top + 2, 1, bounds.Height - 3);
            graphics.FillRectangle(state.FillBrush, bounds.Right - 2, bounds.Top + 2, 1, bounds.Height - 3);
            graphics.FillRectangle(state.EdgeBrush, bounds.Left, bounds.Top + 3, 1, bounds.Height - 4);
            graphics.FillRectangle(state.EdgeBrush, bounds.Left - 1, bounds.Top + 3, 1, bounds.Height - 4);
            graphics.FillRectangle(state.EdgeBrush, bounds.Right - 1, bounds.Top + 3, 1, bounds.Height - 4);
            graphics.FillRectangle(state.EdgeBrush, bounds.Right, bounds.Top + 3, 1, bounds.Height - 4);
        }

        /// <summary>
        /// Builds the gradients for the left side, running horizontally at 0 degrees. The header is
        /// a 6-pixel-wide band starting one pixel left of the bounds. Both rectangles start 2
        /// pixels above the top and are 4 pixels shorter than the bounds. For bounds (10,5,40,20)
        /// the header is (9,3,6,16) and the body is (11,3,39,16).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void CreateBackgroundBrushes(Rectangle bounds, Color fillColor, Color edgeColor, ButtonPaintState state)
        {
            RectangleF headerBounds = new RectangleF(bounds.Left - 1, bounds.Top - 2, 6f, bounds.Height - 4);
            RectangleF bodyBounds = new RectangleF(bounds.Left + 1, bounds.Top - 2, bounds.Width - 1, bounds.Height - 4);
            state.HeaderBrush = new LinearGradientBrush(headerBounds, Color.FromArgb(48, edgeColor), Color.FromArgb(64, edgeColor), 0f);
            state.FillBrush = new LinearGradientBrush(bodyBounds, edgeColor, fillColor, 0f);
            state.EdgeBrush = new LinearGradientBrush(bodyBounds, Color.FromArgb(48, edgeColor), edgeColor, 0f);
        }
    }
}
