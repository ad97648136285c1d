/*
 * Paints a ribbon button whose shape is tied to one side of its bounds (top, right, bottom or
 * left). DrawButton takes five state colors from the color table and reuses or rebuilds an
 * ElementCache holding a GDI+ path, brushes and pens. It then fills and outlines the path, draws
 * the side-specific border lines, and finishes with the cached gradient brush and rectangle. The
 * Prepare*Background methods fill in the cache's path, gradient rectangle and gradient brush. The
 * Draw*Border methods read the cached pens plus the renderer's own pens. The cache is returned to
 * the caller, which must pass it in again on the next paint for reuse to happen.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using c7MKiGb8iLGqNPAmWMu;
using efj6EI5Ky9cD5equUlg;
using TextHintScopes;
using hpnYJ4ODaphPRBJZF6f;
using JGgbUoGGk6ahaJOuImLb;
using RibbonColorTables;
using Xvdo4GPwJ5InHHvwYGG;

namespace RibbonRendering
{
    public partial class RibbonButtonRenderer : RibbonRendererBase
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual IDisposable DrawButton(GraphicsContext context, Rectangle bounds, RibbonElementState state, RibbonColorTable colorTable, BorderSide side, IDisposable cache)
		{
			// Empty or inverted bounds draw nothing and return the incoming cache untouched.
			if (bounds.Width <= 0 || bounds.Height <= 0)
				return cache;

			// backColor1 outlines the path, backColor2 draws the inner border lines, backColor3
			// fills the path and draws the outer border lines, and backColor4 and backColor5 form
			// the gradient; backColor5 also draws one shorter border line.
			Color backColor1 = colorTable.GetRibbonBackColor1(state);
			Color backColor2 = POcLR4nZhSiUtwLxYhfC(colorTable, state);
			Color backColor3 = hHpZPonZiqrINP575uTX(colorTable, state);
			Color backColor4 = colorTable.GetRibbonBackColor4(state);
			Color backColor5 = ehS7NUn1XnMMuZYH7Oe5(colorTable, state);

			ElementCache elementCache;
			// Starts true so a freshly created cache is always populated; only a reused
			// ElementCache can turn it false.
			bool rebuild = true;
			if (cache is ElementCache)
			{
				elementCache = (ElementCache)cache;
				// The match check takes the same seven values as the constructor; a rebuild
				// happens whenever fIURYoiAPrw returns false, e.g. when the button grows from 40
				// to 48 pixels wide or the state yields different colors.
				rebuild = !elementCache.fIURYoiAPrw(bounds, backColor1, backColor2, backColor3, backColor4, backColor5, side);
			}
			else
			{
				// A cache of another type is passed to aIwEQZnqSROTcfiblB7X, the same helper that
				// ends the GraphicsScope in DrawBottomBorder, before it is replaced by the new
				// ElementCache.
				if (cache != null)
					aIwEQZnqSROTcfiblB7X(cache);
				elementCache = new ElementCache(bounds, backColor1, backColor2, backColor3, backColor4, backColor5, side);
				cache = elementCache;
			}

			if (rebuild)
			{
				// Dispose is called on the cache before its members are overwritten with new
				// objects, even for a brand-new cache; the same instance stays in use afterwards.
				elementCache.Dispose();
				// Each side builds its background shape with its own helper, so Right uses
				// PrepareRightBackground. The path and gradient come from one of these helpers, so
				// a side with no case leaves them unset.
				switch (side)
				{
					case BorderSide.Right:
						PrepareRightBackground(bounds, backColor4, backColor5, elementCache);
						break;
					case BorderSide.Top:
						Dkfn5Pn1mfGGwF5pCJM4(this, bounds, backColor4, backColor5, elementCache);
						break;
					case BorderSide.Left:
						rF7k5An1DPVW2mFBXMoC(this, bounds, backColor4, backColor5, elementCache);
						break;
					case BorderSide.Bottom:
						eyBPMMn1rcwAn8nS0PpJ(this, bounds, backColor4, backColor5, elementCache);
						break;
				}
				// These five objects are created for every side, including a side with no switch
				// case.
				elementCache.IvNRYjsDMLK = new SolidBrush(backColor3);
				elementCache.GKERYYSy1fV = new Pen(backColor1);
				elementCache.Qk0RYvyoiYL = new Pen(backColor2);
				elementCache.yHVRYqyjdXS = new Pen(backColor3);
				elementCache.poPRY09MG5L = new Pen(backColor5);
			}

			// Filling first and then stroking the outline over the same path leaves the edge
			// pixels in the outline color.
			context.QbJUg2sWKN4().FillPath((Brush)elementCache.IvNRYjsDMLK, elementCache.BhfRYu7uWTx);
			using (new GraphicsScope((Graphics)ijwU6nnqbvBi8LWa9TQv(context)))
			{
				((Graphics)ijwU6nnqbvBi8LWa9TQv(context)).DrawPath(elementCache.GKERYYSy1fV, elementCache.BhfRYu7uWTx);
			}

			// Only Left and Bottom call named border methods here; Top and Right go through other
			// helpers. Every case receives the same cache, so its pens must already be built.
			switch (side)
			{
				case BorderSide.Top:
					uuxppBn1kowq3p9ZmTWU(this, bounds, elementCache, context.QbJUg2sWKN4());
					break;
				case BorderSide.Right:
					CrOyCFn1BElZfRhPHauw(this, bounds, elementCache, ijwU6nnqbvBi8LWa9TQv(context));
					break;
				case BorderSide.Left:
					DrawLeftBorder(bounds, elementCache, (Graphics)ijwU6nnqbvBi8LWa9TQv(context));
					break;
				case BorderSide.Bottom:
					DrawButtonBorder(bounds, elementCache, (Graphics)ijwU6nnqbvBi8LWa9TQv(context));
					break;
			}
			// Runs last, after the borders, with the gradient brush and rectangle stored by the
			// side's Prepare helper.
			aFehgInqtwKo3qNXjIQS(ijwU6nnqbvBi8LWa9TQv(context), elementCache.OajRYnBDGbt, elementCache.MHuRYfQORL2);
			// The caller must keep this possibly new cache and pass it back for the next paint.
			return cache;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void PrepareTopBackground(Rectangle bounds, Color startColor, Color endColor, ElementCache cache)
		{
			// The path runs from just above the bottom-left corner up the left edge, across the
			// top and down the right edge, leaving the bottom open; FillPath closes it with a
			// straight line across the bottom.
			GraphicsPath path = new GraphicsPath();
			path.AddLine(bounds.Left, bounds.Bottom - 2, bounds.Left + 1, bounds.Bottom - 3);
			path.AddLine(bounds.Left + 1, bounds.Bottom - 3, bounds.Left + 1, bounds.Top + 1.5f);
			eVALYDnx2plAdjNKhdVD(path, bounds.Left + 1, bounds.Top + 1.5f, bounds.Left + 3, bounds.Top);
			path.AddLine(bounds.Left + 3, bounds.Top, bounds.Right - 4, bounds.Top);
			eVALYDnx2plAdjNKhdVD(path, bounds.Right - 4, bounds.Top, bounds.Right - 2, bounds.Top + 1.5f);
			path.AddLine(bounds.Right - 2, bounds.Top + 1.5f, bounds.Right - 2, bounds.Bottom - 3);
			path.AddLine(bounds.Right - 2, bounds.Bottom - 3, bounds.Right - 1, bounds.Bottom - 2);

			// The gradient area reaches the open bottom edge and stays 4 px inside the other
			// three. For bounds (10, 20, 40, 24) this gives (14, 24, 32, 20), and the gradient
			// bounds grow by one pixel on every side to (13, 23, 34, 22).
			cache.MHuRYfQORL2 = new Rectangle(bounds.Left + 4, bounds.Top + 4, bounds.Width - 8, bounds.Height - 4);
			RectangleF gradientBounds = new RectangleF(cache.MHuRYfQORL2.Left - 1, cache.MHuRYfQORL2.Top - 1, cache.MHuRYfQORL2.Width + 2, cache.MHuRYfQORL2.Height + 2);
			// At 90 degrees startColor sits at the top, the shaped side, and endColor toward the
			// open bottom.
			cache.OajRYnBDGbt = new LinearGradientBrush(gradientBounds, startColor, endColor, 90f);
			cache.BhfRYu7uWTx = path;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawBottomBorder(Rectangle bounds, ElementCache cache, Graphics g)
		{
			// The two backColor3 lines along the bottom step inward by one pixel each; the
			// backColor5 line is drawn over the first one, inset two more pixels at each end.
			g.DrawLine(cache.yHVRYqyjdXS, bounds.Left + 1, bounds.Bottom - 1, bounds.Right - 2, bounds.Bottom - 1);
			g.DrawLine(cache.yHVRYqyjdXS, bounds.Left + 2, bounds.Bottom - 2, bounds.Right - 3, bounds.Bottom - 2);
			g.DrawLine(cache.poPRY09MG5L, bounds.Left + 3, bounds.Bottom - 1, bounds.Right - 4, bounds.Bottom - 1);

			// The try/finally acts as a using block: the scope is ended through
			// aIwEQZnqSROTcfiblB7X even if a draw call throws.
			GraphicsScope scope = new GraphicsScope(g);
			try
			{
				iU89Aan1AeelaxUdqnP7(g, cache.Qk0RYvyoiYL, bounds.Left + 0.5f, bounds.Bottom - 1, bounds.Left + 2, bounds.Bottom - 3);
				g.DrawLine(cache.Qk0RYvyoiYL, bounds.Left + 2, bounds.Bottom - 3, bounds.Left + 2, bounds.Top + 2);
				iU89Aan1AeelaxUdqnP7(g, cache.Qk0RYvyoiYL, bounds.Right - 1.5f, bounds.Bottom - 1, bounds.Right - 3, bounds.Bottom - 3);
				g.DrawLine(cache.Qk0RYvyoiYL, bounds.Right - 3, bounds.Bottom - 3, bounds.Right - 3, bounds.Top + 2);
				// These four renderer pens sit on columns Left-1, Left, Right-1 and Right; Left-1
				// and Right fall outside bounds, so the border reaches one pixel beyond the button
				// on each side.
				g.DrawLine(LeftEdgePen, bounds.Left - 1, bounds.Bottom - 2, bounds.Left - 1, bounds.Top + 8);
				sln9fDnxDatq24Eut0cN(g, ActivePen, bounds.Left, bounds.Bottom - 3, bounds.Left, bounds.Top + 5);
				g.DrawLine(hq6NndoDeF3, bounds.Right - 1, bounds.Bottom - 3, bounds.Right - 1, bounds.Top + 3);
				g.DrawLine(OutlinePen, bounds.Right, bounds.Bottom - 2, bounds.Right, bounds.Top + 7);
			}
			finally
			{
				if (scope != null)
					aIwEQZnqSROTcfiblB7X(scope);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void PrepareLeftBackground(Rectangle bounds, Color startColor, Color endColor, ElementCache cache)
		{
			// Starts at the bottom-right, runs left along the bottom, up the left edge and back
			// along the top, leaving the right side open.
			GraphicsPath path = new GraphicsPath();
			path.AddLine(bounds.Right - 2, bounds.Bottom - 1, bounds.Right - 3, bounds.Bottom - 2);
			eVALYDnx2plAdjNKhdVD(path, bounds.Right - 3, bounds.Bottom - 2, bounds.Left + 1.5f, bounds.Bottom - 2);
			eVALYDnx2plAdjNKhdVD(path, bounds.Left + 1.5f, bounds.Bottom - 2, bounds.Left, bounds.Bottom - 4);
			Wpdr0BnxwEUFEPiGt4Sd(path, bounds.Left, bounds.Bottom - 4, bounds.Left, bounds.Top + 3);
			eVALYDnx2plAdjNKhdVD(path, bounds.Left, bounds.Top + 3, bounds.Left + 1.5f, bounds.Top + 1);
			path.AddLine(bounds.Left + 1.5f, bounds.Top + 1, bounds.Right - 3, bounds.Top + 1);
			Wpdr0BnxwEUFEPiGt4Sd(path, bounds.Right - 3, bounds.Top + 1, bounds.Right - 1, bounds.Top);

			// Here the gradient area reaches the open right edge, e.g. bounds (0, 0, 40, 24) give
			// (4, 4, 36, 16).
			cache.MHuRYfQORL2 = new Rectangle(bounds.Left + 4, bounds.Top + 4, bounds.Width - 4, bounds.Height - 8);
			RectangleF gradientBounds = new RectangleF(cache.MHuRYfQORL2.Left - 1, cache.MHuRYfQORL2.Top - 1, cache.MHuRYfQORL2.Width + 2, cache.MHuRYfQORL2.Height + 2);
			// 0 degrees puts startColor on the left, the shaped side.
			cache.OajRYnBDGbt = new LinearGradientBrush(gradientBounds, startColor, endColor, 0f);
			cache.BhfRYu7uWTx = path;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawRightBorder(Rectangle bounds, ElementCache cache, Graphics g)
		{
			// The vertical lines hug the right edge; the backColor5 line is two pixels shorter at
			// each end than the first backColor3 line it covers.
			g.DrawLine(cache.yHVRYqyjdXS, bounds.Right - 1, bounds.Bottom - 2, bounds.Right - 1, bounds.Top + 1);
			g.DrawLine(cache.yHVRYqyjdXS, bounds.Right - 2, bounds.Bottom - 3, bounds.Right - 2, bounds.Top + 2);
			g.DrawLine(cache.poPRY09MG5L, bounds.Right - 1, bounds.Bottom - 4, bounds.Right - 1, bounds.Top + 3);

			using (new GraphicsScope(g))
			{
				g.DrawLine(cache.Qk0RYvyoiYL, bounds.Right - 1, bounds.Bottom - 1.5f, bounds.Right - 3, bounds.Bottom - 3);
				g.DrawLine(cache.Qk0RYvyoiYL, bounds.Right - 3, bounds.Bottom - 3, bounds.Left + 2, bounds.Bottom - 3);
				g.DrawLine(cache.Qk0RYvyoiYL, bounds.Right - 1, bounds.Top + 0.5f, bounds.Right - 3, bounds.Top + 2);
				sln9fDnxDatq24Eut0cN(g, cache.Qk0RYvyoiYL, bounds.Right - 3, bounds.Top + 2, bounds.Left + 2, bounds.Top + 2);
				// Rows Bottom and Top-1 lie outside bounds; these horizontal lines stop 3 to 8
				// pixels short of the left side.
				g.DrawLine(LeftEdgePen, bounds.Right - 2, bounds.Bottom, bounds.Left + 8, bounds.Bottom);
				g.DrawLine(ActivePen, bounds.Right - 3, bounds.Bottom - 1, bounds.Left + 5, bounds.Bottom - 1);
				g.DrawLine(hq6NndoDeF3, bounds.Right - 3, bounds.Top, bounds.Left + 3, bounds.Top);
				g.DrawLine(OutlinePen, bounds.Right - 2, bounds.Top - 1, bounds.Left + 7, bounds.Top - 1);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void PrepareRightBackground(Rectangle bounds, Color startColor, Color endColor, ElementCache cache)
		{
			// Starts at the bottom-left, runs right along the bottom, up the right edge and back
			// left along the top to the top-left corner, leaving the left side open.
			GraphicsPath path = new GraphicsPath();
			path.AddLine(bounds.Left + 1, bounds.Bottom - 1, bounds.Left + 2, bounds.Bottom - 2);
			eVALYDnx2plAdjNKhdVD(path, bounds.Left + 2, bounds.Bottom - 2, bounds.Right - 2.5f, bounds.Bottom - 2);
			path.AddLine(bounds.Right - 2.5f, bounds.Bottom - 2, bounds.Right - 1, bounds.Bottom - 4);
			path.AddLine(bounds.Right - 1, bounds.Bottom - 4, bounds.Right - 1, bounds.Top + 3);
			path.AddLine(bounds.Right - 1, bounds.Top + 3, bounds.Right - 2.5f, bounds.Top + 1);
			path.AddLine(bounds.Right - 2.5f, bounds.Top + 1, bounds.Left + 2, bounds.Top + 1);
			path.AddLine(bounds.Left + 2, bounds.Top + 1, bounds.Left, bounds.Top);

			// The gradient area starts at bounds.Left, the open side, and ends 4 px before the
			// right edge; 180 degrees puts startColor on the right.
			cache.MHuRYfQORL2 = new Rectangle(bounds.Left, bounds.Top + 4, bounds.Width - 4, bounds.Height - 8);
			RectangleF gradientBounds = new RectangleF(cache.MHuRYfQORL2.Left - 1, cache.MHuRYfQORL2.Top - 1, cache.MHuRYfQORL2.Width + 2, cache.MHuRYfQORL2.Height + 2);
			cache.OajRYnBDGbt = new LinearGradientBrush(gradientBounds, startColor, endColor, 180f);
			cache.BhfRYu7uWTx = path;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawLeftBorder(Rectangle bounds, ElementCache cache, Graphics g)
		{
			// Mirrors DrawRightBorder onto the left edge; the extra horizontal rows again include
			// Bottom and Top-1, both outside bounds.
			g.DrawLine(cache.yHVRYqyjdXS, bounds.Left, bounds.Bottom - 2, bounds.Left, bounds.Top + 1);
			g.DrawLine(cache.yHVRYqyjdXS, bounds.Left + 1, bounds.Bottom - 3, bounds.Left + 1, bounds.Top + 2);
			g.DrawLine(cache.poPRY09MG5L, bounds.Left, bounds.Bottom - 4, bounds.Left, bounds.Top + 3);

			using (new GraphicsScope(g))
			{
				g.DrawLine(cache.Qk0RYvyoiYL, bounds.Left, bounds.Bottom - 1.5f, bounds.Left + 2, bounds.Bottom - 3);
				g.DrawLine(cache.Qk0RYvyoiYL, bounds.Left + 2, bounds.Bottom - 3, bounds.Right - 3, bounds.Bottom - 3);
				g.DrawLine(cache.Qk0RYvyoiYL, bounds.Left, bounds.Top + 0.5f, bounds.Left + 2, bounds.Top + 2);
				g.DrawLine(cache.Qk0RYvyoiYL, bounds.Left + 2, bounds.Top + 2, bounds.Right - 3, bounds.Top + 2);
				g.DrawLine(LeftEdgePen, bounds.Left + 1, bounds.Bottom, bounds.Right - 9, bounds.Bottom);
				g.DrawLine(ActivePen, bounds.Left + 2, bounds.Bottom - 1, bounds.Right - 6, bounds.Bottom - 1);
				g.DrawLine(hq6NndoDeF3, bounds.Left + 2, bounds.Top, bounds.Right - 4, bounds.Top);
				g.DrawLine(OutlinePen, bounds.Left + 1, bounds.Top - 1, bounds.Right - 8, bounds.Top - 1);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void PrepareBottomBackground(Rectangle bounds, Color startColor, Color endColor, ElementCache cache)
		{
			// Starts near the top-left, runs down the left edge, along the bottom and up the right
			// edge, leaving the top open.
			GraphicsPath path = new GraphicsPath();
			path.AddLine(bounds.Left, bounds.Top + 1, bounds.Left + 1, bounds.Top + 2);
			path.AddLine(bounds.Left + 1, bounds.Top + 2, bounds.Left + 1, bounds.Bottom - 2.5f);
			eVALYDnx2plAdjNKhdVD(path, bounds.Left + 1, bounds.Bottom - 2.5f, bounds.Left + 3, bounds.Bottom - 1);
			path.AddLine(bounds.Left + 3, bounds.Bottom - 1, bounds.Right - 4, bounds.Bottom - 1);
			path.AddLine(bounds.Right - 4, bounds.Bottom - 1, bounds.Right - 2, bounds.Bottom - 2.5f);
			path.AddLine(bounds.Right - 2, bounds.Bottom - 2.5f, bounds.Right - 2, bounds.Top + 2);
			path.AddLine(bounds.Right - 2, bounds.Top + 2, bounds.Right - 1, bounds.Top + 1);

			// The gradient area reaches the open top edge; 270 degrees puts startColor at the
			// bottom.
			cache.MHuRYfQORL2 = new Rectangle(bounds.Left + 4, bounds.Top, bounds.Width - 8, bounds.Height - 4);
			RectangleF gradientBounds = new RectangleF(cache.MHuRYfQORL2.Left - 1, cache.MHuRYfQORL2.Top - 1, cache.MHuRYfQORL2.Width + 2, cache.MHuRYfQORL2.Height + 2);
			cache.OajRYnBDGbt = new LinearGradientBrush(gradientBounds, startColor, endColor, 270f);
			cache.BhfRYu7uWTx = path;
		}
    }
}
