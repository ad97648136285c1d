/*
 * Implements a drop-down menu item whose look follows mouse hover, left-button press and keyboard
 * activation, and which closes its owning drop-down when clicked. Mouse and activation handlers
 * set the flag fields and then call UpdateState, which maps them to a render state on the anchor
 * host, updates the owner's active and highlighted flags and notifies the state listener.
 * Mouse-up, Enter/Space and ShowDropDown all end in PerformClick, which may close the owner and
 * then raises DropDownClosed. Other navigation keys go to the StackedWindowActivator. The owner,
 * anchor and activator fields are used without null checks.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using HitTestEvents;
using dRkvfHax6KgRSoA2kLj;
using g66GgIfg8cnfrdOAq0WM;
using kpqwAcaOytUmasHZUrb;
using Sp0j5faPBX0At5Fjtiv;
using StackedFocus;
using TZ9oyczj6bVw1ujSEEL;
using Ui.Layout;
using w6SC4lIF3XAG99A7NsL;
using yFH6nHawXNoCvYX6edk;

namespace Widgets.Input
{
	internal class HoverDropDown : DropDownItemBase, IDragSource, IKeyboardHandler, IFocusable, Panes.DropDownMenuItem
	{
		/// <summary>
		/// Add and remove never lock: each reads a snapshot of the delegate, builds a new combined
		/// or reduced delegate, and stores it only if the field still equals the snapshot, looping
		/// if another thread changed it in between.
		/// </summary>
		public event EventHandler DropDownClosed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				EventHandler eventHandler = dropDownClosed;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)System.Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref dropDownClosed, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler eventHandler = dropDownClosed;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)System.Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref dropDownClosed, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Set by MouseEnter and cleared by MouseLeave; while true, further MouseEnter calls do
		/// nothing, and it is the only way the item can render Hot or Pressed.
		/// </summary>
		private bool isHovered;

		/// <summary>
		/// Whether the pointer is over the anchor; together with isActive it decides the owner's
		/// highlighted flag in UpdateState.
		/// </summary>
		private bool mouseInside;

		private bool isActive;

		/// <summary>
		/// Set by a left press on an enabled owner; MouseUp only clicks when it is set, and leaving
		/// the item clears it.
		/// </summary>
		private bool isPressed;

		private AnchorSource anchor;

		private IDropDownOwner owner;

		private StyleOwner stateListener;

		private StackedWindowActivator activator;

		/// <summary>
		/// Backing delegate for DropDownClosed, replaced as a whole by the accessors above.
		/// </summary>
		private EventHandler dropDownClosed;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual bool IsFocusable()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Activate()
		{
			OnActivated();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Deactivate()
		{
			OnDeactivated();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PrepareForOpen()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReleaseResources()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsMnemonicMatch(char charCode)
		{
			// A disabled owner never matches; otherwise Control.IsMnemonic checks the character
			// against the owner's text.
			return owner.IsEnabled() && Control.IsMnemonic(charCode, owner.GetText());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowDropDown()
		{
			if (owner.IsEnabled())
			{
				// Passes true so the pressed look is painted before the click takes effect.
				PerformClick(true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Hosting2.HostControl GetHostElement()
		{
			return anchor;
		}

		public Rectangle ClientRectangle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetClientBounds(anchor);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool DoesStackedClientMouseDownBecomeCurrent(Point location)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void MouseEnter(Control control)
		{
			if (isHovered)
			{
				return;
			}
			if (!IsOwnerActive(owner))
			{
				return;
			}
			// The screen cursor position is converted into the client coordinates of the control
			// that raised the event, then tested against the anchor's client rectangle.
			mouseInside = anchor.ClientRectangle.Contains(ToClientPoint(control, Control.MousePosition));
			isHovered = true;
			GetActivator().ChangeActivePane(this, true);
			UpdateState();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void MouseMove(Control control, Point location)
		{
			if (owner.IsEnabled())
			{
				mouseInside = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool MouseDown(Control control, Point location, MouseButtons buttons)
		{
			// Returns false whether or not the press was recorded.
			if (buttons == MouseButtons.Left && IsOwnerActive(owner))
			{
				isPressed = true;
				UpdateState();
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void MouseUp(Control control, Point location, MouseButtons buttons)
		{
			// A release counts as a click only if this item recorded the left press, so pressing
			// elsewhere and releasing here does nothing.
			if (!isPressed || buttons != MouseButtons.Left)
			{
				return;
			}
			isPressed = false;
			UpdateState();
			// False skips the forced pressed paint, because UpdateState has just set the state
			// from the flags.
			PerformClick(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void MouseLeave(Control control, Hosting2.HostControl target)
		{
			// Moving into the anchor or one of its descendants is not a leave, so hover state is
			// kept.
			if (anchor.ContainsRecurse(target))
			{
				return;
			}
			isHovered = false;
			mouseInside = false;
			isPressed = false;
			GetActivator().PromotePendingPane(this);
			UpdateState();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void DoubleClick(Point location)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual bool ShowsFocusCues()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void KeyDown(Control control, KeyEventArgs e)
		{
			if (control == null)
			{
				// Both arguments are validated before any key is read; KeyPress and KeyUp do the
				// same.
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(228184));
			}
			if (e == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(228190));
			}
			Keys keyCode = GetKeyCode(e);
			// Keys not listed fall through and are ignored.
			switch (keyCode)
			{
			case Keys.Right:
				activator.UpdateActivePane();
				break;
			case Keys.Home:
				activator.ActivateFirstPane();
				break;
			case Keys.End:
				activator.ActivateLastPane();
				break;
			case Keys.Up:
				activator.ActivateNearestPane();
				break;
			case Keys.Left:
				// The result of TryFocusPane is discarded.
				NavigateWithFlag(activator, true);
				break;
			case Keys.Tab:
				// Passes whether Shift is held.
				activator.MoveToNextPane(e.Shift);
				break;
			case Keys.Return:
			case Keys.Space:
				if (owner.IsEnabled())
				{
					PerformClick(true);
				}
				break;
			case Keys.Down:
				activator.ActivateUnderCursor();
				break;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void KeyPress(Control control, KeyPressEventArgs e)
		{
			if (control == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(228184));
			}
			if (e == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(228190));
			}
			// Every typed character is handed to the activator, whatever it is.
			activator.ActivateByAccessKey(e.KeyChar);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool KeyUp(Control control, KeyEventArgs e)
		{
			if (control == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(228184));
			}
			if (e == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(228190));
			}
			// Never reports a key as handled.
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void GotFocus(Control control)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void LostFocus(Control control)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public StyleOwner StateListener()
		{
			return stateListener;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetStateListener(StyleOwner listener)
		{
			stateListener = listener;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RaiseStateChanged()
		{
			NotifyStateListener();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private StackedWindowActivator GetActivator()
		{
			return activator;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PerformClick(bool showPressed)
		{
			if (showPressed)
			{
				// Pressed look and owner-active are set, then Application.DoEvents pumps pending
				// messages so the change can be painted before the drop-down closes.
				anchor.ElementState = Styling4.RenderContext.Pressed;
				owner.SetActive(true);
				RaiseStateChanged();
				Application.DoEvents();
			}
			// Closing happens only when the owner's options enable AutoClose and the drop-down is
			// visible; a handler of the closing event can set Cancel to keep it open.
			if (((IDropDownOptions)GetOwnerOptions(owner)).AutoClose && owner.IsDropDownVisible())
			{
				CancelEventArgs closingArgs = new CancelEventArgs();
				RaiseOwnerClosing(owner, closingArgs);
				if (!IsCancelled(closingArgs))
				{
					owner.CloseDropDown(new DropDownCloseArgs(ToolStripDropDownCloseReason.ItemClicked));
				}
			}
			// Raised after the close attempt, whether or not the drop-down actually closed.
			if (dropDownClosed != null)
			{
				dropDownClosed(this, EventArgs.Empty);
			}
			if (showPressed)
			{
				// Restores the look from the flags after the forced pressed state.
				UpdateState();
				RaiseStateChanged();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NotifyStateListener()
		{
			if (stateListener != null)
			{
				stateListener(this, new BoundsEventArgs(false));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnActivated()
		{
			isActive = true;
			UpdateState();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDeactivated()
		{
			isActive = false;
			UpdateState();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateState()
		{
			bool ownerActive = false;
			// Example: enabled and hovered but not pressed gives Hot; hovered and pressed gives
			// Pressed with the owner active; not hovered gives Normal or Disabled even if
			// isPressed is still set; hovering overrides Disabled.
			Styling4.RenderContext state = owner.IsEnabled() ? Styling4.RenderContext.Normal : Styling4.RenderContext.Disabled;
			if (isHovered)
			{
				if (isPressed)
				{
					state = Styling4.RenderContext.Pressed;
					ownerActive = true;
				}
				else
				{
					state = Styling4.RenderContext.Hot;
				}
			}
			anchor.ElementState = state;
			SetOwnerActive(owner, ownerActive);
			// Example: activated from the keyboard with the cursor outside gives true; once the
			// mouse moves over the item it becomes false.
			SetOwnerFlag(owner, isActive && !mouseInside);
			RaiseStateChanged();
		}

		/// <summary>
		/// These static helpers cast their object argument to the expected type, so a wrong type
		/// throws InvalidCastException, and then forward one call or property read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Rectangle GetClientBounds(object host)
		{
			return ((Hosting2.HostControl)host).ClientRectangle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsOwnerActive(object dropDownOwner)
		{
			return ((IDropDownOwner)dropDownOwner).IsEnabled();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Point ToClientPoint(object control, Point screenPoint)
		{
			return ((Control)control).PointToClient(screenPoint);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Keys GetKeyCode(object e)
		{
			return ((KeyEventArgs)e).KeyCode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool NavigateWithFlag(object windowActivator, bool flag)
		{
			// The flag is passed through unchanged to TryFocusPane.
			return ((StackedWindowActivator)windowActivator).TryFocusPane(flag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetOwnerOptions(object dropDownOwner)
		{
			return ((IDropDownOwner)dropDownOwner).GetOptions();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RaiseOwnerClosing(object dropDownOwner, object e)
		{
			((IDropDownOwner)dropDownOwner).OnClosing((CancelEventArgs)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsCancelled(object e)
		{
			return ((CancelEventArgs)e).Cancel;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetOwnerActive(object dropDownOwner, bool value)
		{
			((IDropDownOwner)dropDownOwner).SetActive(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetOwnerFlag(object dropDownOwner, bool value)
		{
			((IDropDownOwner)dropDownOwner).SetHighlighted(value);
		}
	}
}
