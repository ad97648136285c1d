/*
 * Hosts a custom-painted WinForms control inside a layout tree and lays out one child element
 * within it. GetPreferredSize first attaches the hosted control to the layout context's owner
 * control, then measures the child. Layout places the hosted control at this element's location
 * and size, copies visibility and enabled state onto it, and hands the child a bounds rectangle
 * shifted by ContentOffset. ViewFromPoint maps hit tests into the child's coordinates, and Dispose
 * detaches the hosted control and disposes the child.
 */
namespace Container.Controls
{


public class ControlContainer : BaseControl {

	/// <summary>
	/// Native control that paints this element; its visibility follows the Visible property and its
	/// bounds are set in Layout.
	/// </summary>
	private App.Rendering3.CustomPaintControl hostedControl;
	/// <summary>
	/// Single nested element laid out inside the hosted control's area; it is disposed together
	/// with this container.
	/// </summary>
	private Hosting2.HostControl childElement;
	/// <summary>
	/// Top-left origin handed to the child during Layout; the child's size is this element's client
	/// size.
	/// </summary>
	private System.Drawing.Point contentOffset;
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected override void Dispose(bool disposing) {
		if(disposing) {
			// The field is cleared before removal, so a repeated Dispose call skips this branch.
			// Any exception from removal is swallowed, so the child element and the base class are
			// still disposed.
			if(hostedControl != null) {
				try {
					App.Rendering3.CustomPaintControl control = hostedControl;
					hostedControl = null;
					Utilities.ContextChecks.RemoveFromParent(control);
				} catch {}
			}
			if(childElement != null) {
				DisposeElement(childElement);
				childElement = null;
			}
		}
		base.Dispose(disposing);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override string ToString() {
		// Builds the display text from two resource strings interleaved with the display name and
		// the client location.
		object[] parts = new object[4];
		parts[0] = Resources2.ResourceStrings.GetString2(276902);
		parts[1] = DisplayName;
		parts[2] = Resources2.ResourceStrings.GetString2(276942);
		parts[3] = ClientLocation;
		return (string)ConcatStrings(parts);
	}
	
	public override bool Visible {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return base.Visible;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set {
			// Only a real change is pushed to the hosted control, so setting the same value twice
			// does no work on it.
			if(base.Visible != value) {
				base.Visible = value;
				if(hostedControl != null) {
					hostedControl.Visible = value;
				}
			}
		}
	}

	public System.Drawing.Point ContentOffset {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return contentOffset;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set {
			contentOffset = value;
		}
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public Hosting2.HostControl GetChildElement() {
		return childElement;
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public App.Rendering3.CustomPaintControl GetHostedControl() {
		return hostedControl;
	}
	
	/// <summary>
	/// These accessors forward to the hosted control and expect one to be present; with none they
	/// fail with a null reference.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public StyleOwner GetHostedControlState() {
		return hostedControl.GetState();
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public bool IsHostedControlVisible() {
		return hostedControl.IsShown();
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public void SetHostedControlVisible(bool value) {
		hostedControl.SetShown(value);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public bool IsHostedControlEnabled() {
		return hostedControl.IsActive();
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public void SetHostedControlState(bool value) {
		SetHostedFlag(hostedControl, value);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public void AddControl(System.Windows.Forms.Control control) {
		// Detaching first lets a control move here from any other parent, after which it becomes a
		// child of the hosted control.
		Utilities.ContextChecks.RemoveFromParent(control);
		Utilities.ContextChecks.AddChild(hostedControl, control);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override System.Drawing.Size GetPreferredSize(LayoutContext context) {
		if(context == null) {
			throw new System.ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
		}
		// Without a hosted control there is nothing to measure, so the size is empty and the child
		// is not consulted.
		if(hostedControl == null) {
			return System.Drawing.Size.Empty;
		}
		// The hosted control must sit under the context's owner control before measuring, so it is
		// reparented here if needed. The result is the child's own preferred size, and empty when
		// there is no child.
		EnsureHostedControlParent(context.GetOwnerControl());
		using(LayoutScope scope = new LayoutScope(context, hostedControl))
		{
			if(childElement != null) {
				return GetElementPreferredSize(childElement, context);
			}
		}
		return System.Drawing.Size.Empty;
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void Layout(LayoutContext context) {
		if(context == null) {
			throw new System.ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
		}
		if(hostedControl == null) {
			return;
		}
		using(LayoutScope scope = new LayoutScope(context, hostedControl))
		{
			// This element takes the full incoming bounds as its client rectangle before anything
			// is positioned.
			SetElementClientRectangle(this, context.GetBounds());
			// While layout is suspended the hosted control keeps its old bounds and state, but the
			// child is still laid out below.
			if(!IsLayoutSuspended(GetLayoutState(context)) && hostedControl != null) {
				// Example: a location of (10,20) and a client size of 200x100 place the hosted
				// control at (10,20) with that size.
				hostedControl.SetBounds(GetElementLocation(this).X, GetElementLocation(this).Y, ClientWidth, ClientHeight);
				SetControlVisible(hostedControl, Visible);
				SetControlEnabled(hostedControl, GetElementEnabled(this));
				InvalidateControl(hostedControl);
			}
			// The child sees ContentOffset as its origin; an offset of (5,5) with a client size of
			// 200x100 gives it (5,5,200,100). Afterwards the context bounds are set back to this
			// element's client rectangle, so later users of the context see the rectangle that was
			// passed in.
			context.SetBounds(new System.Drawing.Rectangle(ContentOffset, ClientSize));
			if(childElement != null) {
				childElement.Layout(context);
			}
			context.SetBounds(ClientRectangle);
		}
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override Hosting2.HostControl ViewFromPoint(System.Drawing.Point point) {
		// With no child, or a point outside this element's rectangle, the result is null. Example:
		// a location of (10,20) and a point of (15,30) pass (5,10) to the child.
		if(childElement != null) {
			System.Drawing.Rectangle bounds = GetElementRectangle(this);
			if(bounds.Contains(point)) {
				return childElement.ViewFromPoint(new System.Drawing.Point(point.X - ClientLocation.X, point.Y - GetElementLocation(this).Y));
			}
		}
		return null;
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private void EnsureHostedControlParent(System.Windows.Forms.Control parent) {
		if(hostedControl == null) {
			return;
		}
		// This is a reference comparison; nothing changes when the control already belongs to this
		// parent.
		if((object)parent == GetControlParent(hostedControl)) {
			return;
		}
		// Parking the control at minus its own width and height keeps it outside the new parent's
		// visible area until Layout gives it real bounds; an 80x24 control goes to (-80,-24).
		hostedControl.Location = new System.Drawing.Point(-hostedControl.Width, -hostedControl.Height);
		Utilities.ContextChecks.AddChild(parent, hostedControl);
		AddHostedControl(hostedControl, parent);
	}
	/// <summary>
	/// The helpers below take object arguments and cast them to the expected type, so a wrong type
	/// throws InvalidCastException at the call.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetOwningControl(object element, object control) { ((Hosting2.HostControl)element).OwningControl = (System.Windows.Forms.Control)control; }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void DisposeElement(object element) { ((Hosting2.HostControl)element).Dispose(); }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object ConcatStrings(object parts) { return string.Concat((object[])parts); }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetHostedFlag(object control, bool value) { ((App.Rendering3.CustomPaintControl)control).SetFlag(value); }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static System.Drawing.Size GetElementPreferredSize(object element, object context) { return ((Hosting2.HostControl)element).GetPreferredSize((LayoutContext)context); }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetElementClientRectangle(object element, System.Drawing.Rectangle rectangle) { ((Hosting2.HostControl)element).ClientRectangle = rectangle; }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetLayoutState(object provider) { return ((LayoutProvider)provider).GetState(); }
	/// <summary>
	/// Layout counts as suspended when the provider's state object reports it.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool IsLayoutSuspended(object state) { return ((Core3.ActivatorBase)state).IsSuspended(); }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static System.Drawing.Point GetElementLocation(object element) { return ((Hosting2.HostControl)element).ClientLocation; }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetControlVisible(object control, bool value) { ((System.Windows.Forms.Control)control).Visible = value; }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static bool GetElementEnabled(object element) { return ((Hosting2.HostControl)element).Enabled; }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void SetControlEnabled(object control, bool value) { ((System.Windows.Forms.Control)control).Enabled = value; }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void InvalidateControl(object control) { ((System.Windows.Forms.Control)control).Invalidate(); }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static System.Drawing.Rectangle GetElementRectangle(object element) { return ((Hosting2.HostControl)element).ClientRectangle; }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static object GetControlParent(object control) { return ((System.Windows.Forms.Control)control).Parent; }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static void AddHostedControl(object control, object parent) { ((App.Rendering3.CustomPaintControl)control).AttachTo((System.Windows.Forms.Control)parent); }
}

}
