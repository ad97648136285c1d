/*
 * A Windows Forms control that draws and takes input for an element tree owned by a host control
 * found up its parent chain. AttachToHost must run first; it stores either a ContainerHost or a
 * ComponentHost, and the private helpers read whichever one is set to get the owner control, the
 * activator and the glyph renderer. Painting draws the parent background and then the CustomPaint
 * handlers, and last renders the child container's element. Mouse and key input goes to the
 * activator, with mouse points mapped into the owner's client space. A window hit-test message is
 * answered through the HitTest event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using HitTestEvents;
using Container.Controls;
using Core3;
using PaintContexts;
using Drawing2;
using Hosting2;
using qFcfhIM0CeFZWtHYayy;
using Resources2;
using Ui.Layout;
using Navigator;
using Site;

namespace App.Rendering3
{
	[ToolboxItem (false)]
	public class CustomPaintControl : Control
	{
		/// <summary>
		/// Looked up by reflection on the first paint that needs it and shared by all instances; it
		/// is set back to null when a call fails, so the next paint looks it up again.
		/// </summary>
		private static MethodInfo paintBackgroundMethod;

		private PaintEventHandler customPaint;

		public event PaintEventHandler CustomPaint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// The add is lock-free: it builds the combined delegate from a snapshot, and
				// CompareExchange stores it only if the field still holds that snapshot. If
				// another thread changed the field in between, the loop retries with the new
				// value, so no subscription is lost.
				PaintEventHandler current = customPaint;
				PaintEventHandler previous;
				do
				{
					previous = current;
					PaintEventHandler combined = (PaintEventHandler)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange<PaintEventHandler>(ref customPaint, combined, previous);
				} while (current != previous);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				// This is the same compare-and-retry loop as in add, using Delegate.Remove.
				PaintEventHandler current = customPaint;
				PaintEventHandler previous;
				do
				{
					previous = current;
					PaintEventHandler reduced = (PaintEventHandler)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange<PaintEventHandler>(ref customPaint, reduced, previous);
				} while (current != previous);
			}
		}

		public event EventHandler<HitTestEventArgs> HitTest
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
			// This uses the same lock-free compare-and-retry pattern as CustomPaint.
			EventHandler<HitTestEventArgs> current = hitTest;
			EventHandler<HitTestEventArgs> previous;
			do
			{
				previous = current;
				EventHandler<HitTestEventArgs> combined = (EventHandler<HitTestEventArgs>) Delegate.Combine(previous, value);
				current = Interlocked.CompareExchange<EventHandler<HitTestEventArgs>>(ref hitTest, combined, previous);
			}
			while (current != previous);
		}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
			EventHandler<HitTestEventArgs> current = hitTest;
			EventHandler<HitTestEventArgs> previous;
			do
			{
				previous = current;
				EventHandler<HitTestEventArgs> reduced = (EventHandler<HitTestEventArgs>) Delegate.Remove(previous, value);
				current = Interlocked.CompareExchange<EventHandler<HitTestEventArgs>>(ref hitTest, reduced, previous);
			}
			while (current != previous);
		}
		}

		private EventHandler<HitTestEventArgs> hitTest;


		private ContainerHost containerHost;

		private ComponentHost componentHost;

		private Control OwnerControl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// A ContainerHost is checked first. AttachToHost only ever sets one of the two
				// fields, so the order only matters if both were set some other way.
				if (containerHost != null)
					return containerHost;
				if (componentHost != null)
					return componentHost;
				return null;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ActivatorBase GetActivator()
		{
			if (containerHost != null)
				return containerHost.OJ109mOkV7R();
			if (componentHost != null)
				return componentHost.iMG7DKNb36e();
			return null;
		}


		private ControlContainer childContainer;

		public ControlContainer ChildContainer
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return childContainer;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				childContainer = value;
			}
		}

		private GlyphRenderer CurrentGlyphRenderer
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (containerHost != null)
					return (GlyphRenderer)((BaseInputControl)containerHost).Ou806sZ67qV;
				if (componentHost != null)
					return componentHost.juC7DNGQQBA;
				return null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AttachToHost(Control a)
		{
			// Walks up from the given control and keeps the first ContainerHost or ComponentHost
			// it meets, clearing the other field. If no ancestor matches, both fields keep their
			// earlier values.
			while (a != null)
			{
				if (a is ContainerHost)
				{
					containerHost = (ContainerHost)a;
					componentHost = null;
					return;
				}
				if (a is ComponentHost)
				{
					containerHost = null;
					componentHost = (ComponentHost)a;
					return;
				}
				a = a.Parent;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnPaint(PaintEventArgs a)
		{
			if (IsDisposed)
				return;
			// OwnerControl is read here without a null check, so a host must have been attached
			// before the first paint.
			if (Disposing || OwnerControl.IsDisposed)
				return;
			// The order sets the layering: the parent background is drawn first, then the
			// CustomPaint handlers, and last the child element over both.
			if (DrawParentBackground)
				PaintParentBackground(a);
			if (customPaint != null)
				customPaint(this, a);
			PaintContext paintContext = new PaintContext(GetActivator(), this, OwnerControl, a.Graphics, a.ClipRectangle, CurrentGlyphRenderer);
			// The finally block disposes the paint context even if Render throws.
			try
			{
				((HostControl)childContainer.GetChildElement()).Render(paintContext);
			}
			finally
			{
				if (paintContext != null)
					((IDisposable)paintContext).Dispose();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnDoubleClick(EventArgs a)
		{
			if (!IsDisposed && !Disposing && !OwnerControl.IsDisposed && GetActivator() != null)
				GetActivator().DoubleClick(PointToClient(Control.MousePosition));
			base.OnDoubleClick(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMouseMove(MouseEventArgs a)
		{
			if (!IsDisposed && !Disposing && !OwnerControl.IsDisposed && GetActivator() != null)
			{
				// The point goes from this control's client space to the owner's client space by
				// way of screen coordinates. For example, if this control sits at (10,20) in the
				// owner, a mouse at (5,5) becomes (15,25). The activator gets both the mapped
				// event and the original local point.
				Point clientPoint = OwnerControl.PointToClient(PointToScreen(new Point(a.X, a.Y)));
				GetActivator().MouseMove(new MouseEventArgs(a.Button, a.Clicks, clientPoint.X, clientPoint.Y, a.Delta), new Point(a.X, a.Y));
			}
			base.OnMouseMove(a);
		}

		public bool DrawParentBackground
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return drawParentBackground;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				drawParentBackground = value;
			}
		}

		private bool drawParentBackground;

		public bool NoFocusOnClick
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return noFocusOnClick;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				noFocusOnClick = value;
			}
		}

		private bool noFocusOnClick;

		private StyleOwner style;

		public StyleOwner Style
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return style;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnKeyDown(KeyEventArgs a)
		{
			if (!IsDisposed && !Disposing && !OwnerControl.IsDisposed && GetActivator() != null)
				GetActivator().KeyDown(a);
			base.OnKeyDown(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnKeyPress(KeyPressEventArgs a)
		{
			if (!IsDisposed && !Disposing && !OwnerControl.IsDisposed && GetActivator() != null)
				GetActivator().KeyPress(a);
			base.OnKeyPress(a);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnKeyUp(KeyEventArgs a)
		{
			if (!IsDisposed && !Disposing && !OwnerControl.IsDisposed && GetActivator() != null)
				GetActivator().KeyUp(a);
			base.OnKeyUp(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnNeedPaint(object a, BoundsEventArgs b)
		{
			// The resource string is passed as the exception's parameter name.
			if (b == null)
				throw new ArgumentNullException(ResourceStrings.GetString2(228190));
			if (!IsHandleCreated)
				return;
			// Empty bounds mean the whole control needs repainting. Otherwise only the given
			// rectangle is invalidated. In both cases child controls are invalidated too.
			if (!b.GetBounds().IsEmpty)
				Invalidate(b.GetBounds(), true);
			else
				Invalidate(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMouseDown(MouseEventArgs a)
		{
			if (!IsDisposed && !Disposing && !OwnerControl.IsDisposed)
			{
				if (GetActivator() != null)
				{
					// This uses the same owner-space mapping as OnMouseMove.
					Point clientPoint = OwnerControl.PointToClient(PointToScreen(new Point(a.X, a.Y)));
					GetActivator().MouseDown(new MouseEventArgs(a.Button, a.Clicks, clientPoint.X, clientPoint.Y, a.Delta), new Point(a.X, a.Y));
				}
				// Focus goes to the owner, not this control, and only when the owner can take
				// focus, does not already hold it, and NoFocusOnClick is false.
				if (!OwnerControl.ContainsFocus && OwnerControl.CanSelect && !NoFocusOnClick)
					OwnerControl.Focus();
			}
			base.OnMouseDown(a);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMouseUp(MouseEventArgs a)
		{
			if (!IsDisposed && !Disposing && !OwnerControl.IsDisposed && GetActivator() != null)
			{
				Point clientPoint = OwnerControl.PointToClient(PointToScreen(new Point(a.X, a.Y)));
				GetActivator().MouseUp(new MouseEventArgs(a.Button, a.Clicks, clientPoint.X, clientPoint.Y, a.Delta), new Point(a.X, a.Y));
			}
			base.OnMouseUp(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMouseLeave(EventArgs a)
		{
			if (!IsDisposed && !Disposing && !OwnerControl.IsDisposed && GetActivator() != null)
				GetActivator().MouseLeave(a);
			base.OnMouseLeave(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PaintParentBackground(PaintEventArgs a)
		{
			Control parent = this.Parent;
			if (parent == null)
				return;
			// The non-public Control method is found by its parameter list (PaintEventArgs,
			// Rectangle, bool) and a name held in the resource string table.
			if (paintBackgroundMethod == null)
			{
				paintBackgroundMethod = typeof(Control).GetMethod(ResourceStrings.GetString2(243064), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod, null, CallingConventions.HasThis, new Type[]
				{
					typeof(PaintEventArgs), 
					typeof(Rectangle), 
					typeof(bool)
				}, null);
			}
			try
			{
				// The call is made on this control and covers the whole client rectangle. For the
				// bool parameter, reflection passes its default value in place of null.
				paintBackgroundMethod.Invoke(this, new object[3]
				{
					a,
					ClientRectangle,
					null
				});
			}
			catch
			{
				// Any failure is swallowed, so that part of the background is left undrawn.
				// Clearing the cache makes the next paint try the lookup again.
				paintBackgroundMethod = null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void WndProc(ref Message message)
		{
			if (message.Msg == 132)
			{
				// Point's int constructor splits LParam: the low 16 bits become X and the high 16
				// bits become Y, giving a screen point that is then mapped to client coordinates.
				Point screenPoint = new Point((int)message.LParam.ToInt64());
				HitTestEventArgs hitTestArgs = new HitTestEventArgs(PointToClient(screenPoint));
				OnHitTest(hitTestArgs);
				// If the handlers leave Cancel false, the result comes from the event args and
				// default processing is skipped. If Cancel is set, the message falls through to
				// base.WndProc.
				if (!hitTestArgs.Cancel)
				{
					message.Result = hitTestArgs.oeK7z8iPWKl();
					return;
				}
			}
			base.WndProc(ref message);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnHitTest(HitTestEventArgs e)
		{
			if (hitTest != null)
				hitTest(this, e);
		}
	}
}
