/*
 * Supplies part of the ribbon tab renderer: it builds a rounded tool strip renderer from a colour
 * table, works out how much padding a container border takes up, and builds the outline, border
 * and background paths for a border. Every padding and path method first asks the SeparatorInfo
 * which sides to draw for the given RenderContext, then reads the width, rounding and graphics
 * hint for that same context. The padding methods turn that set of sides into a Padding, while the
 * three path methods pass the same values to CreateBorderPath and differ only in its first two
 * flags. Shared colours, pens, brushes, blends and image lists sit in static fields.
 */
using ElementRenderers;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TextDrawing;
using PaletteInterfaces;
using Rendering4;
using BorderStyles;
using PaintContexts;

using Chrome;
using Hit;
using Styling4;
using Utilities;

namespace Ribbon.Rendering
{
    public partial class RibbonTabRenderer : RendererBase
    {
        /// <summary>
        /// Static readonly fields belong to the type, not to any one instance, so every
        /// RibbonTabRenderer shares them; they can only be assigned by a static initializer or
        /// static constructor.
        /// </summary>
        private static readonly int TopLeftCornerFlag;
        private static readonly int TopRightCornerFlag;
        private static readonly int BottomLeftCornerFlag;
        private static readonly int BottomRightCornerFlag;
        private static readonly int SelectedTabInset;
        private static readonly int UnselectedTabInset;
        private static readonly int ShadowBlurSize;
        private static readonly int HighlightInset;
        private static readonly int HighlightOpacity;
        private static readonly int SeparatorGap;
        private static readonly int EdgeInsetY;
        private static readonly int GripHeight;
        private static readonly int ArrowSize;
        private static readonly int ArrowPadding;
        private static readonly int MenuItemHeight;
        private static readonly int MenuItemPadding;
        private static readonly int OverflowButtonWidth;
        private static readonly int DefaultRadius;
        private static readonly int DropDownArrowSize;
        private static readonly int DropDownPadding;
        private static readonly int Spacing15;
        private static readonly int BorderOverlapWidth;
        private static readonly int Spacing18;
        private static readonly int TabSpacing;
        private static readonly int TabPadding;
        private static readonly int BorderInset;
        private static readonly int TextMarginBottom;
        private static readonly int ItemCornerRadius;
        private static readonly int AlternateInset;
        private static readonly int ItemBorderDisplayInset;
        private static readonly int CheckMarkSize;
        private static readonly int CheckMarkInset;
        private static readonly int ScrollBarWidth;
        private static readonly int ScrollBarHeight;
        private static readonly int ScrollArrowWidth;
        private static readonly int ScrollArrowHeight;
        private static readonly int DividerThickness;
        private static readonly int BorderThickness;
        private static readonly float GradientAngle;
        private static readonly float GradientOffset;
        private static readonly Color BorderLightColor;
        private static readonly Color BorderDarkColor;
        private static readonly Color GripLightColor;
        private static readonly Color GripDarkColor;
        private static readonly Color MenuBackColorLight;
        private static readonly Color HighlightBorderColor;
        private static readonly Color GlowColor;
        private static readonly Color CenterGlowPlain;
        private static readonly Color GradientEndColor;
        private static readonly Color PressedItemBorderColor;
        private static readonly Color GradientStartColor;
        private static readonly Color CheckedItemFillColor;
        private static readonly Color CheckMarkColor;
        private static readonly Color CheckMarkShadowColor;
        private static readonly Color ArrowDisabledColor;
        private static readonly Color CenterGlowNarrow;
        private static readonly Color OverflowBackColor;
        private static readonly Color OverflowBorderColor;
        private static readonly Color EdgeColorNormal;
        private static readonly Color EdgeColorSelected;
        private static readonly Color BaseColor;
        private static readonly Color BaseColorDark;
        private static readonly Color TransparentKeyColor;
        /// <summary>
        /// Readonly stops a field from being pointed at another Blend, but the Blend itself stays
        /// mutable, so changing its Factors or Positions here would change every later fill that
        /// uses it.
        /// </summary>
        private static readonly Blend FillBlend1;
        private static readonly Blend FillBlend2;
        private static readonly Blend FillBlend3;
        private static readonly Blend DipBlend;
        private static readonly Blend EdgeBlend2;
        private static readonly Blend CenterBlend2;
        private static readonly Blend FillBlend7;
        private static readonly Blend FillBlend8;
        private static readonly Blend FillBlend9;
        private static readonly Blend FillBlend10;
        private static readonly Blend FillBlend11;
        private static readonly Blend FillBlend12;
        private static readonly Blend FillBlend13;
        private static readonly Blend FillBlend14;
        private static readonly Blend FillBlend15;
        private static readonly Blend FillBlend16;
        private static readonly Blend FillBlend17;
        private static readonly Blend BackBlend;
        private static readonly Blend BorderBlend2;
        private static readonly Blend CenterBlend;
        private static readonly Blend BorderGradientBlend;
        private static readonly Blend FadeGradientBlend;
        private static readonly Blend FadeBlend;
        private static readonly Blend FillBlend;
        private static readonly Blend FillBlend25;
        private static readonly Blend EdgeBlend;
        private static readonly Blend BorderBlend;
        private static readonly Blend FillBlend28;
        private static readonly Blend FillBlend29;
        private static readonly Blend FillBlend30;
        private static readonly Blend EdgeBlend3;
        private static readonly Blend FillBlend32;
        private static readonly Blend FillBlend33;
        private static readonly Blend FillBlend34;
        /// <summary>
        /// These Pen and SolidBrush objects are shared by every instance, so setting Width, Color
        /// or DashStyle on one changes all later drawing that uses it; disposing one would also
        /// break that drawing.
        /// </summary>
        private static readonly Pen BorderPen2;
        private static readonly Pen DarkBorderPen;
        private static readonly Pen BorderPen;
        private static readonly Pen ArrowPen;
        private static readonly Pen CheckPen;
        private static readonly Pen SeparatorPen;
        private static readonly Pen HighlightPen;
        private static readonly Pen OutlinePen;
        private static readonly Pen FocusPen;
        private static readonly Pen DisabledPen;
        private static readonly SolidBrush DarkFillBrush;
        private static readonly SolidBrush BackBrush;
        private static readonly SolidBrush HighlightBrush;
        private static readonly SolidBrush OuterShadowBrush;
        private static readonly SolidBrush DisabledBrush;
        /// <summary>
        /// Image lists are shared in the same way, so adding or removing images affects every
        /// renderer.
        /// </summary>
        private static readonly ImageList SmallIconImages;
        private static readonly ImageList LargeIconImages;
        private static readonly ImageList ErrorGlyphImages;

