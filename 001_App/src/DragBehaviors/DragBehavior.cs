/*
 * Turns raw mouse, keyboard and focus callbacks for a hosted item into click, right-click,
 * double-click and drag events. A left press captures the mouse and marks a drag area around the
 * press point. Moving outside that area raises DragStarting once, and unless a handler cancels it,
 * each later move raises DropRequested in screen coordinates. A left release raises DragCompleted,
 * while another button, Escape, lost focus or leaving the owner raises DragFinished. The flags
 * isDragging, dragStarted and dragStartRaised carry this state between calls, so the mouse
 * handlers must arrive in press, move, release order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Input.Mouse;

namespace DragBehaviors
{
	public class DragBehavior : Sp0j5faPBX0At5Fjtiv.DropDownItemBase, yFH6nHawXNoCvYX6edk.IDragSource, IKeyboardHandler, dRkvfHax6KgRSoA2kLj.IFocusable
	{
		private bool isMouseOver;

		private bool captureEnabled = true;

		private bool dragStarted;

		private bool dragStartRaised;

		private DateTime lastClickTime;

		/// <summary>
		/// Starts at (-1, -1) until the first move or press supplies a position.
		/// </summary>
		private Point dragLocation = new Point(-1, -1);

		private Hosting2.HostControl owner;

		/// <summary>
		/// No-move zone around the press point; the drag begins only once the pointer leaves it.
		/// </summary>
		private Rectangle dragBounds = Rectangle.Empty;

		private bool isDragging;

		public event EventHandler Click;

		public event EventHandler RightClick;

		public event EventHandler DoubleClicked;

		public event EventHandler<yH69U56mC2cVMGhjM2a.DragStartingEventArgs> DragStarting;

		public event EventHandler<MousePositionEventArgs> DropRequested;

		public event EventHandler<MousePositionEventArgs> DragCompleted;

		public event EventHandler DragFinished;

		public Point DragLocation()
		{
			return dragLocation;
		}

		public bool IsCaptureEnabled()
		{
			return captureEnabled;
		}

		public void SetCaptureEnabled(bool value)
		{
			captureEnabled = value;
		}

		public virtual void MouseEnter(Control control)
		{
			isMouseOver = true;
		}

		public virtual void MouseMove(Control control, Point location)
		{
			dragLocation = location;
			// With capture disabled, moves only record the position and no drag events fire.
			if (IsDragging() && IsCaptureEnabled())
			{
				if (dragStarted)
				{
					OnDropRequested(dragLocation);
				}
				else if (!dragBounds.Contains(dragLocation) && !dragStartRaised)
				{
					dragStartRaised = true;
					Point clientLocation = owner.ClientLocation;
					// Offset of the pointer from the owner's client origin; for example, location
					// (120, 80) with ClientLocation (100, 50) gives (20, 30).
					Point pt = new Point(dragLocation.X - clientLocation.X, dragLocation.Y - clientLocation.Y);
					OnDragStarting(dragLocation, pt, control);
				}
			}
		}

		public virtual bool MouseDown(Control control, Point location, MouseButtons button)
		{
			if (button == MouseButtons.Left)
			{
				control.Capture = true;
				isDragging = true;
				dragStartRaised = false;
				OnClick(EventArgs.Empty);
				// Example: a press at (100, 50) with a DragSize of 4x4 inflates the empty
				// rectangle to (96, 46, 8, 8), so x must reach 104 or fall below 96 to start a
				// drag.
				dragBounds = new Rectangle(location, Size.Empty);
				dragBounds.Inflate(SystemInformation.DragSize);
			}
			else if (button == MouseButtons.Right)
			{
				OnRightClick(EventArgs.Empty);
			}
			// A right press leaves isDragging as it was, so the result reports any drag still in
			// progress.
			return isDragging;
		}

		public virtual void MouseUp(Control control, Point location, MouseButtons button)
		{
			if (isDragging)
			{
				isDragging = false;
				// A release before the pointer left dragBounds ends the press with no drag event.
				if (dragStarted)
				{
					if (button == MouseButtons.Left)
					{
						OnDragCompleted(location);
					}
					else
					{
						OnDragFinished();
					}
				}
			}
		}

		public virtual void MouseLeave(Control control, Hosting2.HostControl target)
		{
			// Leaving for a control inside the owner keeps the drag alive.
			if (!owner.ContainsRecurse(target))
			{
				isMouseOver = false;
				dragLocation = Utilities.ContextChecks.IcAI1atrRFL();
				isDragging = false;
				if (dragStarted)
				{
					OnDragFinished();
				}
			}
		}

		public virtual void DoubleClick(Point location)
		{
		}

		public virtual bool CanStartDrag()
		{
			return false;
		}

		public virtual void KeyDown(Control control, KeyEventArgs e)
		{
		}

		public virtual void KeyPress(Control control, KeyPressEventArgs e)
		{
		}

		public virtual bool KeyUp(Control control, KeyEventArgs e)
		{
			if (control == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(228184));
			}
			if (e != null)
			{
				// Escape releases capture and ends the drag; the return value is then false.
				if (e.KeyCode == Keys.Escape && isDragging)
				{
					control.Capture = false;
					isDragging = false;
					if (dragStarted)
					{
						OnDragFinished();
					}
					// Hover state is recomputed from the live cursor because the cancelled drag
					// may have ended off the item.
					isMouseOver = owner.ClientRectangle.Contains(control.PointToClient(Control.MousePosition));
				}
				return isDragging;
			}
			throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(228190));
		}

		public virtual void GotFocus(Control control)
		{
		}

		public virtual void LostFocus(Control control)
		{
			if (control == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(228184));
			}
			if (isDragging)
			{
				if (dragStarted)
				{
					OnDragFinished();
				}
				else
				{
					// The else branch releases capture only when no drag has started yet.
					control.Capture = false;
					isDragging = false;
				}
				isMouseOver = owner.ClientRectangle.Contains(control.PointToClient(Control.MousePosition));
			}
		}

		public Hosting2.HostControl Owner()
		{
			return owner;
		}

		protected bool IsDragging()
		{
			return isDragging;
		}

		protected void SetDragging(bool value)
		{
			isDragging = value;
		}

		protected virtual void OnClick(EventArgs e)
		{
			if (this.Click != null)
			{
				this.Click(this, e);
			}
			DateTime now = DateTime.Now;
			TimeSpan timeSpan = now - lastClickTime;
			if (timeSpan.TotalMilliseconds < (double)SystemInformation.DoubleClickTime)
			{
				OnDoubleClicked(e);
				// Pushing the stored time back a day keeps a third quick click from counting as a
				// second double-click.
				now = now.AddDays(-1.0);
			}
			lastClickTime = now;
		}

		protected virtual void OnRightClick(EventArgs e)
		{
			if (this.RightClick != null)
			{
				this.RightClick(this, e);
			}
		}

		protected virtual void OnDoubleClicked(EventArgs e)
		{
			if (this.DoubleClicked != null)
			{
				this.DoubleClicked(this, e);
			}
		}

		protected virtual void OnDragStarting(Point location, Point offset, Control control)
		{
			location = ((Control)owner.OwningControl).PointToScreen(location);
			yH69U56mC2cVMGhjM2a.DragStartingEventArgs e = new yH69U56mC2cVMGhjM2a.DragStartingEventArgs(location, offset, control);
			if (DragStarting != null)
			{
				DragStarting(this, e);
			}
			// A cancelled DragStarting leaves dragStarted false, so later moves raise no
			// DropRequested.
			dragStarted = !e.Cancel;
		}

		protected virtual void OnDropRequested(Point location)
		{
			if (DropRequested != null)
			{
				// Converts to screen coordinates only when a handler is attached.
				location = ((Control)owner.OwningControl).PointToScreen(location);
				DropRequested(this, new MousePositionEventArgs(location));
			}
		}

		protected virtual void OnDragCompleted(Point location)
		{
			dragStarted = false;
			if (DragCompleted != null)
			{
				location = owner.OwningControl.PointToScreen(location);
				DragCompleted(this, new MousePositionEventArgs(location));
			}
		}

		protected virtual void OnDragFinished()
		{
			dragStarted = false;
			if (DragFinished != null)
			{
				DragFinished(this, EventArgs.Empty);
			}
		}
	}
}
