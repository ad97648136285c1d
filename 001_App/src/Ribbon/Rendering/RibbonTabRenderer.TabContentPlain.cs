/*
 * Builds the GDI+ geometry and brushes for ribbon tab chrome and paints a tab's content
 * background. DrawTabHeader and DrawTabFooter only load outline paths and a gradient brush into a
 * FrameRenderer and draw nothing themselves. PaintTabContent keeps a SliderRenderer in the
 * caller's IDisposable cookie and reuses it while the rectangle, colours and orientation stay the
 * same. Otherwise it rebuilds the slider's paths and brushes through CreateTabGraphics or
 * CreateSelectedTabGraphics, then fills and strokes them. The caller must store the returned
 * cookie and pass it back on the next paint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using ElementRenderers;
using Rendering.Frames;
using Rendering.Sliders;
using RibbonDrawStates;
using PaintContexts;
using RibbonBackColors;
using TextDrawing;
using SmoothingScopes;

namespace Ribbon.Rendering {
    public partial class RibbonTabRenderer : RendererBase {
        /// <summary>
        /// Fills frame with three paths for a piece whose left side has clipped corners and whose
        /// right side stays open, plus a horizontal gradient. Because Rectangle is a struct, the
        /// later shrinking of r changes only this method's copy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void DrawTabHeader ( Rectangle r , Color innerBorder , Color outerBorder ,
            FrameRenderer frame )
        {
            // The outer outline starts and ends one pixel diagonally past the right edge, so it
            // joins whatever is drawn to its right.
            GraphicsPath border = new GraphicsPath();
            GraphicsPath border2 = new GraphicsPath();
            GraphicsPath borderPath2 = new GraphicsPath();

            border.AddLine(r.Right - 1, r.Top - 1, r.Right - 2, r.Top);
            border.AddLine(r.Right - 2, r.Top, r.Left + 1.75f, r.Top);
            border.AddLine(r.Left + 1.75f, r.Top, r.Left, r.Top + 1);
            border.AddLine(r.Left, r.Top + 2, r.Left, r.Bottom - 3.50f);
            border.AddLine(r.Left, r.Bottom - 3.50f, r.Left + 1.75f, r.Bottom - 2);
            border.AddLine(r.Left + 1.75f, r.Bottom - 2, r.Right - 2, r.Bottom - 2);
            border.AddLine(r.Right - 2, r.Bottom - 2, r.Right - 1, r.Bottom - 1);

            // The inner outline runs one pixel further out than the outer one, reaching r.Right
            // and r.Bottom - 1, with a shallower corner cut (2.50 instead of 3.50).
            border2.AddLine(r.Right, r.Top, r.Left + 1.75f, r.Top);
            border2.AddLine(r.Left + 1.75f, r.Top, r.Left, r.Top + 1);
            border2.AddLine(r.Left, r.Top + 1, r.Left, r.Bottom - 2.50f);
            border2.AddLine(r.Left, r.Bottom - 2.50f, r.Left + 1.75f, r.Bottom - 1);
            border2.AddLine(r.Left + 1.75f, r.Bottom - 1, r.Right, r.Bottom - 1);
            // The shadow path and the gradient use this inset rectangle: 2 pixels in from the left
            // and top, 3 pixels shorter, and 2 pixels narrower so the right edge stays put. For r
            // = (10,10,50,20) this gives (12,12,48,17).
            r.X += 2;
            r.Y += 2;
            r.Width -= 2;
            r.Height -= 3;

            borderPath2.AddLine(r.Right - 1, r.Top - 2, r.Right - 1, r.Top);
            borderPath2.AddLine(r.Right - 1, r.Top, r.Left + 1, r.Top);
            borderPath2.AddLine(r.Left + 1, r.Top, r.Left, r.Top + 1);
            borderPath2.AddLine(r.Left, r.Top + 1, r.Left, r.Bottom - 4);
            borderPath2.AddLine(r.Left, r.Bottom - 4, r.Left + 2, r.Bottom - 2);
            borderPath2.AddLine(r.Left + 2, r.Bottom - 2, r.Right - 1, r.Bottom - 2);
            borderPath2.AddLine(r.Right - 1, r.Bottom - 2, r.Right, r.Bottom);

            frame.OuterPath = border;
            frame.InnerPath = border2;
            frame.ShadowPath = borderPath2;

            // The brush area grows the inset rectangle back by one pixel on each side, and the
            // 180-degree angle runs the blend horizontally, mirroring the 0-degree brush in
            // DrawTabFooter.
            LinearGradientBrush linearGradientBrush1 = new LinearGradientBrush(
                new RectangleF(r.X - 1, r.Y - 1, r.Width + 2, r.Height + 2),
                outerBorder, innerBorder, 180f);
            linearGradientBrush1.Blend = DipBlend;
            frame.GradientBrush = linearGradientBrush1;
        }

        /// <summary>
        /// Mirror image of DrawTabHeader: the clipped corners are on the right (2.75 deep instead
        /// of 1.75) and the open end is on the left, one pixel past r.Left.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void DrawTabFooter ( Rectangle r , Color innerBorder , Color outerBorder ,
            FrameRenderer frame )
        {
            GraphicsPath border = new GraphicsPath();
            GraphicsPath border2 = new GraphicsPath();
            GraphicsPath borderPath2 = new GraphicsPath();

            border.AddLine(r.Left, r.Top - 1, r.Left + 1, r.Top);
            border.AddLine(r.Left + 1, r.Top, r.Right - 2.75f, r.Top);
            border.AddLine(r.Right - 2.75f, r.Top, r.Right - 1, r.Top + 1);
            border.AddLine(r.Right - 1, r.Top + 2, r.Right - 1, r.Bottom - 3.50f);
            border.AddLine(r.Right - 1, r.Bottom - 3.50f, r.Right - 2.75f, r.Bottom - 2);
            border.AddLine(r.Right - 2.75f, r.Bottom - 2, r.Left + 1, r.Bottom - 2);
            border.AddLine(r.Left + 1, r.Bottom - 2, r.Left, r.Bottom - 1);

            border2.AddLine(r.Left, r.Top, r.Right - 2.75f, r.Top);
            border2.AddLine(r.Right - 2.75f, r.Top, r.Right - 1, r.Top + 1);
            border2.AddLine(r.Right - 1, r.Top + 1, r.Right - 1, r.Bottom - 2.5f);
            border2.AddLine(r.Right - 1, r.Bottom - 2.5f, r.Right - 2.75f, r.Bottom - 1);
            border2.AddLine(r.Right - 2.75f, r.Bottom - 1, r.Left, r.Bottom - 1);

            // Unlike the header, X is not shifted, so after Width -= 2 the right edge moves 2
            // pixels inward while the left edge stays put.
            r.Y += 2;
            r.Width -= 2;
            r.Height -= 3;

            borderPath2.AddLine(r.Left, r.Top - 2, r.Left + 1, r.Top);
            borderPath2.AddLine(r.Left + 1, r.Top, r.Right - 1, r.Top);
            borderPath2.AddLine(r.Right - 1, r.Top, r.Right, r.Top + 1);
            borderPath2.AddLine(r.Right, r.Top + 1, r.Right, r.Bottom - 4);
            borderPath2.AddLine(r.Right, r.Bottom - 4, r.Right - 2, r.Bottom - 2);
            borderPath2.AddLine(r.Right - 2, r.Bottom - 2, r.Left + 1, r.Bottom - 2);
            borderPath2.AddLine(r.Left + 1, r.Bottom - 2, r.Left, r.Bottom - 1);

            frame.OuterPath = border;
            frame.InnerPath = border2;
            frame.ShadowPath = borderPath2;

            // X - 2 moves the gradient box left to match the unshifted X; its right edge lands at
            // the inset r.Right, not one pixel beyond it as in the header.
            LinearGradientBrush linearGradientBrush1 = new LinearGradientBrush(
                new RectangleF(r.X - 2, r.Y - 1, r.Width + 2, r.Height + 2),
                outerBorder, innerBorder, 0f);
            linearGradientBrush1.Blend = DipBlend;
            frame.GradientBrush = linearGradientBrush1;
        }

        /// <summary>
        /// Paints the ribbon background into r and returns the cookie the caller should keep. An
        /// empty rectangle returns the incoming cookie untouched, neither disposed nor replaced.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual IDisposable PaintTabContent ( ControlState state , PaintContext context , Rectangle r , Styling4.RenderContext renderContext , RibbonColorScheme scheme , BarOrientation orientation , IDisposable cookie )
        {
            if ( r.Width <= 0 || r.Height <= 0 )
            {
                return cookie;
            }

            Color c1 = scheme.GetRibbonBackColor1(renderContext);
            Color c2 = scheme.GetRibbonBackColor2(renderContext);
            // The third colour is the second back colour at alpha 36 of 255. The builders use it
            // as the faint solid fill and border pen colour.
            Color c3 = Color.FromArgb(36, c2);
            bool invalid = true;
            SliderRenderer slider;

            // A cached slider is reused only if it was built for exactly this rectangle, these
            // three colours and this orientation.
            if ( cookie is SliderRenderer )
            {
                slider = (SliderRenderer)cookie;
                invalid = !slider.MatchesRectColorsAndOrientation(r, c1, c2, c3, orientation);
            }
            else
            {
                // Any other kind of cookie is disposed and replaced, and a new slider always goes
                // through the rebuild below because invalid is still true.
                if ( cookie != null )
                {
                    cookie.Dispose();
                }
                slider = new SliderRenderer(r, c1, c2, c3, orientation);
                cookie = slider;
            }

            // The slider is disposed before its brushes and paths are assigned again, so no
            // earlier resources stay attached when they are replaced.
            if ( invalid )
            {
                slider.Dispose();
                // Top and Bottom both use the horizontal builder, Left uses the side-tab builder,
                // and Right goes to PaintButtonBackground. Any other value leaves the slider as it
                // is.
                switch ( orientation )
                {
                case BarOrientation.Top:
                    CreateTabGraphics(r, c1, c2, c3, slider);
                    break;
                case BarOrientation.Bottom:
                    CreateTabGraphics(r, c1, c2, c3, slider);
                    break;
                case BarOrientation.Left:
                    CreateSelectedTabGraphics(r, c1, c2, c3, slider);
                    break;
                case BarOrientation.Right:
                    PaintButtonBackground(r, c1, c2, c3, slider);
                    break;
                }
            }

            // Paint order matters: faint fill, then edge line, then outline, then the shading
            // band, then the highlight on top.
            Graphics g = context.GetGraphics();
            g.FillPath(slider.FillBrush, slider.TrackPath);
            // Only Top and Left get a separator line, drawn along the inner edge: the bottom edge
            // for Top, the right edge for Left.
            switch ( orientation )
            {
            case BarOrientation.Top:
                g.DrawLine(slider.BorderPen, r.Left + 1, r.Bottom - 2, r.Right - 2, r.Bottom - 2);
                break;
            case BarOrientation.Left:
                g.DrawLine(slider.BorderPen, r.Right - 2, r.Top + 1, r.Right - 2, r.Bottom - 2);
                break;
            }

            // The outline is drawn inside a GraphicsStateScope, so state changes made within it
            // are meant to stay inside that block.
            using ( new GraphicsStateScope(g) )
            {
                g.DrawPath(slider.TickPen, slider.TrackPath);
            }
            g.FillPath(slider.GradientBrush, slider.ThumbPath);

            // This repeats the builders' check: HighlightBrush is assigned only when the ellipse
            // bounds are non-empty.
            if ( slider.ThumbBounds.Width > 0f && slider.ThumbBounds.Height > 0f )
            {
                g.FillRectangle(slider.HighlightBrush, slider.TrackBounds);
            }
            return cookie;
        }

        /// <summary>
        /// Builds the slider's resources for a top or bottom tab. innerBorder (back colour 1) goes
        /// to the outline pen and the top shading band, highlight (back colour 2) to the glow
        /// centre, and fill (the faint colour) to the solid fill and the border pen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void CreateTabGraphics ( Rectangle r , Color innerBorder , Color highlight ,
                 Color fill , SliderRenderer bbi )
        {
            GraphicsPath borderPath = new GraphicsPath();
            GraphicsPath outerFill = new GraphicsPath();
            GraphicsPath gp = new GraphicsPath();

            borderPath.AddLine(r.Left, r.Bottom - 2, r.Left, r.Top + 1.5f);
            borderPath.AddLine(r.Left, r.Top + 1.5f, r.Left + 2, r.Top);
            borderPath.AddLine(r.Left + 2, r.Top, r.Right - 4, r.Top);
            borderPath.AddLine(r.Right - 4, r.Top, r.Right - 2, r.Top + 1.5f);
            borderPath.AddLine(r.Right - 2, r.Top + 1.5f, r.Right - 2, r.Bottom - 2);

            // The top shading band is a quarter of the height deep. For r = (0,0,100,24), x = 6,
            // so the band's lower edge is at Top + 11, and the gradient box is 11 pixels high so
            // it fades from innerBorder to transparent within the band.
            int x = r.Height / 4;
            outerFill.AddLine(r.Left + 2, r.Top + 1, r.Left + 1, r.Top + 2);
            outerFill.AddLine(r.Left + 1, r.Top + 2, r.Left + 1, r.Top + 2 + x);
            outerFill.AddLine(r.Left + 1, r.Top + 2 + x, r.Left + 4, r.Top + 5 + x);
            outerFill.AddLine(r.Left + 4, r.Top + 5 + x, r.Right - 5, r.Top + 5 + x);
            outerFill.AddLine(r.Right - 5, r.Top + 5 + x, r.Right - 2, r.Top + 2 + x);
            outerFill.AddLine(r.Right - 2, r.Top + 2 + x, r.Right - 2, r.Top + 2);
            outerFill.AddLine(r.Right - 2, r.Top + 2, r.Right - 3, r.Top + 1);

            RectangleF rectF = new RectangleF(r.Left, r.Top, r.Width, x + 5);
            bbi.GradientBrush = new LinearGradientBrush(rectF, innerBorder, Color.Transparent, 90f);

            // The glow ellipse is 1.2 times the tab width and twice 0.4 times the height, centred
            // on the bottom edge. For r = (0,0,100,24): width 120, height 9 (9.6 truncated), so
            // ThumbBounds = (-10, 15, 120, 18), centred at (50, 24).
            int width = (int)(r.Width * 1.2f);
            int height = (int)(r.Height * 0.4f);
            bbi.TrackBounds = new RectangleF(r.Left + 1, r.Top + 1, r.Width - 3, r.Height - 2);
            bbi.ThumbBounds = new RectangleF(r.Left - (width - r.Width) / 2, r.Bottom - height, width, height * 2);
            // A very small rectangle can truncate to a zero-sized ellipse. Then no
            // PathGradientBrush is built and the glow is skipped.
            if ( bbi.ThumbBounds.Width > 0f && bbi.ThumbBounds.Height > 0f )
            {
                gp.AddEllipse(bbi.ThumbBounds);
                bbi.HighlightBrush = new PathGradientBrush(gp);
                bbi.HighlightBrush.CenterColor = highlight;
                PointF center = new PointF(bbi.ThumbBounds.Left + bbi.ThumbBounds.Width / 2.0f, bbi.ThumbBounds.Top + bbi.ThumbBounds.Height / 2.0f);
                bbi.HighlightBrush.CenterPoint = center;
                bbi.HighlightBrush.SurroundColors = new Color[1] { Color.Transparent };
            }

            // The slider now owns these new pens, brushes and paths. TickPath shares the ellipse
            // path gp, which stays empty when the glow is skipped.
            bbi.FillBrush = new SolidBrush(fill);
            bbi.BorderPen = new Pen(fill);
            bbi.TickPen = new Pen(innerBorder);
            bbi.TrackPath = borderPath;
            bbi.ThumbPath = outerFill;
            bbi.TickPath = gp;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void CreateSelectedTabGraphics ( Rectangle r , Color innerBorder , Color highlight ,
                 Color fill , SliderRenderer bbi )
        {
            GraphicsPath borderPath = new GraphicsPath();
            GraphicsPath outerFill = new GraphicsPath();
            GraphicsPath gp = new GraphicsPath();

            borderPath.AddLine(r.Right - 2, r.Bottom - 1, r.Left + 1.5f, r.Bottom - 1);
            borderPath.AddLine(r.Left + 1.5f, r.Bottom - 1, r.Left, r.Bottom - 3);
            borderPath.AddLine(r.Left, r.Bottom - 3, r.Left, r.Top + 3);
            borderPath.AddLine(r.Left, r.Top + 3, r.Left + 1.5f, r.Top + 1);
            borderPath.AddLine(r.Left + 1.5f, r.Top + 1, r.Right - 2, r.Top + 1);

            // For a side tab the shading band runs across the width instead, its depth a quarter
            // of the width.
            int width = r.Width / 4;

            outerFill.AddLine(r.Left + 1, r.Bottom - 2, r.Left + 2, r.Bottom - 1);
            outerFill.AddLine(r.Left + 2, r.Bottom - 1, r.Left + 2 + width, r.Bottom - 1);
            outerFill.AddLine(r.Left + 2 + width, r.Bottom - 1, r.Left + 5 + width, r.Bottom - 4);
            outerFill.AddLine(r.Left + 5 + width, r.Bottom - 4, r.Left + 5 + width, r.Top + 4);
            outerFill.AddLine(r.Left + 5 + width, r.Top + 4, r.Left + 2 + width, r.Top + 1);
            outerFill.AddLine(r.Left + 2 + width, r.Top + 1, r.Left + 2, r.Top + 2);
            outerFill.AddLine(r.Left + 2, r.Top + 2, r.Left + 1, r.Top + 2);

            RectangleF rectF = new RectangleF(r.Left, r.Top, width + 5, r.Height);
            // The 0-degree gradient fades from left to right across a box width + 5 wide, matching
            // the band's right edge at Left + 5 + width.
            bbi.GradientBrush = new LinearGradientBrush(rectF, innerBorder, Color.Transparent, 0f);

            // The same ratios with the axes swapped. For r = (0,0,24,100): width2 = 9 and height2
            // = 120, so ThumbBounds = (15, -10, 18, 120), centred on the right edge at (24, 50).
            int width2 = (int)(r.Width * 0.4f);
            int height2 = (int)(r.Height * 1.2f);
            bbi.TrackBounds = new RectangleF(r.Left + 1, r.Top + 2, r.Width - 2, r.Height - 3);
            bbi.ThumbBounds = new RectangleF(r.Right - width2, r.Top - (height2 - r.Height) / 2, width2 * 2, height2);
            if ( bbi.ThumbBounds.Width > 0f && bbi.ThumbBounds.Height > 0f )
            {
                gp.AddEllipse(bbi.ThumbBounds);
                bbi.HighlightBrush = new PathGradientBrush(gp);
                bbi.HighlightBrush.CenterColor = highlight;
                PointF center = new PointF(bbi.ThumbBounds.Left + bbi.ThumbBounds.Width / 2.0f, bbi.ThumbBounds.Top + bbi.ThumbBounds.Height / 2.0f);
                bbi.HighlightBrush.CenterPoint = center;
                bbi.HighlightBrush.SurroundColors = new Color[1] { Color.Transparent };
            }

            // These assignments match CreateTabGraphics, so PaintTabContent paints either result
            // the same way.
            bbi.FillBrush = new SolidBrush(fill);
            bbi.BorderPen = new Pen(fill);
            bbi.TickPen = new Pen(innerBorder);
            bbi.TrackPath = borderPath;
            bbi.ThumbPath = outerFill;
            bbi.TickPath = gp;
        }
    }
}
