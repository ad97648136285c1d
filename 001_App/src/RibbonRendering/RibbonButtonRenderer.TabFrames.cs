/*
 * Builds and draws the frame of a ribbon tab in three orientations. Each Paint method traces an
 * outline path and a highlight path and splits the interior into two halves. It then fills the
 * passed ButtonPaintState with rectangles, gradient brushes, pens and the paths themselves.
 * PaintTabBody's outline is open at the bottom, PaintTabFrame's is open at the right, and
 * PaintTabOutline's mirrors it and is open at the left. The Draw methods only fill one-pixel
 * strips with the two shadow brushes held in the state, so a state must pass through a Paint
 * method before it is drawn. No path, brush or pen created here is disposed here; they are left in
 * the state.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace RibbonRendering
{
	public partial class RibbonButtonRenderer : c7MKiGb8iLGqNPAmWMu.RibbonRendererBase
	{
		/// <summary>
		/// Prepares a tab whose outline is open at the bottom: the left and right sides run down to
		/// Bottom-2, and the top corners are cut by short diagonals. The interior is split into an
		/// upper and a lower half, and the gloss gradients run horizontally.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void PaintTabBody(Rectangle bounds, Color borderColor, Color glowColor, rHYathPDHQqGIkPZhsB.ButtonPaintState state)
		{
			// The three paths are stored in the state at the end, so they must stay undisposed
			// here for later drawing to use them.
			GraphicsPath outline = new GraphicsPath();
			GraphicsPath highlight = new GraphicsPath();
			GraphicsPath glow = new GraphicsPath();
			// The outline runs up column Left+1, across row Top and down column Right-2, with
			// 2-pixel diagonals at each top corner.
			outline.AddLine((float)(bounds.Left + 1), (float)(bounds.Bottom - 2), (float)(bounds.Left + 1), (float)bounds.Top + 1.5f);
			outline.AddLine((float)(bounds.Left + 1), (float)bounds.Top + 1.5f, (float)(bounds.Left + 3), (float)bounds.Top);
			outline.AddLine(bounds.Left + 3, bounds.Top, bounds.Right - 4, bounds.Top);
			outline.AddLine((float)(bounds.Right - 4), (float)bounds.Top, (float)(bounds.Right - 2), (float)bounds.Top + 1.5f);
			outline.AddLine((float)(bounds.Right - 2), (float)bounds.Top + 1.5f, (float)(bounds.Right - 2), (float)(bounds.Bottom - 2));
			// The highlight runs one pixel inside the outline along the top edge, from Left+3 to
			// Right-4.
			highlight.AddLine(bounds.Left + 3, bounds.Top + 2, bounds.Left + 4, bounds.Top + 1);
			highlight.AddLine(bounds.Left + 4, bounds.Top + 1, bounds.Right - 5, bounds.Top + 1);
			highlight.AddLine(bounds.Right - 5, bounds.Top + 1, bounds.Right - 4, bounds.Top + 2);
			// The three rows below the top edge are excluded, and any odd row goes to the lower
			// half: Height 20 gives 17, split as 8 upper and 9 lower.
			int innerHeight = bounds.Height - 3;
			int upperHeight = innerHeight / 2;
			int lowerHeight = innerHeight - upperHeight;
			// With bounds (0,0,40,20), this gives upper (3,2,34,8) and lower (3,10,34,9), so the
			// two halves tile the inner area exactly.
			state.Eh1RY1JN1iH = new Rectangle(bounds.Left + 3, bounds.Top + 2, bounds.Width - 6, upperHeight);
			state.GWXRYgbWcZs = new Rectangle(bounds.Left + 3, bounds.Top + 2 + upperHeight, bounds.Width - 6, lowerHeight);
			Rectangle inner = new Rectangle(bounds.Left + 3, bounds.Top + 2, bounds.Width - 6, upperHeight + lowerHeight);
			// Each half is widened by one pixel per side and by half a pixel vertically, so
			// gradient edges don't leave a seam: the upper rectangle (3,2,34,8) becomes
			// (2,1.5,36,9).
			RectangleF upperBounds = new RectangleF((float)(state.Eh1RY1JN1iH.Left - 1), (float)state.Eh1RY1JN1iH.Top - 0.5f, (float)(state.Eh1RY1JN1iH.Width + 2), (float)(state.Eh1RY1JN1iH.Height + 1));
			state.OC4RYy3BAJK = new RectangleF((float)(state.GWXRYgbWcZs.Left - 1), (float)state.GWXRYgbWcZs.Top - 0.5f, (float)(state.GWXRYgbWcZs.Width + 2), (float)(state.GWXRYgbWcZs.Height + 1));
			// Both glow brushes use alpha 85 fading to transparent over the upper half, one at 0
			// degrees and one at 180, so the two run in opposite directions.
			state.xXJRYHbebGf = new LinearGradientBrush(upperBounds, Color.FromArgb(85, glowColor), Color.Transparent, 0f);
			state.xXJRYHbebGf.Blend = CenterBlend;
			state.nD4RYOhNbPF = new LinearGradientBrush(upperBounds, Color.FromArgb(85, glowColor), Color.Transparent, 180f);
			state.nD4RYOhNbPF.Blend = CenterBlend;
			// The gloss goes from alpha 28 white to alpha 125 white at 90 degrees, top to bottom.
			state.wGQRY9dmKLM = new LinearGradientBrush(upperBounds, Color.FromArgb(28, Color.White), Color.FromArgb(125, Color.White), 90f);
			state.Y4iRYT6WmJ7 = new SolidBrush(Color.FromArgb(85, glowColor));
			// The glow ellipse is 1.25 times the inner width and shifted left by an eighth of it
			// (integer division). Inner width 34 gives left 3-4=-1 and width 42.5.
			state.jNTRY4aKoEf = new RectangleF((float)(inner.Left - inner.Width / 8), (float)inner.Top, (float)inner.Width * 1.25f, (float)inner.Height);
			// A zero or negative size, for example when Height is 3 or less, skips the ellipse.
			// The glow path then stays empty and EQvRYpx9u9p is not assigned by this call, so it
			// keeps any earlier value.
			if (state.jNTRY4aKoEf.Width > 0f && state.jNTRY4aKoEf.Height > 0f)
			{
				glow.AddEllipse(state.jNTRY4aKoEf);
				state.EQvRYpx9u9p = new PathGradientBrush(glow);
				state.EQvRYpx9u9p.CenterColor = Color.FromArgb(92, Color.White);
				// The centre is the ellipse midpoint: (-1+21.25, 2+8.5) = (20.25, 10.5) for the
				// example above.
				PointF center = new PointF(state.jNTRY4aKoEf.Left + state.jNTRY4aKoEf.Width / 2f, state.jNTRY4aKoEf.Top + state.jNTRY4aKoEf.Height / 2f);
				state.EQvRYpx9u9p.CenterPoint = center;
				state.EQvRYpx9u9p.SurroundColors = new Color[]
				{
					Color.Transparent
				};
			}
			// The shadow area extends one pixel past each side, and the fade and shadow brushes
			// run vertically across it at 90 degrees.
			RectangleF shadowBounds = new RectangleF((float)(bounds.Left - 1), (float)(bounds.Top + 2), (float)(bounds.Width + 2), (float)(bounds.Height - 2));
			RectangleF outlineBounds = new RectangleF((float)(bounds.Left + 1), (float)bounds.Top, (float)(bounds.Width - 2), (float)bounds.Height);
			state.u0lRYm6CY5E = new LinearGradientBrush(shadowBounds, Color.Transparent, uksNffuSXig, 90f);
			state.u0lRYm6CY5E.Blend = FadeBlend;
			state.D47RYeNl4RG = new LinearGradientBrush(shadowBounds, Color.Transparent, ShadowColor, 90f);
			state.D47RYeNl4RG.Blend = ShadowBlend;
			// The outline gradient runs horizontally from OutlineColor to uksNffuSXig, and
			// HAoRYKfQjrF strokes with that brush while Ky3RY5fi8Fp uses the plain border colour.
			state.kWcRYJntExn = new LinearGradientBrush(outlineBounds, OutlineColor, uksNffuSXig, 0f);
			state.kWcRYJntExn.Blend = OutlineBlend;
			state.HAoRYKfQjrF = new Pen(state.kWcRYJntExn);
			state.Ky3RY5fi8Fp = new Pen(borderColor);
			state.u0yRYhPXTh2 = outline;
			state.LMuRYXoLZ4R = highlight;
			state.c7dRYs6wJ70 = glow;
		}

		/// <summary>
		/// Fills four vertical one-pixel strips from Top+3 to Bottom-2, at Left, Left+2, Right-1
		/// and Right-3. These flank the outline columns Left+1 and Right-2 set by PaintTabBody.
		/// With bounds (0,0,40,20), the strips sit at x=0, 2, 39 and 37, covering rows 3 through
		/// 18.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawSideSeparators(Rectangle bounds, rHYathPDHQqGIkPZhsB.ButtonPaintState state, Graphics graphics)
		{
			graphics.FillRectangle(state.u0lRYm6CY5E, bounds.Left, bounds.Top + 3, 1, bounds.Height - 4);
			graphics.FillRectangle(state.D47RYeNl4RG, bounds.Left + 2, bounds.Top + 3, 1, bounds.Height - 4);
			graphics.FillRectangle(state.u0lRYm6CY5E, bounds.Right - 1, bounds.Top + 3, 1, bounds.Height - 4);
			graphics.FillRectangle(state.D47RYeNl4RG, bounds.Right - 3, bounds.Top + 3, 1, bounds.Height - 4);
		}

		/// <summary>
		/// Prepares a tab whose outline is open at the right: a bottom edge at row Bottom-2, a left
		/// side at column Left and a top edge at row Top+1. The interior is split into left and
		/// right halves, and every gradient is rotated a quarter turn from PaintTabBody.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void PaintTabFrame(Rectangle bounds, Color borderColor, Color glowColor, rHYathPDHQqGIkPZhsB.ButtonPaintState state)
		{
			GraphicsPath outline = new GraphicsPath();
			GraphicsPath highlight = new GraphicsPath();
			GraphicsPath glow = new GraphicsPath();
			// The outline starts at the open right end of the bottom edge and runs clockwise round
			// the left side, with 1.5-pixel diagonal corners, back to the right end of the top
			// edge.
			outline.AddLine((float)(bounds.Right - 2), (float)(bounds.Bottom - 2), (float)bounds.Left + 1.5f, (float)(bounds.Bottom - 2));
			outline.AddLine((float)bounds.Left + 1.5f, (float)(bounds.Bottom - 2), (float)bounds.Left, (float)(bounds.Bottom - 4));
			outline.AddLine(bounds.Left, bounds.Bottom - 4, bounds.Left, bounds.Top + 3);
			outline.AddLine((float)bounds.Left, (float)(bounds.Top + 3), (float)bounds.Left + 1.5f, (float)(bounds.Top + 1));
			outline.AddLine((float)bounds.Left + 1.5f, (float)(bounds.Top + 1), (float)(bounds.Right - 2), (float)(bounds.Top + 1));
			// The highlight follows the left side one column inside it, at Left+1 between rows
			// Top+4 and Bottom-5.
			highlight.AddLine(bounds.Left + 2, bounds.Bottom - 4, bounds.Left + 1, bounds.Bottom - 5);
			highlight.AddLine(bounds.Left + 1, bounds.Bottom - 5, bounds.Left + 1, bounds.Top + 4);
			highlight.AddLine(bounds.Left + 1, bounds.Top + 4, bounds.Left + 2, bounds.Top + 3);
			// Three columns are excluded, and any odd column goes to the right half: Width 40
			// gives 37, split as 18 left and 19 right. Each half loses three rows top and bottom.
			int innerWidth = bounds.Width - 3;
			int leftWidth = innerWidth / 2;
			int rightWidth = innerWidth - leftWidth;
			state.Eh1RY1JN1iH = new Rectangle(bounds.Left + 2, bounds.Top + 3, leftWidth, bounds.Height - 6);
			state.GWXRYgbWcZs = new Rectangle(bounds.Left + 2 + leftWidth, bounds.Top + 3, rightWidth, bounds.Height - 6);
			Rectangle inner = new Rectangle(bounds.Left + 2, bounds.Top + 3, leftWidth + rightWidth, bounds.Height - 6);
			RectangleF firstHalfBounds = new RectangleF((float)state.Eh1RY1JN1iH.Left - 0.5f, (float)state.Eh1RY1JN1iH.Top - 1f, (float)(state.Eh1RY1JN1iH.Width + 1), (float)(state.Eh1RY1JN1iH.Height + 2));
			state.OC4RYy3BAJK = new RectangleF((float)state.GWXRYgbWcZs.Left - 0.5f, (float)state.GWXRYgbWcZs.Top - 1f, (float)(state.GWXRYgbWcZs.Width + 1), (float)(state.GWXRYgbWcZs.Height + 2));
			// The glow brushes run at 90 and 270 degrees over the left half, and the gloss at 180
			// degrees, so the shading runs along the vertical axis.
			state.xXJRYHbebGf = new LinearGradientBrush(firstHalfBounds, Color.FromArgb(85, glowColor), Color.Transparent, 90f);
			state.xXJRYHbebGf.Blend = CenterBlend;
			state.nD4RYOhNbPF = new LinearGradientBrush(firstHalfBounds, Color.FromArgb(85, glowColor), Color.Transparent, 270f);
			state.nD4RYOhNbPF.Blend = CenterBlend;
			state.wGQRY9dmKLM = new LinearGradientBrush(firstHalfBounds, Color.FromArgb(28, Color.White), Color.FromArgb(125, Color.White), 180f);
			state.Y4iRYT6WmJ7 = new SolidBrush(Color.FromArgb(85, glowColor));
			// The ellipse keeps the inner width, stretches the height by 1.25 and moves up by an
			// eighth of the inner width. Its centre glow is fainter than in PaintTabBody, at alpha
			// 48 instead of 92.
			state.jNTRY4aKoEf = new RectangleF((float)inner.Left, (float)(inner.Top - inner.Width / 8), (float)inner.Width, (float)inner.Height * 1.25f);
			if (state.jNTRY4aKoEf.Width > 0f && state.jNTRY4aKoEf.Height > 0f)
			{
				glow.AddEllipse(state.jNTRY4aKoEf);
				state.EQvRYpx9u9p = new PathGradientBrush(glow);
				state.EQvRYpx9u9p.CenterColor = Color.FromArgb(48, Color.White);
				PointF center = new PointF(state.jNTRY4aKoEf.Left + state.jNTRY4aKoEf.Width / 2f, state.jNTRY4aKoEf.Top + state.jNTRY4aKoEf.Height / 2f);
				state.EQvRYpx9u9p.CenterPoint = center;
				state.EQvRYpx9u9p.SurroundColors = new Color[]
				{
					Color.Transparent
				};
			}
			// The shadow area reaches one pixel beyond the top and bottom, and the fade and shadow
			// brushes run at 180 degrees, across it from right to left.
			RectangleF shadowBounds = new RectangleF((float)(bounds.Left + 2), (float)(bounds.Top - 1), (float)(bounds.Width - 2), (float)(bounds.Height + 2));
			RectangleF outlineBounds = new RectangleF((float)bounds.Left, (float)(bounds.Top + 1), (float)bounds.Width, (float)(bounds.Height - 2));
			state.u0lRYm6CY5E = new LinearGradientBrush(shadowBounds, Color.Transparent, uksNffuSXig, 180f);
			state.u0lRYm6CY5E.Blend = FadeBlend;
			state.D47RYeNl4RG = new LinearGradientBrush(shadowBounds, Color.Transparent, ShadowColor, 180f);
			state.D47RYeNl4RG.Blend = ShadowBlend;
			state.kWcRYJntExn = new LinearGradientBrush(outlineBounds, OutlineColor, uksNffuSXig, 90f);
			state.kWcRYJntExn.Blend = OutlineBlend;
			state.HAoRYKfQjrF = new Pen(state.kWcRYJntExn);
			state.Ky3RY5fi8Fp = new Pen(borderColor);
			state.u0yRYhPXTh2 = outline;
			state.LMuRYXoLZ4R = highlight;
			state.c7dRYs6wJ70 = glow;
		}

		/// <summary>
		/// Fills four horizontal one-pixel strips from column Left+3 through Right-2, at rows Top,
		/// Top+2, Bottom-1 and Bottom-3. These flank the outline rows Top+1 and Bottom-2 set by
		/// PaintTabFrame. A width under 4 gives a negative strip width.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawTopBottomLines(Rectangle bounds, rHYathPDHQqGIkPZhsB.ButtonPaintState state, Graphics graphics)
		{
			graphics.FillRectangle(state.u0lRYm6CY5E, bounds.Left + 3, bounds.Top, bounds.Width - 4, 1);
			graphics.FillRectangle(state.D47RYeNl4RG, bounds.Left + 3, bounds.Top + 2, bounds.Width - 4, 1);
			graphics.FillRectangle(state.u0lRYm6CY5E, bounds.Left + 3, bounds.Bottom - 1, bounds.Width - 4, 1);
			graphics.FillRectangle(state.D47RYeNl4RG, bounds.Left + 3, bounds.Bottom - 3, bounds.Width - 4, 1);
		}

		/// <summary>
		/// Mirrors PaintTabFrame, giving an outline open at the left. Its side runs down column
		/// Right-1, and its bottom and top edges end at Left+1. The half split is reversed so that
		/// the first half lies against the closed right side.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void PaintTabOutline(Rectangle bounds, Color borderColor, Color glowColor, rHYathPDHQqGIkPZhsB.ButtonPaintState state)
		{
			GraphicsPath outline = new GraphicsPath();
			GraphicsPath highlight = new GraphicsPath();
			GraphicsPath glow = new GraphicsPath();
			// The path goes from the open left end of the bottom edge, round the right side with
			// 1.5-pixel diagonals, and back along the top to Left+1.
			outline.AddLine((float)(bounds.Left + 1), (float)(bounds.Bottom - 2), (float)bounds.Right - 2.5f, (float)(bounds.Bottom - 2));
			outline.AddLine((float)bounds.Right - 2.5f, (float)(bounds.Bottom - 2), (float)(bounds.Right - 1), (float)(bounds.Bottom - 4));
			outline.AddLine(bounds.Right - 1, bounds.Bottom - 4, bounds.Right - 1, bounds.Top + 3);
			outline.AddLine((float)(bounds.Right - 1), (float)(bounds.Top + 3), (float)bounds.Right - 2.5f, (float)(bounds.Top + 1));
			outline.AddLine((float)bounds.Right - 2.5f, (float)(bounds.Top + 1), (float)(bounds.Left + 1), (float)(bounds.Top + 1));
			highlight.AddLine(bounds.Right - 3, bounds.Bottom - 4, bounds.Right - 2, bounds.Bottom - 5);
			highlight.AddLine(bounds.Right - 2, bounds.Bottom - 5, bounds.Right - 2, bounds.Top + 4);
			highlight.AddLine(bounds.Right - 2, bounds.Top + 4, bounds.Right - 3, bounds.Top + 3);
			// Here the smaller half is the right one and any odd column goes to the left. For
			// bounds Left 0, Width 40, the right half Eh1RY1JN1iH starts at x=20 with width 18,
			// and the left half GWXRYgbWcZs starts at x=1 with width 19.
			int innerWidth = bounds.Width - 3;
			int rightWidth = innerWidth / 2;
			int leftWidth = innerWidth - rightWidth;
			state.Eh1RY1JN1iH = new Rectangle(bounds.Right - 2 - rightWidth, bounds.Top + 3, rightWidth, bounds.Height - 6);
			state.GWXRYgbWcZs = new Rectangle(bounds.Right - 2 - rightWidth - leftWidth, bounds.Top + 3, leftWidth, bounds.Height - 6);
			Rectangle inner = new Rectangle(bounds.Right - 2 - rightWidth - leftWidth, bounds.Top + 3, rightWidth + leftWidth, bounds.Height - 6);
			RectangleF firstHalfBounds = new RectangleF((float)state.Eh1RY1JN1iH.Left - 0.5f, (float)state.Eh1RY1JN1iH.Top - 1f, (float)(state.Eh1RY1JN1iH.Width + 1), (float)(state.Eh1RY1JN1iH.Height + 2));
			state.OC4RYy3BAJK = new RectangleF((float)state.GWXRYgbWcZs.Left - 0.5f, (float)state.GWXRYgbWcZs.Top - 1f, (float)(state.GWXRYgbWcZs.Width + 1), (float)(state.GWXRYgbWcZs.Height + 2));
			// The glow directions are swapped compared with PaintTabFrame, 270 then 90, and the
			// gloss runs at 0 degrees, so the shading mirrors the frame variant.
			state.xXJRYHbebGf = new LinearGradientBrush(firstHalfBounds, Color.FromArgb(85, glowColor), Color.Transparent, 270f);
			state.xXJRYHbebGf.Blend = CenterBlend;
			state.nD4RYOhNbPF = new LinearGradientBrush(firstHalfBounds, Color.FromArgb(85, glowColor), Color.Transparent, 90f);
			state.nD4RYOhNbPF.Blend = CenterBlend;
			state.wGQRY9dmKLM = new LinearGradientBrush(firstHalfBounds, Color.FromArgb(28, Color.White), Color.FromArgb(125, Color.White), 0f);
			state.Y4iRYT6WmJ7 = new SolidBrush(Color.FromArgb(85, glowColor));
			state.jNTRY4aKoEf = new RectangleF((float)inner.Left, (float)(inner.Top - inner.Width / 8), (float)inner.Width, (float)inner.Height * 1.25f);
			if (state.jNTRY4aKoEf.Width > 0f && state.jNTRY4aKoEf.Height > 0f)
			{
				glow.AddEllipse(state.jNTRY4aKoEf);
				state.EQvRYpx9u9p = new PathGradientBrush(glow);
				state.EQvRYpx9u9p.CenterColor = Color.FromArgb(48, Color.White);
				PointF center = new PointF(state.jNTRY4aKoEf.Left + state.jNTRY4aKoEf.Width / 2f, state.jNTRY4aKoEf.Top + state.jNTRY4aKoEf.Height / 2f);
				state.EQvRYpx9u9p.CenterPoint = center;
				state.EQvRYpx9u9p.SurroundColors = new Color[]
				{
					Color.Transparent
				};
			}
			// The shadow area starts at Left rather than Left+2, and the fade and shadow brushes
			// run at 0 degrees, towards the closed right side.
			RectangleF shadowBounds = new RectangleF((float)bounds.Left, (float)(bounds.Top - 1), (float)(bounds.Width - 2), (float)(bounds.Height + 2));
			RectangleF outlineBounds = new RectangleF((float)bounds.Left, (float)(bounds.Top + 1), (float)bounds.Width, (float)(bounds.Height - 2));
			state.u0lRYm6CY5E = new LinearGradientBrush(shadowBounds, Color.Transparent, uksNffuSXig, 0f);
			state.u0lRYm6CY5E.Blend = FadeBlend;
			state.D47RYeNl4RG = new LinearGradientBrush(shadowBounds, Color.Transparent, ShadowColor, 0f);
			state.D47RYeNl4RG.Blend = ShadowBlend;
			// The outline gradient runs at 270 degrees, the reverse of PaintTabFrame's 90,
			// matching the mirrored shape.
			state.kWcRYJntExn = new LinearGradientBrush(outlineBounds, OutlineColor, uksNffuSXig, 270f);
			state.kWcRYJntExn.Blend = OutlineBlend;
			state.HAoRYKfQjrF = new Pen(state.kWcRYJntExn);
			state.Ky3RY5fi8Fp = new Pen(borderColor);
			state.u0yRYhPXTh2 = outline;
			state.LMuRYXoLZ4R = highlight;
			state.c7dRYs6wJ70 = glow;
		}

		/// <summary>
		/// Fills the same four rows as DrawTopBottomLines, but starts at Left+1 and stops at
		/// Right-4. This follows PaintTabOutline's top and bottom edges, which begin at Left+1 and
		/// bend into the right side near Right-2.5.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawHorizontalEdges(Rectangle bounds, rHYathPDHQqGIkPZhsB.ButtonPaintState state, Graphics graphics)
		{
			graphics.FillRectangle(state.u0lRYm6CY5E, bounds.Left + 1, bounds.Top, bounds.Width - 4, 1);
			graphics.FillRectangle(state.D47RYeNl4RG, bounds.Left + 1, bounds.Top + 2, bounds.Width - 4, 1);
			graphics.FillRectangle(state.u0lRYm6CY5E, bounds.Left + 1, bounds.Bottom - 1, bounds.Width - 4, 1);
			graphics.FillRectangle(state.D47RYeNl4RG, bounds.Left + 1, bounds.Bottom - 3, bounds.Width - 4, 1);
		}
	}
}
