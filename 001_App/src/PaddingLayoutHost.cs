/// <summary>
/// Wraps a WinForms control with padding for the layout system. GetPreferredSize asks the control
/// for its size within the context bounds and adds the padding on each axis. Layout takes the
/// context bounds as the client rectangle and stores them, reduced by the padding, in Bounds.
/// </summary>
public class PaddingLayoutHost : App.Layout.LayoutControl {

	private System.Windows.Forms.Control control;
	private System.Drawing.Rectangle bounds;
	private System.Windows.Forms.Padding padding;
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override string ToString() {
		return string.Concat((object)Resources2.ResourceStrings.GetString2(276978), (object)DisplayName);
	}

	public System.Windows.Forms.Padding Padding {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return padding;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set {
			padding = value;
		}
	}

	public System.Drawing.Rectangle Bounds {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return bounds;
		}
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override System.Drawing.Size GetPreferredSize(LayoutContext context) {
		// Example: a control preferring 100x20 with padding 5 on every side gives 110x30; with no
		// control, only the padding is returned.
		System.Drawing.Size size = control != null ? control.GetPreferredSize(GetElementBounds(context).Size) : System.Drawing.Size.Empty;
		return new System.Drawing.Size(size.Width + Padding.Horizontal, size.Height + Padding.Vertical);
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void Layout(LayoutContext context) {
		// The context bounds are kept unpadded as the client rectangle, while Bounds receives a
		// copy narrowed by Deflate using the padding and horizontal orientation.
		ClientRectangle = context.GetBounds();
		bounds = ClientRectangle;
		bounds = ApplyPadding(System.Windows.Forms.Orientation.Horizontal, bounds, Padding);
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static System.Drawing.Rectangle GetElementBounds(object context) { return ((LayoutContext)context).GetBounds(); }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static System.Drawing.Rectangle ApplyPadding(System.Windows.Forms.Orientation orientation, System.Drawing.Rectangle rectangle, System.Windows.Forms.Padding padding) { return Utilities.ContextChecks.Deflate(orientation, rectangle, padding); }
}
