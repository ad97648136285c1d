/*
 * Drives one drop-down menu entry by turning mouse, keyboard and tracking-colour input into a
 * render state on its element and into pane changes on a stacked window activator. Mouse and
 * tracking handlers set the flags `mouseInside`, `tracking` and `pressed`, then call
 * `UpdateElementState`, which maps them to Normal, Hot or Pressed and raises the tracking-changed
 * notification. A left-button release after a press, or Return or Space, runs `PerformClick`.
 * `PerformClick` raises `DropDownClosed` and may close the drop-down. The static helpers at the
 * end each cast `object` arguments to concrete types and call one member.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
namespace SplitButtonControls
{
	internal class SplitButtonItem : global::DropDownItemBase, global::IDragSource, global::IKeyboardHandler, global::IFocusable, global::Panes.DropDownMenuItem
	{
		public virtual bool IsSelectable()
		{
			return false;
		}

		public virtual void OnTrackingColorChanged()
		{
			// Sets the tracking flag, passes the element's colour to the drop-down, and refreshes
			// the render state, so the item shows Hot even when the mouse is not over it.
			this.BeginTracking();
		}

		public virtual void OnTrackingReset()
		{
			// Undoes `BeginTracking` by clearing the flag and sending `Color.Empty` as the
			// tracking colour.
			this.EndTracking();
		}

		public void Activate()
		{
		}

		public void Deactivate()
		{
		}

		public bool IsMnemonicChar(char character)
		{
			return false;
		}

		public void ResetHoverState()
		{
		}

		public global::Hosting2.HostControl GetHostControl()
		{
			return this.hostControl;
		}

		public global::System.Drawing.Rectangle ClientRectangle
		{
			get
			{
				return global::SplitButtonControls.SplitButtonItem.GetClientRectangle(this.hostControl);
			}
		}

		public bool DoesStackedClientMouseDownBecomeCurrent(global::System.Drawing.Point point)
		{
			return true;
		}

		public virtual void MouseEnter(global::System.Windows.Forms.Control control)
		{
			// Entering again while already inside does nothing, so the activator is told only once
			// per visit until `MouseLeave` clears the flag.
			if (this.mouseInside)
			{
				return;
			}
			// A disabled element ignores hover entirely: no flag changes and no pane change.
			if (!this.element.IsEnabled())
			{
				return;
			}
			// `MousePosition` is in screen coordinates, so it is converted into the control's
			// client space before testing it against the host's client rectangle.
			this.mouseOverClient = global::SplitButtonControls.SplitButtonItem.GetClientRectangle(this.hostControl).Contains(control.PointToClient(global::System.Windows.Forms.Control.MousePosition));
			this.mouseInside = true;
			// Makes this item the activator's active pane before the state refresh, so the pane
			// switch and the Hot state happen together.
			global::SplitButtonControls.SplitButtonItem.ShowDropDownMenu(this.GetActivator(), this, true);
			this.UpdateElementState();
		}

		public virtual void MouseMove(global::System.Windows.Forms.Control control, global::System.Drawing.Point point)
		{
			if (this.element.IsEnabled())
			{
				this.mouseOverClient = true;
			}
		}

		public virtual bool MouseDown(global::System.Windows.Forms.Control control, global::System.Drawing.Point point, global::System.Windows.Forms.MouseButtons button)
		{
			// Only a left press on an enabled element arms the click; every call returns false
			// whatever the button.
			if (button == global::System.Windows.Forms.MouseButtons.Left)
			{
				if (this.element.IsEnabled())
				{
					this.pressed = true;
					this.UpdateElementState();
				}
			}
			return false;
		}

		public virtual void MouseUp(global::System.Windows.Forms.Control control, global::System.Drawing.Point point, global::System.Windows.Forms.MouseButtons button)
		{
			// A release counts only after a press armed on this item; a non-left release leaves
			// `pressed` set until a left release or `MouseLeave`.
			if (this.pressed)
			{
				if (button == global::System.Windows.Forms.MouseButtons.Left)
				{
					// `pressed` is cleared and the state redrawn as Hot before the click runs, so
					// click handlers see the item no longer pressed.
					this.pressed = false;
					this.UpdateElementState();
					this.PerformClick();
				}
				return;
			}
		}

		public virtual void MouseLeave(global::System.Windows.Forms.Control control, global::Hosting2.HostControl target)
		{
			// Moving into a descendant of the host control is not treated as leaving, so the hover
			// and press flags survive it.
			if (!this.hostControl.ContainsRecurse(target))
			{
				this.mouseInside = false;
				this.mouseOverClient = false;
				this.pressed = false;
				// Hands the activator back to its pending pane, through `PromotePendingPane`, once
				// the pointer has really left.
				global::SplitButtonControls.SplitButtonItem.UnregisterItem(this.GetActivator(), this);
				this.UpdateElementState();
			}
		}

		public virtual void DoubleClick(global::System.Drawing.Point point)
		{
		}

		public virtual bool IsHotTrackable()
		{
			return false;
		}

		public virtual void KeyDown(global::System.Windows.Forms.Control control, global::System.Windows.Forms.KeyEventArgs args)
		{
			// `KeyDown`, `KeyPress` and `KeyUp` share these argument checks and throw before any
			// key is handled.
			if (control == null)
			{
				throw new ArgumentNullException(global::Resources2.ResourceStrings.GetString2(0x37B58));
			}
			if (args == null)
			{
				throw new ArgumentNullException(global::Resources2.ResourceStrings.GetString2(0x37B5E));
			}
			// Keys not listed here fall through with no effect; Prior and Next are caught but do
			// nothing.
			switch (args.KeyCode)
			{
			// Return and Space click only when the element is enabled; navigation keys work even
			// when it is disabled.
			case global::System.Windows.Forms.Keys.Return:
				if (this.element.IsEnabled())
				{
					this.PerformClick();
				}
				break;
			case global::System.Windows.Forms.Keys.Prior:
			case global::System.Windows.Forms.Keys.Next:
				break;
			case global::System.Windows.Forms.Keys.End:
				this.activator.ActivateLastPane();
				break;
			case global::System.Windows.Forms.Keys.Home:
				this.activator.ActivateFirstPane();
				break;
			case global::System.Windows.Forms.Keys.Space:
				if (this.element.IsEnabled())
				{
					this.PerformClick();
				}
				break;
			case global::System.Windows.Forms.Keys.Left:
				// The boolean returned by `TryFocusPane` is discarded.
				global::SplitButtonControls.SplitButtonItem.TryCloseDropDown(this.activator, true);
				break;
			case global::System.Windows.Forms.Keys.Up:
				global::SplitButtonControls.SplitButtonItem.SelectPreviousItem(this.activator);
				break;
			case global::System.Windows.Forms.Keys.Right:
				this.activator.UpdateActivePane();
				break;
			case global::System.Windows.Forms.Keys.Down:
				this.activator.ActivateUnderCursor();
				break;
			case global::System.Windows.Forms.Keys.Tab:
				// Shift+Tab and Tab pass opposite directions through `args.Shift`.
				this.activator.MoveToNextPane(args.Shift);
				break;
			}
		}

		public virtual void KeyPress(global::System.Windows.Forms.Control control, global::System.Windows.Forms.KeyPressEventArgs args)
		{
			if (control == null)
			{
				throw new ArgumentNullException(global::Resources2.ResourceStrings.GetString2(0x37B58));
			}
			if (args == null)
			{
				throw new ArgumentNullException(global::Resources2.ResourceStrings.GetString2(0x37B5E));
			}
			// Each typed character is forwarded to the activator as a possible access key.
			this.activator.ActivateByAccessKey(global::SplitButtonControls.SplitButtonItem.GetKeyChar(args));
		}

		public virtual bool KeyUp(global::System.Windows.Forms.Control control, global::System.Windows.Forms.KeyEventArgs args)
		{
			if (control == null)
			{
				throw new ArgumentNullException(global::Resources2.ResourceStrings.GetString2(0x37B58));
			}
			if (args == null)
			{
				throw new ArgumentNullException(global::Resources2.ResourceStrings.GetString2(0x37B5E));
			}
			return false;
		}

		public virtual void GotFocus(global::System.Windows.Forms.Control control)
		{
		}

		public virtual void LostFocus(global::System.Windows.Forms.Control control)
		{
		}

		public global::StyleOwner TrackingChanged
		{
			get
			{
				return this.trackingChanged;
			}
			set
			{
				this.trackingChanged = value;
			}
		}

		public void NotifyTrackingChanged()
		{
			this.RaiseTrackingChanged();
		}

		private global::StackedFocus.StackedWindowActivator GetActivator()
		{
			return this.activator;
		}

		private void PerformClick()
		{
			// `DropDownClosed` fires on every click, before and regardless of whether the
			// drop-down actually closes.
			if (this.DropDownClosed != null)
			{
				this.DropDownClosed(this, EventArgs.Empty);
			}
			// Closing needs auto-close on the drop-down and a visible element; `RaiseClosing` lets
			// handlers veto it through `Cancel`, and an allowed close is reported as
			// `ItemClicked`.
			if (global::SplitButtonControls.SplitButtonItem.GetAutoClose(this.element.GetDropDown()))
			{
				if (global::SplitButtonControls.SplitButtonItem.IsElementVisible(this.element))
				{
					global::System.ComponentModel.CancelEventArgs cancelEventArgs = new CancelEventArgs();
					this.element.RaiseClosing(cancelEventArgs);
					if (!cancelEventArgs.Cancel)
					{
						this.element.CloseDropDown(new global::DropDownCloseArgs(global::System.Windows.Forms.ToolStripDropDownCloseReason.ItemClicked));
					}
				}
			}
			// `UpdateElementState` already raises the notification, so subscribers receive it
			// twice per click.
			this.UpdateElementState();
			this.NotifyTrackingChanged();
		}

		private void RaiseTrackingChanged()
		{
			if (this.trackingChanged != null)
			{
				this.trackingChanged(this, new global::Ui.Layout.BoundsEventArgs(false));
			}
		}

		private void BeginTracking()
		{
			this.tracking = true;
			global::SplitButtonControls.SplitButtonItem.SetTrackingColor(this.element.GetDropDown(), new global::ModelEventArgs(global::SplitButtonControls.SplitButtonItem.GetElementColor(this.element)));
			this.UpdateElementState();
		}

		private void EndTracking()
		{
			this.tracking = false;
			global::SplitButtonControls.SplitButtonItem.SetTrackingColor(this.element.GetDropDown(), new global::ModelEventArgs(global::System.Drawing.Color.Empty));
			this.UpdateElementState();
		}

		private void UpdateElementState()
		{
			global::Styling4.RenderContext elementState;
			// `pressed` matters only while inside or tracking. For example, tracking=true with
			// pressed=false gives Hot, while pressed=true with neither inside nor tracking gives
			// Normal.
			if (this.mouseInside || this.tracking)
			{
				if (this.pressed)
				{
					elementState = global::Styling4.RenderContext.Pressed;
				}
				else
				{
					elementState = global::Styling4.RenderContext.Hot;
				}
			}
			else
			{
				elementState = global::Styling4.RenderContext.Normal;
			}
			this.element.ElementState = elementState;
			// Every state refresh, even one that leaves the state unchanged, notifies tracking
			// subscribers.
			this.NotifyTrackingChanged();
		}

		/// <summary>
		/// Each static helper takes an `object` and casts it; an argument of another type throws
		/// `InvalidCastException`.
		/// </summary>
		internal static global::System.Drawing.Rectangle GetClientRectangle(object hostControl)
		{
			return ((global::Hosting2.HostControl)hostControl).ClientRectangle;
		}

		internal static void ShowDropDownMenu(object activator, object item, bool activate)
		{
			((global::StackedFocus.StackedWindowActivator)activator).ChangeActivePane((global::Panes.DropDownMenuItem)item, activate);
		}

		internal static void UnregisterItem(object activator, object item)
		{
			((global::StackedFocus.StackedWindowActivator)activator).PromotePendingPane((global::Panes.DropDownMenuItem)item);
		}

		internal static void SelectPreviousItem(object activator)
		{
			((global::StackedFocus.StackedWindowActivator)activator).ActivateNearestPane();
		}

		internal static bool TryCloseDropDown(object activator, bool focus)
		{
			return ((global::StackedFocus.StackedWindowActivator)activator).TryFocusPane(focus);
		}

		internal static char GetKeyChar(object args)
		{
			return ((global::System.Windows.Forms.KeyPressEventArgs)args).KeyChar;
		}

		internal static bool GetAutoClose(object dropDown)
		{
			return ((global::DropDownContainer)dropDown).AutoClose;
		}

		internal static bool IsElementVisible(object element)
		{
			return ((global::ItemElement)element).IsVisible();
		}

		internal static global::System.Drawing.Color GetElementColor(object element)
		{
			return ((global::ItemElement)element).Color;
		}

		internal static void SetTrackingColor(object dropDown, object args)
		{
			((global::DropDownContainer)dropDown).OnTrackingColor((global::ModelEventArgs)args);
		}

		/// <summary>
		/// Set on entry and cleared only when the pointer leaves the host control, not into one of
		/// its children.
		/// </summary>
		private bool mouseInside;

		private bool mouseOverClient;

		/// <summary>
		/// True between `BeginTracking` and `EndTracking`; keeps the item Hot without hover.
		/// </summary>
		private bool tracking;

		/// <summary>
		/// Armed by a left press on an enabled element; cleared by a left release or by leaving.
		/// </summary>
		private bool pressed;

		private global::Hosting2.HostControl hostControl;

		private global::StyleOwner trackingChanged;

		private global::ItemElement element;

		private global::StackedFocus.StackedWindowActivator activator;

		/// <summary>
		/// Raised at the start of every click, before any auto-close decision.
		/// </summary>
		public event EventHandler DropDownClosed;
	}
}
