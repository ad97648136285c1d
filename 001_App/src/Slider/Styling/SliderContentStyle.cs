/*
 * Extends a background node with content style overrides and exposes the detail style's content
 * kind for code access. Construction chains to another constructor with the render arguments
 * passed twice, then calls a logging startup hook. IsDefault is true only when both the inherited
 * background state and the content overrides are at default.
 */
using System.ComponentModel;
using HitTestEvents;
using ContentModel2;
using Diagnostics2;
using Eventing;
using TrackParts;
using ContentSettings;
using Painting2;
using Widgets2;
using ContentStyles2;
using Site;

namespace Slider.Styling {
	public partial class SliderContentStyle : BackNode {
		private ContentStyle _Content;
		private DetailStyle _Style;

		public SliderContentStyle(RenderArgs args, StyleOwner owner) : this(args, args, owner) {
			InitializeHooks();
		}

		[Browsable(false)]public override bool IsDefault => base.IsDefault && _Content.IsDefault;

		/// <summary>Gets overrides for defining content appearance.</summary>
		[Category("Visuals"), Appearance, Description("Overrides for defining content appearance."), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]public ContentStyle Content => _Content;
		private bool ShouldSerializeContent() => !Content.IsDefault;

		/// <summary>
		/// Returns the same Content object typed as ContentHandle. It is hidden from the designer
		/// and not serialized, so saved designer output holds no second copy.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Advanced)]public ContentHandle ContentAlias => Content;
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Advanced)]public ContentKind HostStyle {
			get {
				return _Style.Style;
			}

			set {
				_Style.Style = value;
			}
		}

		internal static void InitializeHooks() {
			Startup2.Log();
		}

		internal static bool IsContentDefault(object style) => ((AppearanceBase)style).IsDefault;

		internal static ContentKind GetHostStyle(object style) => ((DetailStyle)style).Style;

		internal static void SetHostStyle(object style, ContentKind value) {
			((DetailStyle)style).Style = value;
		}
	}
}
