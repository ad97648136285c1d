/*
 * Declares the fields, events and disposal for a spin-box numeric input control built on
 * BaseInputControl. Each of the nine events keeps its handlers in a private delegate field, and
 * its add and remove accessors update that field with a compare-and-swap retry loop, so concurrent
 * subscribe and unsubscribe calls do not overwrite each other. When disposed explicitly, the
 * control cancels its tooltip, releases the layout panel's resources, disposes the resource holder
 * if one exists, and then hands off to the base class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using HoverControls;
using qFcfhIM0CeFZWtHYayy;
using PopupBorders;
using LayoutPanels2;
using fFiprBAWyLg7pOiTgLR;
using cSL2VVWYeNpZf8gI3xv;
using jheRBTWoolrCwtLOQHe;
using HM6gtKQ3l5u8oynkYIS;
using LayoutPanels;
using KsSYoBffTBM6Rfr7w7eT;
using App.Styling3;

namespace App.Controls2
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	[DefaultEvent("ValueChanged")]
	[DefaultBindingProperty("Value")]
	[DefaultProperty("Value")]
	[Designer("ComponentFactory.Krypton.Toolkit.KryptonNumericUpDownDesigner, ComponentFactory.Krypton.Design, Version=4.3.1.0, Culture=neutral, PublicKeyToken=a87e673e9ecb6e8e")]
	[DesignerCategory("code")]
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof (NumericUpDownControl), "ToolboxBitmaps.KryptonNumericUpDown.bmp")]
	[ComVisible(true)]
	[Description("Represents a Windows spin box (also known as an up-down control) that displays numeric values.")]
	public partial class NumericUpDownControl : BaseInputControl, IControlStateOwner
	{
		private HoverTracker _hoverTracker;

		private TooltipPopup _toolTipPopup;

		/// <summary>
		/// Owned layout panel, whose resources are released in Dispose.
		/// </summary>
		private LayoutPanel _layoutPanel;

		private InputState _inputState;

		private BorderStyle2 _borderStyle;

		private StyledPanel _firstStyledPanel;

		private StyledPanel _secondStyledPanel;

		private StyledPanel _thirdStyledPanel;

		private DockLayoutPanel _dockLayoutPanel;

		private ItemModel.EdgeSpacing _edgeSpacing;

		private PaddingLayoutHost _paddingLayoutHost;

		private SpinButtonState _spinButtonState;

		private ImageLayout2 _imageLayout;

		private PageState _pageState;

		private DisplayMode _displayMode;

		/// <summary>
		/// May be null; Dispose checks it before disposing it.
		/// </summary>
		private ResourceHolder _resourceHolder;

		/// <summary>
		/// Nullable, so it carries three states: true, false or null.
		/// </summary>
		private bool? _optionalState;

		private bool _stateFlag1;

		private bool _stateFlag2;

		private bool _stateFlag3;

		private bool _stateFlag4;

		private bool _stateFlag5;

		private bool _stateFlag6;

		private int _trackedNumber;

		/// <summary>
		/// Backing delegate for ValueChanged; it is null while nobody is subscribed, so any code
		/// that raises it must check for null.
		/// </summary>
		private EventHandler _valueChanged;

		private EventHandler _upButtonClicked;

		private EventHandler _downButtonClicked;

		private EventHandler _mouseWheelScrolled;

		private EventHandler _textChangedEvent;

		private EventHandler _focusEntered;

		private EventHandler _focusLeft;

		private EventHandler _keyPressed;

		private EventHandler _dragDropped;

		/// <summary>
		/// ValueChanged is the class's default event and Value is its default and binding property,
		/// so a designer double-click wires up this event.
		/// </summary>
		[Category("Action")]
		[Description("Occurs when the value of the Value property changes.")]
		public event System.EventHandler ValueChanged
		{
			// Keeps the JIT from inlining this accessor.
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Takes a snapshot of the current handler list; the loop below works from the
				// snapshot, not from the live field.
				System.EventHandler eventHandler = _valueChanged;
				System.EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					// Delegate.Combine never changes the existing list; it builds a new delegate
					// with value appended. Adding the same handler twice makes it run twice.
					System.EventHandler eventHandler3 = (System.EventHandler)Delegate.Combine(eventHandler2, value);
					// The field is replaced only if it still holds the snapshot, and the call
					// returns what it found. Suppose another thread adds handler B after the
					// snapshot was taken: the exchange fails and returns a list that contains B,
					// so the next pass combines onto it and B is not lost.
					eventHandler = Interlocked.CompareExchange(ref _valueChanged, eventHandler3, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				// The remove path uses the same snapshot-and-retry scheme as add.
				System.EventHandler eventHandler = _valueChanged;
				System.EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					// Delegate.Remove drops the last occurrence of value. If value is absent, the
					// list comes back unchanged. Removing the only handler yields null.
					System.EventHandler eventHandler3 = (System.EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref _valueChanged, eventHandler3, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Browsable(false) hides this event from the designer's property grid, and
		/// EditorBrowsable(Never) hides it from code completion. It can still be subscribed to in
		/// code.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public event System.EventHandler UpButtonClicked
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Same lock-free add as ValueChanged, applied to the up-button handler field.
				System.EventHandler eventHandler = _upButtonClicked;
				System.EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					System.EventHandler eventHandler3 = (System.EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref _upButtonClicked, eventHandler3, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				// Lock-free removal. If the handler was never added, the loop stores the same list
				// back and exits on the first pass.
				System.EventHandler eventHandler = _upButtonClicked;
				System.EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					System.EventHandler eventHandler3 = (System.EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref _upButtonClicked, eventHandler3, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public event System.EventHandler DownButtonClicked
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Snapshot of the down-button handlers; the loop retries until no other thread has
				// changed the field in between.
				System.EventHandler eventHandler = _downButtonClicked;
				System.EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					System.EventHandler eventHandler3 = (System.EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref _downButtonClicked, eventHandler3, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				// Removal mirrors the add loop above.
				System.EventHandler eventHandler = _downButtonClicked;
				System.EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					System.EventHandler eventHandler3 = (System.EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref _downButtonClicked, eventHandler3, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public event System.EventHandler MouseWheelScrolled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Lock-free add for the mouse-wheel handlers.
				System.EventHandler eventHandler = _mouseWheelScrolled;
				System.EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					System.EventHandler eventHandler3 = (System.EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref _mouseWheelScrolled, eventHandler3, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				// Lock-free removal for the mouse-wheel handlers.
				System.EventHandler eventHandler = _mouseWheelScrolled;
				System.EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					System.EventHandler eventHandler3 = (System.EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref _mouseWheelScrolled, eventHandler3, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public event System.EventHandler TextChangedEvent
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Snapshot-and-exchange add for the text-change handlers.
				System.EventHandler eventHandler = _textChangedEvent;
				System.EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					System.EventHandler eventHandler3 = (System.EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref _textChangedEvent, eventHandler3, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				// Snapshot-and-exchange removal for the text-change handlers.
				System.EventHandler eventHandler = _textChangedEvent;
				System.EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					System.EventHandler eventHandler3 = (System.EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref _textChangedEvent, eventHandler3, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public event System.EventHandler FocusEntered
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Lock-free add for the focus-enter handlers.
				System.EventHandler eventHandler = _focusEntered;
				System.EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					System.EventHandler eventHandler3 = (System.EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref _focusEntered, eventHandler3, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				// Lock-free removal for the focus-enter handlers.
				System.EventHandler eventHandler = _focusEntered;
				System.EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					System.EventHandler eventHandler3 = (System.EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref _focusEntered, eventHandler3, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public event System.EventHandler FocusLeft
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Lock-free add for the focus-leave handlers.
				System.EventHandler eventHandler = _focusLeft;
				System.EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					System.EventHandler eventHandler3 = (System.EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref _focusLeft, eventHandler3, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				// Lock-free removal for the focus-leave handlers.
				System.EventHandler eventHandler = _focusLeft;
				System.EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					System.EventHandler eventHandler3 = (System.EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref _focusLeft, eventHandler3, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public event System.EventHandler KeyPressed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Lock-free add for the key-press handlers.
				System.EventHandler eventHandler = _keyPressed;
				System.EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					System.EventHandler eventHandler3 = (System.EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref _keyPressed, eventHandler3, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				// Lock-free removal for the key-press handlers.
				System.EventHandler eventHandler = _keyPressed;
				System.EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					System.EventHandler eventHandler3 = (System.EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref _keyPressed, eventHandler3, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public event System.EventHandler DragDropped
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Lock-free add for the drag-drop handlers.
				System.EventHandler eventHandler = _dragDropped;
				System.EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					System.EventHandler eventHandler3 = (System.EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref _dragDropped, eventHandler3, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				// Lock-free removal for the drag-drop handlers.
				System.EventHandler eventHandler = _dragDropped;
				System.EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					System.EventHandler eventHandler3 = (System.EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref _dragDropped, eventHandler3, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Standard dispose pattern: disposing is true for an explicit Dispose call and false for a
		/// finalizer call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Other managed objects are touched only on the explicit path, because during
			// finalization they may already have been finalized.
			if (disposing)
			{
				// CancelToolTip is called in event-handler form, with this control as sender and
				// empty arguments. It runs before the layout panel is released.
				CancelToolTip(this, System.EventArgs.Empty);
				// No null check is made here, so this line expects _layoutPanel to be set by the
				// time the control is disposed.
				_layoutPanel.ReleaseResources();
				if (_resourceHolder != null)
				{
					// Disposing the holder here ties its lifetime to this control.
					_resourceHolder.Dispose();
				}
			}
			// Runs on both paths, so the base class always finishes its own cleanup, including
			// during finalization.
			base.Dispose(disposing);
		}
	}
}
