/*
 * Exposes an array of DockLayoutPanel objects to an indexed layout base class: the overrides
 * report the count, find an item by reference, and return each panel or its orientation by index.
 * LayoutItem inserts a host control into a panel, either appended or placed before the panel's
 * first GapItem, then docks it. ArrangeItems docks a leading gap on the left and a trailing gap on
 * the right. The static helpers take object arguments and cast them to HostControl or
 * DockLayoutPanel.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TextDrawing;
using ixiZRRWIHRK92gTawc9;
using pbAaEe6KFYCRXMKx0rj;
using qQlUgCMKr9rdI4cB0x9;
using xlJRCEffQybdwNUdgKRt;
using Rendering;
using Hosting2;
using InclSp5TbsVEIkyjvv3;
using LayoutPanels;
using QhZPATASdIjWEGIgNCZ;
using Diagnostics2;
using TZ9oyczj6bVw1ujSEEL;
using Eventing;
using ie3mpe5dsrYZy4nH08x;
using HitTestEvents;

namespace LayoutPanels2
{
	public partial class LayoutPanel : IInitializable
	{
		/// <summary>
		/// Each index the overrides receive is a position in this array.
		/// </summary>
		private DockLayoutPanel[] panels;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LayoutPanel(Control owner, RenderArgs renderArgs, ItemSource primarySource, ItemSource secondarySource, DockLayoutPanel[] dockPanels, IMetricsProvider[] metrics, BarSizeMode[] sizeModes, BarDockPosition[] positions, RendererFactory rendererFactory, StyleOwner styleOwner) : this(owner, renderArgs, primarySource, secondarySource, dockPanels, metrics, sizeModes, sizeModes, positions, rendererFactory, styleOwner)
		{
			// Runs only after the chained constructor has finished.
			InitializeTheme();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		protected override int ItemCount() { return panels.Length; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override int IndexOfItem(HostControl item)
		{
			for (var i = 0; i < panels.Length; i++)
			{
				// Uses reference identity, so the first slot holding this exact instance wins; an
				// unmatched item yields -1.
				if (ReferenceEquals(panels[i], item))
					return i;
			}
			return -1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override HostControl GetItem(int index)
		{
			// An index at or past the end yields null instead of throwing.
			if (panels.Length > index)
				return panels[index];
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override BarOrientation GetOrientation(int index)
		{
			if (panels.Length > index)
				return panels[index].Orientation;
			return default(BarOrientation);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override AnchorSource GetItemView(int index) { return null; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void LayoutItem(int index, ArrangeMode mode, HostControl item, bool beforeGap)
		{
			var panel = panels[index];
			// Defaults to appending, e.g. a panel with 5 elements whose GapItem sits at 2:
			// beforeGap inserts at 2, otherwise at 5.
			var position = CountOf(panel);
			if (beforeGap)
			{
				for (var i = 0; i < position; i++)
				{
					if (ElementAt(panel, i) is GapItem)
					{
						position = i;
						break;
					}
				}
			}
			InsertElement(panel, position, item);
			// Docks the item only after it has been inserted into the panel.
			AttachChild(panel, item, mode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void ArrangeItems(int index, GapItem leading, GapItem trailing)
		{
			var panel = panels[index];
			ApplyAlignment(panel, leading, ArrangeMode.Left);
			ApplyAlignment(panel, trailing, ArrangeMode.Right);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeTheme() { Startup2.Log(); }

		/// <summary>
		/// These casts throw InvalidCastException when an argument has another type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CountOf(object a) { return ((HostControl)a).Count; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ElementAt(object a, int b) { return ((HostControl)a)[b]; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InsertElement(object a, int b, object c) { ((HostControl)a).Insert(b, (HostControl)c); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachChild(object a, object b, ArrangeMode c) { ((DockLayoutPanel)a).SetDockSide((HostControl)b, c); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyAlignment(object a, object b, ArrangeMode c) { ((DockLayoutPanel)a).AddWithDock((HostControl)b, c); }
	}
}
