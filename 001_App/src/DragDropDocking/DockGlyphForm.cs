/*
 * Positions and paints a floating docking glyph over a target rectangle, and tracks which of its
 * hot regions the mouse is over. ShowRelative places the form against one edge of the target or at
 * its centre, depending on the region flags. ScreenMouseMove maps a screen point into client space
 * and sets the hit flag of each enabled region under it, and MouseReset clears those hits.
 * Painting passes the shared regions state and the palette to the renderer, so hits recorded
 * during mouse moves appear on the next repaint.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DragDrop;
using Drawing2;
using Ui.Regions;
using PaintContexts;
using FoSbcExlosxC3ZfvJlM;
using zCllGFGUnHApOf45Zcp;

namespace DragDropDocking
{
	public class DockGlyphForm : Form, IDockOverlay
	{
		private GlyphRenderer renderer;
		private IDragDropPalette palette;
		private RegionFlags regions;

		#region Methods

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowRelative(Rectangle rectRelativeTo)
		{
			// x and y are the centre of the target, and delta and deltaPanel are half the glyph's
			// height and width, so subtracting them centres the form on that point along the
			// matching axis.
			int x, y, delta;
			y = rectRelativeTo.Y + rectRelativeTo.Height / 2;
			x = rectRelativeTo.X + rectRelativeTo.Width / 2;
			Size size = regions.drvrUPKnem2();
			delta = size.Height / 2;
			
			Size sizePanel = regions.drvrUPKnem2();
			int deltaPanel = sizePanel.Width / 2;

			bool highlighted = regions.IsHighlighted();
			bool selected = regions.IsSelected();
			bool collapsed = regions.IsCollapsed();
			bool dragging = regions.IsDragging();
			bool locked = regions.IsLocked();
			
			// An edge placement is used only when exactly one of the four edge flags is set and
			// collapsed is clear; any other mix, including no flags at all, falls through to the
			// centred placement. Example: a target of (100,50,400,300) and an 80x60 size give
			// x=300, y=200, delta=30 and deltaPanel=40, so docking to the left puts the form at
			// (110,170).
			if (highlighted && !selected && !collapsed && !dragging && !locked)
			{
				// Dock to the left
				this.Location = new Point(rectRelativeTo.Left + 10, y - delta);
			}
			else if (!highlighted && selected && !collapsed && !dragging && !locked)
			{
				// Dock to the right
				this.Location = new Point(rectRelativeTo.Right - regions.drvrUPKnem2().Width - 10, y - delta);
			}
			else if (!highlighted && !selected && !collapsed && dragging && !locked)
			{
				// Dock to the top
				this.Location = new Point(x - deltaPanel, rectRelativeTo.Top + 10);
			}
			else if (!highlighted && !selected && !collapsed && !dragging && locked)
			{
				// Dock to the bottom
				this.Location = new Point(x - deltaPanel, rectRelativeTo.Bottom - regions.drvrUPKnem2().Height - 10);
			}
			else
			{
				// Centred placement; with the example numbers the form lands at (260,170).
				this.Location = new Point(x - deltaPanel, y - delta);
			}

			NativeInterop2.NativeWindow.yxGsObib6Q4(Handle, 4);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ScreenMouseMove(Point pt)
		{
			var clientPoint = PointToClient(pt);
			// index keeps the hit state from the previous move, so a change can be detected after
			// the flags are cleared and recomputed.
			var index = regions.ReadMaskedState();
			regions.ClearMaskedFlags();

			// Each of the four edge regions is tested only when its flag enables it, and several
			// hits can be set at once if regions overlap.
			if (regions.IsHighlighted())
			{
				if (regions.GetRegion0().Contains(clientPoint))
				{
					regions.LnCrtuedX9c(true);
				}
			}

			if (regions.IsSelected())
			{
				if (regions.GetRegion1().Contains(clientPoint))
				{
					regions.SetPinned(true);
				}
			}

			if (regions.IsDragging())
			{
				if (regions.GetRegion2().Contains(clientPoint))
				{
					regions.SetHidden(true);
				}
			}

			if (regions.IsLocked())
			{
				if (regions.GetRegion3().Contains(clientPoint))
				{
					regions.SetReadOnly(true);
				}
			}

			// The centre region is tested last, and only when no edge hit was recorded, so any
			// edge hit takes priority over it.
			if (regions.ReadMaskedState() == 0 && regions.IsCollapsed())
			{
				if (regions.GetRegion4().Contains(clientPoint))
				{
					regions.SetArchived(true);
				}
			}

			// Repaints only when the hit state has changed, which avoids a redraw on every mouse
			// move; the caller receives the new state.
			if (regions.ReadMaskedState() != index)
			{
				Invalidate();
			}
			return regions.ReadMaskedState();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void MouseReset()
		{
			// The repaint is skipped when no hit is set, so repeated resets cost nothing.
			if (regions.HasAnyMaskedFlag())
			{
				regions.ClearMaskedFlags();
				Invalidate();
			}
		}

		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnGlyphPaint(object sender, PaintEventArgs e)
		{
			// The context is disposed as soon as the glyph is drawn, and the glyph is always drawn
			// at the centre position, whatever placement ShowRelative chose.
			using (var context = new PaintContext(this, e.Graphics, e.ClipRectangle, renderer))
			{
				renderer.RenderGlyph.DrawDragDropDockingGlyph(context, regions, palette, DockPosition.Center);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawOutline(Graphics g, Color color, GraphicsPath path)
		{
			// The pen is disposed right after the path is drawn.
			using (Pen pen = new Pen(color))
			{
				g.DrawPath(pen, path);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IDockOverlay.Hide()
		{
			// Inside the class this call resolves to Form's public Hide and not to this explicit
			// interface member, so it does not recurse.
			this.Hide();
		}

	}
}