        #region public renderer functions

        /// <summary>
        /// Creates a new tool strip renderer
        /// </summary>
        /// <param name="toolStrip">renderer whose color table is used</param>
        /// <returns>tool strip renderer</returns>
        public override ToolStripRenderer RenderToolStrip(BaseRenderer toolStrip)
        {
            // Checking for null first gives a clear ArgumentNullException instead of a
            // NullReferenceException when ColorTable is read below.
            if (toolStrip == null)
            {
                throw new ArgumentNullException("toolStrip");
            }
            else
            {
                // The cast requires toolStrip.ColorTable to be a
                // PaletteColorTables.ColorTableBase; any other colour table type throws
                // InvalidCastException here.
                RoundedToolStripRenderer toolStripRenderer = new RoundedToolStripRenderer((PaletteColorTables.ColorTableBase)toolStrip.ColorTable);
                // Rounded edges are on for every UseRoundedEdges value except BackDrawMode.Square,
                // so a new BackDrawMode value would also give rounded edges.
                toolStripRenderer.RoundedEdges = !(((PaletteColorTables.ColorTableBase)toolStrip.ColorTable).UseRoundedEdges == BackDrawMode.Square);
                return toolStripRenderer;
            }
        }

        /// <summary>
        /// Gets the raw padding with a container border for the specified border
        /// </summary>
        /// <param name="border">border to get padding for</param>
        /// <param name="borderStyle">border type</param>
        /// <param name="orientation">bar orientation</param>
        /// <returns>padding for the border</returns>
        public override Padding GetBorderRawPadding(SeparatorInfo border, RenderContext borderStyle, BarOrientation orientation)
        {
            // Both padding methods reject a null border before reading anything from it.
            if (border == null)
            {
                throw new ArgumentNullException("border");
            }
            else
            {
                // The sides to draw depend on the RenderContext, so the same border can pad
                // differently from one context to another.
                CornerStyle drawBorders = border.GetBorderDrawBorders(borderStyle);
                // With no side drawn, the switch is skipped and the method returns Padding.Empty.
                if (ContextChecks.HasAnySide(drawBorders))
                {
                    int borderWidth = border.GetBorderWidth(borderStyle);
                    // Raw padding puts the full border width on exactly the sides that are drawn,
                    // with no allowance for rounding. Padding takes left, top, right, bottom in
                    // that order, so Top | Left with width 2 gives Padding(2, 2, 0, 0).
                    switch (drawBorders)
                    {
                        case CornerStyle.Bottom: return new Padding(0, 0, 0, borderWidth);
                        case CornerStyle.Bottom | CornerStyle.Left: return new Padding(borderWidth, 0, 0, borderWidth);
                        case CornerStyle.Bottom | CornerStyle.Left | CornerStyle.Right: return new Padding(borderWidth, 0, borderWidth, borderWidth);
                        case CornerStyle.Bottom | CornerStyle.Right: return new Padding(0, 0, borderWidth, borderWidth);
                        case CornerStyle.Left: return new Padding(borderWidth, 0, 0, 0);
                        case CornerStyle.Left | CornerStyle.Right: return new Padding(borderWidth, 0, borderWidth, 0);
                        case CornerStyle.Top: return new Padding(0, borderWidth, 0, 0);
                        case CornerStyle.Right: return new Padding(0, 0, borderWidth, 0);
                        case CornerStyle.Top | CornerStyle.Bottom: return new Padding(0, borderWidth, 0, borderWidth);
                        case CornerStyle.Top | CornerStyle.Bottom | CornerStyle.Left: return new Padding(borderWidth, borderWidth, 0, borderWidth);
                        case CornerStyle.Top | CornerStyle.Bottom | CornerStyle.Right: return new Padding(0, borderWidth, borderWidth, borderWidth);
                        case CornerStyle.Top | CornerStyle.Left: return new Padding(borderWidth, borderWidth, 0, 0);
                        case CornerStyle.Top | CornerStyle.Left | CornerStyle.Right: return new Padding(borderWidth, borderWidth, borderWidth, 0);
                        case CornerStyle.Top | CornerStyle.Right: return new Padding(0, borderWidth, borderWidth, 0);
                        // With all four sides drawn, this Padding constructor puts the width on
                        // every edge.
                        case CornerStyle.Top | CornerStyle.Bottom | CornerStyle.Left | CornerStyle.Right: return new Padding(borderWidth);
                    }
                }
                // Reached when no side is drawn, and also when the flags form a combination not
                // listed above, such as one carrying an extra bit.
                return Padding.Empty;
            }
        }

