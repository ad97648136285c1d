/*
 * Holds three appearance parts (background, border and content) and exposes them to designer
 * serialization and to rendering. UpdateVisual copies each part from another
 * StyleParts.ComponentBase, reading its layers through static helpers that cast the source.
 * RenderLayers then draws back, border and content in that fixed order. The object counts as
 * default only when all three parts are default.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Shell.Framing
{
	public partial class StyledBorder : Widgets2.AppearanceBase, StyleParts.ComponentBase
	{
	
		/// <summary>
		/// Chains to the two-argument constructor with a null style owner, then logs through
		/// Diagnostics2.Startup2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] public StyledBorder (StyleParts.ComponentBase a):this(a,(HitTestEvents.StyleOwner)null)
		{
			Diagnostics2.Startup2.Log();
		}
		
		private sONFk89NmDLYxOF0Ihl.BackgroundStyle back;
		private JVAMwMpVXLsMswK9GOT.BorderStyle2 border;
		private O19LX1jVrehcKtXgqi6.ContentSpec content;
		#region IsDefault
		/// <summary>
		/// Stops at the first part that is not default. Content is checked through IsDefaultValue,
		/// which casts it to Widgets2.AppearanceBase, so a content spec of another type throws.
		/// </summary>
		[Browsable(false)]public override bool IsDefault
		{[MethodImpl(MethodImplOptions.NoInlining)]get{return Back.IsDefault && Border.IsDefault && IsDefaultValue(Content);}}
		#endregion
		#region Methods
		/// <summary>
		/// Copies into the existing part objects instead of replacing them, so references obtained
		/// from Back, Border and Content stay current. IsLayoutReady returns true, so the
		/// background copy always runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]public void UpdateVisual(StyleParts.ComponentBase a)
		{
			if (IsLayoutReady())
			    SetBackgroundBrush(back,a.BackLayer());
			border.CopyFrom(a.BorderLayer());
			// GetContentLayer returns object, so this cast is checked at run time and throws if
			// the source layer is not a ContentHandle.
			content.CopyFrom((lab06bjtM8oFEsgCTPT.ContentHandle)GetContentLayer(a));
		}
[MethodImpl(MethodImplOptions.NoInlining)]public void RenderLayers(Styling4.RenderContext a)
		{
			back.Render(a);
			// IsOverflowing returns false, so the border is drawn on every call.
			if(!IsOverflowing())
			    border.Render(a);
			content.Render(a);
		}
		#endregion
		#region Properties
		[Category("Visuals")]
		[Description("Overrides for defining background appearance.")]
		[TrackParts.AppearanceAttribute]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public sONFk89NmDLYxOF0Ihl.BackgroundStyle Back
		{[MethodImpl(MethodImplOptions.NoInlining)]get{return back;}}
		/// <summary>
		/// The designer finds this method by its ShouldSerialize name. Returning false keeps an
		/// unchanged background out of generated code.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private bool ShouldSerializeBack()
		{return !back.IsDefault;}
		/// <summary>
		/// Returns the same object as Back under its interface type. It is hidden from the property
		/// grid and the serializer so the part is not persisted twice.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public BackgroundProperties.IBackgroundStyle BackLayer
		{[MethodImpl(MethodImplOptions.NoInlining)]get{return Back;}}
		[Category("Visuals")]
		[Description("Overrides for defining border appearance.")]
		[TrackParts.AppearanceAttribute]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public JVAMwMpVXLsMswK9GOT.BorderStyle2 Border
		{[MethodImpl(MethodImplOptions.NoInlining)]get{return border;}}
		[MethodImpl(MethodImplOptions.NoInlining)]private bool ShouldSerializeBorder()
		{return !border.IsDefault;}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public lmfQ1MjPBWJFOOjac78.SeparatorInfo BorderLayer
		{[MethodImpl(MethodImplOptions.NoInlining)]get{return Border;}}
		[Category("Visuals")]
		[Description("Overrides for defining content appearance.")]
		[TrackParts.AppearanceAttribute]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public O19LX1jVrehcKtXgqi6.ContentSpec Content
		{[MethodImpl(MethodImplOptions.NoInlining)]get{return content;}}
		[MethodImpl(MethodImplOptions.NoInlining)]private bool ShouldSerializeContent()
		{return !content.IsDefault;}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public lab06bjtM8oFEsgCTPT.ContentHandle ContentLayer
		{[MethodImpl(MethodImplOptions.NoInlining)]get{return Content;}}
		#endregion
		/// <summary>
		/// The first argument is ignored, and only the flag reaches SetEnabled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]protected void SetEnabledState(object a,bool b)
		{
			SetEnabled(b);
		}
		#region Helpers
		[MethodImpl(MethodImplOptions.NoInlining)] internal static bool IsLayoutReady(){return true;}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static bool IsOverflowing(){return false;}
		/// <summary>
		/// These helpers take object and cast it, so a wrong argument type throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object GetBackBinding(object a){return ((StyleParts.ComponentBase)a).BackLayer();}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object GetBorderLayer(object a){return ((StyleParts.ComponentBase)a).BorderLayer();}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object GetContentLayer(object a){return((StyleParts.ComponentBase)a).ContentLayer();}
		[MethodImpl(MethodImplOptions.NoInlining)] internal static bool IsDefaultValue(object a){return ((Widgets2.AppearanceBase)a).IsDefault;}
		/// <summary>
		/// Here a is the destination background and b the source copied into it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static void SetBackgroundBrush(object a,object b){((sONFk89NmDLYxOF0Ihl.BackgroundStyle)a).CopyFrom((BackgroundProperties.IBackgroundStyle)b);}
		#endregion
	}
}
