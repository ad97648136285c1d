/*
 * Sets up and paints four orientations of a checkbox frame for the ribbon tab renderer, one for
 * each side of the box. Each Build method traces an open GraphicsPath around three sides and
 * creates gradient pens and a gradient brush, whose angle (90, 0, 180 or 270 degrees) runs from
 * the closed side toward the open one. It stores them on the shared CheckboxRenderer together with
 * an inset rectangle. Each Paint method then strokes short lines on a Graphics, issuing most lines
 * twice at the same coordinates: first with a base pen, then with one of the renderer's pens. In
 * this file, the PressedPen and FocusPen that the Paint methods read are assigned only by the
 * Build methods.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using ElementRenderers;
using Rendering.Checkboxes;

namespace Ribbon.Rendering
{
    public partial class RibbonTabRenderer : RendererBase
    {
        /// <summary>
        /// Builds the frame that is closed along the top and open at the bottom. With bounds
        /// (0,0,20,16) the path runs (0,14) → (1,13) → (1,1.5) → (3,0) → (16,0) → (18,1.5) →
        /// (18,13) → (19,14), with half-pixel steps forming the rounded top corners.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void BuildFramePens(Rectangle bounds, Color color, CheckboxRenderer renderer)
        {
            // The path is only stored on the renderer and never filled or stroked here.
            GraphicsPath path = new GraphicsPath();
            AddPathLine(path, bounds.Left, bounds.Bottom - 2, bounds.Left + 1, bounds.Bottom - 3);
            AddPathLineF(path, bounds.Left + 1, bounds.Bottom - 3, bounds.Left + 1, bounds.Top + 1.5f);
            AddPathLineF(path, bounds.Left + 1, bounds.Top + 1.5f, bounds.Left + 3, bounds.Top);
            path.AddLine(bounds.Left + 3, bounds.Top, bounds.Right - 4, bounds.Top);
            AddPathLineF(path, bounds.Right - 4, bounds.Top, bounds.Right - 2, bounds.Top + 1.5f);
            AddPathLineF(path, bounds.Right - 2, bounds.Top + 1.5f, bounds.Right - 2, bounds.Bottom - 3);
            path.AddLine(bounds.Right - 2, bounds.Bottom - 3, bounds.Right - 1, bounds.Bottom - 2);
            // At 90 degrees the gradients run top to bottom, so the stronger alpha (125 for
            // pressed, 134 for the fill) sits at the closed top edge.
            LinearGradientBrush pressedBrush = new LinearGradientBrush(bounds, ApplyAlpha(125, color), Color.FromArgb(67, color), 90f);
            LinearGradientBrush focusBrush = new LinearGradientBrush(bounds, Color.FromArgb(16, color), ApplyAlpha(67, color), 90f);
            // Each pen wraps a gradient brush and uses the default width of one pixel. The new
            // path, pens and brush stay reachable only through the renderer once this method
            // returns.
            renderer.PressedPen = new Pen(pressedBrush);
            renderer.FocusPen = new Pen(focusBrush);
            // Insets 2 on the left and right and 3 at the top, with none at the open bottom. For
            // (0,0,20,16) this gives (2,3,16,13), whose bottom edge stays at 16.
            renderer.Bounds = new Rectangle(bounds.Left + 2, bounds.Top + 3, bounds.Width - 4, bounds.Height - 3);
            // A later call replaces the renderer's GradientBrush, PressedPen, FocusPen, Bounds and
            // CheckPath.
            renderer.GradientBrush = new LinearGradientBrush(bounds, ApplyAlpha(134, color), ApplyAlpha(50, color), 90f);
            renderer.CheckPath = path;
        }

        /// <summary>
        /// Paints the lines that match the top-closed frame. Three stacked rows sit at Top+3, Top+2
        /// and Top+1, drawn with HoverPen, TickPen and CheckPen, and vertical pressed and focus
        /// lines run down the left and right sides.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void PaintBorderLines(Rectangle bounds, CheckboxRenderer renderer, Graphics graphics)
        {
            // In each pair the second stroke is drawn last, so the renderer pen lands over the
            // white or line-pen base.
            graphics.DrawLine(Pens.White, bounds.Left + 2, bounds.Top + 3, bounds.Right - 3, bounds.Top + 3);
            DrawPenLine(graphics, renderer.HoverPen, bounds.Left + 2, bounds.Top + 3, bounds.Right - 3, bounds.Top + 3);
            DrawPenLine(graphics, GetLinePen(), bounds.Left + 2, bounds.Top + 2, bounds.Right - 3, bounds.Top + 2);
            DrawPenLine(graphics, renderer.TickPen, bounds.Left + 2, bounds.Top + 2, bounds.Right - 3, bounds.Top + 2);
            // The outermost row is one pixel shorter at each end (Left+3 to Right-4) than the two
            // rows below it, which follows the rounded corners.
            graphics.DrawLine(Pens.White, bounds.Left + 3, bounds.Top + 1, bounds.Right - 4, bounds.Top + 1);
            graphics.DrawLine(renderer.CheckPen, bounds.Left + 3, bounds.Top + 1, bounds.Right - 4, bounds.Top + 1);
            // The PressedPen and FocusPen lines are drawn once, with no base stroke. Their
            // gradients were sized to the same bounds by BuildFramePens.
            graphics.DrawLine(renderer.PressedPen, bounds.Left + 2, bounds.Top + 4, bounds.Left + 2, bounds.Bottom - 3);
            graphics.DrawLine(renderer.FocusPen, bounds.Right - 3, bounds.Top + 2, bounds.Right - 3, bounds.Bottom - 3);
            // The bottom corner diagonals reach Bottom-1 because the frame has no bottom inset.
            // DisabledPen marks the inner pair of diagonals and ShadowPen the outer pair.
            graphics.DrawLine((Pen)GetLinePen(), bounds.Left + 2, bounds.Bottom - 2, bounds.Left + 1, bounds.Bottom - 1);
            graphics.DrawLine(renderer.DisabledPen, bounds.Left + 2, bounds.Bottom - 2, bounds.Left + 1, bounds.Bottom - 1);
            DrawPenLine(graphics, GetLinePen(), bounds.Right - 3, bounds.Bottom - 2, bounds.Right - 2, bounds.Bottom - 1);
            graphics.DrawLine(renderer.DisabledPen, bounds.Right - 3, bounds.Bottom - 2, bounds.Right - 2, bounds.Bottom - 1);
            DrawPenLine(graphics, Pens.White, bounds.Left + 1, bounds.Bottom - 2, bounds.Left, bounds.Bottom - 1);
            DrawPenLine(graphics, renderer.ShadowPen, bounds.Left + 1, bounds.Bottom - 2, bounds.Left, bounds.Bottom - 1);
            DrawPenLine(graphics, Pens.White, bounds.Right - 2, bounds.Bottom - 2, bounds.Right - 1, bounds.Bottom - 1);
            graphics.DrawLine(renderer.ShadowPen, bounds.Right - 2, bounds.Bottom - 2, bounds.Right - 1, bounds.Bottom - 1);
        }

        /// <summary>
        /// Builds the frame that is closed on the left and open on the right. With bounds
        /// (0,0,20,16) the path runs (18,15) → (17,14) → (1.5,14) → (0,12) → (0,3) → (1.5,1) →
        /// (17,1) → (18,0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void BuildHighlightPens(Rectangle bounds, Color color, CheckboxRenderer renderer)
        {
            GraphicsPath path = new GraphicsPath();
            AddPathLine(path, bounds.Right - 2, bounds.Bottom - 1, bounds.Right - 3, bounds.Bottom - 2);
            path.AddLine(bounds.Right - 3, bounds.Bottom - 2, bounds.Left + 1.5f, bounds.Bottom - 2);
            AddPathLineF(path, bounds.Left + 1.5f, bounds.Bottom - 2, bounds.Left, bounds.Bottom - 4);
            path.AddLine(bounds.Left, bounds.Bottom - 4, bounds.Left, bounds.Top + 3);
            AddPathLineF(path, bounds.Left, bounds.Top + 3, bounds.Left + 1.5f, bounds.Top + 1);
            AddPathLineF(path, bounds.Left + 1.5f, bounds.Top + 1, bounds.Right - 3, bounds.Top + 1);
            AddPathLine(path, bounds.Right - 3, bounds.Top + 1, bounds.Right - 2, bounds.Top);
            // An angle of 0 degrees runs the gradients left to right, so the stronger alpha starts
            // at the closed left side.
            LinearGradientBrush pressedBrush = new LinearGradientBrush(bounds, Color.FromArgb(125, color), Color.FromArgb(67, color), 0f);
            LinearGradientBrush focusBrush = new LinearGradientBrush(bounds, Color.FromArgb(16, color), Color.FromArgb(67, color), 0f);
            renderer.PressedPen = new Pen(pressedBrush);
            renderer.FocusPen = new Pen(focusBrush);
            // Insets 3 on the left and 2 at the top and bottom, with none on the open right. For
            // (0,0,20,16) this gives (3,2,17,12), whose right edge stays at 20.
            renderer.Bounds = new Rectangle(bounds.Left + 3, bounds.Top + 2, bounds.Width - 3, bounds.Height - 4);
            renderer.GradientBrush = new LinearGradientBrush(bounds, Color.FromArgb(134, color), Color.FromArgb(50, color), 0f);
            renderer.CheckPath = path;
        }

        /// <summary>
        /// Paints the lines that match the left-closed frame. Three vertical columns at Left+3,
        /// Left+2 and Left+1 take HoverPen, TickPen and CheckPen, with pressed and focus lines
        /// along the bottom and top.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void PaintInnerLines(Rectangle bounds, CheckboxRenderer renderer, Graphics graphics)
        {
            // Each base stroke comes before its renderer-pen stroke on the same coordinates, so
            // swapping them would hide the renderer pen under white.
            DrawPenLine(graphics, Pens.White, bounds.Left + 3, bounds.Bottom - 3, bounds.Left + 3, bounds.Top + 2);
            graphics.DrawLine(renderer.HoverPen, bounds.Left + 3, bounds.Bottom - 3, bounds.Left + 3, bounds.Top + 2);
            graphics.DrawLine(Pens.White, bounds.Left + 2, bounds.Bottom - 3, bounds.Left + 2, bounds.Top + 2);
            graphics.DrawLine(renderer.TickPen, bounds.Left + 2, bounds.Bottom - 3, bounds.Left + 2, bounds.Top + 2);
            // The outer column is shortened to run from Top+3 to Bottom-4, one pixel less at each
            // end than the inner columns.
            graphics.DrawLine(Pens.White, bounds.Left + 1, bounds.Bottom - 4, bounds.Left + 1, bounds.Top + 3);
            DrawPenLine(graphics, renderer.CheckPen, bounds.Left + 1, bounds.Bottom - 4, bounds.Left + 1, bounds.Top + 3);
            // The pressed line starts at Left+4 so it clears the three side columns.
            graphics.DrawLine(renderer.PressedPen, bounds.Left + 4, bounds.Bottom - 3, bounds.Right - 3, bounds.Bottom - 3);
            DrawPenLine(graphics, renderer.FocusPen, bounds.Left + 2, bounds.Top + 2, bounds.Right - 3, bounds.Top + 2);
            // The four diagonals sit at the open right side: DisabledPen on the inner pair,
            // ShadowPen on the outer pair at the very corners.
            graphics.DrawLine(Pens.White, bounds.Right - 2, bounds.Bottom - 3, bounds.Right - 1, bounds.Bottom - 2);
            DrawPenLine(graphics, renderer.DisabledPen, bounds.Right - 2, bounds.Bottom - 3, bounds.Right - 1, bounds.Bottom - 2);
            DrawPenLine(graphics, Pens.White, bounds.Right - 2, bounds.Top + 2, bounds.Right - 1, bounds.Top + 1);
            DrawPenLine(graphics, renderer.DisabledPen, bounds.Right - 2, bounds.Top + 2, bounds.Right - 1, bounds.Top + 1);
            DrawPenLine(graphics, Pens.White, bounds.Right - 2, bounds.Bottom - 2, bounds.Right - 1, bounds.Bottom - 1);
            graphics.DrawLine(renderer.ShadowPen, bounds.Right - 2, bounds.Bottom - 2, bounds.Right - 1, bounds.Bottom - 1);
            DrawPenLine(graphics, GetLinePen(), bounds.Right - 2, bounds.Top + 1, bounds.Right - 1, bounds.Top);
            graphics.DrawLine(renderer.ShadowPen, bounds.Right - 2, bounds.Top + 1, bounds.Right - 1, bounds.Top);
        }

        /// <summary>
        /// Builds the frame that is closed on the right and open on the left, a mirror image of
        /// BuildHighlightPens. With bounds (0,0,20,16) the path runs (1,15) → (2,14) → (17.5,14) →
        /// (19,12) → (19,3) → (17.5,1) → (2,1) → (1,0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void BuildOutlinePens(Rectangle bounds, Color color, CheckboxRenderer renderer)
        {
            GraphicsPath path = new GraphicsPath();
            AddPathLine(path, bounds.Left + 1, bounds.Bottom - 1, bounds.Left + 2, bounds.Bottom - 2);
            path.AddLine(bounds.Left + 2, bounds.Bottom - 2, bounds.Right - 2.5f, bounds.Bottom - 2);
            path.AddLine(bounds.Right - 2.5f, bounds.Bottom - 2, bounds.Right - 1, bounds.Bottom - 4);
            AddPathLine(path, bounds.Right - 1, bounds.Bottom - 4, bounds.Right - 1, bounds.Top + 3);
            path.AddLine(bounds.Right - 1, bounds.Top + 3, bounds.Right - 2.5f, bounds.Top + 1);
            path.AddLine(bounds.Right - 2.5f, bounds.Top + 1, bounds.Left + 2, bounds.Top + 1);
            path.AddLine(bounds.Left + 2, bounds.Top + 1, bounds.Left + 1, bounds.Top);
            // At 180 degrees the gradients run right to left, placing the stronger alpha at the
            // closed right side.
            LinearGradientBrush pressedBrush = new LinearGradientBrush(bounds, Color.FromArgb(125, color), Color.FromArgb(67, color), 180f);
            LinearGradientBrush focusBrush = new LinearGradientBrush(bounds, Color.FromArgb(16, color), Color.FromArgb(67, color), 180f);
            renderer.PressedPen = new Pen(pressedBrush);
            renderer.FocusPen = new Pen(focusBrush);
            // No inset on the open left; the box ends 3 pixels before Right and stays 2 pixels
            // inside the top and bottom. For (0,0,20,16) this gives (0,2,17,12).
            renderer.Bounds = new Rectangle(bounds.Left, bounds.Top + 2, bounds.Width - 3, bounds.Height - 4);
            renderer.GradientBrush = new LinearGradientBrush(bounds, Color.FromArgb(134, color), Color.FromArgb(50, color), 180f);
            renderer.CheckPath = path;
        }

        /// <summary>
        /// Paints the lines that match the right-closed frame. Three columns at Right-4, Right-3
        /// and Right-2 take HoverPen, TickPen and CheckPen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void PaintCornerLines(Rectangle bounds, CheckboxRenderer renderer, Graphics graphics)
        {
            // Every base stroke here comes from GetLinePen() or Pens.White and is followed by the
            // renderer pen on the same coordinates.
            graphics.DrawLine((Pen)GetLinePen(), bounds.Right - 4, bounds.Bottom - 3, bounds.Right - 4, bounds.Top + 2);
            DrawPenLine(graphics, renderer.HoverPen, bounds.Right - 4, bounds.Bottom - 3, bounds.Right - 4, bounds.Top + 2);
            DrawPenLine(graphics, GetLinePen(), bounds.Right - 3, bounds.Bottom - 3, bounds.Right - 3, bounds.Top + 2);
            graphics.DrawLine(renderer.TickPen, bounds.Right - 3, bounds.Bottom - 3, bounds.Right - 3, bounds.Top + 2);
            // The outer column runs from Top+3 to Bottom-4, one pixel shorter at each end than the
            // inner columns.
            graphics.DrawLine((Pen)GetLinePen(), bounds.Right - 2, bounds.Bottom - 4, bounds.Right - 2, bounds.Top + 3);
            graphics.DrawLine(renderer.CheckPen, bounds.Right - 2, bounds.Bottom - 4, bounds.Right - 2, bounds.Top + 3);
            // The pressed and focus lines are drawn right to left, starting at Right-5 and
            // Right-3, so they do not cover the outermost column.
            graphics.DrawLine(renderer.PressedPen, bounds.Right - 5, bounds.Bottom - 3, bounds.Left + 2, bounds.Bottom - 3);
            graphics.DrawLine(renderer.FocusPen, bounds.Right - 3, bounds.Top + 2, bounds.Left + 2, bounds.Top + 2);
            // The diagonals sit at the open left side, with DisabledPen inside and ShadowPen at
            // the outer corners.
            graphics.DrawLine((Pen)GetLinePen(), bounds.Left + 1, bounds.Bottom - 3, bounds.Left, bounds.Bottom - 2);
            DrawPenLine(graphics, renderer.DisabledPen, bounds.Left + 1, bounds.Bottom - 3, bounds.Left, bounds.Bottom - 2);
            DrawPenLine(graphics, Pens.White, bounds.Left + 1, bounds.Top + 2, bounds.Left, bounds.Top + 1);
            graphics.DrawLine(renderer.DisabledPen, bounds.Left + 1, bounds.Top + 2, bounds.Left, bounds.Top + 1);
            DrawPenLine(graphics, Pens.White, bounds.Left + 1, bounds.Bottom - 2, bounds.Left, bounds.Bottom - 1);
            graphics.DrawLine(renderer.ShadowPen, bounds.Left + 1, bounds.Bottom - 2, bounds.Left, bounds.Bottom - 1);
            graphics.DrawLine(Pens.White, bounds.Left + 1, bounds.Top + 1, bounds.Left, bounds.Top);
            DrawPenLine(graphics, renderer.ShadowPen, bounds.Left + 1, bounds.Top + 1, bounds.Left, bounds.Top);
        }

        /// <summary>
        /// Builds the frame that is closed at the bottom and open at the top. With bounds
        /// (0,0,20,16) the path runs (0,1) → (1,2) → (1,13.5) → (3,15) → (16,15) → (18,13.5) →
        /// (18,2) → (19,1).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void BuildCurvePens(Rectangle bounds, Color color, CheckboxRenderer renderer)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddLine(bounds.Left, bounds.Top + 1, bounds.Left + 1, bounds.Top + 2);
            path.AddLine(bounds.Left + 1, bounds.Top + 2, bounds.Left + 1, bounds.Bottom - 2.5f);
            AddPathLineF(path, bounds.Left + 1, bounds.Bottom - 2.5f, bounds.Left + 3, bounds.Bottom - 1);
            path.AddLine(bounds.Left + 3, bounds.Bottom - 1, bounds.Right - 4, bounds.Bottom - 1);
            AddPathLineF(path, bounds.Right - 4, bounds.Bottom - 1, bounds.Right - 2, bounds.Bottom - 2.5f);
            path.AddLine(bounds.Right - 2, bounds.Bottom - 2.5f, bounds.Right - 2, bounds.Top + 2);
            AddPathLine(path, bounds.Right - 2, bounds.Top + 2, bounds.Right - 1, bounds.Top + 1);
            // At 270 degrees the gradients run bottom to top, so alpha 125 (pressed) and 134
            // (fill) sit at the closed bottom edge.
            LinearGradientBrush pressedBrush = new LinearGradientBrush(bounds, Color.FromArgb(125, color), Color.FromArgb(67, color), 270f);
            LinearGradientBrush focusBrush = new LinearGradientBrush(bounds, Color.FromArgb(16, color), ApplyAlpha(67, color), 270f);
            renderer.PressedPen = new Pen(pressedBrush);
            renderer.FocusPen = new Pen(focusBrush);
            // Insets 2 on the left and right and 3 at the bottom, with none at the open top. For
            // (0,0,20,16) this gives (2,0,16,13), ending at y=13.
            renderer.Bounds = new Rectangle(bounds.Left + 2, bounds.Top, bounds.Width - 4, bounds.Height - 3);
            renderer.GradientBrush = new LinearGradientBrush(bounds, ApplyAlpha(134, color), Color.FromArgb(50, color), 270f);
            renderer.CheckPath = path;
        }

        /// <summary>
        /// Paints the lines that match the bottom-closed frame. Three rows at Bottom-4, Bottom-3
        /// and Bottom-2 take HoverPen, TickPen and CheckPen, with vertical pressed and focus lines
        /// on the left and right sides.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void PaintEdgeLines(Rectangle bounds, CheckboxRenderer renderer, Graphics graphics)
        {
            // Each row is issued with the line pen first and then the renderer pen at the same
            // coordinates.
            DrawPenLine(graphics, GetLinePen(), bounds.Left + 2, bounds.Bottom - 4, bounds.Right - 3, bounds.Bottom - 4);
            DrawPenLine(graphics, renderer.HoverPen, bounds.Left + 2, bounds.Bottom - 4, bounds.Right - 3, bounds.Bottom - 4);
            DrawPenLine(graphics, GetLinePen(), bounds.Left + 2, bounds.Bottom - 3, bounds.Right - 3, bounds.Bottom - 3);
            DrawPenLine(graphics, renderer.TickPen, bounds.Left + 2, bounds.Bottom - 3, bounds.Right - 3, bounds.Bottom - 3);
            graphics.DrawLine((Pen)GetLinePen(), bounds.Left + 3, bounds.Bottom - 2, bounds.Right - 4, bounds.Bottom - 2);
            DrawPenLine(graphics, renderer.CheckPen, bounds.Left + 3, bounds.Bottom - 2, bounds.Right - 4, bounds.Bottom - 2);
            // The pressed line stops at Bottom-5, above the three rows, while the focus line
            // reaches Bottom-3.
            graphics.DrawLine(renderer.PressedPen, bounds.Left + 2, bounds.Bottom - 5, bounds.Left + 2, bounds.Top + 2);
            DrawPenLine(graphics, renderer.FocusPen, bounds.Right - 3, bounds.Bottom - 3, bounds.Right - 3, bounds.Top + 2);
            // The diagonals sit at the open top, where the frame has no inset: DisabledPen one
            // pixel in from each side, ShadowPen at the outermost corners.
            DrawPenLine(graphics, GetLinePen(), bounds.Left + 2, bounds.Top + 1, bounds.Left + 1, bounds.Top);
            DrawPenLine(graphics, renderer.DisabledPen, bounds.Left + 2, bounds.Top + 1, bounds.Left + 1, bounds.Top);
            graphics.DrawLine((Pen)GetLinePen(), bounds.Right - 3, bounds.Top + 1, bounds.Right - 2, bounds.Top);
            DrawPenLine(graphics, renderer.DisabledPen, bounds.Right - 3, bounds.Top + 1, bounds.Right - 2, bounds.Top);
            graphics.DrawLine((Pen)GetLinePen(), bounds.Left + 1, bounds.Top + 1, bounds.Left, bounds.Top);
            DrawPenLine(graphics, renderer.ShadowPen, bounds.Left + 1, bounds.Top + 1, bounds.Left, bounds.Top);
            graphics.DrawLine((Pen)GetLinePen(), bounds.Right - 2, bounds.Top + 1, bounds.Right - 1, bounds.Top);
            DrawPenLine(graphics, renderer.ShadowPen, bounds.Right - 2, bounds.Top + 1, bounds.Right - 1, bounds.Top);
        }
    }
}