        /// <summary>
        /// Gets the display padding with a container border for the specified border
        /// </summary>
        /// <param name="border">border to get padding for</param>
        /// <param name="borderStyle">border type</param>
        /// <param name="orientation">bar orientation</param>
        /// <returns>padding for the border</returns>
        public override Padding GetBorderDisplayPadding(SeparatorInfo border, RenderContext borderStyle, BarOrientation orientation)
        {
            if (border == null)
            {
                throw new ArgumentNullException("border");
            }
            else
            {
                // Uses the same side check as the raw padding, but corners that join two sides get
                // more room below to allow for rounding.
                CornerStyle drawBorders = border.GetBorderDrawBorders(borderStyle);
                if (!ContextChecks.HasAnySide(drawBorders))
                {
                    return Padding.Empty;
                }
                // The width is read after the empty check, so a border with no sides drawn is
                // never asked for its width.
                int borderWidth = border.GetBorderWidth(borderStyle);
                // The radius is (rounding + width + 2) / π, rounded by Convert.ToInt16 to the
                // nearest whole number, with ties going to the even number. For example, rounding
                // 5 and width 1 gives 8 / π ≈ 2.55, which becomes 3. Values above 32767 make
                // Convert.ToInt16 throw an OverflowException.
                int roundingRadius = Convert.ToInt16((border.GetBorderRounding(borderStyle) + borderWidth + 2) / Math.PI);
                int rectangleFactor = 0;
                // A 1-pixel border adds nothing. Wider borders add half their width, rounded down
                // by integer division, so width 4 adds 2 and width 5 also adds 2.
                if (borderWidth > 1)
                {
                    rectangleFactor = borderWidth / 2;
                }
                roundingRadius += rectangleFactor;
                // The radius is never less than the border width. For example, rounding 0 and
                // width 4 gives 6 / π ≈ 1.91, which becomes 2; adding 2 makes 4, which equals the
                // width and so stands. Rounding 0 and width 1 gives 3 / π ≈ 0.95, which becomes 1.
                if (roundingRadius < borderWidth)
                {
                    roundingRadius = borderWidth;
                }
                // Where two adjacent sides are drawn they meet at a corner, so both of those edges
                // get the radius. A single side, or a pair of opposite sides, has no corner and
                // gets only the plain border width.
                switch (drawBorders)
                {
                    case CornerStyle.Bottom: return new Padding(0, 0, 0, borderWidth);
                    // Bottom | Left with rounding 5 and width 1 gives Padding(3, 0, 0, 3), using
                    // the radius 3 from the worked example above.
                    case CornerStyle.Bottom | CornerStyle.Left: return new Padding(roundingRadius, 0, 0, roundingRadius);
                    case CornerStyle.Bottom | CornerStyle.Left | CornerStyle.Right: return new Padding(roundingRadius, 0, roundingRadius, roundingRadius);
                    case CornerStyle.Bottom | CornerStyle.Right: return new Padding(0, 0, roundingRadius, roundingRadius);
                    case CornerStyle.Left: return new Padding(borderWidth, 0, 0, 0);
                    // Left and right do not touch, so even when rounding is set, each gets only
                    // the border width.
                    case CornerStyle.Left | CornerStyle.Right: return new Padding(borderWidth, 0, borderWidth, 0);
                    case CornerStyle.Top: return new Padding(0, borderWidth, 0, 0);
                    case CornerStyle.Right: return new Padding(0, 0, borderWidth, 0);
                    case CornerStyle.Top | CornerStyle.Bottom: return new Padding(0, borderWidth, 0, borderWidth);
                    // Three sides give two corners, and all three drawn edges take the radius; the
                    // undrawn right edge stays 0.
                    case CornerStyle.Top | CornerStyle.Bottom | CornerStyle.Left: return new Padding(roundingRadius, roundingRadius, 0, roundingRadius);
                    case CornerStyle.Top | CornerStyle.Bottom | CornerStyle.Right: return new Padding(0, roundingRadius, roundingRadius, roundingRadius);
                    case CornerStyle.Top | CornerStyle.Left: return new Padding(roundingRadius, roundingRadius, 0, 0);
                    case CornerStyle.Top | CornerStyle.Left | CornerStyle.Right: return new Padding(roundingRadius, roundingRadius, roundingRadius, 0);
                    case CornerStyle.Top | CornerStyle.Right: return new Padding(0, roundingRadius, roundingRadius, 0);
                    case CornerStyle.Top | CornerStyle.Bottom | CornerStyle.Left | CornerStyle.Right: return new Padding(roundingRadius);
                }
                // Catches any flag combination that none of the cases above matches, such as one
                // with extra bits, and returns no padding.
                return Padding.Empty;
            }
        }

