/*
 * Holds three style parts (background, border and content) and exposes them as one appearance.
 * ApplyAppearance copies each part from another IAppearance, and Draw applies all three to one
 * render context in the fixed order background, border, content. The designer writes a part only
 * when it differs from its default, and IsDefault is true only when all three parts are. Style
 * changes reach listeners through OnStyleChanged, which forwards to RaiseChanged.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Windows;
using System.Runtime.CompilerServices;
using System.IO.Compression;
using System.Management;
using System.Web.Services.Protocols;
using System.Security.Cryptography;
using System.Xml.Serialization;
using CbFlt3Net;
using ControlStyling;
using Widgets2;
using ElementKinds;
using Rendering.Borders;
using ContentSettings;


namespace ControlStyling
{
	public class ControlAppearance : AppearanceBase , IAppearance
	{
		/// <summary>
		/// Copies into the existing part objects instead of reassigning the fields, so the objects
		/// returned by Back, Border and Content stay the same after the call.
		/// </summary>
		public void ApplyAppearance(IAppearance source)
		{
			back.CopyFrom(source.BackAppearance);
			border.CopyFrom(source.BorderAppearance);
			content.CopyFrom(source.ContentAppearance);
		}

		public void Draw(Styling4.RenderContext state)
		{
			back.Apply(state);
			border.Apply(state);
			content.Apply(state);
		}

		private BackgroundStyle back;

		[System.ComponentModel.Category("Visuals")]
		[Appearance]
		[System.ComponentModel.Description("Overrides for defining background appearance.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		public BackgroundStyle Back
		{get {return back;}}

		/// <summary>
		/// The Windows Forms designer finds this method by name for the Back property; returning
		/// false leaves Back out of the generated code.
		/// </summary>
		private bool ShouldSerializeBack()
		{
			return !(back.IsDefault);
		}

		[Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public BackgroundProperties.IBackgroundStyle BackAppearance
		{get {return Back;}}

		private BorderStyle2 border;

		[Appearance]
		[System.ComponentModel.Category("Visuals")]
		[System.ComponentModel.Description("Overrides for defining border appearance.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		public BorderStyle2 Border
		{get {return border;}}

		private bool ShouldSerializeBorder()
		{
			return !(border.IsDefault);
		}

		[Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public BorderStyles.SeparatorInfo BorderAppearance
		{get {return Border;}}

		private ContentStyle content;

		[System.ComponentModel.Category("Visuals")]
		[Appearance]
		[System.ComponentModel.Description("Overrides for defining content appearance.")]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
		public ContentStyle Content
		{get {return content;}}

		private bool ShouldSerializeContent()
		{
			return !(content.IsDefault);
		}

		[Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ContentStyles2.ContentHandle ContentAppearance
		{get {return Content;}}

		[System.ComponentModel.Browsable(false)]
		public override bool IsDefault
		{
			get {
				return (back.IsDefault && border.IsDefault && content.IsDefault);
			}
		}
		
		/// <summary>
		/// Drops the sender and passes only the flag on to RaiseChanged.
		/// </summary>
		protected void OnStyleChanged(object sender, bool value)
		{
			RaiseChanged(value);
		}
	}
}
