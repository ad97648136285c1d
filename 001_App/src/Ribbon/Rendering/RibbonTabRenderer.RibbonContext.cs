/*
 * Paints two ribbon elements with GDI+: the strip of a contextual tab and a round button face.
 * Both entry methods take an IDisposable memento from the caller. They reuse it when it is the
 * right cache type and still matches the current rectangle and colors; otherwise they dispose it
 * and build a new cache. They return the memento, which the caller must keep and pass back on the
 * next paint. The button path fills a TiledGradientRenderer with nested bounds and brushes, then
 * paints six layers from shadow to border inside a graphics-state scope.
 */
namespace Ribbon.Rendering
{
	public partial class RibbonTabRenderer : ElementRenderers.RendererBase
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual System.IDisposable DrawRibbonTabContext(PaintContexts.PaintContext context, /* ByVal */  System.Drawing.Rectangle rect, RibbonColorTables.RibbonColorTable colorTable, RibbonBackColors.RibbonColorScheme colorScheme, System.IDisposable memento)
		{
			// An empty or negative rectangle draws nothing and returns the memento untouched,
			// without disposing it.
			if ((rect.Width > 0) && (rect.Height > 0))
			{
				System.Drawing.Color separatorColor = default;
				System.Drawing.Color contextColor = default;
				
				separatorColor = colorTable.GetRibbonTabSeparatorContextColor(Styling4.RenderContext.Normal);
				contextColor = GetRibbonContextColor(colorScheme, Styling4.RenderContext.ContextCheckedNormal);
				var generate = true;
				App.Rendering.Borders.BorderGradientRenderer cache = default;
				
				// A cache of the right type is kept and rebuilt only when rect or either color has
				// changed. Anything else passed in is disposed and replaced, and because generate
				// stays true a new cache is always filled below.
				if (memento is App.Rendering.Borders.BorderGradientRenderer) {
					cache = (App.Rendering.Borders.BorderGradientRenderer)memento;
					generate = !cache.MatchesRectAndTwoColors(rect, separatorColor, contextColor);
				}
				else
				{
					if (memento != null)
					{
						memento.Dispose();
					}
					
					cache = new App.Rendering.Borders.BorderGradientRenderer(rect, separatorColor, contextColor);
					memento = cache;
				}
				
				if (generate)
				{
					// Disposes the cache before its pens and brush are replaced. Example: rect
					// (10,20,50,30) gives outerRect (9,19,52,32) and Bounds (11,20,48,29), so the
					// fill skips the two side columns and the bottom row where the lines go.
					cache.Dispose();
					System.Drawing.Rectangle outerRect = default;
					outerRect = new System.Drawing.Rectangle(rect.X - 1, rect.Y - 1, rect.Width + 2, rect.Height + 2);
					cache.Bounds = new System.Drawing.Rectangle(rect.X + 1, rect.Y, rect.Width - 2, rect.Height - 1);
					
					// An angle of 270 runs the gradient vertically, with separatorColor at the
					// bottom of outerRect and the base color at the top.
					var borderBrush = new System.Drawing.Drawing2D.LinearGradientBrush(outerRect, separatorColor, GetBaseColor(), 270f);
					borderBrush.Blend = BorderBlend;
					cache.BorderPen = new System.Drawing.Pen(borderBrush);
					
					// Angle 0 runs left to right, from the base color to the context color at
					// alpha 200.
					var highlightBrush = new System.Drawing.Drawing2D.LinearGradientBrush(outerRect, GetBaseColor(), System.Drawing.Color.FromArgb(200, contextColor), 0f);
					highlightBrush.Blend = FillBlend29;
					cache.HighlightPen = new System.Drawing.Pen(highlightBrush);
					
					cache.FillBrush = new System.Drawing.Drawing2D.LinearGradientBrush(outerRect, System.Drawing.Color.FromArgb(196, contextColor), System.Drawing.Color.Transparent, 270f);
					cache.FillBrush.Blend = FillBlend28;
				}
				
				// The border pen draws the left and right pixel columns, and the highlight pen
				// draws the bottom row between them.
				context.GetGraphics().DrawLine(cache.BorderPen, rect.X, rect.Y, rect.X, rect.Bottom - 1);
				context.GetGraphics().DrawLine(cache.BorderPen, rect.Right - 1, rect.Y, rect.Right - 1, rect.Bottom - 1);
				FillArea(context.GetGraphics(), cache.FillBrush, cache.Bounds);
				context.GetGraphics().DrawLine(cache.HighlightPen, rect.X + 1, rect.Bottom - 1, rect.Right - 2, rect.Bottom - 1);
			}
			
			// The caller must store this value, since a new cache may have replaced and disposed
			// the one passed in.
			return memento;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual System.IDisposable DrawRibbonButtonContext(RibbonDrawStates.ControlState controlState, PaintContexts.PaintContext context, /* ByVal */  System.Drawing.Rectangle rect, Styling4.RenderContext state, RibbonBackColors.RibbonColorScheme colorScheme, bool isChecked, System.IDisposable memento)
		{
			// rect is a copy, so shrinking it by 3 does not affect the caller. A size of 3 or less
			// returns the memento unchanged.
			rect.Width -= 3;
			rect.Height -= 3;
			
			if ((rect.Width <= 0) || (rect.Height <= 0))
			{
				return memento;
			}
			
			System.Drawing.Color backColor1 = default; // 背景色1
			System.Drawing.Color backColor2 = default; // 背景色2
			System.Drawing.Color backColor3 = default;
			System.Drawing.Color backColor4 = default; // 背景色4
			System.Drawing.Color backColor5 = default; // 背景色5
			
			backColor1 = colorScheme.GetRibbonBackColor1(state);
			backColor2 = colorScheme.GetRibbonBackColor2(state);
			backColor3 = GetRibbonBackColor3(colorScheme, state);
			backColor4 = colorScheme.GetRibbonBackColor4(state);
			backColor5 = colorScheme.GetRibbonBackColor5(state);
			var mergedColor = MergeColors(backColor3, 0.78f, System.Drawing.Color.Empty, 0.22f);
			
			var generate = true;
			App.Rendering.Tiles.TiledGradientRenderer cache = default;
			
			// Same reuse rule as the tab: regenerate only when rect or any of the five colors
			// differ, and dispose a memento of another type.
			if (memento != null && (memento is App.Rendering.Tiles.TiledGradientRenderer)) {
				cache = (App.Rendering.Tiles.TiledGradientRenderer)memento;
				generate = !MatchesRectAndFiveColors(cache, rect, backColor1, backColor2, backColor3, backColor4, backColor5);
			}
			else
			{
				if (memento != null)
				{
					memento.Dispose();
				}
				
				cache = new App.Rendering.Tiles.TiledGradientRenderer(rect, backColor1, backColor2, backColor3, backColor4, backColor5);
				memento = cache;
			}
			
			if (generate)
			{
				cache.Dispose();
				// Example: with rect (10,10,40,40), TitleBounds is (10,10,42,42), BodyBounds
				// (10,10,41,41) and HeaderBounds (11,11,38,38). FooterBounds and LeftBounds are
				// both (12,12,36,36), and RightBounds is (12,13,36,34).
				cache.TitleBounds = new System.Drawing.RectangleF(rect.X, rect.Y, rect.Width + 2, rect.Height + 2);
				cache.BodyBounds = new System.Drawing.RectangleF(rect.X, rect.Y, rect.Width + 1, rect.Height + 1);
				cache.HeaderBounds = new System.Drawing.RectangleF(rect.X + 1, rect.Y + 1, rect.Width - 2, rect.Height - 2);
				cache.FooterBounds = new System.Drawing.RectangleF(cache.HeaderBounds.X + 1, cache.HeaderBounds.Y + 1, cache.HeaderBounds.Width - 2, cache.HeaderBounds.Height - 2);
				cache.LeftBounds = new System.Drawing.RectangleF(cache.HeaderBounds.X + 1, cache.HeaderBounds.Y + 1, cache.HeaderBounds.Width - 2, cache.HeaderBounds.Height - 2);
				cache.RightBounds = new System.Drawing.RectangleF(cache.FooterBounds.X, cache.FooterBounds.Y + 1, cache.FooterBounds.Width, cache.FooterBounds.Height - 2);
				// Only the size is set here, for example 30 by 30 for a 40 by 40 rect.
				// DrawRibbonGlossHighlight positions a copy of it on each paint.
				cache.BottomBounds = new System.Drawing.RectangleF(0f, 0f, rect.Width * 0.75f, rect.Height * 0.75f);
				cache.TopBounds = new System.Drawing.RectangleF(rect.X, rect.Y - 1, rect.Width, rect.Height + 1);
				cache.CenterBounds = default(System.Drawing.RectangleF);
				cache.CenterBounds.Width = rect.Width - 4;
				// rect.Height is an int, so this is integer division. A height of 40 gives 5,
				// centered at Y = 10 + 35/2 = 27.5, and a width of 36 gives X = 12.
				cache.CenterBounds.Height = rect.Height / 8;
				cache.CenterBounds.Y = rect.Y + (rect.Height - cache.CenterBounds.Height) / 2f;
				cache.CenterBounds.X = rect.X + (rect.Width - cache.CenterBounds.Width) / 2f;
				cache.TopBrush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, GetBaseColor(), System.Drawing.Color.Transparent, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
				cache.BottomBrush = new System.Drawing.Drawing2D.LinearGradientBrush(cache.TopBounds, GetBaseColor(), System.Drawing.Color.Transparent, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
			}
			
			var scope = new SmoothingScopes.GraphicsStateScope(context.GetGraphics());
			
			try
			{
				// The order matters: each later layer paints over the earlier ones, so the border
				// ends on top.
				DrawRibbonOuterShadow(context.GetGraphics(), cache);
				// Parameters are bound by position, so backColor3 is the outer color, mergedColor
				// the glow, backColor1 the center and backColor2 the middle.
				FillRibbonButtonBackground(context.GetGraphics(), cache, state, backColor3, mergedColor, backColor1, backColor2, isChecked);
				DrawRibbonInnerGlow(context.GetGraphics(), cache, state, mergedColor, backColor4, backColor5);
				DrawRibbonGlossHighlight(context.GetGraphics(), cache, state, backColor1, backColor4);
				FillRibbonGradientPie(context.GetGraphics(), cache, state, backColor4, backColor5, mergedColor);
				DrawRibbonBorder(context.GetGraphics(), cache, state, backColor4, isChecked);
			}
			finally
			{
				// Disposing the scope in finally ends it even if a drawing step throws.
				if (scope != null)
					((System.IDisposable)scope).Dispose();
			}
			
			return memento;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void DrawRibbonOuterShadow(System.Drawing.Graphics graphics, App.Rendering.Tiles.TiledGradientRenderer cache)
		{
			// Both fills start at the same corner, and BodyBounds is one pixel smaller in each
			// dimension, so the second fill covers all but the right and bottom band of the first.
			FillShape(graphics, OuterShadowBrush, cache.TitleBounds);
			FillShape(graphics, DisabledBrush, cache.BodyBounds);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void FillRibbonButtonBackground(System.Drawing.Graphics graphics, App.Rendering.Tiles.TiledGradientRenderer cache, Styling4.RenderContext state, System.Drawing.Color outerColor, System.Drawing.Color glowColor, System.Drawing.Color centerColor, System.Drawing.Color midColor, bool isChecked)
		{
			var pressed = state == Styling4.RenderContext.Pressed;
			var tracking = state == Styling4.RenderContext.Tracking;
			
			// Hovering over a checked button is drawn as pressed, and the same rule is kept in
			// DrawRibbonBorder. After this step, pressed and tracking are never both true.
			if (tracking && isChecked)
			{
				pressed = true;
				tracking = false;
			}
			
			// Unless pressed, a symmetric six-stop blend (outer, mid, center, center, mid, outer)
			// is set on the cached TopBrush. The blend stays on that brush after this call. Start
			// angle 180 with sweep 180 fills the upper half of the ellipse.
			if (!pressed)
			{
				System.Drawing.Color[] colors = default;
				colors = new System.Drawing.Color[6];
				colors[0] = outerColor;
				colors[1] = midColor;
				colors[2] = centerColor;
				colors[3] = centerColor;
				colors[4] = midColor;
				colors[5] = outerColor;
				
				float[] positions = default;
				positions = new float[]{0f, 0.2f, 0.4f, 0.6f, 0.8f, 1f};
				
				var blend = new System.Drawing.Drawing2D.ColorBlend();
				blend.Colors = colors;
				blend.Positions = positions;
				
				cache.TopBrush.InterpolationColors = blend;
				graphics.FillPie(cache.TopBrush, cache.LastRectangle.X, cache.LastRectangle.Y, cache.LastRectangle.Width, cache.LastRectangle.Height, 180, 180);
			}
			
			// The default gradient goes from EdgeColorNormal to outerColor at alpha 100. Tracking
			// and pressed each replace both ends.
			System.Drawing.Color startColor = default;
			startColor = EdgeColorNormal;
			var endColor = System.Drawing.Color.FromArgb(100, outerColor);
			
			if (tracking)
			{
				startColor = GlowColor;
				endColor = System.Drawing.Color.FromArgb(200, glowColor);
			}
			
			if (pressed)
			{
				startColor = System.Drawing.Color.White;
				endColor = outerColor;
			}
			
			// This brush is created on every call and disposed in finally, unlike the cached
			// brushes.
			var brush = new System.Drawing.Drawing2D.LinearGradientBrush(cache.LastRectangle, startColor, endColor, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
			
			try
			{
				graphics.FillPie(brush, cache.LastRectangle.X, cache.LastRectangle.Y, cache.LastRectangle.Width, cache.LastRectangle.Height, 180, 180);
			}
			finally
			{
				if (brush != null)
					((System.IDisposable)brush).Dispose();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void DrawRibbonGlossHighlight(System.Drawing.Graphics graphics, App.Rendering.Tiles.TiledGradientRenderer cache, Styling4.RenderContext state, System.Drawing.Color centerColor, System.Drawing.Color surroundColor)
		{
			// The brush gradient is laid out over BottomBounds as stored, while the shape is drawn
			// at the moved bounds below.
			var brush = new System.Drawing.Drawing2D.LinearGradientBrush(cache.BottomBounds, System.Drawing.Color.FromArgb(50, System.Drawing.Color.White), System.Drawing.Color.FromArgb(30, GetShadeColor()), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
			
			try
			{
				var bounds = cache.BottomBounds;
				// Centers the gloss horizontally and sets its bottom edge 2 pixels above the
				// bottom of LastRectangle.
				bounds.X = cache.LastRectangle.X + (cache.LastRectangle.Width - bounds.Width) / 2f;
				bounds.Y = cache.LastRectangle.Y + (cache.LastRectangle.Height - bounds.Height - 2f);
				
				if (state != Styling4.RenderContext.Pressed)
				{
					graphics.FillPie(brush, bounds.X, bounds.Y, bounds.Width, bounds.Height, 0f, 360f);
				}
				
				if (state == Styling4.RenderContext.Pressed)
				{
					// When pressed, a smaller glow is used instead: 40 percent wide and 20 percent
					// high, resting on the bottom. A 40 by 40 LastRectangle at the origin gives
					// bounds (12,32,16,8).
					bounds.Height = cache.LastRectangle.Height * 0.2f;
					bounds.Width = cache.LastRectangle.Width * 0.4f;
					bounds.X = cache.LastRectangle.X + (cache.LastRectangle.Width - bounds.Width) / 2f;
					bounds.Y = cache.LastRectangle.Y + (cache.LastRectangle.Height - bounds.Height);
					
					var path = new System.Drawing.Drawing2D.GraphicsPath();
					
					try
					{
						AddPathFigure(path, bounds);
						
						// The path gradient fades from centerColor at the middle to surroundColor
						// at alpha 100 at the path edge.
						using (var glowBrush = new System.Drawing.Drawing2D.PathGradientBrush(path)) {
							glowBrush.CenterColor = centerColor;
							glowBrush.SurroundColors = new System.Drawing.Color[]{System.Drawing.Color.FromArgb(100, surroundColor)};
							graphics.FillEllipse(glowBrush, bounds);
						} // End Using glowBrush
					}
					finally
					{
						path.Dispose();
					}
				}
			}
			finally
			{
				brush.Dispose();
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void FillRibbonGradientPie(System.Drawing.Graphics graphics, App.Rendering.Tiles.TiledGradientRenderer cache, Styling4.RenderContext state, System.Drawing.Color centerColor, System.Drawing.Color midColor, System.Drawing.Color edgeColor)
		{
			int centerAlpha = 0;
			int midAlpha = 0;
			
			centerAlpha = 50;
			midAlpha = 50;
			
			// isChecked is not passed here, so a checked button being tracked is already
			// brightened by the state check alone. Both alphas rise from 50 to 200.
			if ((state == Styling4.RenderContext.Tracking) || (state == Styling4.RenderContext.Pressed))
			{
				centerAlpha = 200;
				midAlpha = 200;
			}
			
			var brush = new System.Drawing.Drawing2D.LinearGradientBrush(cache.CenterBounds, System.Drawing.Color.Transparent, GetBaseColor(), System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
			
			try
			{
				// Edge stops always use alpha 180, so only the inner four stops react to state. At
				// the call site, backColor4 becomes the center, backColor5 the middle and
				// mergedColor the edge.
				System.Drawing.Color[] colors = new System.Drawing.Color[6];
				colors[0] = System.Drawing.Color.FromArgb(180, edgeColor);
				colors[1] = System.Drawing.Color.FromArgb(midAlpha, midColor);
				colors[2] = System.Drawing.Color.FromArgb(centerAlpha, centerColor);
				colors[3] = System.Drawing.Color.FromArgb(centerAlpha, centerColor);
				colors[4] = System.Drawing.Color.FromArgb(midAlpha, midColor);
				colors[5] = System.Drawing.Color.FromArgb(180, edgeColor);
				
				float[] positions = default;
				positions = new float[]{0f, 0.2f, 0.4f, 0.6f, 0.8f, 1f};
				
				var blend = new System.Drawing.Drawing2D.ColorBlend();
				blend.Colors = colors;
				blend.Positions = positions;
				brush.InterpolationColors = blend;
				
				// Fills the upper half of the thin band held in CenterBounds.
				graphics.FillPie(brush, cache.CenterBounds.X, cache.CenterBounds.Y, cache.CenterBounds.Width, cache.CenterBounds.Height, 180f, 180f);
			}
			finally
			{
				brush.Dispose();
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void DrawRibbonBorder(System.Drawing.Graphics graphics, App.Rendering.Tiles.TiledGradientRenderer cache, Styling4.RenderContext state, System.Drawing.Color borderColor, bool isChecked)
		{
			System.Drawing.Color color = default;
			var pressed = state == Styling4.RenderContext.Pressed;
			var tracking = state == Styling4.RenderContext.Tracking;
			
			if (tracking && isChecked)
			{
				pressed = true;
				tracking = false;
			}
			
			// Outer ring color: CheckedItemFillColor when pressed, borderColor at alpha 200 when
			// tracking, and PressedItemBorderColor otherwise.
			if (pressed)
			{
				color = CheckedItemFillColor;
			}
			else if (tracking)
			{
				color = System.Drawing.Color.FromArgb(200, borderColor);
			}
			else
			{
				color = PressedItemBorderColor;
			}
			
			using (var outerPen = new System.Drawing.Pen(color)) {
				graphics.DrawEllipse(outerPen, cache.HeaderBounds);
			}
			
			// A fixed dark ring is drawn around LastRectangle in every state.
			using (var shadowPen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(100, 52, 59, 64))) {
				graphics.DrawEllipse(shadowPen, cache.LastRectangle);
			}
			
			if (pressed)
			{
				color = InnerRingColor;
				using (var innerPen = new System.Drawing.Pen(color)) {
					graphics.DrawEllipse(innerPen, cache.LeftBounds);
				}
			}
			
			// The upper arc on FooterBounds uses CheckedItemFillColor unless the button is
			// pressed. This reuses a color that the outer ring took in the pressed state.
			if (pressed)
			{
				color = ArrowDisabledColor;
			}
			else
			{
				color = CheckedItemFillColor;
			}
			
			using (var arcPen = new System.Drawing.Pen(color)) {
				graphics.DrawArc(arcPen, cache.FooterBounds, 180f, 180f);
			}
			
			if (!pressed)
			{
				color = OverflowBorderColor;
				using (var edgePen = new System.Drawing.Pen(color)) {
					graphics.DrawArc(edgePen, cache.RightBounds, 180f, 180f);
				}
			}
			
			// Tracking already excludes pressed, so color here is still OverflowBorderColor from
			// the step above, drawn again around LastRectangle at alpha 100.
			if (tracking && !pressed)
			{
				using (var glowPen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(100, color)))
				{
					graphics.DrawEllipse(glowPen, cache.LastRectangle);
				} // End Using glowPen
			}
		}
	}
}