        /// <summary>
        /// Gets a rounded rectangle for draw shadow
        /// </summary>
        /// <param name="imageContext">image context for overloading</param>
        /// <param name="bounds">bounds to create path for</param>
        /// <param name="border">border to get path for</param>
        /// <param name="orientation">bar orientation</param>
        /// <param name="borderStyle">border type</param>
        /// <returns>graphics path of specified bounds and border</returns>
        public override GraphicsPath GetOutsideBorderPath(PaintContext imageContext, Rectangle bounds, SeparatorInfo border, BarOrientation orientation, RenderContext borderStyle)
        {
            // The path methods check imageContext before border, so when both are null the
            // exception names imageContext.
            if (imageContext == null)
            {
                throw new ArgumentNullException("imageContext");
            }
            else if (border == null)
            {
                throw new ArgumentNullException("border");
            }
            else
            {
                // The sides are adjusted for the bar orientation before the path is built,
                // anti-aliasing is on only when the graphics hint equals GraphicsHint.AntiAlias,
                // and the first two flags are true, false, in the reverse order from the border
                // and background paths.
                return CreateBorderPath(true, false, bounds, ContextChecks.AdjustForOrientation(border.GetBorderDrawBorders(borderStyle), orientation), border.GetBorderWidth(borderStyle), border.GetBorderRounding(borderStyle), (border.GetBorderGraphicsHint(borderStyle) == GraphicsHint.AntiAlias), 0);
            }
        }

