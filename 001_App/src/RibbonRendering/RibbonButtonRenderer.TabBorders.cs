/*
 * Draws ribbon tab borders and tab backgrounds with GDI+. The Initialize...Brushes methods put
 * three gradient brushes on a ButtonPaintState, and the Draw...TabBorder methods paint with those
 * brushes plus three pens from the same state, so a brush initialiser has to run before a border
 * method. DrawRibbonTabContext and PaintRibbonTab take an IDisposable cache from the caller. They
 * reuse it when it is their own state type and its check passes; otherwise they dispose it and
 * build a new one. They return the cache the caller should keep for the next call, and pens,
 * brushes and rectangles are rebuilt only when the cache is new or its check fails.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace RibbonRendering
{
	public partial class RibbonButtonRenderer : c7MKiGb8iLGqNPAmWMu.RibbonRendererBase
	{
		/// <summary>
		/// Paints a left tab edge as nested vertical lines plus gradient rows along the top and
		/// bottom. Its strip starts at rect.Left - 1 and its outermost rows sit at rect.Top - 1 and
		/// rect.Bottom, so it paints one pixel outside rect. The five color parameters are not read
		/// here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawLeftTabBorder(Rectangle rect, Color color1, Color color2, Color color3, Color color4, Color color5, dNurjyPs4HkPDgCiIBL.ButtonPaintState state, Graphics g, bool selected)
		{
			RBoSw1nx1bWRt4Xr0yvG(g, state.gbLRvcyPbcT, rect.Left - 1, rect.Top - 1, 4, rect.Height + 2);
			g.DrawLine(state.xyjRv1TCg9w, rect.Right - 2, rect.Bottom - 3, rect.Left + 3, rect.Bottom - 3);
			g.DrawLine(state.xyjRv1TCg9w, rect.Right - 2, rect.Top + 2, rect.Left + 3, rect.Top + 2);
			g.DrawLine(state.iTVRvgkyeBQ, rect.Left + 2, rect.Bottom - 3, rect.Left + 2, rect.Top + 2);
			// When selected, the inner two columns run one pixel longer at each end than when not
			// selected. The unselected shape therefore steps the corner in further, for example
			// Left from Bottom-5 to Top+4 instead of Bottom-4 to Top+3.
			if (selected)
			{
				sln9fDnxDatq24Eut0cN(g, state.iTVRvgkyeBQ, rect.Left + 1, rect.Bottom - 3, rect.Left + 1, rect.Top + 2);
				g.DrawLine(state.p6CRvyS6vKN, rect.Left, rect.Bottom - 4, rect.Left, rect.Top + 3);
			}
			else
			{
				g.DrawLine(state.iTVRvgkyeBQ, rect.Left + 1, rect.Bottom - 4, rect.Left + 1, rect.Top + 3);
				sln9fDnxDatq24Eut0cN(g, state.p6CRvyS6vKN, rect.Left, rect.Bottom - 5, rect.Left, rect.Top + 4);
			}
			// Row pairs close the shape horizontally: LVWRvMd3I8R rows sit just inside the top and
			// bottom lines, and FAsRvFxw1eM rows run outward from them.
			RBoSw1nx1bWRt4Xr0yvG(g, state.LVWRvMd3I8R, rect.Left + 2, rect.Bottom - 2, rect.Width - 3, 1);
			g.FillRectangle(state.LVWRvMd3I8R, rect.Left + 2, rect.Top + 1, rect.Width - 3, 1);
			RBoSw1nx1bWRt4Xr0yvG(g, state.FAsRvFxw1eM, rect.Left + 3, rect.Bottom - 1, rect.Width - 4, 1);
			g.FillRectangle(state.FAsRvFxw1eM, rect.Left + 3, rect.Bottom, rect.Width - 4, 1);
			g.FillRectangle(state.FAsRvFxw1eM, rect.Left + 3, rect.Top, rect.Width - 4, 1);
			g.FillRectangle(state.FAsRvFxw1eM, rect.Left + 3, rect.Top - 1, rect.Width - 4, 1);
		}

		/// <summary>
		/// Builds the gradient brushes read by the border methods, using 180 degrees so the
		/// gradients run right to left. With rect (10,20,40,30), shadowRect is (44,18,6,26), a
		/// 6-pixel strip at the right edge, and bodyRect is (10,18,39,26).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void InitializeVerticalBrushes(Rectangle rect, Color endColor, Color baseColor, dNurjyPs4HkPDgCiIBL.ButtonPaintState state)
		{
			RectangleF shadowRect = new RectangleF(rect.Right - 6, rect.Top - 2, 6f, rect.Height - 4);
			RectangleF bodyRect = new RectangleF(rect.Left, rect.Top - 2, rect.Width - 1, rect.Height - 4);
			// The shadow brush only moves between alpha 48 and 64 of baseColor, so it stays
			// translucent across its whole strip.
			state.gbLRvcyPbcT = new LinearGradientBrush(shadowRect, Color.FromArgb(48, baseColor), Color.FromArgb(64, baseColor), 180f);
			state.LVWRvMd3I8R = new LinearGradientBrush(bodyRect, baseColor, endColor, 180f);
			state.FAsRvFxw1eM = new LinearGradientBrush(bodyRect, Color.FromArgb(48, baseColor), baseColor, 180f);
		}

		/// <summary>
		/// Mirror image of DrawLeftTabBorder: the 4-pixel strip ends at rect.Right, and the columns
		/// step inward from Right-1 to Right-3. The selected flag lengthens the inner two columns
		/// in the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawRightTabBorder(Rectangle rect, Color color1, Color color2, Color color3, Color color4, Color color5, dNurjyPs4HkPDgCiIBL.ButtonPaintState state, Graphics g, bool selected)
		{
			RBoSw1nx1bWRt4Xr0yvG(g, state.gbLRvcyPbcT, rect.Right - 4, rect.Top - 1, 4, rect.Height + 2);
			g.DrawLine(state.xyjRv1TCg9w, rect.Left + 1, rect.Bottom - 3, rect.Right - 4, rect.Bottom - 3);
			sln9fDnxDatq24Eut0cN(g, state.xyjRv1TCg9w, rect.Left + 1, rect.Top + 2, rect.Right - 4, rect.Top + 2);
			sln9fDnxDatq24Eut0cN(g, state.iTVRvgkyeBQ, rect.Right - 3, rect.Bottom - 3, rect.Right - 3, rect.Top + 2);
			if (selected)
			{
				g.DrawLine(state.iTVRvgkyeBQ, rect.Right - 2, rect.Bottom - 3, rect.Right - 2, rect.Top + 2);
				g.DrawLine(state.p6CRvyS6vKN, rect.Right - 1, rect.Bottom - 4, rect.Right - 1, rect.Top + 3);
			}
			else
			{
				sln9fDnxDatq24Eut0cN(g, state.iTVRvgkyeBQ, rect.Right - 2, rect.Bottom - 4, rect.Right - 2, rect.Top + 3);
				g.DrawLine(state.p6CRvyS6vKN, rect.Right - 1, rect.Bottom - 5, rect.Right - 1, rect.Top + 4);
			}
			// Rows start at Left+1 rather than Left+2 because the closed side here is on the
			// right.
			g.FillRectangle(state.LVWRvMd3I8R, rect.Left + 1, rect.Bottom - 2, rect.Width - 3, 1);
			g.FillRectangle(state.LVWRvMd3I8R, rect.Left + 1, rect.Top + 1, rect.Width - 3, 1);
			RBoSw1nx1bWRt4Xr0yvG(g, state.FAsRvFxw1eM, rect.Left + 1, rect.Bottom - 1, rect.Width - 4, 1);
			RBoSw1nx1bWRt4Xr0yvG(g, state.FAsRvFxw1eM, rect.Left + 1, rect.Bottom, rect.Width - 4, 1);
			RBoSw1nx1bWRt4Xr0yvG(g, state.FAsRvFxw1eM, rect.Left + 1, rect.Top, rect.Width - 4, 1);
			g.FillRectangle(state.FAsRvFxw1eM, rect.Left + 1, rect.Top - 1, rect.Width - 4, 1);
		}

		/// <summary>
		/// Horizontal counterpart of InitializeVerticalBrushes at 270 degrees, so the gradients run
		/// bottom to top. With rect (10,20,40,30), shadowRect is (8,44,44,6) along the bottom and
		/// bodyRect is (8,20,44,29), 2 pixels wider on each side.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void InitializeHorizontalBrushes(Rectangle rect, Color endColor, Color baseColor, dNurjyPs4HkPDgCiIBL.ButtonPaintState state)
		{
			RectangleF shadowRect = new RectangleF(rect.Left - 2, rect.Bottom - 6, rect.Width + 4, 6f);
			RectangleF bodyRect = new RectangleF(rect.Left - 2, rect.Top, rect.Width + 4, rect.Height - 1);
			state.gbLRvcyPbcT = new LinearGradientBrush(shadowRect, Color.FromArgb(48, baseColor), Color.FromArgb(64, baseColor), 270f);
			state.LVWRvMd3I8R = new LinearGradientBrush(bodyRect, baseColor, endColor, 270f);
			state.FAsRvFxw1eM = new LinearGradientBrush(bodyRect, EWl0UBnj2Pr68A9AYphk(48, baseColor), baseColor, 270f);
		}

		/// <summary>
		/// Paints the bottom edge of a tab: a 4-pixel band from Bottom-3 to Bottom, two side lines,
		/// and stepped bottom lines. Pairs of 1-pixel gradient columns at each side run out to
		/// Left-1 and Right, one pixel beyond rect.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawBottomTabBorder(Rectangle rect, Color color1, Color color2, Color color3, Color color4, Color color5, dNurjyPs4HkPDgCiIBL.ButtonPaintState state, Graphics g, bool selected)
		{
			g.FillRectangle(state.gbLRvcyPbcT, rect.Left - 1, rect.Bottom - 3, rect.Width + 2, 4);
			sln9fDnxDatq24Eut0cN(g, state.xyjRv1TCg9w, rect.Left + 2, rect.Top + 1, rect.Left + 2, rect.Bottom - 4);
			sln9fDnxDatq24Eut0cN(g, state.xyjRv1TCg9w, rect.Right - 3, rect.Top + 1, rect.Right - 3, rect.Bottom - 4);
			sln9fDnxDatq24Eut0cN(g, state.iTVRvgkyeBQ, rect.Left + 2, rect.Bottom - 3, rect.Right - 3, rect.Bottom - 3);
			// As in the side borders, the unselected variant shortens the two lower lines by one
			// pixel more at each end.
			if (selected)
			{
				g.DrawLine(state.iTVRvgkyeBQ, rect.Left + 2, rect.Bottom - 2, rect.Right - 3, rect.Bottom - 2);
				sln9fDnxDatq24Eut0cN(g, state.p6CRvyS6vKN, rect.Left + 3, rect.Bottom - 1, rect.Right - 4, rect.Bottom - 1);
			}
			else
			{
				sln9fDnxDatq24Eut0cN(g, state.iTVRvgkyeBQ, rect.Left + 3, rect.Bottom - 2, rect.Right - 4, rect.Bottom - 2);
				sln9fDnxDatq24Eut0cN(g, state.p6CRvyS6vKN, rect.Left + 4, rect.Bottom - 1, rect.Right - 5, rect.Bottom - 1);
			}
			g.FillRectangle(state.LVWRvMd3I8R, rect.Left + 1, rect.Top + 1, 1, rect.Height - 3);
			g.FillRectangle(state.LVWRvMd3I8R, rect.Right - 2, rect.Top + 1, 1, rect.Height - 3);
			g.FillRectangle(state.FAsRvFxw1eM, rect.Left, rect.Top + 1, 1, rect.Height - 4);
			g.FillRectangle(state.FAsRvFxw1eM, rect.Left - 1, rect.Top + 1, 1, rect.Height - 4);
			g.FillRectangle(state.FAsRvFxw1eM, rect.Right - 1, rect.Top + 1, 1, rect.Height - 4);
			g.FillRectangle(state.FAsRvFxw1eM, rect.Right, rect.Top + 1, 1, rect.Height - 4);
		}

		/// <summary>
		/// Draws the highlight for a context tab and returns the cache to store. Empty or negative
		/// sizes return the cache untouched, so no drawing or disposal happens.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual IDisposable DrawRibbonTabContext(JGgbUoGGk6ahaJOuImLb.GraphicsContext context, Rectangle rect, sX87qfJnY6aMtM6Qo5u.RibbonColorTable generalTable, RibbonColorTables.RibbonColorTable colorTable, IDisposable cache)
		{
			if (rect.Width <= 0)
			{
				return cache;
			}
			if (rect.Height <= 0)
			{
				return cache;
			}
			Color separatorColor = generalTable.GetRibbonTabSeparatorContextColor(efj6EI5Ky9cD5equUlg.RibbonElementState.Normal);
			Color highlightColor = ehS7NUn1XnMMuZYH7Oe5(colorTable, efj6EI5Ky9cD5equUlg.RibbonElementState.ContextNormal);
			bool rebuild = true;
			Dx92G6P79hfjqE66Xb0.TabHighlightState state;
			// A cache of another type is disposed here because this method replaces it and the
			// caller only keeps the returned object.
			if (cache is Dx92G6P79hfjqE66Xb0.TabHighlightState)
			{
				state = (Dx92G6P79hfjqE66Xb0.TabHighlightState)cache;
				rebuild = !state.He9Ruuo9XWt(rect, separatorColor, highlightColor);
			}
			else
			{
				if (cache != null)
				{
					cache.Dispose();
				}
				state = new Dx92G6P79hfjqE66Xb0.TabHighlightState(rect, separatorColor, highlightColor);
				cache = state;
			}
			// Rebuilding happens only for a new state or when He9Ruuo9XWt rejects the current rect
			// and colors, so unchanged tabs keep their pens and brushes.
			if (rebuild)
			{
				deoi0Dn1efphs6kaKltK(state);
				// Gradients span one pixel past rect on every side. With rect (0,0,20,10),
				// gradientRect is (-1,-1,22,12) and the fill area oxGRv5L6rml is (1,0,18,9),
				// leaving columns 0 and 19 and the bottom row for the pens.
				Rectangle gradientRect = new Rectangle(rect.X - 1, rect.Y - 1, rect.Width + 2, rect.Height + 2);
				state.oxGRv5L6rml = new Rectangle(rect.X + 1, rect.Y, rect.Width - 2, rect.Height - 1);
				LinearGradientBrush edgeBrush = new LinearGradientBrush(gradientRect, separatorColor, GB0dTpnxNy1X0qixouj6(), 270f);
				WmPchUnxzfn1Hc35uZBy(edgeBrush, OuterEdgeBlend);
				state.mekRvKXb0C9 = new Pen(edgeBrush);
				// Angle 0 makes the separator gradient run left to right along the bottom line,
				// while the edge and fill gradients run vertically at 270.
				LinearGradientBrush separatorBrush = new LinearGradientBrush(gradientRect, GB0dTpnxNy1X0qixouj6(), Color.FromArgb(200, highlightColor), 0f);
				WmPchUnxzfn1Hc35uZBy(separatorBrush, SeparatorBlend);
				state.MceRv2iykRA = new Pen(separatorBrush);
				state.lnsRvdKGyAj = new LinearGradientBrush(gradientRect, EWl0UBnj2Pr68A9AYphk(196, highlightColor), GB0dTpnxNy1X0qixouj6(), 270f);
				WmPchUnxzfn1Hc35uZBy(state.lnsRvdKGyAj, HighlightBlend);
			}
			((Graphics)ijwU6nnqbvBi8LWa9TQv(context)).DrawLine(state.mekRvKXb0C9, rect.X, rect.Y, rect.X, rect.Bottom - 1);
			context.QbJUg2sWKN4().DrawLine(state.mekRvKXb0C9, rect.Right - 1, rect.Y, rect.Right - 1, rect.Bottom - 1);
			context.QbJUg2sWKN4().FillRectangle(state.lnsRvdKGyAj, state.oxGRv5L6rml);
			sln9fDnxDatq24Eut0cN(context.QbJUg2sWKN4(), state.MceRv2iykRA, rect.X + 1, rect.Bottom - 1, rect.Right - 2, rect.Bottom - 1);
			return cache;
		}

		/// <summary>
		/// Paints a tab background and returns the cache to store. rect is a struct copy, so
		/// shrinking it by 3 does not affect the caller, and a width or height of 3 or less returns
		/// early.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual IDisposable PaintRibbonTab(jEfurd2DVrdYaeIFQBX.ButtonElement element, JGgbUoGGk6ahaJOuImLb.GraphicsContext context, Rectangle rect, efj6EI5Ky9cD5equUlg.RibbonElementState elementState, RibbonColorTables.RibbonColorTable colorTable, bool emphasized, IDisposable cache)
		{
			rect.Width -= 3;
			rect.Height -= 3;
			if (rect.Width <= 0 || rect.Height <= 0)
			{
				return cache;
			}
			Color backColor1 = colorTable.GetRibbonBackColor1(elementState);
			Color backColor2 = POcLR4nZhSiUtwLxYhfC(colorTable, elementState);
			Color backColor3 = hHpZPonZiqrINP575uTX(colorTable, elementState);
			Color backColor4 = colorTable.GetRibbonBackColor4(elementState);
			Color backColor5 = colorTable.GetRibbonBackColor5(elementState);
			// blendedColor and emphasized are not passed to the cache check; both are recomputed
			// or used on every call.
			Color blendedColor = RtsN22WG8jhQrfMXp7T.ColorMath.zMnRWoZdsT3(backColor3, 0.78f, Color.Empty, 0.22f);
			bool rebuild = true;
			ajBvryPkTTVSYHeU859.RibbonRenderContext renderContext;
			if (cache is ajBvryPkTTVSYHeU859.RibbonRenderContext)
			{
				renderContext = (ajBvryPkTTVSYHeU859.RibbonRenderContext)cache;
				rebuild = !renderContext.qojRuzELyNX(rect, backColor1, backColor2, backColor3, backColor4, backColor5);
			}
			else
			{
				if (cache != null)
				{
					cache.Dispose();
				}
				renderContext = new ajBvryPkTTVSYHeU859.RibbonRenderContext(rect, backColor1, backColor2, backColor3, backColor4, backColor5);
				cache = renderContext;
			}
			if (rebuild)
			{
				deoi0Dn1efphs6kaKltK(renderContext);
				// Derived areas from a shrunk rect of (0,0,40,20): aQvRqRijddC (0,0,42,22),
				// eK1RqUfh0no (0,0,41,21), joCRqAfgdg5 (1,1,38,18), vCxRqLN71pA and jgORqkqncT7
				// (2,2,36,16), and JgYRq36aJ08 (2,3,36,14).
				renderContext.aQvRqRijddC = new RectangleF(rect.X, rect.Y, rect.Width + 2, rect.Height + 2);
				renderContext.eK1RqUfh0no = new RectangleF(rect.X, rect.Y, rect.Width + 1, rect.Height + 1);
				renderContext.joCRqAfgdg5 = new RectangleF(rect.X + 1, rect.Y + 1, rect.Width - 2, rect.Height - 2);
				renderContext.vCxRqLN71pA = new RectangleF(renderContext.joCRqAfgdg5.X + 1f, renderContext.joCRqAfgdg5.Y + 1f, renderContext.joCRqAfgdg5.Width - 2f, renderContext.joCRqAfgdg5.Height - 2f);
				renderContext.jgORqkqncT7 = new RectangleF(renderContext.joCRqAfgdg5.X + 1f, renderContext.joCRqAfgdg5.Y + 1f, renderContext.joCRqAfgdg5.Width - 2f, renderContext.joCRqAfgdg5.Height - 2f);
				renderContext.JgYRq36aJ08 = new RectangleF(renderContext.vCxRqLN71pA.X, renderContext.vCxRqLN71pA.Y + 1f, renderContext.vCxRqLN71pA.Width, renderContext.vCxRqLN71pA.Height - 2f);
				// This area sits at the origin and not at rect, with 0.75 of rect's size:
				// (0,0,30,15) in the example.
				renderContext.adrRqagKDXI = new RectangleF(0f, 0f, rect.Width * 0.75f, rect.Height * 0.75f);
				renderContext.mHkRqGQ6ihQ = new RectangleF(rect.X, rect.Y - 1, rect.Width, rect.Height + 1);
				renderContext.f16RqC9h1sQ = default(RectangleF);
				renderContext.f16RqC9h1sQ.Width = rect.Width - 4;
				// rect.Height / 8 is integer division, so 20 gives 2, not 2.5. The band is then
				// centered: Y = (20 - 2) / 2 = 9 and X = (40 - 36) / 2 = 2.
				renderContext.f16RqC9h1sQ.Height = rect.Height / 8;
				renderContext.f16RqC9h1sQ.Y = rect.Y + (rect.Height - renderContext.f16RqC9h1sQ.Height) / 2f;
				renderContext.f16RqC9h1sQ.X = rect.X + (rect.Width - renderContext.f16RqC9h1sQ.Width) / 2f;
				renderContext.UejRqr6tvp5 = new LinearGradientBrush(rect, Color.Transparent, Color.Transparent, LinearGradientMode.Horizontal);
				renderContext.j2SRqx51fMm = new LinearGradientBrush(renderContext.mHkRqGQ6ihQ, GB0dTpnxNy1X0qixouj6(), GB0dTpnxNy1X0qixouj6(), LinearGradientMode.Horizontal);
			}
			// Later calls paint over earlier ones, so the ellipses form the base layer and the
			// order of the helper calls sets the stacking.
			using (new TextHintScopes.GraphicsScope(context.QbJUg2sWKN4()))
			{
				FillBackgroundEllipses(context.QbJUg2sWKN4(), renderContext);
				mv1BEabJkq5(context.QbJUg2sWKN4(), renderContext, elementState, backColor3, blendedColor, backColor1, backColor2, emphasized);
				wwyBEl6oJ4f((Graphics)ijwU6nnqbvBi8LWa9TQv(context), renderContext, elementState, blendedColor, backColor4, backColor5);
				xaZgHPn1MjntDG9Yhjfj(this, context.QbJUg2sWKN4(), renderContext, elementState, backColor1, backColor4);
				sAq6M9n186ASt8Uj05sC(this, ijwU6nnqbvBi8LWa9TQv(context), renderContext, elementState, backColor4, backColor5, blendedColor);
				eXhKljn1Oa5L6FSOynPB(this, context.QbJUg2sWKN4(), renderContext, elementState, backColor4, emphasized);
			}
			return cache;
		}

		/// <summary>
		/// Both ellipses share a top-left corner, and the inner one is one pixel smaller in width
		/// and height. The outer brush therefore remains visible only as a thin rim along the right
		/// and bottom.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void FillBackgroundEllipses(Graphics g, ajBvryPkTTVSYHeU859.RibbonRenderContext renderContext)
		{
			g.FillEllipse(Wh0NnfiMxt2, renderContext.aQvRqRijddC);
			g.FillEllipse(InnerEllipseBrush, renderContext.eK1RqUfh0no);
		}
	}
}
