/*
 * Lays out and paints drag-and-drop dock guides for the ribbon tab renderer, and maps check box
 * and radio button inputs to visual-style states. The two glyph-layout methods only write fixed
 * rectangles and a grid size into a RegionFlags; PaintDockGuides then reads those regions and
 * flags to decide which guide boxes and arrows to draw. Guide colours are read from the palette
 * once and passed to each guide method. Each guide is a rounded box from DrawGuideBox plus an
 * arrow, and the auto-hide tab uses its own tab-shaped outline from AddTabOutline.
 */
using ElementRenderers;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DragDrop;
using Painting;
using Shapes;
using Ui.Regions;
using TextDrawing;
using BorderStyles;
using SmoothingScopes;
using PaintContexts;

namespace Ribbon.Rendering
{
	public partial class RibbonTabRenderer : RendererBase
	{
		// Methods
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static CheckBoxState GetCheckBoxVisualState(bool enabled, CheckState checkState, bool hot, bool pressed)
		{
			// Within each check state, disabled outranks pressed, which outranks hot; for example
			// enabled, hot and pressed all true on Checked gives CheckedPressed, not CheckedHot.
			switch (checkState)
			{
				case CheckState.Checked:
					if (!enabled)
					{
						return CheckBoxState.CheckedDisabled;
					}
					if (pressed)
					{
						return CheckBoxState.CheckedPressed;
					}
					if (hot)
					{
						return CheckBoxState.CheckedHot;
					}
					return CheckBoxState.CheckedNormal;
				case CheckState.Indeterminate:
					if (!enabled)
					{
						return CheckBoxState.MixedDisabled;
					}
					if (pressed)
					{
						return CheckBoxState.MixedPressed;
					}
					if (hot)
					{
						return CheckBoxState.MixedHot;
					}
					return CheckBoxState.MixedNormal;
				// Any value other than Checked or Indeterminate, including Unchecked, falls
				// through to the unchecked states.
				default:
					if (!enabled)
					{
						return CheckBoxState.UncheckedDisabled;
					}
					if (pressed)
					{
						return CheckBoxState.UncheckedPressed;
					}
					if (hot)
					{
						return CheckBoxState.UncheckedHot;
					}
					return CheckBoxState.UncheckedNormal;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private RadioButtonState GetRadioButtonVisualState(bool enabled, bool isChecked, bool hot, bool pressed)
		{
			// Uses the same precedence as the check box mapping: disabled, then pressed, then hot,
			// then normal.
			if (isChecked)
			{
				if (!enabled)
				{
					return RadioButtonState.CheckedDisabled;
				}
				if (pressed)
				{
					return RadioButtonState.CheckedPressed;
				}
				if (hot)
				{
					return RadioButtonState.CheckedHot;
				}
				return RadioButtonState.CheckedNormal;
			}
			if (!enabled)
			{
				return RadioButtonState.UncheckedDisabled;
			}
			if (pressed)
			{
				return RadioButtonState.UncheckedPressed;
			}
			if (hot)
			{
				return RadioButtonState.UncheckedHot;
			}
			return RadioButtonState.UncheckedNormal;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void DrawAutoHideGlyphs(RegionFlags regions, IDragDropPalette palette)
		{
			// Every rectangle below is given in this 88 by 88 grid.
			regions.SetGridSize(new Size(88, 88));
			// The collapsed layout is a cross of 29 by 29 squares at the left, right, top and
			// bottom edges, plus a 40 by 40 square at (23,23) spanning 23 to 63 over the middle.
			if (regions.IsCollapsed())
			{
				SetLeftRegion(regions, new Rectangle(0, 29, 29, 29));
				regions.SetRegion1(new Rectangle(59, 29, 29, 29));
				regions.SetRegion2(new Rectangle(29, 0, 29, 29));
				regions.SetRegion3(new Rectangle(29, 59, 29, 29));
				regions.SetRegion4(new Rectangle(23, 23, 40, 40));
			}
			else
			{
				// In the expanded layout the side pieces grow to 32 deep (the bottom one to 31)
				// and no fifth region is set.
				SetLeftRegion(regions, new Rectangle(0, 29, 32, 29));
				regions.SetRegion1(new Rectangle(56, 29, 32, 29));
				SetTopRegion(regions, new Rectangle(29, 0, 29, 32));
				regions.SetRegion3(new Rectangle(29, 56, 29, 31));
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void DrawAutoHideTabGlyphs(RegionFlags regions, IDragDropPalette palette)
		{
			// Symmetric in a 103 by 103 grid: edge pieces occupy 0 to 32 and 71 to 103, and the
			// centre square covers 36 to 67 on both axes.
			regions.SetGridSize(new Size(103, 103));
			regions.SetRegion0(new Rectangle(0, 36, 32, 31));
			regions.SetRegion1(new Rectangle(71, 36, 32, 31));
			regions.SetRegion2(new Rectangle(36, 0, 31, 32));
			regions.SetRegion3(new Rectangle(36, 71, 31, 32));
			regions.SetRegion4(new Rectangle(36, 36, 31, 31));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void PaintDockGuides(PaintContext context, RegionFlags regions, IDragDropPalette palette)
		{
			// Colours are resolved once here so every guide in one pass shares the same set.
			Color backColor = GetDockBackColor(palette);
			Color borderColor = palette.GetDragDropDockBorder();
			Color activeColor = palette.GetDragDropDockActive();
			Color arrowColor = GetDockArrowColor(palette);
			// The centre box is painted first, so the edge guides and the auto-hide tab that
			// follow are drawn over it where they overlap.
			DrawCenterGuide(context, backColor, borderColor, regions);
			if (regions.IsHighlighted())
			{
				DrawLeftGuide(context, backColor, borderColor, activeColor, arrowColor, regions);
			}
			if (HasTopGuide(regions))
			{
				DrawTopGuide(context, backColor, borderColor, activeColor, arrowColor, regions);
			}
			if (regions.IsDragging())
			{
				DrawBottomGuide(context, backColor, borderColor, activeColor, arrowColor, regions);
			}
			if (HasRightGuide(regions))
			{
				DrawRightGuide(context, backColor, borderColor, activeColor, arrowColor, regions);
			}
			if (HasAutoHideTab(regions))
			{
				DrawAutoHideTab(context, backColor, borderColor, activeColor, arrowColor, regions);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void DrawCenterGuide(PaintContext context, Color backColor, Color borderColor, RegionFlags regions)
		{
			if (HasCenterGuide(regions))
			{
				// Fixed centre box: outer rectangle (16,16,73,73) with corner radius 11, giving an
				// inner fill of (18,18,69,69) with radius 10.
				DrawGuideBox(context, backColor, borderColor, new Rectangle(16, 16, 73, 73), 11);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void DrawLeftGuide(PaintContext context, Color backColor, Color borderColor, Color activeColor, Color arrowColor, RegionFlags regions)
		{
			// Fill turns active when the left guide is active, and the border turns active when
			// the regions report enabled; the arrow is always drawn in the active colour.
			DrawGuideBox(context, IsLeftGuideActive(regions) ? activeColor : backColor, regions.IsEnabled() ? activeColor : borderColor, GetLeftGuideBounds(regions), 3);
			DrawGuideArrow(context, activeColor, regions.GetRegion0(), BarOrientation.Left);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void DrawTopGuide(PaintContext context, Color backColor, Color borderColor, Color activeColor, Color arrowColor, RegionFlags regions)
		{
			// Box and arrow share the same bounds from GetTopGuideBounds, which is called once for
			// each.
			DrawGuideBox(context, regions.IsTopActive() ? activeColor : backColor, IsTopGuideBorderActive(regions) ? activeColor : borderColor, GetTopGuideBounds(regions), 3);
			DrawGuideArrow(context, activeColor, GetTopGuideBounds(regions), BarOrientation.Top);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void DrawBottomGuide(PaintContext context, Color backColor, Color borderColor, Color activeColor, Color arrowColor, RegionFlags regions)
		{
			// The box uses region 2, while the arrow gets separate bounds from
			// GetBottomArrowBounds.
			DrawGuideBox(context, regions.IsHidden() ? activeColor : backColor, IsBottomGuideBorderActive(regions) ? activeColor : borderColor, regions.GetRegion2(), 3);
			DrawGuideArrow(context, activeColor, GetBottomArrowBounds(regions), BarOrientation.Bottom);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void DrawRightGuide(PaintContext context, Color backColor, Color borderColor, Color activeColor, Color arrowColor, RegionFlags regions)
		{
			// The border becomes active when the regions report read-only; box and arrow both use
			// region 3.
			DrawGuideBox(context, IsRightGuideActive(regions) ? activeColor : backColor, regions.IsReadOnly() ? activeColor : borderColor, regions.GetRegion3(), 3);
			DrawGuideArrow(context, activeColor, regions.GetRegion3(), BarOrientation.Right);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void DrawAutoHideTab(PaintContext context, Color backColor, Color borderColor, Color activeColor, Color arrowColor, RegionFlags regions)
		{
			// When the centre is active, both the outline and the gradient end use the active
			// colour.
			Color outlineColor = regions.IsCenterActive() ? activeColor : borderColor;
			Color fillColor = regions.IsCenterActive() ? activeColor : backColor;
			using (new GraphicsStateScope((Graphics)GraphicsOf(context)))
			{
				using (GraphicsPath outerPath = new GraphicsPath())
				{
					GraphicsPath innerPath = new GraphicsPath();
					try
					{
						Rectangle bounds = regions.GetRegion4();
						// Inset by 2 on every side; for region 4 at (36,36,31,31) this gives
						// (38,38,27,27).
						Rectangle innerBounds = new Rectangle(bounds.X + 2, bounds.Y + 2, bounds.Width - 4, bounds.Height - 4);
						// The outer outline gets a tab 13 wide and the inner one a tab 9 wide, so
						// the inner shape stays inside the outer one.
						AddTabOutline(outerPath, regions.GetRegion4(), 13);
						AddTabOutline(innerPath, innerBounds, 9);
						// The glow fills the whole outer shape first, and the inner gradient then
						// paints over it, leaving a 2-pixel glow rim.
						SolidBrush glowBrush = new SolidBrush(WithAlpha(196, GetGlowColor()));
						try
						{
							((Graphics)GraphicsOf(context)).FillPath(glowBrush, outerPath);
						}
						finally
						{
							if (glowBrush != null)
							{
								DisposeObject(glowBrush);
							}
						}
						// The gradient rectangle is one pixel larger on each side than the bounds,
						// so the gradient runs past the painted shape at both ends.
						RectangleF gradientBounds = new RectangleF((float)(bounds.X - 1), (float)(bounds.Y - 1), (float)(bounds.Width + 2), (float)(bounds.Height + 2));
						// At 90 degrees the gradient runs top to bottom, from translucent white to
						// the fill colour.
						LinearGradientBrush gradientBrush = new LinearGradientBrush(gradientBounds, Color.FromArgb(196, Color.White), fillColor, 90f);
						try
						{
							gradientBrush.Blend = FillBlend34;
							((Graphics)GraphicsOf(context)).FillPath(gradientBrush, innerPath);
						}
						finally
						{
							if (gradientBrush != null)
							{
								DisposeObject(gradientBrush);
							}
						}
						Pen outlinePen = new Pen(outlineColor);
						try
						{
							DrawPathOn(GraphicsOf(context), outlinePen, outerPath);
							// These two short vertical strokes and the line below add pixels along
							// the tab edge after the path outline; for bounds (36,36,31,31) they
							// sit at x 65 and 57, y 64 to 65, and the line runs along y 66 from x
							// 64 to 45.
							DrawLineOn(context.GetGraphics(), outlinePen, new Point(bounds.Right - 2, bounds.Bottom - 3), new Point(bounds.Right - 2, bounds.Bottom - 2));
							DrawLineOn(context.GetGraphics(), outlinePen, new Point(bounds.Right - 10, bounds.Bottom - 3), new Point(bounds.Right - 10, bounds.Bottom - 2));
							context.GetGraphics().DrawLine(outlinePen, new Point(bounds.Right - 3, bounds.Bottom - 1), new Point(bounds.X + 9, bounds.Bottom - 1));
						}
						finally
						{
							if (outlinePen != null)
							{
								DisposeObject(outlinePen);
							}
						}
					}
					finally
					{
						// The inner path is created outside a using block, so it is disposed here
						// even when painting throws.
						if (innerPath != null)
						{
							DisposeObject(innerPath);
						}
					}
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AddTabOutline(GraphicsPath path, Rectangle bounds, int tabWidth)
		{
			// Traces a closed shape clockwise from the lower left with 1-pixel corner cuts: the
			// body ends at Bottom-4, and a tab tabWidth wide hangs down at the left edge to
			// Bottom-1. For (36,36,31,31) and width 13, the body bottom is y 63 and the tab spans
			// x 36 to 49.
			AddPathLines(path, new Point[]
			{
				new Point(bounds.X, bounds.Bottom - 2),
				new Point(bounds.X, bounds.Y + 1),
				new Point(bounds.X + 1, bounds.Y),
				new Point(bounds.Right - 1, bounds.Y),
				new Point(bounds.Right, bounds.Y + 1),
				new Point(bounds.Right, bounds.Bottom - 6),
				new Point(bounds.Right - 2, bounds.Bottom - 4),
				new Point(bounds.X + tabWidth, bounds.Bottom - 4),
				new Point(bounds.X + tabWidth, bounds.Bottom - 2),
				new Point(bounds.X + tabWidth - 1, bounds.Bottom - 1),
				new Point(bounds.X + 1, bounds.Bottom - 1),
				new Point(bounds.X, bounds.Bottom - 2)
			});
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void DrawGuideBox(PaintContext context, Color fillColor, Color borderColor, Rectangle bounds, int radius)
		{
			using (new GraphicsStateScope(context.GetGraphics()))
			{
				// Unlike the auto-hide tab, the height is padded by only 1, so the gradient starts
				// one pixel above the box and ends at its bottom edge.
				RectangleF gradientBounds = new RectangleF((float)(bounds.X - 1), (float)(bounds.Y - 1), (float)(bounds.Width + 2), (float)(bounds.Height + 1));
				Rectangle innerBounds = new Rectangle(bounds.X + 2, bounds.Y + 2, bounds.Width - 4, bounds.Height - 4);
				using (GraphicsPath outerPath = CreateBorderPath(true, true, bounds, CornerStyle.All, 1, radius, true, 0))
				{
					// The inner path is inset by 2 and uses radius minus 1, so a radius of 3
					// becomes 2 and the inner corners follow the outer ones.
					GraphicsPath innerPath = CreateBorderPath(true, true, innerBounds, CornerStyle.All, 1, radius - 1, true, 0);
					try
					{
						// Layering is reversed from the auto-hide tab: a translucent white base
						// fills the outer shape, and a glow-to-fill gradient covers the inner one.
						using (SolidBrush backBrush = new SolidBrush(Color.FromArgb(196, Color.White)))
						{
							context.GetGraphics().FillPath(backBrush, outerPath);
						}
						using (LinearGradientBrush gradientBrush = new LinearGradientBrush(gradientBounds, WithAlpha(196, GetGlowColor()), fillColor, 90f))
						{
							gradientBrush.Blend = FillBlend34;
							((Graphics)GraphicsOf(context)).FillPath(gradientBrush, innerPath);
						}
						{
							// The border is stroked last so it stays on top of both fills.
							Pen borderPen = new Pen(borderColor);
							try
							{
								((Graphics)GraphicsOf(context)).DrawPath(borderPen, outerPath);
							}
							finally
							{
								if (borderPen != null)
								{
									DisposeObject(borderPen);
								}
							}
						}
					}
					finally
					{
						if (innerPath != null)
						{
							DisposeObject(innerPath);
						}
					}
				}
			}
		}
	}
}
