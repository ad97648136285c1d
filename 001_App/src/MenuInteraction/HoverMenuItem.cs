/*
 * A drop-down menu item that turns mouse, keyboard and selection input into a render state on the
 * wrapped menuItem and activates that item. The mouse handlers, Select and Deselect set the flags
 * mouseInside, hovered, pressed and selected, then call UpdateState. UpdateState maps those flags
 * to a RenderContext, pushes it to menuItem and to the owner's two activatable parts, and notifies
 * stateChangedHandler. Keys other than Return and Space go to the StackedWindowActivator. Activate
 * runs on left-button release, Return, Space or a matching mnemonic; it may close the owning
 * drop-down, set its Checked flag and raise Clicked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using Sp0j5faPBX0At5Fjtiv;
using lvrDMlfgqnF18ecyZ1Gf;
using yFH6nHawXNoCvYX6edk;
using HitTestEvents;
using dRkvfHax6KgRSoA2kLj;
using StackedFocus;
using ilnorTauWEdI4FSxNPP;
using w6SC4lIF3XAG99A7NsL;
using Ui.Layout;
using z4OZi1CaLMik3ed8TTX;
using System.Runtime.CompilerServices;

namespace MenuInteraction {
	
	internal class HoverMenuItem : DropDownItemBase, IDragSource, IKeyboardHandler, IFocusable, Panes.DropDownMenuItem {
		/// <summary>
		/// mouseInside is set once per entry by MouseEnter and cleared by MouseLeave; only it
		/// decides between the Hot and Pressed render states.
		/// </summary>
		private bool mouseInside;
		/// <summary>
		/// hovered is separate from mouseInside: it affects only whether UpdateState reports the
		/// item as active to the owner's parts.
		/// </summary>
		private bool hovered;
		private bool selected;
		private bool pressed;
		private Hosting2.HostControl hostControl;
		private IMenuItem menuItem;
		private StyleOwner stateChangedHandler;
		private StackedWindowActivator activator;

		/// <summary>
		/// Backing delegate for Clicked; Activate invokes it directly.
		/// </summary>
		private EventHandler clicked;

		/// <summary>
		/// Occurs when the item is activated
		/// </summary>
		public event EventHandler Clicked
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Lock-free add: the combined delegate is stored only if no other thread changed
				// the field since it was read; otherwise the loop retries with the newer value.
				EventHandler newValue, oldValue, tmp;
				newValue = clicked;
				do
				{
					oldValue = newValue;
					tmp = (EventHandler)Delegate.Combine(oldValue, value);
					newValue = Interlocked.CompareExchange(ref clicked, tmp, oldValue);
				} while ((object)newValue != oldValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				// Same compare-and-swap retry as add, using Delegate.Remove.
				EventHandler newValue, oldValue, tmp;
				newValue = clicked;
				do
				{
					oldValue = newValue;
					tmp = (EventHandler)Delegate.Remove(oldValue, value);
					newValue = Interlocked.CompareExchange(ref clicked, tmp, oldValue);
				} while ((object)newValue != oldValue);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool IsSelectable() => false;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool ShouldCloseOnClick() => false;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Select() => MarkSelected();
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Deselect() => MarkDeselected();
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OnAttached() 
		{ 
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OnDetached() 
		{ 
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool MatchesMnemonic(char charCode) => (menuItem.y4NqyX4dvs3() && Control.IsMnemonic(charCode, menuItem.xikqyDoRTDd()));
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ActivateByMnemonic()
		{
			if (menuItem.y4NqyX4dvs3()) Activate(true);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Hosting2.HostControl GetOwnerControl() => hostControl;
		public Rectangle ClientRectangle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return hostControl.ClientRectangle; }
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool DoesStackedClientMouseDownBecomeCurrent(Point location) => true;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void MouseEnter(Control sender) 
		{ 
			// The guard stops repeated enter events from switching the active pane again before a
			// MouseLeave has reset the flag.
			if (!mouseInside) 
			{
				if (menuItem.y4NqyX4dvs3())
				{
					// hovered is true only if the cursor really lies inside the host's client
					// rectangle at entry time.
					hovered = hostControl.ClientRectangle.Contains(sender.PointToClient(Control.MousePosition));
					mouseInside = true;
					GetActivator().ChangeActivePane(this, true);
					UpdateState();
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void MouseMove(Control sender, Point location)
		{
			if (menuItem.y4NqyX4dvs3())
			{
				hovered = true;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool MouseDown(Control sender, Point location, MouseButtons buttons)
		{
			if (buttons == MouseButtons.Left && menuItem.y4NqyX4dvs3())
			{
				pressed = true;
				UpdateState();
			}
			// Always returns false, even after recording a press.
			return false;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void MouseUp(Control sender, Point location, MouseButtons buttons) 
		{
			// Activation needs the press to have started on this item; Activate(false) skips the
			// pressed flash because the item is already drawn pressed.
			if (pressed && buttons == MouseButtons.Left)
			{
				pressed = false;
				UpdateState();
				Activate(false);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void MouseLeave(Control sender, Hosting2.HostControl target) 
		{
			// A leave into a control nested inside hostControl is ignored, so moving over child
			// controls keeps the hot or pressed state.
			if (hostControl.ContainsRecurse(target) == false) 
			{
				hovered = false;
				pressed = false;
				mouseInside = false;
				GetActivator().PromotePendingPane(this);
				UpdateState();
		    }
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void DoubleClick(Point location) { }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void KeyDown(Control sender, KeyEventArgs e) 
		{
			// Null arguments throw before any key is handled.
			if (sender == null) throw new ArgumentNullException("sender");
			if (e == null) throw new ArgumentNullException("e");
			switch (e.KeyCode) 
			{
			    // Return and Space activate with the pressed flash; keys not listed are ignored.
			    case Keys.Return:
			    case Keys.Space:
				    if (menuItem.y4NqyX4dvs3()) Activate(true);
				    break;
			    case Keys.Tab:
				    activator.MoveToNextPane(e.Shift);
				    break;
			    case Keys.Home:
				    activator.G3Qq0NfOvme();
				    break;
			    case Keys.End:
				    activator.ActivateLastPane();
				    break;
			    case Keys.Up:
				    activator.ActivateNearestPane();
				    break;
			    case Keys.Down:
				    activator.ActivateUnderCursor();
				    break;
			    case Keys.Left:
				    activator.TryFocusPane(true);
				    break;
			    case Keys.Right:
				    activator.UpdateActivePane();
				    break;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void KeyPress(Control sender, KeyPressEventArgs e) 
		{
			if (sender == null) throw new ArgumentNullException("sender");
			if (e == null) throw new ArgumentNullException("e");
			// Every typed character goes to the activator for access-key matching, whether or not
			// this item matches it.
			activator.ActivateByAccessKey(e.KeyChar);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool KeyUp(Control sender, KeyEventArgs e) 
		{
			if (sender == null) throw new ArgumentNullException("sender");
			if (e == null) throw new ArgumentNullException("e");
			// Never reports the key as handled.
			return false;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void GotFocus(Control sender) { }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void LostFocus(Control sender) { }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StyleOwner GetStateChangedHandler() => stateChangedHandler;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetStateChangedHandler(StyleOwner handler) { stateChangedHandler = handler; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void NotifyStateChanged() 
		{
			RaiseStateChanged();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private StackedWindowActivator GetActivator() => activator;
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Activate(bool showPressed) 
		{
			// The Pressed state is painted first, and DoEvents processes pending messages so it
			// can show before closing and click handlers run.
			if (showPressed)
			{
				menuItem.iGaqyaJj8IR().ElementState = Styling4.RenderContext.Pressed;
				NotifyStateChanged();
				Application.DoEvents();
			}
			// The menu closes only when AutoClose is set and iVwqyh6dBW3 returns true; a handler
			// that sets Cancel in PYUqyygPEGl keeps it open.
			if (((IDropDownMenu)menuItem.YccqyMxvVhd()).AutoClose && menuItem.iVwqyh6dBW3())
			{
				CancelEventArgs e = new CancelEventArgs();
				menuItem.PYUqyygPEGl(e);
				if (!e.Cancel)
				{
					menuItem.fTxqyKL3tKd(new DropDownCloseArgs(ToolStripDropDownCloseReason.ItemClicked));
				}
			}
			IDropDownMenu owner = (IDropDownMenu)menuItem.YccqyMxvVhd();
			// AutoCheck only turns Checked from false to true; activating again never unchecks.
			if (owner.AutoCheck && !owner.Checked)
			{
				owner.Checked = true;
			}
		    // Clicked fires after any close and check change.
		    if (clicked != null) clicked(this, EventArgs.Empty);
			// Recomputing from the flags replaces the forced Pressed state set above.
			if (showPressed)
			{
				UpdateState();
				NotifyStateChanged();
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RaiseStateChanged() 
		{
			// Does nothing when no handler is set.
			if (stateChangedHandler != null) stateChangedHandler.Invoke(this, new BoundsEventArgs(false));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MarkSelected() 
		{
			selected = true;
			UpdateState();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MarkDeselected() 
		{
			selected = false;
			UpdateState();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateState() 
		{
			Styling4.RenderContext state;
			// Example: enabled and outside gives Normal; disabled and outside gives Disabled,
			// which has no case below, so both flag calls are skipped; mouseInside with pressed
			// gives Pressed, otherwise Hot, even if y4NqyX4dvs3 is false.
			if (menuItem.y4NqyX4dvs3())
			{
				state = Styling4.RenderContext.Normal;
			}
			else
			{
				state = Styling4.RenderContext.Disabled;
			}
			if (mouseInside)
			{
				state = pressed ? Styling4.RenderContext.Pressed : Styling4.RenderContext.Hot;
			}
			switch (state)
			{
				case Styling4.RenderContext.Normal:
					menuItem.xfFqyNyNXHc().evCqWPQipit(false);
					menuItem.xfFqyNyNXHc().MDaqW0SDoJE(false);
					break;
				case Styling4.RenderContext.Hot:
					menuItem.xfFqyNyNXHc().evCqWPQipit(true);
					menuItem.xfFqyNyNXHc().MDaqW0SDoJE(false);
					break;
				case Styling4.RenderContext.Pressed:
					menuItem.xfFqyNyNXHc().evCqWPQipit(false);
					menuItem.xfFqyNyNXHc().MDaqW0SDoJE(true);
					break;
			}
			// Active only when selected through Select and the cursor is not hovering this item;
			// both owner parts receive the same value.
			bool active = selected && hovered == false;
			IDropDownMenu owner = (IDropDownMenu)menuItem.YccqyMxvVhd();
			((IItemActivatable)owner.qVN0DDRBnl7()).ffHI9eMSjKa(active);
			((IItemActivatable)owner.MSr0DMwarh5()).ffHI9eMSjKa(active);
			// ElementState is written after the flags so the notification sees the final state.
			menuItem.iGaqyaJj8IR().ElementState = state;
			NotifyStateChanged();
		}
	}
}
