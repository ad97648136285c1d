/*
 * Lays out children dock-style: each non-fill child takes a strip from one side of a shrinking
 * rectangle, and fill children then share whatever space is left. Dock sides are first rotated by
 * Orientation (TransposeDock) and, during Layout, may be swapped left-for-right (ResolveDock).
 * GetPreferredSize measures with the same two passes as Layout, edge children first and then fill
 * children, but only sums sizes and does not place anything. dockMap holds each child's dock and
 * is rebuilt on every measure. When allowOverflow is set, ApplyChildBorders runs before each child
 * is measured or placed and tells ElementView children which edges are still open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Layout.Controls
{
	public class DockLayoutPanel : IArrangedElement
	{
		/// <summary>
		/// Starting value of every edge mask; ApplyChildBorders clears one bit each time a child
		/// claims that side.
		/// </summary>
		private const BorderEdge AllEdges = BorderEdge.Top | BorderEdge.Bottom | BorderEdge.Left | BorderEdge.Right;

		private BorderSide orientation;
		/// <summary>
		/// Child-to-dock lookup; GetChildDock fills it lazily, and GetPreferredSize replaces it
		/// wholesale.
		/// </summary>
		private DockMap dockMap;
		/// <summary>
		/// Written only at the end of Layout: the area left after edge docking and
		/// AdjustDisplayRectangle; returned by GetBounds.
		/// </summary>
		private Rectangle bounds;
		private BorderEdge anchor;
		private bool autoSize;
		/// <summary>
		/// ApplyChildBorders returns immediately unless this is true.
		/// </summary>
		private bool allowOverflow;
		/// <summary>
		/// When true, ResolveDock never swaps Left and Right.
		/// </summary>
		private bool mirrored;
		private Padding padding;
		private object tag;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// The result ends with the number of entries in dockMap.
			object[] array = new object[4];
			array[0] = "";
			array[1] = zmKiCKPjLcw;
			array[2] = "";
			array[3] = CountChildren(dockMap).ToString();
			return string.Concat(array);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public bool IsMirrored()
		{
			return mirrored;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void SetMirrored(bool value)
		{
			mirrored = value;
		}

		public BorderSide Orientation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return orientation;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				orientation = value;
			}
		}

		public Padding Padding
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return padding;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				padding = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public BorderEdge GetAnchor()
		{
			return anchor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void SetAnchor(BorderEdge value)
		{
			anchor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public bool GetAllowOverflow()
		{
			return allowOverflow;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void SetAllowOverflow(bool value)
		{
			allowOverflow = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public bool GetAutoSize()
		{
			return autoSize;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public void SetAutoSize(bool value)
		{
			autoSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public Rectangle GetBounds()
		{
			return bounds;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ChildOperation GetChildDock(ControlList child)
		{
			// A read has a side effect: an unknown child is registered as Top, so it counts in
			// ToString from then on.
			if (!dockMap.ContainsKey(child))
			{
				dockMap.Add(child, ChildOperation.Top);
			}
			return dockMap[child];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetChildDock(ControlList child, ChildOperation dock)
		{
			// Insert-or-overwrite: a second call for the same child replaces its dock instead of
			// throwing.
			if (dockMap.ContainsKey(child))
			{
				dockMap[child] = dock;
			}
			else
			{
				dockMap.Add(child, dock);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddChild(ControlList child, ChildOperation dock)
		{
			Add(child);
			SetChildDock(child, dock);
		}

		public object Tag
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tag;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				tag = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Size GetPreferredSize(ILayoutContext context)
		{
			// Built fresh and swapped into dockMap at the end, so only children yielded by
			// Reverse() survive; every yielded child is recorded, visible or not.
			DockMap map = new DockMap();
			// Kept so the context's rectangle can be handed back once the children have been
			// measured against smaller ones.
			Rectangle original = context.sAyUgYJ9ECT();
			Rectangle remaining = context.sAyUgYJ9ECT();
			// size sums extents along each stacking axis; minimum keeps the largest cross-axis
			// extent, which becomes a lower bound.
			Size size = Size.Empty;
			Size minimum = Size.Empty;
			// These masks are shared by both loops, so fill children see the bits that edge
			// children cleared.
			BorderEdge leftEdges = AllEdges;
			BorderEdge rightEdges = AllEdges;
			BorderEdge topEdges = AllEdges;
			BorderEdge bottomEdges = AllEdges;
			BorderEdge fillEdges = AllEdges;
			foreach (ControlList child in Reverse())
			{
				ChildOperation dock = GetChildDock(child);
				map.Add(child, dock);
				// With autoSize on, hidden children still count toward the size; Layout skips
				// hidden children regardless.
				if (!IsChildVisible(child) && !GetAutoSize())
				{
					continue;
				}
				if (GetChildDock(child) == ChildOperation.Fill)
				{
					continue;
				}
				ApplyChildBorders(child, context, ref leftEdges, ref rightEdges, ref topEdges, ref bottomEdges, ref fillEdges);
				SetContextBounds(context, remaining);
				Size childSize = GetChildPreferredSize(child, context);
				// Only TransposeDock is applied here; ResolveDock's swap would not change the
				// result because Left and Right add to the size the same way.
				switch (TransposeDock(dock))
				{
				case ChildOperation.Top:
					size.Height += childSize.Height;
					// Top moves the origin down; Bottom only shortens the remaining height, since
					// it trims from the far end.
					remaining.Y += childSize.Height;
					remaining.Height -= childSize.Height;
					if (minimum.Width < childSize.Width)
					{
						minimum.Width = childSize.Width;
					}
					break;
				case ChildOperation.Bottom:
					size.Height += childSize.Height;
					remaining.Height -= childSize.Height;
					if (minimum.Width < childSize.Width)
					{
						minimum.Width = childSize.Width;
					}
					break;
				case ChildOperation.Left:
					size.Width += childSize.Width;
					remaining.X += childSize.Width;
					remaining.Width -= childSize.Width;
					if (minimum.Height < childSize.Height)
					{
						minimum.Height = childSize.Height;
					}
					break;
				case ChildOperation.Right:
					size.Width += childSize.Width;
					remaining.Width -= childSize.Width;
					if (minimum.Height < childSize.Height)
					{
						minimum.Height = childSize.Height;
					}
					break;
				}
			}
			// Fill pass: only the first visible fill child is measured (see the break), and its
			// size is added on both axes.
			IEnumerator<ControlList> enumerator = Reverse().GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					ControlList child = enumerator.Current;
					if (!child.Visible && !GetAutoSize())
					{
						continue;
					}
					if (GetChildDock(child) != ChildOperation.Fill)
					{
						continue;
					}
					ApplyChildBorders(child, context, ref leftEdges, ref rightEdges, ref topEdges, ref bottomEdges, ref fillEdges);
					context.qlFUgvkBpos(remaining);
					Size fillSize = child.GetPreferredSize(context);
					size.Width += fillSize.Width;
					size.Height += fillSize.Height;
					break;
				}
			}
			finally
			{
				if (enumerator != null)
				{
					DisposeEnumerator(enumerator);
				}
			}
			// Dock entries for children no longer enumerated are dropped here.
			dockMap = map;
			SetContextBounds(context, original);
			// Example: a Top child of 100x20 and a Left child of 30x50 give size (30,20) and
			// minimum (100,50), so the result is (100,50) before padding.
			size.Width = Math.Max(size.Width, minimum.Width);
			size.Height = MaxInt(size.Height, minimum.Height);
			// Rotated orientations swap the axes, so horizontal padding goes onto height and
			// vertical padding onto width.
			switch (Orientation)
			{
			case BorderSide.Top:
			case BorderSide.Bottom:
				size.Width += Padding.Horizontal;
				size.Height += Padding.Vertical;
				break;
			case BorderSide.Left:
			case BorderSide.Right:
				size.Width += Padding.Vertical;
				size.Height += Padding.Horizontal;
				break;
			}
			// Subclasses can change the final size via AdjustPreferredSize.
			return CallAdjustPreferredSize(this, size);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Layout(ILayoutContext context)
		{
			// Remembered so the context can be given this rectangle again after the children have
			// been placed.
			ClientRectangle = context.sAyUgYJ9ECT();
			Rectangle area = ClientRectangle;
			// The padding sides are permuted with the orientation; for example, Bottom insets X by
			// Padding.Right and Y by Padding.Bottom, as if the padding were turned 180 degrees.
			switch (Orientation)
			{
			case BorderSide.Top:
				area.X += Padding.Left;
				area.Y += Padding.Top;
				area.Width -= Padding.Horizontal;
				area.Height -= Padding.Vertical;
				break;
			case BorderSide.Bottom:
				area.X += Padding.Right;
				area.Y += Padding.Bottom;
				area.Width -= Padding.Horizontal;
				area.Height -= Padding.Vertical;
				break;
			case BorderSide.Left:
				area.X += Padding.Top;
				area.Y += Padding.Right;
				area.Width -= Padding.Vertical;
				area.Height -= Padding.Horizontal;
				break;
			case BorderSide.Right:
				area.X += Padding.Bottom;
				area.Y += Padding.Left;
				area.Width -= Padding.Vertical;
				area.Height -= Padding.Horizontal;
				break;
			}
			BorderEdge leftEdges = AllEdges;
			BorderEdge rightEdges = AllEdges;
			BorderEdge topEdges = AllEdges;
			BorderEdge bottomEdges = AllEdges;
			BorderEdge fillEdges = AllEdges;
			// Edge children claim strips in the order Reverse() yields them, each strip cut from
			// what earlier children left.
			foreach (ControlList child in Reverse())
			{
				if (!child.Visible || GetChildDock(child) == ChildOperation.Fill)
				{
					continue;
				}
				ApplyChildBorders(child, context, ref leftEdges, ref rightEdges, ref topEdges, ref bottomEdges, ref fillEdges);
				SetContextBounds(context, area);
				Size childSize = GetChildPreferredSize(child, context);
				// First rotated by Orientation, then possibly swapped left-for-right by
				// ResolveDock.
				switch (ResolveDock(TransposeDock(GetChildDock(child)), context.VCDUgeVjZ6i()))
				{
				case ChildOperation.Top:
					// Example: with area (0,0,200,100), a Top child 20 high gets (0,0,200,20) and
					// area becomes (0,20,200,80).
					SetContextBounds(context, new Rectangle(area.X, area.Y, area.Width, childSize.Height));
					area.Height -= childSize.Height;
					area.Y += childSize.Height;
					break;
				case ChildOperation.Left:
					SetContextBounds(context, new Rectangle(area.X, area.Y, childSize.Width, area.Height));
					area.Width -= childSize.Width;
					area.X += childSize.Width;
					break;
				case ChildOperation.Bottom:
					// Bottom and Right strips are cut from the far edge, so the area's origin
					// stays put. A Bottom child 20 high in (0,0,200,100) gets (0,80,200,20).
					context.qlFUgvkBpos(new Rectangle(area.X, area.Bottom - childSize.Height, area.Width, childSize.Height));
					area.Height -= childSize.Height;
					break;
				case ChildOperation.Right:
					context.qlFUgvkBpos(new Rectangle(area.Right - childSize.Width, area.Y, childSize.Width, area.Height));
					area.Width -= childSize.Width;
					break;
				}
				// The child is laid out inside the rectangle just handed to the context; a dock
				// value outside the four cases leaves it the whole area.
				child.Layout(context);
			}
			// Subclasses may shrink or move the fill area before fill children use it.
			area = CallAdjustDisplayRectangle(this, area, context.VCDUgeVjZ6i());
			IEnumerator<ControlList> enumerator = Reverse().GetEnumerator();
			try
			{
				// Unlike GetPreferredSize, every visible fill child is laid out here, each given
				// the same remaining area.
				while (MoveNext2(enumerator))
				{
					ControlList child = enumerator.Current;
					if (!child.Visible)
					{
						continue;
					}
					if (GetChildDock(child) != ChildOperation.Fill)
					{
						continue;
					}
					ApplyChildBorders(child, context, ref leftEdges, ref rightEdges, ref topEdges, ref bottomEdges, ref fillEdges);
					SetContextBounds(context, area);
					LayoutChild(child, context);
				}
			}
			finally
			{
				if (enumerator != null)
				{
					DisposeEnumerator(enumerator);
				}
			}
			// Restores the context's rectangle; bounds then records the final fill area.
			SetContextBounds(context, ClientRectangle);
			bounds = area;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual Size AdjustPreferredSize(Size size)
		{
			return size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual Rectangle AdjustDisplayRectangle(Rectangle rectangle, Control control)
		{
			return rectangle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected ChildOperation ResolveDock(ChildOperation dock, Control control)
		{
			// Left and Right are swapped only when the panel is not mirrored,
			// ColorMath.WwdRW4eGBVW accepts the control, and its RightToLeft is Yes; in every
			// other case the dock passes through unchanged.
			if (IsMirrored())
			{
				return dock;
			}
			if (!ColorMath.WwdRW4eGBVW(control) || control.RightToLeft != RightToLeft.Yes)
			{
				return dock;
			}
			switch (dock)
			{
			case ChildOperation.Left:
				return ChildOperation.Right;
			case ChildOperation.Right:
				return ChildOperation.Left;
			default:
				return dock;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected ChildOperation TransposeDock(ChildOperation dock)
		{
			// Rotates the dock with the orientation: Right turns it a quarter clockwise, Bottom a
			// half turn, and Left a quarter counter-clockwise. Top, Fill and any other value pass
			// through unchanged.
			switch (Orientation)
			{
			case BorderSide.Right:
				switch (dock)
				{
				case ChildOperation.Top:
					return ChildOperation.Right;
				case ChildOperation.Left:
					return ChildOperation.Top;
				case ChildOperation.Right:
					return ChildOperation.Bottom;
				case ChildOperation.Bottom:
					return ChildOperation.Left;
				}
				break;
			case BorderSide.Bottom:
				switch (dock)
				{
				case ChildOperation.Top:
					return ChildOperation.Bottom;
				case ChildOperation.Left:
					return ChildOperation.Right;
				case ChildOperation.Right:
					return ChildOperation.Left;
				case ChildOperation.Bottom:
					return ChildOperation.Top;
				}
				break;
			case BorderSide.Left:
				switch (dock)
				{
				case ChildOperation.Top:
					return ChildOperation.Left;
				case ChildOperation.Left:
					return ChildOperation.Bottom;
				case ChildOperation.Right:
					return ChildOperation.Top;
				case ChildOperation.Bottom:
					return ChildOperation.Right;
				}
				break;
			}
			return dock;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplyChildBorders(ControlList child, ILayoutContext context, ref BorderEdge leftEdges, ref BorderEdge rightEdges, ref BorderEdge topEdges, ref BorderEdge bottomEdges, ref BorderEdge fillEdges)
		{
			// Does nothing unless allowOverflow is set, so the edge masks then stay at AllEdges.
			if (!GetAllowOverflow())
			{
				return;
			}
			ElementView view = (object)child as ElementView;
			// Uses ResolveDock but not TransposeDock, so the mask follows the child's own dock
			// value rather than the rotated one.
			ChildOperation dock = ResolveDock(GetChildDock(child), context.VCDUgeVjZ6i());
			switch (dock)
			{
			case ChildOperation.Top:
				if (view != null)
				{
					// The first child on a side still gets that side's bit; once the bit is
					// cleared below, later children on the same side do not.
					view.eCRURA5bwcj(ColorMath.TiURWdvtRv3(topEdges, GetOrientationOf(view)));
				}
				// A Top child takes the top edge away from later Left, Right, Top and Fill
				// children; bottom masks are left alone.
				leftEdges &= ~BorderEdge.Top;
				rightEdges &= ~BorderEdge.Top;
				topEdges &= ~BorderEdge.Top;
				fillEdges &= ~BorderEdge.Top;
				break;
			case ChildOperation.Bottom:
				if (view != null)
				{
					SetEdgeOf(view, ColorMath.TiURWdvtRv3(bottomEdges, GetOrientationOf(view)));
				}
				leftEdges &= ~BorderEdge.Bottom;
				rightEdges &= ~BorderEdge.Bottom;
				bottomEdges &= ~BorderEdge.Bottom;
				fillEdges &= ~BorderEdge.Bottom;
				break;
			case ChildOperation.Left:
				if (view != null)
				{
					view.eCRURA5bwcj(ColorMath.TiURWdvtRv3(leftEdges, view.Orientation));
				}
				topEdges &= ~BorderEdge.Left;
				bottomEdges &= ~BorderEdge.Left;
				leftEdges &= ~BorderEdge.Left;
				fillEdges &= ~BorderEdge.Left;
				break;
			case ChildOperation.Right:
				if (view != null)
				{
					view.eCRURA5bwcj(ColorMath.TiURWdvtRv3(rightEdges, GetOrientationOf(view)));
				}
				topEdges &= ~BorderEdge.Right;
				bottomEdges &= ~BorderEdge.Right;
				rightEdges &= ~BorderEdge.Right;
				fillEdges &= ~BorderEdge.Right;
				break;
			// Fill children only read fillEdges and clear nothing.
			case ChildOperation.Fill:
				if (view != null)
				{
					view.eCRURA5bwcj(ColorMath.TiURWdvtRv3(fillEdges, view.Orientation));
					break;
				}
				// A fill child that is itself a DockLayoutPanel passes the mask to each
				// ElementView it enumerates, one level deep.
				DockLayoutPanel panel = (object)child as DockLayoutPanel;
				if (panel == null)
				{
					break;
				}
				foreach (ControlList inner in panel)
				{
					ElementView innerView = (object)inner as ElementView;
					if (innerView != null)
					{
						innerView.eCRURA5bwcj(ColorMath.TiURWdvtRv3(fillEdges, innerView.Orientation));
					}
				}
				break;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CountChildren(object map)
		{
			return ((Dictionary<ControlList, ChildOperation>)map).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsChildVisible(object child)
		{
			// A null child throws here rather than counting as hidden.
			return ((ControlList)child).Visible;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetContextBounds(object context, Rectangle rectangle)
		{
			((ILayoutContext)context).qlFUgvkBpos(rectangle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Size GetChildPreferredSize(object child, object context)
		{
			// Measures against whatever rectangle the context holds at the time of the call.
			return ((ControlList)child).GetPreferredSize((ILayoutContext)context);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeEnumerator(object enumerator)
		{
			((IDisposable)enumerator).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int MaxInt(int first, int second)
		{
			return Math.Max(first, second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Size CallAdjustPreferredSize(object panel, Size size)
		{
			return ((DockLayoutPanel)panel).AdjustPreferredSize(size);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Rectangle CallAdjustDisplayRectangle(object panel, Rectangle rectangle, object control)
		{
			return ((DockLayoutPanel)panel).AdjustDisplayRectangle(rectangle, (Control)control);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LayoutChild(object child, object context)
		{
			((ControlList)child).Layout((ILayoutContext)context);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNext2(object enumerator)
		{
			// Lets Layout's fill loop advance through the non-generic IEnumerator interface.
			return ((IEnumerator)enumerator).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static BorderSide GetOrientationOf(object view)
		{
			// ApplyChildBorders uses this for Top, Bottom and Right, and reads view.Orientation
			// directly for Left and Fill.
			return ((ElementView)view).Orientation;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEdgeOf(object view, BorderEdge edges)
		{
			((ElementView)view).eCRURA5bwcj(edges);
		}
	}
}
