/*
 * Groups a background, a border and a content style into one panel appearance. The panel counts as
 * default only when all three parts are, can copy all three from another component, and applies
 * them to a render context. Each part is reached through a typed property for the designer and
 * through a hidden interface property. Static helpers cast plain objects to the matching part
 * before acting on it, and the ShouldSerialize methods let designer serialization skip any part
 * still at its defaults.
 */
using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Threading.Tasks;
using Rendering.Borders;
using StyleParts;
using ContentSettings;
namespace App.Styling3 {
	/// <summary>
	/// Each part object is reached only through a get-only property, so outside code edits a part
	/// in place and cannot swap it for another.
	/// </summary>
	public class StyledPanel : Widgets2.AppearanceBase, ComponentBase {
		private BorderStyle2 border;
		private BackgroundStyle back;
		private ContentStyle content;
		[System.ComponentModel.Browsable(false)]
		public override bool IsDefault { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return Back.IsDefault && IsDefaultValue(Border) && Content.IsDefault; } }
		/// <summary>
		/// Reads the source's parts through its interface properties, so any ComponentBase can be
		/// the source. The background is cast to IBackgroundStyle before copying, and the parts are
		/// copied in the order background, border, content.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public  void CopyFrom (ComponentBase a) { back.CopyFrom ((BackgroundProperties.IBackgroundStyle) GetBackgroundElement (a)); border.CopyFrom (a.BorderInfo); content.CopyFrom (a.ContentInfo); }
		/// <summary>
		/// Applies background, then border, then content to the same context. The first two go
		/// through the static helpers, which cast the fields to their concrete types.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public  void NotifyChanged (Styling4.RenderContext a) { NotifyBackground (back, a); NotifyBorder (border, a); content.Apply (a); }
		/// <summary>
		/// The designer finds ShouldSerializeBack, ShouldSerializeBorder and ShouldSerializeContent
		/// by name through reflection. It writes the matching property only when that method
		/// returns true, that is, when the part differs from its default.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private  bool ShouldSerializeBack () { return !IsDefaultValue (back); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private  bool ShouldSerializeBorder () { return !IsDefaultValue (border); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private  bool ShouldSerializeContent () { return !content.IsDefault; }
		/// <summary>
		/// The three interface-facing properties return the same objects as Back, Border and
		/// Content. They are hidden from the property grid and from serialization, so each part is
		/// shown and saved only once.
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.ComponentModel.Browsable(false)]
		public BackgroundProperties.IBackgroundStyle BackgroundInfo { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return Back; } }
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public BorderStyles.SeparatorInfo BorderInfo { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return Border; } }
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public ContentStyles2.ContentHandle ContentInfo { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return Content; } }
		/// <summary>
		/// Ignores the sender and passes the new flag straight to RaiseChanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected  void OnDefaultChanged (object a, bool b) { RaiseChanged (b); }
		/// <summary>
		/// Casts both arguments, so an object that is not an AppearanceBase, or an owner that is
		/// not a StyleOwner, throws InvalidCastException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SetOwner(object a, object b){((Widgets2.AppearanceBase)a).Owner = (Site.StyleOwner)b;}
		/// <summary>
		/// Content visibility makes the designer save the settings inside the background object
		/// rather than assign a new object, which suits a get-only property.
		/// </summary>
		[System.ComponentModel.Category("Visuals")]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
		[System.ComponentModel.Description("Overrides for defining background appearance.")]
		[AppearanceAttribute]
		 public BackgroundStyle Back{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get{return back;}}
		[System.ComponentModel.Category("Visuals")]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
		[System.ComponentModel.Description("Overrides for defining border appearance.")]
		[AppearanceAttribute]
		 public BorderStyle2 Border{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get{return border;}}
		[System.ComponentModel.Category("Visuals")]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
		[System.ComponentModel.Description("Overrides for defining content appearance.")]
		[AppearanceAttribute]
		 public ContentStyle Content{[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get{return content;}}
		/// <summary>
		/// These helpers take object so callers need no cast. A null argument passes the cast and
		/// then throws NullReferenceException on member access, and an argument of the wrong type
		/// throws InvalidCastException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetBorderElement(object a){return ((ComponentBase)a).BorderInfo;}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetContentElement(object a){return ((ComponentBase)a).ContentInfo;}
		/// <summary>
		/// Reads IsDefault through the AppearanceBase view of the part; ShouldSerializeBack and
		/// ShouldSerializeBorder use this same test.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool IsDefaultValue (object a){return ((Widgets2.AppearanceBase)a).IsDefault;}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetBackgroundElement(object a){return ((ComponentBase)a).BackgroundInfo;}
		/// <summary>
		/// Casts to the concrete style before calling Apply, so passing a border to
		/// NotifyBackground fails with InvalidCastException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void NotifyBackground (object a, Styling4.RenderContext b) { ((BackgroundStyle)a).Apply (b); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void NotifyBorder (object a, Styling4.RenderContext b) { ((BorderStyle2)a).Apply (b); }
	}
}
