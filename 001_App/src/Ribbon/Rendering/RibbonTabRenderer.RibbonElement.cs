/*
 * Paints one ribbon element as three GDI+ paths: a solid-filled inner shape, a pen-drawn outer
 * outline and a gradient-filled shadow, all held on a FrameRenderer that also serves as a cache
 * between paints. DrawRibbonElement reads five scheme colours and reuses the FrameRenderer passed
 * in as cache while its stored size, colours and orientation still match. Otherwise it rebuilds
 * that renderer by choosing an edge-specific path builder from the bar orientation. Each builder
 * sets the renderer's OuterPath, InnerPath, ShadowPath and GradientBrush from one rectangle, after
 * which DrawRibbonElement adds the pen and the solid brush. The returned IDisposable is the cache
 * the caller keeps and passes back on the next paint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

using ElementRenderers;
using Rendering.Frames;
using RibbonDrawStates;
using PaintContexts;
using RibbonBackColors;
using TextDrawing;
using SmoothingScopes;


namespace Ribbon.Rendering
{
	public partial class RibbonTabRenderer : RendererBase
	{
		/// <summary>
		/// Builds a U-shaped outline that is open at the top. Outer and inner paths both run down
		/// the left side, across the bottom and up the right side with bevelled lower corners. For
		/// a rectangle of (0,0,40,20), the outer path runs (0,0) to (0,17.25) to (1,19) to (38,19)
		/// to (39,17.25) to (39,0).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawButtonOutline(Rectangle rectangle, Color startColor, Color endColor, FrameRenderer renderer)
		{
			GraphicsPath outerPath = new GraphicsPath();
			GraphicsPath innerPath = new GraphicsPath();
			GraphicsPath shadowPath = new GraphicsPath();

			// Outer and inner trace the same U; only the bevel depth at the lower corners differs,
			// 2.75 here against 2.5 for the inner path.
			outerPath.AddLine(rectangle.Left, rectangle.Top, rectangle.Left, rectangle.Bottom - 2.75f);
			outerPath.AddLine(rectangle.Left, rectangle.Bottom - 2.75f, rectangle.Left + 1, rectangle.Bottom - 1);
			outerPath.AddLine(rectangle.Left + 1, rectangle.Bottom - 1, rectangle.Right - 2, rectangle.Bottom - 1);
			outerPath.AddLine(rectangle.Right - 2, rectangle.Bottom - 1, rectangle.Right - 1, rectangle.Bottom - 2.75f);
			outerPath.AddLine(rectangle.Right - 1, rectangle.Bottom - 2.75f, rectangle.Right - 1, rectangle.Top);

			innerPath.AddLine(rectangle.Left, rectangle.Top, rectangle.Left, rectangle.Bottom - 2.5f);
			innerPath.AddLine(rectangle.Left, rectangle.Bottom - 2.5f, rectangle.Left + 1, rectangle.Bottom - 1);
			innerPath.AddLine(rectangle.Left + 1, rectangle.Bottom - 1, rectangle.Right - 2, rectangle.Bottom - 1);
			innerPath.AddLine(rectangle.Right - 2, rectangle.Bottom - 1, rectangle.Right - 1, rectangle.Bottom - 2.5f);
			innerPath.AddLine(rectangle.Right - 1, rectangle.Bottom - 2.5f, rectangle.Right - 1, rectangle.Top);

			// Rectangle is a struct parameter, so this shrink changes only the local copy. With
			// (0,0,40,20) it becomes (2,0,37,18), and the shadow path then runs (2,0) to (2,16) to
			// (4,18) to (36,18) to (38,16) to (38,0).
			rectangle.X += 2;
			rectangle.Width -= 3;
			rectangle.Height -= 2;

			shadowPath.AddLine(rectangle.Left, rectangle.Top, rectangle.Left, rectangle.Bottom - 2);
			shadowPath.AddLine(rectangle.Left, rectangle.Bottom - 2, rectangle.Left + 2, rectangle.Bottom);
			shadowPath.AddLine(rectangle.Left + 2, rectangle.Bottom, rectangle.Right - 3, rectangle.Bottom);
			shadowPath.AddLine(rectangle.Right - 3, rectangle.Bottom, rectangle.Right - 1, rectangle.Bottom - 2);
			shadowPath.AddLine(rectangle.Right - 1, rectangle.Bottom - 2, rectangle.Right - 1, rectangle.Top);

			renderer.OuterPath = outerPath;
			renderer.InnerPath = innerPath;
			renderer.ShadowPath = shadowPath;
			// Brush bounds grow the shrunk rectangle by one pixel on each side, giving
			// (1,-1,39,20) in the example. endColor is the brush's first colour, so at 90 degrees
			// it sits at the top and startColor at the bottom. DipBlend is applied in every
			// builder.
			renderer.GradientBrush = new LinearGradientBrush(new RectangleF(rectangle.X - 1, rectangle.Y - 1, rectangle.Width + 2, rectangle.Height + 2), endColor, startColor, 90f);
			renderer.GradientBrush.Blend = DipBlend;
		}

		/// <summary>
		/// Builds a bracket outline that is open on the right. It runs from the top-right
		/// leftwards, bevels into the left side, goes down, and returns right along the bottom.
		/// Inner and outer paths are identical here. The shadow is built inside a rectangle moved 2
		/// right and 2 down and reduced by 2 in width and 3 in height.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawInnerBorder(Rectangle rectangle, Color startColor, Color endColor, FrameRenderer renderer)
		{
			GraphicsPath outerPath = new GraphicsPath();
			GraphicsPath innerPath = new GraphicsPath();
			GraphicsPath shadowPath = new GraphicsPath();

			outerPath.AddLine(rectangle.Right - 1, rectangle.Top, rectangle.Left + 1.75f, rectangle.Top);
			outerPath.AddLine(rectangle.Left + 1.75f, rectangle.Top, rectangle.Left, rectangle.Top + 1);
			outerPath.AddLine(rectangle.Left, rectangle.Top + 1, rectangle.Left, rectangle.Bottom - 2.5f);
			outerPath.AddLine(rectangle.Left, rectangle.Bottom - 2.5f, rectangle.Left + 1.75f, rectangle.Bottom - 1);
			outerPath.AddLine(rectangle.Left + 1.75f, rectangle.Bottom - 1, rectangle.Right - 1, rectangle.Bottom - 1);

			innerPath.AddLine(rectangle.Right - 1, rectangle.Top, rectangle.Left + 1.75f, rectangle.Top);
			innerPath.AddLine(rectangle.Left + 1.75f, rectangle.Top, rectangle.Left, rectangle.Top + 1);
			innerPath.AddLine(rectangle.Left, rectangle.Top + 1, rectangle.Left, rectangle.Bottom - 2.5f);
			innerPath.AddLine(rectangle.Left, rectangle.Bottom - 2.5f, rectangle.Left + 1.75f, rectangle.Bottom - 1);
			innerPath.AddLine(rectangle.Left + 1.75f, rectangle.Bottom - 1, rectangle.Right - 1, rectangle.Bottom - 1);

			rectangle.X += 2;
			rectangle.Y += 2;
			rectangle.Width -= 2;
			rectangle.Height -= 3;

			shadowPath.AddLine(rectangle.Right - 1, rectangle.Top, rectangle.Left + 1, rectangle.Top);
			shadowPath.AddLine(rectangle.Left + 1, rectangle.Top, rectangle.Left, rectangle.Top + 1);
			shadowPath.AddLine(rectangle.Left, rectangle.Top + 1, rectangle.Left, rectangle.Bottom - 2);
			shadowPath.AddLine(rectangle.Left, rectangle.Bottom - 2.5f, rectangle.Left + 1.5f, rectangle.Bottom - 1);
			shadowPath.AddLine(rectangle.Left + 1.5f, rectangle.Bottom - 1, rectangle.Right - 1, rectangle.Bottom - 1);

			renderer.OuterPath = outerPath;
			renderer.InnerPath = innerPath;
			renderer.ShadowPath = shadowPath;
			// Angle 180 lays the gradient horizontally, from endColor toward startColor, over the
			// shrunk rectangle grown by one pixel per side.
			renderer.GradientBrush = new LinearGradientBrush(new RectangleF(rectangle.X - 1, rectangle.Y - 1, rectangle.Width + 2, rectangle.Height + 2), endColor, startColor, 180f);
			renderer.GradientBrush.Blend = DipBlend;
		}

		/// <summary>
		/// Mirror of DrawInnerBorder: the outline opens on the left and bevels at the right-hand
		/// corners by 2.75 horizontally. The shadow rectangle moves down 2 and loses 2 in width and
		/// 3 in height, but keeps its X. For that reason, the brush bounds start two pixels left of
		/// it rather than one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawOuterBorder(Rectangle rectangle, Color startColor, Color endColor, FrameRenderer renderer)
		{
			GraphicsPath outerPath = new GraphicsPath();
			GraphicsPath innerPath = new GraphicsPath();
			GraphicsPath shadowPath = new GraphicsPath();

			outerPath.AddLine(rectangle.Left, rectangle.Top, rectangle.Right - 2.75f, rectangle.Top);
			outerPath.AddLine(rectangle.Right - 2.75f, rectangle.Top, rectangle.Right - 1, rectangle.Top + 1);
			outerPath.AddLine(rectangle.Right - 1, rectangle.Top + 1, rectangle.Right - 1, rectangle.Bottom - 2.5f);
			outerPath.AddLine(rectangle.Right - 1, rectangle.Bottom - 2.5f, rectangle.Right - 2.75f, rectangle.Bottom - 1);
			outerPath.AddLine(rectangle.Right - 2.75f, rectangle.Bottom - 1, rectangle.Left, rectangle.Bottom - 1);

			innerPath.AddLine(rectangle.Left, rectangle.Top, rectangle.Right - 2.75f, rectangle.Top);
			innerPath.AddLine(rectangle.Right - 2.75f, rectangle.Top, rectangle.Right - 1, rectangle.Top + 1);
			innerPath.AddLine(rectangle.Right - 1, rectangle.Top + 1, rectangle.Right - 1, rectangle.Bottom - 2.5f);
			innerPath.AddLine(rectangle.Right - 1, rectangle.Bottom - 2.5f, rectangle.Right - 2.75f, rectangle.Bottom - 1);
			innerPath.AddLine(rectangle.Right - 2.75f, rectangle.Bottom - 1, rectangle.Left, rectangle.Bottom - 1);

			rectangle.Y += 2;
			rectangle.Width -= 2;
			rectangle.Height -= 3;

			shadowPath.AddLine(rectangle.Left, rectangle.Top, rectangle.Right - 1, rectangle.Top);
			shadowPath.AddLine(rectangle.Right - 1, rectangle.Top, rectangle.Right, rectangle.Top + 1);
			shadowPath.AddLine(rectangle.Right, rectangle.Top + 1, rectangle.Right, rectangle.Bottom - 2.5f);
			shadowPath.AddLine(rectangle.Right, rectangle.Bottom - 2.5f, rectangle.Right - 3.5f, rectangle.Bottom - 1);
			shadowPath.AddLine(rectangle.Right - 3.5f, rectangle.Bottom - 1, rectangle.Left, rectangle.Bottom - 1);

			renderer.OuterPath = outerPath;
			renderer.InnerPath = innerPath;
			renderer.ShadowPath = shadowPath;
			// Angle 0 runs the gradient left to right, with endColor first.
			renderer.GradientBrush = new LinearGradientBrush(new RectangleF(rectangle.X - 2, rectangle.Y - 1, rectangle.Width + 2, rectangle.Height + 2), endColor, startColor, 0f);
			renderer.GradientBrush.Blend = DipBlend;
		}

		/// <summary>
		/// Returns the cache to keep for the next call. A zero or negative width or height returns
		/// the incoming cache untouched, without painting, creating or disposing anything.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual IDisposable DrawRibbonElement(ControlState state, PaintContext paintContext, Rectangle rectangle, Styling4.RenderContext renderContext, RibbonColorScheme colors, BarOrientation orientation, IDisposable cache)
		{
			if (rectangle.Width <= 0)
			{
				return cache;
			}
			if (rectangle.Height <= 0)
			{
				return cache;
			}

			// The first four colours form the cache key together with the size and orientation.
			// accentColor only tints the result.
			Color borderColor = colors.GetRibbonBackColor1(renderContext);
			Color fillColor = colors.GetRibbonBackColor2(renderContext);
			Color gradientStart = colors.GetRibbonBackColor3(renderContext);
			// gradientEnd comes from kH7yu0I3AAHAvG54Dlm7 rather than from a direct
			// GetRibbonBackColor call like its neighbours.
			Color gradientEnd = kH7yu0I3AAHAvG54Dlm7(colors, renderContext);
			Color accentColor = colors.GetRibbonBackColor5(renderContext);

			bool rebuild = true;
			FrameRenderer renderer;
			if (cache is FrameRenderer)
			{
				renderer = (FrameRenderer)cache;
				// MatchesRectColorsAndOrientation compares the size, the four scheme colours and the
				// orientation, so the paths and brushes are rebuilt only when one of them changes. A
				// freshly created renderer keeps rebuild true.
				rebuild = !renderer.MatchesRectColorsAndOrientation(rectangle, borderColor, fillColor, gradientStart, gradientEnd, orientation);
			}
			else
			{
				// Any other cached object is disposed before it is replaced. From here on, the
				// returned cache is always the FrameRenderer in use.
				if (cache != null)
				{
					cache.Dispose();
				}
				renderer = new FrameRenderer(rectangle, borderColor, fillColor, gradientStart, gradientEnd, orientation);
				cache = renderer;
			}

			if (rebuild)
			{
				// The reused renderer is disposed before its paths, pen and brushes are reassigned
				// below. The object itself stays in use as the cache.
				renderer.Dispose();
				// The tint is applied after the cache check, so the key compares the untinted
				// scheme colours. The border takes the accent outright. The fill passes weight 0.8
				// for itself and 0.2 for W9ob2pI3Vo7VIchoRQ7A(accentColor), and gradientStart
				// passes 0.7 against 0.3 for the accent.
				if (accentColor != Color.Empty)
				{
					borderColor = accentColor;
					fillColor = Utilities.ContextChecks.epiIPLP7CNn(fillColor, 0.8f, W9ob2pI3Vo7VIchoRQ7A(accentColor), 0.2f);
					gradientStart = Utilities.ContextChecks.epiIPLP7CNn(gradientStart, 0.7f, accentColor, 0.3f);
				}

				// Orientation picks the builder: Left and Right use the edge builders, Top uses
				// SSODuEI3RO0vF0PFpKfU, and Bottom uses DrawTabFooter. No builder runs for any
				// other value.
				switch (orientation)
				{
				case BarOrientation.Left:
					DrawLeftEdge(rectangle, gradientStart, gradientEnd, renderer);
					break;
				case BarOrientation.Right:
					DrawRightEdge(rectangle, gradientStart, gradientEnd, renderer);
					break;
				case BarOrientation.Top:
					SSODuEI3RO0vF0PFpKfU(this, rectangle, gradientStart, gradientEnd, renderer);
					break;
				case BarOrientation.Bottom:
					DrawTabFooter(rectangle, gradientStart, gradientEnd, renderer);
					break;
				}

				// Pen and solid brush are created only on rebuild and are assigned after the
				// builder. A matching cached renderer keeps the ones from its last rebuild.
				renderer.BorderPen = new Pen(borderColor);
				renderer.FillBrush = new SolidBrush(fillColor);
			}

			// Paint order matters: the inner path is filled first, the outer outline is drawn over
			// it, and the gradient shadow is painted last on top of both.
			DOyUANIGqqEn841h2wDL(paintContext.NJvqDdT5Co7(), renderer.FillBrush, renderer.InnerPath);
			// Only the border draw sits inside a GraphicsStateScope on the same graphics. The
			// scope is disposed right after that call, before the shadow is painted.
			using (new GraphicsStateScope(paintContext.NJvqDdT5Co7()))
			{
				jNYAdTIGf7aJsfxaigTt(paintContext.NJvqDdT5Co7(), renderer.BorderPen, renderer.OuterPath);
			}
			// The shadow uses GraphicsOf(paintContext) for its graphics, where the two calls above
			// use NJvqDdT5Co7.
			DOyUANIGqqEn841h2wDL(GraphicsOf(paintContext), renderer.GradientBrush, renderer.ShadowPath);
			return cache;
		}

		/// <summary>
		/// Builds an arch that is open at the bottom. It rises from the bottom-left, bevels at both
		/// top corners by about 1.75, and ends at the bottom-right. The inner path uses a 1.5 bevel
		/// and reaches one pixel lower at its start.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawLeftEdge(Rectangle rectangle, Color startColor, Color endColor, FrameRenderer renderer)
		{
			GraphicsPath outerPath = new GraphicsPath();
			GraphicsPath innerPath = new GraphicsPath();
			GraphicsPath shadowPath = new GraphicsPath();

			outerPath.AddLine(rectangle.Left, rectangle.Bottom - 1, rectangle.Left + 1, rectangle.Bottom - 2);
			outerPath.AddLine(rectangle.Left + 1, rectangle.Bottom - 2, rectangle.Left + 1, rectangle.Top + 1.75f);
			outerPath.AddLine(rectangle.Left + 1, rectangle.Top + 1.75f, rectangle.Left + 2, rectangle.Top);
			outerPath.AddLine(rectangle.Left + 2, rectangle.Top, rectangle.Right - 3, rectangle.Top);
			outerPath.AddLine(rectangle.Right - 3, rectangle.Top, rectangle.Right - 2, rectangle.Top + 1.75f);
			outerPath.AddLine(rectangle.Right - 2, rectangle.Top + 1.75f, rectangle.Right - 2, rectangle.Bottom - 2);
			outerPath.AddLine(rectangle.Right - 2, rectangle.Bottom - 2, rectangle.Right - 1, rectangle.Bottom - 1);

			innerPath.AddLine(rectangle.Left, rectangle.Bottom, rectangle.Left + 1, rectangle.Bottom - 1);
			innerPath.AddLine(rectangle.Left + 1, rectangle.Bottom - 1, rectangle.Left + 1, rectangle.Top + 1.5f);
			innerPath.AddLine(rectangle.Left + 1, rectangle.Top + 1.5f, rectangle.Left + 2, rectangle.Top);
			innerPath.AddLine(rectangle.Left + 2, rectangle.Top, rectangle.Right - 3, rectangle.Top);
			innerPath.AddLine(rectangle.Right - 3, rectangle.Top, rectangle.Right - 2, rectangle.Top + 1.5f);
			innerPath.AddLine(rectangle.Right - 2, rectangle.Top + 1.5f, rectangle.Right - 2, rectangle.Bottom - 1);
			innerPath.AddLine(rectangle.Right - 2, rectangle.Bottom - 1, rectangle.Right - 1, rectangle.Bottom - 1);

			// Shrinking moves the local rectangle 2 right and 2 down. The shadow's first point, at
			// Left - 2, therefore starts at the original left edge.
			rectangle.X += 2;
			rectangle.Y += 2;
			rectangle.Width -= 3;
			rectangle.Height -= 2;

			shadowPath.AddLine(rectangle.Left - 2, rectangle.Bottom, rectangle.Left + 1, rectangle.Bottom - 2);
			shadowPath.AddLine(rectangle.Left + 1, rectangle.Bottom - 2, rectangle.Left + 1, rectangle.Top + 1f);
			shadowPath.AddLine(rectangle.Left + 1, rectangle.Top + 1f, rectangle.Left + 2, rectangle.Top);
			shadowPath.AddLine(rectangle.Left + 2, rectangle.Top, rectangle.Right - 3, rectangle.Top);
			shadowPath.AddLine(rectangle.Right - 3, rectangle.Top, rectangle.Right - 2, rectangle.Top + 1f);
			shadowPath.AddLine(rectangle.Right - 2, rectangle.Top + 1f, rectangle.Right - 2, rectangle.Bottom - 2);
			shadowPath.AddLine(rectangle.Right - 2, rectangle.Bottom - 2, rectangle.Right - 1, rectangle.Bottom - 1);

			renderer.OuterPath = outerPath;
			renderer.InnerPath = innerPath;
			renderer.ShadowPath = shadowPath;
			// Angle 270 places endColor at the bottom of the brush bounds and startColor at the
			// top.
			renderer.GradientBrush = new LinearGradientBrush(new RectangleF(rectangle.X - 1, rectangle.Y - 1, rectangle.Width + 2, rectangle.Height + 2), endColor, startColor, 270f);
			renderer.GradientBrush.Blend = DipBlend;
		}

		/// <summary>
		/// Builds a cup that is open at the top. It starts at the top-left, runs down, across the
		/// bottom and back up, and ends at the top-right. The inner path adds short horizontal
		/// stubs at both top ends.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void DrawRightEdge(Rectangle rectangle, Color startColor, Color endColor, FrameRenderer renderer)
		{
			GraphicsPath outerPath = new GraphicsPath();
			GraphicsPath innerPath = new GraphicsPath();
			GraphicsPath shadowPath = new GraphicsPath();

			outerPath.AddLine(rectangle.Left, rectangle.Top, rectangle.Left + 1, rectangle.Top + 1);
			outerPath.AddLine(rectangle.Left + 1, rectangle.Top + 1, rectangle.Left + 1, rectangle.Bottom - 2.75f);
			outerPath.AddLine(rectangle.Left + 1, rectangle.Bottom - 2.75f, rectangle.Left + 2, rectangle.Bottom - 1);
			outerPath.AddLine(rectangle.Left + 2, rectangle.Bottom - 1, rectangle.Right - 3, rectangle.Bottom - 1);
			outerPath.AddLine(rectangle.Right - 3, rectangle.Bottom - 1, rectangle.Right - 2, rectangle.Bottom - 2.75f);
			outerPath.AddLine(rectangle.Right - 2, rectangle.Bottom - 2.75f, rectangle.Right - 2, rectangle.Top + 1);
			outerPath.AddLine(rectangle.Right - 2, rectangle.Top + 1, rectangle.Right - 1, rectangle.Top);

			innerPath.AddLine(rectangle.Left, rectangle.Top, rectangle.Left + 1, rectangle.Top);
			innerPath.AddLine(rectangle.Left + 1, rectangle.Top, rectangle.Left + 1, rectangle.Bottom - 2.5f);
			innerPath.AddLine(rectangle.Left + 1, rectangle.Bottom - 2.5f, rectangle.Left + 2, rectangle.Bottom - 1);
			innerPath.AddLine(rectangle.Left + 2, rectangle.Bottom - 1, rectangle.Right - 2, rectangle.Bottom - 1);
			innerPath.AddLine(rectangle.Right - 2, rectangle.Bottom - 1, rectangle.Right - 1, rectangle.Bottom - 2.5f);
			innerPath.AddLine(rectangle.Right - 1, rectangle.Bottom - 2.5f, rectangle.Right - 1, rectangle.Top);
			innerPath.AddLine(rectangle.Right - 1, rectangle.Top, rectangle.Right, rectangle.Top);

			// The rectangle moves 2 right and loses 3 in width and 2 in height. The shadow's first
			// point, at Left - 2 and Top - 1, lies at the original left edge, one pixel above the
			// top.
			rectangle.X += 2;
			rectangle.Width -= 3;
			rectangle.Height -= 2;

			shadowPath.AddLine(rectangle.Left - 2, rectangle.Top - 1, rectangle.Left + 1, rectangle.Top + 1);
			shadowPath.AddLine(rectangle.Left + 1, rectangle.Top + 1, rectangle.Left + 1, rectangle.Bottom - 2);
			shadowPath.AddLine(rectangle.Left + 1, rectangle.Bottom - 2, rectangle.Left + 3, rectangle.Bottom);
			shadowPath.AddLine(rectangle.Left + 3, rectangle.Bottom, rectangle.Right - 4, rectangle.Bottom);
			shadowPath.AddLine(rectangle.Right - 4, rectangle.Bottom, rectangle.Right - 3, rectangle.Bottom - 1);
			shadowPath.AddLine(rectangle.Right - 2, rectangle.Bottom - 1, rectangle.Right - 2, rectangle.Top + 1);
			shadowPath.AddLine(rectangle.Right - 2, rectangle.Top + 1, rectangle.Right - 1, rectangle.Top);

			renderer.OuterPath = outerPath;
			renderer.InnerPath = innerPath;
			renderer.ShadowPath = shadowPath;
			// As in DrawButtonOutline, 90 degrees puts endColor at the top and startColor at the
			// bottom.
			renderer.GradientBrush = new LinearGradientBrush(new RectangleF(rectangle.X - 1, rectangle.Y - 1, rectangle.Width + 2, rectangle.Height + 2), endColor, startColor, 90f);
			renderer.GradientBrush.Blend = DipBlend;
		}
	}
}
