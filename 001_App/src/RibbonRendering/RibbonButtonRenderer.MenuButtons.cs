/*
 * Paints ribbon button backgrounds with colors chosen from a color table by element state. Each
 * method takes the previous cache object and returns the one the caller must keep and pass back on
 * the next call. A cache of the expected type is reused, one of another type is disposed and
 * replaced, and brushes, paths and pens are rebuilt only when the entry's check against the
 * current bounds and colors fails. PaintSplitGradient fills two stacked vertical gradients.
 * PaintGroupFrame and PaintMenuButton build an outlined body path plus two edge paths and draw
 * them one way when selected and another way when not.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace RibbonRendering
{
    public partial class RibbonButtonRenderer : c7MKiGb8iLGqNPAmWMu.RibbonRendererBase
    {
        #region Common

        /// <summary>
        /// Fills the upper topRatio share of bounds with a col1-to-col2 gradient and the rest with
        /// a col3-to-col4 gradient. The returned object is the cache to pass in next time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual IDisposable PaintSplitGradient(
            JGgbUoGGk6ahaJOuImLb.GraphicsContext graphics,
            Rectangle bounds,
            efj6EI5Ky9cD5equUlg.RibbonElementState state,
            RibbonColorTables.RibbonColorTable colorTable,
            float topRatio,                                 // Share of the height taken by the upper gradient
            IDisposable cache)                              // Cache data
        {
            // An empty or negative area paints nothing and hands back the incoming cache
            // untouched, without disposing it.
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return cache;

            Color col1 = colorTable.GetRibbonBackColor1(state);
            Color col2 = colorTable.GetRibbonBackColor2(state);
            Color col3 = colorTable.GetRibbonBackColor3(state);
            Color col4 = colorTable.GetRibbonBackColor4(state);
            bool recreateCache = true;
            RSVBroubHAvaPRwnN0W.GradientCacheEntry cacheData;

            if (cache is RSVBroubHAvaPRwnN0W.GradientCacheEntry cd)
            {
                cacheData = cd;
                // Recreation is skipped only when mPJRuwId60v returns true for the current bounds
                // and all four colors.
                recreateCache = !cacheData.mPJRuwId60v(bounds, col1, col2, col3, col4);
            }
            else
            {
                // A cache of some other type is disposed here. The new entry is then always built
                // fresh, because recreateCache stays true.
                if (cache != null)
                    cache.Dispose();

                cacheData = new RSVBroubHAvaPRwnN0W.GradientCacheEntry(bounds, col1, col2, col3, col4);
                cache = cacheData;
            }

            if (recreateCache)
            {
                // Dispose runs on the entry before new brushes and rectangles are assigned to it.
                // The same object stays as the returned cache, including right after it was
                // created.
                cacheData.Dispose();

                // The split point is truncated toward zero. For example, Height 40 with topRatio
                // 0.4 gives h = 16, so the upper band is 16 pixels and the lower band starts at
                // Top + 16 and is 24 pixels tall. Height 23 with ratio 0.5 gives 11 and 12.
                int h = (int)(bounds.Height * topRatio);
                Rectangle horizGradientRect = new Rectangle(bounds.Left, bounds.Top, bounds.Width, h);
                Rectangle vertGradientRect = new Rectangle(bounds.Left, horizGradientRect.Bottom, bounds.Width, bounds.Height - h);

                // Each brush rectangle is grown by one pixel on every side. A LinearGradientBrush
                // tiles beyond its rectangle, so without this margin the edge rows of the fill
                // could pick up the opposite end color.
                RectangleF horizStart = new RectangleF(horizGradientRect.Left - 1, horizGradientRect.Top - 1, horizGradientRect.Width + 2, horizGradientRect.Height + 2);
                RectangleF rectangleF = new RectangleF(vertGradientRect.Left - 1, vertGradientRect.Top - 1, vertGradientRect.Width + 2, vertGradientRect.Height + 2);

                // An angle of 90 degrees runs each gradient from top to bottom.
                cacheData.UbSRj1luxB0 = new LinearGradientBrush(horizStart, col1, col2, 90f);
                cacheData.dgvRjg7JA7j = new LinearGradientBrush(rectangleF, col3, col4, 90f);
                cacheData.OkjRjFoFUEr = horizGradientRect;
                cacheData.otFRjQQNvSc = vertGradientRect;
            }

            // Drawing always uses the cached brushes and rectangles, whether they were just
            // rebuilt or reused.
            graphics.QbJUg2sWKN4().FillRectangle(cacheData.UbSRj1luxB0, cacheData.OkjRjFoFUEr);
            graphics.QbJUg2sWKN4().FillRectangle(cacheData.dgvRjg7JA7j, cacheData.otFRjQQNvSc);

            return cache;
        }

        /// <summary>
        /// Draws a frame whose left side slants inward toward the bottom and whose right side is
        /// rounded. When selected, it is filled and outlined with fillBrush and outlinePen.
        /// Otherwise it gets edge strokes, a bell-shaped gradient fill, an outline and three short
        /// top lines. The cache is also a ButtonPaintState, so the type check alone doesn't tell
        /// which of this method or PaintMenuButton built an entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual IDisposable PaintGroupFrame(
            JGgbUoGGk6ahaJOuImLb.GraphicsContext graphics,
            Rectangle bounds,
            efj6EI5Ky9cD5equUlg.RibbonElementState state,
            RibbonColorTables.RibbonColorTable colorTable,
            bool selected,
            IDisposable cache)                              // Cache data of type ButtonPaintState
        {
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return cache;

            Color col1 = colorTable.GetRibbonBackColor1(state);
            Color col2 = colorTable.GetRibbonBackColor2(state);
            Color col3 = colorTable.GetRibbonBackColor3(state);
            Color col4 = colorTable.GetRibbonBackColor4(state);
            Color col5 = colorTable.GetRibbonBackColor5(state);
            bool cacheRecreate = true;
            uZcIYEP9y4utyfQCWuy.ButtonPaintState cacheData;

            if (cache is uZcIYEP9y4utyfQCWuy.ButtonPaintState cd)
            {
                cacheData = cd;
                // Five colors take part in the reuse check here, against four in
                // PaintSplitGradient.
                cacheRecreate = !cacheData.qojRuzELyNX(bounds, col1, col2, col3, col4, col5);
            }
            else
            {
                if (cache != null)
                    cache.Dispose();

                cacheData = new uZcIYEP9y4utyfQCWuy.ButtonPaintState(bounds, col1, col2, col3, col4, col5);
                cache = cacheData;
            }

            if (cacheRecreate)
            {
                cacheData.Dispose();

                GraphicsPath gp1 = new GraphicsPath();
                GraphicsPath gp2 = new GraphicsPath();
                GraphicsPath gp3 = new GraphicsPath();

                // The insets give the body path's corners. For bounds (0, 0, 100, 40): x1 = 1, x2
                // = 97, y1 = 2, y2 = 37, and yM = 2 + 35 / 2 = 19 with integer division.
                int x1 = bounds.X + 1;
                int x2 = bounds.Right - 3;
                int y1 = bounds.Y + 2;
                int y2 = bounds.Bottom - 3;
                int yM = y1 + (y2 - y1) / 2;

                // The body runs left along the bottom from x2 - 8 to x1 + 10.75. It climbs in
                // steps up the slanted left side to the top, crosses to x2 - 8, and curves down
                // the right side, bulging 0.4 past x2 at yM. With the example bounds the left side
                // goes from (11.75, 37) through (8, 22) to (2, 2.25).
                gp1.AddLine(x2 - 8, y2, x1 + 10.75f, y2);
                gp1.AddLine(x1 + 10.75f, y2, x1 + 10, y2 - 8f);
                gp1.AddLine(x1 + 10, y2 - 8f, x1 + 9, y2 - 11f);
                gp1.AddLine(x1 + 9, y2 - 11f, x1 + 8, y2 - 13f);
                gp1.AddLine(x1 + 8, y2 - 13f, x1 + 7, y2 - 15f);
                gp1.AddLine(x1 + 7, y2 - 15f, x1 + 1, y1 + 0.25f);
                gp1.AddLine(x1 + 1, y1 + 0.25f, x1 - 1, y1 + 0.25f);
                gp1.AddLine(x1 - 1, y1 + 0.25f, x2 - 8, y1 + 0.25f);
                gp1.AddLine(x2 - 8, y1 + 0.25f, x2 - 5, y1 + 1);
                gp1.AddLine(x2 - 5, y1 + 1, x2 - 1, y1 + 5);
                gp1.AddLine(x2 - 1, y1 + 5, x2, y1 + 8);
                gp1.AddLine(x2, y1 + 8, x2 + 0.4f, yM);
                gp1.AddLine(x2 + 0.4f, yM, x2, y2 - 8.25f);
                gp1.AddLine(x2, y2 - 8.25f, x2 - 1, y2 - 5.25f);
                gp1.AddLine(x2 - 1, y2 - 5.25f, x2 - 5, y2 - 1.25f);
                gp1.AddLine(x2 - 5, y2 - 1.25f, x2 - 8, y2);

                // This is an open top edge from just left of bounds to the top-right curve. It is
                // drawn before the fill, so any part inside the body is painted over.
                gp2.AddLine(bounds.Left - 1, bounds.Top + 1.25f, bounds.Right - 11, bounds.Top + 1.25f);
                gp2.AddLine(bounds.Right - 11, bounds.Top + 1.5f, bounds.Right - 8, bounds.Top + 2.25f);
                gp2.AddLine(bounds.Right - 8, bounds.Top + 2.25f, bounds.Right - 5, bounds.Top + 5.75f);

                // This is an open edge along the bottom, starting at the slant's foot and rising
                // up the right side. It is likewise partly covered by the later fill.
                gp3.AddLine(bounds.Left + 10.75f, bounds.Bottom - 11, bounds.Left + 10.75f, bounds.Bottom - 5);
                gp3.AddLine(bounds.Left + 10.75f, bounds.Bottom - 5, bounds.Left + 13, bounds.Bottom - 2);
                gp3.AddLine(bounds.Left + 13, bounds.Bottom - 2, bounds.Right - 11, bounds.Bottom - 2);
                gp3.AddLine(bounds.Right - 11, bounds.Bottom - 2, bounds.Right - 8.5f, bounds.Bottom - 3);
                gp3.AddLine(bounds.Right - 8.5f, bounds.Bottom - 3, bounds.Right - 4.5f, bounds.Bottom - 7);
                gp3.AddLine(bounds.Right - 4.5f, bounds.Bottom - 7, bounds.Right - 2.5f, bounds.Bottom - 9);
                gp3.AddLine(bounds.Right - 2.5f, bounds.Bottom - 9, bounds.Right - 2, bounds.Bottom - 11);
                gp3.AddLine(bounds.Right - 2, bounds.Bottom - 11, bounds.Right - 2, bounds.Bottom - 15);

                // The gradient rectangle is shifted down 1.5 and made 25% taller, which moves its
                // middle below the middle of bounds. Height 40 gives Y 1.5 and height 50, so the
                // centre sits at 26.5 rather than 20.
                RectangleF tmprect = bounds;
                tmprect.Y += 1.5f;
                tmprect.Height *= 1.25f;

                cacheData.JSfRvqCb3iX = new LinearGradientBrush(tmprect, col2, col3, 90f);
                // A bell shape with focus 0.5 blends from col2 at both ends of the rectangle to
                // col3 at its centre.
                cacheData.JSfRvqCb3iX.SetSigmaBellShape(0.5f);
                cacheData.aDgRvj7G1em = gp1;
                cacheData.EhqRvYqiOBW = gp2;
                cacheData.hWlRvv3vfWy = gp3;
                // col4 strokes the two edge paths at 2 pixels wide. col1 outlines the body, and
                // col5 draws the top lines.
                cacheData.sP3Rvfs0TJu = new Pen(col4, 2f);
                cacheData.HSCRvnRnc4e = new Pen(col1);
                cacheData.SkwRvu8ij2N = new Pen(col5);
            }

            Graphics gc = graphics.QbJUg2sWKN4();

            using (new TextHintScopes.GraphicsScope(gc))
            {
                // The selected look uses only fillBrush and outlinePen, not the cached brush and
                // pens, though those are still built.
                if (selected)
                {
                    gc.FillPath(fillBrush, cacheData.aDgRvj7G1em);
                    gc.DrawPath(outlinePen, cacheData.aDgRvj7G1em);
                }
                else
                {
                    // The order matters: the edge strokes go first, the gradient fill covers
                    // whatever of them lies inside the body, and the outline is drawn last so it
                    // stays on top.
                    gc.DrawPath(cacheData.sP3Rvfs0TJu, cacheData.EhqRvYqiOBW);
                    gc.DrawPath(cacheData.sP3Rvfs0TJu, cacheData.hWlRvv3vfWy);
                    gc.FillPath(cacheData.JSfRvqCb3iX, cacheData.aDgRvj7G1em);
                    gc.DrawPath(cacheData.HSCRvnRnc4e, cacheData.aDgRvj7G1em);
                    // There are three one-pixel lines at Top + 2, + 3 and + 4. Each starts two
                    // pixels further right than the one above, following the left slant, and the
                    // last two end closer to the right edge.
                    gc.DrawLine(cacheData.SkwRvu8ij2N, bounds.Left + 10, bounds.Top + 2, bounds.Right - 10, bounds.Top + 2);
                    gc.DrawLine(cacheData.SkwRvu8ij2N, bounds.Left + 12, bounds.Top + 3, bounds.Right - 8, bounds.Top + 3);
                    gc.DrawLine(cacheData.SkwRvu8ij2N, bounds.Left + 14, bounds.Top + 4, bounds.Right - 7, bounds.Top + 4);
                }
            }

            return cache;
        }

        /// <summary>
        /// Paints a menu button with rounded ends on both sides, using the same caching, colors and
        /// selected handling as PaintGroupFrame but without the top lines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual IDisposable PaintMenuButton(
            JGgbUoGGk6ahaJOuImLb.GraphicsContext graphics,
            Rectangle bounds,
            efj6EI5Ky9cD5equUlg.RibbonElementState state,
            RibbonColorTables.RibbonColorTable colorTable,
            bool selected,
            IDisposable cache)                              // Cache data of type ButtonPaintState
        {
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return cache;

            Color col1 = colorTable.GetRibbonBackColor1(state);
            Color col2 = colorTable.GetRibbonBackColor2(state);
            Color col3 = colorTable.GetRibbonBackColor3(state);
            Color col4 = colorTable.GetRibbonBackColor4(state);
            Color col5 = colorTable.GetRibbonBackColor5(state);
            bool cacheRecreate = true;
            uZcIYEP9y4utyfQCWuy.ButtonPaintState cacheData;

            if (cache is uZcIYEP9y4utyfQCWuy.ButtonPaintState cd)
            {
                cacheData = cd;
                cacheRecreate = !cacheData.qojRuzELyNX(bounds, col1, col2, col3, col4, col5);
            }
            else
            {
                if (cache != null)
                    cache.Dispose();

                cacheData = new uZcIYEP9y4utyfQCWuy.ButtonPaintState(bounds, col1, col2, col3, col4, col5);
                cache = cacheData;
            }

            if (cacheRecreate)
            {
                cacheData.Dispose();

                GraphicsPath gp1 = new GraphicsPath();
                GraphicsPath gp2 = new GraphicsPath();
                GraphicsPath gp3 = new GraphicsPath();

                int x1 = bounds.X + 1;
                int x2 = bounds.Right - 3;
                int y1 = bounds.Y + 2;
                int y2 = bounds.Bottom - 3;
                int yM = y1 + (y2 - y1) / 2;

                // The body path mirrors the right-hand curve on the left. It runs from x1 + 9 back
                // through x1 + 0.4 at yM to the top, so both ends bulge 0.4 beyond x1 and x2 at
                // mid height.
                gp1.AddLine(x2 - 8, y1 + 0.25f, x2 - 5, y1 + 1);
                gp1.AddLine(x2 - 5, y1 + 1, x2 - 1, y1 + 5);
                gp1.AddLine(x2 - 1, y1 + 5, x2, y1 + 8);
                gp1.AddLine(x2, y1 + 8, x2 + 0.4f, yM);
                gp1.AddLine(x2 + 0.4f, yM, x2, y2 - 8.25f);
                gp1.AddLine(x2, y2 - 8.25f, x2 - 1, y2 - 5.25f);
                gp1.AddLine(x2 - 1, y2 - 5.25f, x2 - 5, y2 - 1.25f);
                gp1.AddLine(x2 - 5, y2 - 1.25f, x2 - 8, y2);
                gp1.AddLine(x2 - 8, y2, x1 + 9, y2);
                gp1.AddLine(x1 + 9, y2, x1 + 6, y2 - 1.25f);
                gp1.AddLine(x1 + 6, y2 - 1.25f, x1 + 2, y2 - 5.25f);
                gp1.AddLine(x1 + 2, y2 - 5.25f, x1 + 1, y2 - 8.25f);
                gp1.AddLine(x1 + 1, y2 - 8.25f, x1 + 0.4f, yM);
                gp1.AddLine(x1 + 0.4f, yM, x1 + 1, y1 + 8);
                gp1.AddLine(x1 + 1, y1 + 8, x1 + 2, y1 + 5);
                gp1.AddLine(x1 + 2, y1 + 5, x1 + 6, y1 + 1);
                gp1.AddLine(x1 + 6, y1 + 1, x1 + 9, y1 + 0.25f);
                gp1.AddLine(x1 + 9, y1 + 0.25f, x2 - 8, y1 + 0.25f);

                // The top edge begins with a short rise from Left + 8 to follow the rounded left
                // corner, unlike the straight start in PaintGroupFrame.
                gp2.AddLine(bounds.Left + 8, bounds.Top + 3.25f, bounds.Left + 10, bounds.Top + 1.25f);
                gp2.AddLine(bounds.Left + 10, bounds.Top + 1.25f, bounds.Right - 11, bounds.Top + 1.25f);
                gp2.AddLine(bounds.Right - 11, bounds.Top + 1.5f, bounds.Right - 8, bounds.Top + 2.25f);
                gp2.AddLine(bounds.Right - 8, bounds.Top + 2.25f, bounds.Right - 5, bounds.Top + 5.75f);

                // The bottom edge starts at Left + 13 and has no vertical left segment, since this
                // shape has no slanted side.
                gp3.AddLine(bounds.Left + 13, bounds.Bottom - 2, bounds.Right - 11, bounds.Bottom - 2);
                gp3.AddLine(bounds.Right - 11, bounds.Bottom - 2, bounds.Right - 8.5f, bounds.Bottom - 3);
                gp3.AddLine(bounds.Right - 8.5f, bounds.Bottom - 3, bounds.Right - 4.5f, bounds.Bottom - 7);
                gp3.AddLine(bounds.Right - 4.5f, bounds.Bottom - 7, bounds.Right - 2.5f, bounds.Bottom - 9);
                gp3.AddLine(bounds.Right - 2.5f, bounds.Bottom - 9, bounds.Right - 2, bounds.Bottom - 11);
                gp3.AddLine(bounds.Right - 2, bounds.Bottom - 11, bounds.Right - 2, bounds.Bottom - 15);

                RectangleF tmprect = bounds;
                tmprect.Y += 1.5f;
                tmprect.Height *= 1.25f;

                cacheData.JSfRvqCb3iX = new LinearGradientBrush(tmprect, col2, col3, 90f);
                cacheData.JSfRvqCb3iX.SetSigmaBellShape(0.5f);
                cacheData.aDgRvj7G1em = gp1;
                cacheData.EhqRvYqiOBW = gp2;
                cacheData.hWlRvv3vfWy = gp3;
                cacheData.sP3Rvfs0TJu = new Pen(col4, 2f);
                cacheData.HSCRvnRnc4e = new Pen(col1);
                cacheData.SkwRvu8ij2N = new Pen(col5);
            }

            Graphics gc = graphics.QbJUg2sWKN4();

            using (new TextHintScopes.GraphicsScope(gc))
            {
                if (selected)
                {
                    gc.FillPath(fillBrush, cacheData.aDgRvj7G1em);
                    gc.DrawPath(outlinePen, cacheData.aDgRvj7G1em);
                }
                else
                {
                    // Edge strokes are drawn before the fill and the outline after it, as in
                    // PaintGroupFrame.
                    gc.DrawPath(cacheData.sP3Rvfs0TJu, cacheData.EhqRvYqiOBW);
                    gc.DrawPath(cacheData.sP3Rvfs0TJu, cacheData.hWlRvv3vfWy);
                    gc.FillPath(cacheData.JSfRvqCb3iX, cacheData.aDgRvj7G1em);
                    gc.DrawPath(cacheData.HSCRvnRnc4e, cacheData.aDgRvj7G1em);
                }
            }

            return cache;
        }

        #endregion
    }
}
