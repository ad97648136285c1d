/*
 * Implements IRowSource as a proxy that either forwards work to another IRowSource held in
 * `wrapped` or answers from its own fields when `wrapped` is null. The Closing and Close raisers,
 * the drop-down close reason, IsInside and GetClientRectangle all check `wrapped` first and fall
 * back to local state. The appearance getters, Renderer, Padding and the Dispose event always use
 * this object's own fields. The three events share one lock-free add/remove pattern built on
 * Interlocked.CompareExchange. Static helpers take plain objects, cast them to IRowSource or
 * ProviderMenu, and call a single member.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Diagnostics2;
using Eventing;
using ItemAppearance;
using PartialAppearanceStyles;
using StackedFocus;
using Widgets.StackLayout;

namespace WindowProxies
{
    public class FormProxy : IRowSource
    {
		private bool isActive;
		private StackPanel dock;
		private StackedWindowActivator location;
		private AnchorStyles2 anchor;
		private ItemAppearance2 parent;
		private ItemAppearance2 icon;
		private PartialItemAppearance margin;
		private BorderPaletteInfo tag;
		private FontInfo font;
		private BaseRenderer text;
		private MenuPoint size;
		private RenderArgs bounds;
		private StyleOwner cursor;
		/// <summary>
		/// When non-null, closing, close, close reason, hit-testing and client-rectangle calls go
		/// to this source instead of the local fields. When null, this object answers them itself.
		/// </summary>
		private IRowSource wrapped;
		/// <summary>
		/// Read and written only while `wrapped` is null; null here means no close reason has been
		/// recorded.
		/// </summary>
		private ToolStripDropDownCloseReason? dropDownCloseReason;
		private RendererBase renderer;
		private CalendarRange padding;
		private bool isEnabled;
		/// <summary>
		/// Each handler field holds a multicast delegate, or null when there are no subscribers.
		/// </summary>
		private EventHandler disposeHandler;
		private System.ComponentModel.CancelEventHandler closingHandler;
		private EventHandler<DropDownCloseArgs> closeHandler;
		public event EventHandler Dispose
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Retry loop: take the current list, build the combined list, and store it only if
				// the field still holds what was read. If another thread changed the field in
				// between, CompareExchange returns the newer list and the loop retries against it,
				// so a concurrent add is not lost.
				EventHandler eventHandler = null;
				EventHandler eventHandler2 = disposeHandler;
				do
				{
					eventHandler = eventHandler2;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler, value);
					eventHandler2 = Interlocked.CompareExchange(ref disposeHandler, value2, eventHandler);
				}
				while (eventHandler2 != eventHandler);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler eventHandler = null;
				EventHandler eventHandler2 = disposeHandler;
				do
				{
					eventHandler = eventHandler2;
					// Delegate.Remove drops the last matching entry. If the handler is absent, the
					// list comes back unchanged and the swap succeeds at once. Removing the only
					// handler stores null.
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler, value);
					eventHandler2 = Interlocked.CompareExchange(ref disposeHandler, value2, eventHandler);
				}
				while (eventHandler2 != eventHandler);
			}
		}
		public event System.ComponentModel.CancelEventHandler Closing
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				System.ComponentModel.CancelEventHandler cancelEventHandler = null;
				System.ComponentModel.CancelEventHandler cancelEventHandler2 = closingHandler;
				do
				{
					cancelEventHandler = cancelEventHandler2;
					System.ComponentModel.CancelEventHandler value2 = (System.ComponentModel.CancelEventHandler)Delegate.Combine(cancelEventHandler, value);
					cancelEventHandler2 = Interlocked.CompareExchange(ref closingHandler, value2, cancelEventHandler);
				}
				while (cancelEventHandler2 != cancelEventHandler);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				System.ComponentModel.CancelEventHandler cancelEventHandler = null;
				System.ComponentModel.CancelEventHandler cancelEventHandler2 = closingHandler;
				do
				{
					cancelEventHandler = cancelEventHandler2;
					System.ComponentModel.CancelEventHandler value2 = (System.ComponentModel.CancelEventHandler)Delegate.Remove(cancelEventHandler, value);
					cancelEventHandler2 = Interlocked.CompareExchange(ref closingHandler, value2, cancelEventHandler);
				}
				while (cancelEventHandler2 != cancelEventHandler);
			}
		}
		public event EventHandler<DropDownCloseArgs> Close
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// The same compare-and-retry pattern as Dispose, written as while(true) with an
				// explicit break once the swap sees an unchanged field.
				EventHandler<DropDownCloseArgs> eventHandler = closeHandler;
				while (true)
				{
					EventHandler<DropDownCloseArgs> eventHandler2 = eventHandler;
					EventHandler<DropDownCloseArgs> value2 = (EventHandler<DropDownCloseArgs>)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref closeHandler, value2, eventHandler2);
					if (eventHandler == eventHandler2)
					{
						break;
					}
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler<DropDownCloseArgs> eventHandler = closeHandler;
				while (true)
				{
					EventHandler<DropDownCloseArgs> eventHandler2 = eventHandler;
					EventHandler<DropDownCloseArgs> value2 = (EventHandler<DropDownCloseArgs>)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref closeHandler, value2, eventHandler2);
					if (eventHandler == eventHandler2)
					{
						break;
					}
				}
			}
		}
		/// <summary>
		/// Always raised locally, even while wrapping, unlike RaiseClosing and RaiseClose.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RaiseDisposed(EventArgs a)
		{
			if (disposeHandler != null)
			{
				disposeHandler(this, a);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RaiseClosing(CancelEventArgs a)
		{
			// While wrapping, only the wrapped source's handlers run, and handlers added to this
			// proxy's Closing are skipped. The same CancelEventArgs instance is passed through, so
			// a Cancel set on the wrapped side reaches the caller.
			if (wrapped != null)
			{
				wrapped.RaiseClosing(a);
				return;
			}
			if (closingHandler != null)
			{
				closingHandler(this, a);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RaiseClose(DropDownCloseArgs a)
		{
			// Mirrors RaiseClosing: local Close handlers run only when nothing is wrapped.
			if (wrapped == null)
			{
				if (closeHandler != null)
				{
					closeHandler(this, a);
				}
				return;
			}
			wrapped.RaiseClose(a);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool IsWrapping()
		{
			return wrapped != null;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool IsActive()
		{
			return isActive;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool IsEnabled()
		{
			return isEnabled;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsInside(ActionItem a)
		{
			// The && short-circuits, so with no wrapped source every item tests false and
			// `wrapped` is never dereferenced.
			return IsWrapping() && wrapped.IsInside(a);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Rectangle GetClientRectangle(ActionItem a)
		{
			if (!IsWrapping())
			{
				// With nothing wrapped, the answer is Rectangle.Empty (0, 0, 0, 0).
				return Rectangle.Empty;
			}
			return wrapped.GetClientRectangle(a);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public ToolStripDropDownCloseReason? DropDownCloseReason()
		{
			// The getter and the setter both route to `wrapped` when present. A value set while
			// wrapping is stored there and leaves the local field untouched.
			if (wrapped != null)
			{
				return wrapped.DropDownCloseReason();
			}
			return dropDownCloseReason;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetDropDownCloseReason(ToolStripDropDownCloseReason? value)
		{
			if (wrapped != null)
			{
				wrapped.SetDropDownCloseReason(value);
			}
			else
			{
				dropDownCloseReason = value;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public RendererBase Renderer()
		{
			// Renderer and Padding are the only values here with setters, and neither is forwarded
			// to `wrapped`.
			return renderer;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetRenderer(RendererBase a)
		{
			renderer = a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public CalendarRange Padding()
		{
			return padding;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetPadding(CalendarRange a)
		{
			padding = a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public StackPanel Dock()
		{
			// The getters from here to Cursor return this object's own fields and are never
			// forwarded to `wrapped`.
			return dock;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public StackedWindowActivator Location()
		{
			return location;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public AnchorStyles2 Anchor()
		{
			return anchor;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public ItemAppearance2 Parent()
		{
			return parent;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public ItemAppearance2 Icon()
		{
			return icon;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public PartialItemAppearance Margin()
		{
			return margin;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public BorderPaletteInfo Tag()
		{
			return tag;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public FontInfo Font()
		{
			return font;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public BaseRenderer Text()
		{
			return text;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public MenuPoint Size()
		{
			return size;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public RenderArgs Bounds()
		{
			return bounds;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public StyleOwner Cursor()
		{
			return cursor;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RemoveDelegate(object a, object b)
		{
			return Delegate.Remove((Delegate)a, (Delegate)b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CombineDelegates(object a, object b)
		{
			// If either argument is null, Delegate.Combine returns the other one. Delegates of
			// different types throw ArgumentException.
			return Delegate.Combine((Delegate)a, (Delegate)b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetDesignHelper()
		{
			Startup2.Log();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAnchorOf(object a)
		{
			// Each Get…Of helper casts its argument to IRowSource and calls one getter through the
			// interface. A null argument passes the cast and then throws NullReferenceException on
			// the call; a non-IRowSource throws InvalidCastException.
			return ((IRowSource)a).Anchor();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetIconOf(object a)
		{
			return ((IRowSource)a).Icon();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMarginOf(object a)
		{
			return ((IRowSource)a).Margin();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTagOf(object a)
		{
			return ((IRowSource)a).Tag();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFontOf(object a)
		{
			return ((IRowSource)a).Font();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBoundsOf(object a)
		{
			return ((IRowSource)a).Bounds();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolItem(object a)
		{
			// Reads a ProviderMenu member through a cast, so any other type throws
			// InvalidCastException.
			return ((ProviderMenu)a).ToolItem;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolParent(object a)
		{
			return ((ProviderMenu)a).ToolParent;
		}
		/// <summary>
		/// Calls RaiseClosing through the interface. On a FormProxy this forwards to its wrapped
		/// source when one is set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeClosing(object a, object b)
		{
			((IRowSource)a).RaiseClosing((CancelEventArgs)b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HitTestWrapped(object a, object b)
		{
			// Calls IsInside on any IRowSource. On a FormProxy with nothing wrapped, the result is
			// false.
			return ((IRowSource)a).IsInside((ActionItem)b);
		}
	}
}
