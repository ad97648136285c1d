/*
 * Keeps one overlay form alive for this control: Initialize creates and shows it, ResolveElement
 * moves it over whichever hint region lies under a point, and Dispose or ClearReferences dispose
 * it and reset the field to null.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Diagnostics2;
using DragDrop;
using DragDropOverlay;
using DragTargets;
using Drawing2;
using Graphics;
using Hinting.Core;
using PageCaching;
namespace App.Controls
{
	/// <summary>
	/// 管理浮动工具窗容器的生命周期。
	/// </summary>
	public class ItemHostControl : ResourceHolder
	{
		/// <summary>
		/// Null before Initialize and after ClearReferences or Dispose, so every use is guarded by
		/// a null check.
		/// </summary>
		private DragOverlayForm FloatingToolWindowContainer;

		[MethodImpl(MethodImplOptions.NoInlining)] public ItemHostControl()
		{
			Startup2.Log();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] protected override void Dispose(bool disposing)
		{
			if (FloatingToolWindowContainer != null)
			{
				FloatingToolWindowContainer.Dispose();
				FloatingToolWindowContainer = null;
			}
			base.Dispose(disposing);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] public override void Initialize(IDragDropPalette paint, GlyphRenderer graph, PageCache state, DragTargetList environment)
		{
			base.Initialize(paint, graph, state, environment);
			// Repeated Initialize calls reuse the existing overlay instead of creating a second
			// one.
			if (FloatingToolWindowContainer == null)
			{
				FloatingToolWindowContainer = new DragOverlayForm(RequestContext(), ResponseWriter());
				// Starts as a 1×1 form at the origin until ResolveElement gives it real bounds.
				FloatingToolWindowContainer.SetBounds(0, 0, 1, 1, BoundsSpecified.All);
				FloatingToolWindowContainer.ShowNoActivate();
				FloatingToolWindowContainer.Refresh();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)] public override HintRegionBase ResolveElement(Point location, HintRegionBase history)
		{
			// A region from a previous call is kept only while it still contains the point;
			// otherwise a fresh search runs.
			if (history != null && !history.HitTest(location, Logger()))
			{
				history = null;
			}
			if (history == null)
			{
				history = FindItemAt(location, Logger());
			}
			if (FloatingToolWindowContainer != null)
			{
				// With no region hit, the overlay gets Rectangle.Empty.
				FloatingToolWindowContainer.SetOverlayBounds(history != null ? history.ReadClipArea() : Rectangle.Empty);
			}
			return history;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] public override void ClearReferences()
		{
			if (FloatingToolWindowContainer != null)
			{
				FloatingToolWindowContainer.Dispose();
				FloatingToolWindowContainer = null;
			}
			base.ClearReferences();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] protected virtual HintRegionBase FindItemAt(Point location, PageCache state)
		{
			// Returns the first hit in Session() order, so earlier regions win on overlaps; null
			// when none match.
			foreach (HintRegionBase historyItem in Session())
			{
				if (historyItem.HitTest(location, state))
				{
					return historyItem;
				}
			}
			return null;
		}
	}
}