        /// <summary>
        /// Gets a rounded border path
        /// </summary>
        /// <param name="imageContext">image context for overloading</param>
        /// <param name="bounds">bounds to create path for</param>
        /// <param name="border">border to get path for</param>
        /// <param name="orientation">bar orientation</param>
        /// <param name="borderStyle">border type</param>
        /// <returns>graphics path of specified bounds and border</returns>
        public override GraphicsPath GetBorderPath(PaintContext imageContext, Rectangle bounds, SeparatorInfo border, BarOrientation orientation, RenderContext borderStyle)
        {
            if (imageContext == null)
            {
                throw new ArgumentNullException("imageContext");
            }
            else if (border == null)
            {
                throw new ArgumentNullException("border");
            }
            else
            {
                // Calls CreateBorderPath with the flags false, true and the orientation-adjusted
                // sides, width, rounding and anti-alias setting of this border.
                return CreateBorderPath(false, true, bounds, ContextChecks.AdjustForOrientation(border.GetBorderDrawBorders(borderStyle), orientation), border.GetBorderWidth(borderStyle), border.GetBorderRounding(borderStyle), (border.GetBorderGraphicsHint(borderStyle) == GraphicsHint.AntiAlias), 0);
            }
        }

        /// <summary>
        /// Gets a rounded background path
        /// </summary>
        /// <param name="imageContext">image context for overloading</param>
        /// <param name="bounds">bounds to create path for</param>
        /// <param name="border">border to get path for</param>
        /// <param name="orientation">bar orientation</param>
        /// <param name="borderStyle">border type</param>
        /// <returns>graphics path of specified bounds and border</returns>
        public override GraphicsPath GetBackPath(PaintContext imageContext, Rectangle bounds, SeparatorInfo border, BarOrientation orientation, RenderContext borderStyle)
        {
            if (imageContext == null)
            {
                throw new ArgumentNullException("imageContext");
            }
            else if (border == null)
            {
                throw new ArgumentNullException("border");
            }
            else
            {
                GraphicsPath pathFillCalculationHighPerformance;
                // Passes exactly the same arguments as GetBorderPath, so the background path is
                // built from the same sides, width, rounding and anti-alias setting as the border
                // path.
                pathFillCalculationHighPerformance = CreateBorderPath(false, true, bounds, ContextChecks.AdjustForOrientation(border.GetBorderDrawBorders(borderStyle), orientation), border.GetBorderWidth(borderStyle), border.GetBorderRounding(borderStyle), (border.GetBorderGraphicsHint(borderStyle) == GraphicsHint.AntiAlias), 0);
                return pathFillCalculationHighPerformance;
            }
        }

        #endregion
    }
}
