/*
 * Groups a background, a border and a content style object with three style holders into one
 * appearance component, shown to the designer as Back, Border and Content. Callers pick a preset
 * through SetStyles, either directly or by mapping a PageState or DisplayMode to the members of
 * the same name in the three style enums, which land in the holders' Style properties. ApplyFill
 * and ApplyAppearance each pass their argument to all three parts in a fixed order: back, then
 * border, then content. The static helpers cast their object arguments to concrete types, so a
 * mismatched argument throws InvalidCastException.
 */
using System.ComponentModel;
using Widgets2;
using TrackParts;
using StyleParts;
using Eventing;
using Styling4;
using ElementKinds;
using ControlModel;
using ContentModel2;
using Painting2;
using BackgroundProperties;
using sONFk89NmDLYxOF0Ihl;
using JVAMwMpVXLsMswK9GOT;
using O19LX1jVrehcKtXgqi6;
using HitTestEvents;
using Rendering.Borders;
using ContentStyles2;
using BorderStyles;
using Site;

namespace Appearance
{
	public partial class BoxAppearance : AppearanceBase, ComponentBase
	{
		/// <summary>
		/// The three style objects that the designer edits and serializes through Back, Border and
		/// Content.
		/// </summary>
		private BackgroundStyle back;
		private BorderStyle2 border;
		private ContentSpec content;
		/// <summary>
		/// Holders behind the BackStyle, BorderStyle and ContentStyle enum properties, and the
		/// targets of ApplyFill.
		/// </summary>
		private BackStyleHolder backHolder;
		private ContentStyleHolder borderHolder;
		private DetailStyle contentHolder;

		/// <summary>
		/// Chains with a null fill and a null final argument.
		/// </summary>
		public BoxAppearance(BackStyle backStyle, 
					BorderPart borderStyle, ContentKind contentStyle)
			: this(null, backStyle, borderStyle, contentStyle, null)
		{
		}

		public BoxAppearance(RenderArgs fill, 
					BackStyle backStyle, BorderPart borderStyle, 
					ContentKind contentStyle)
			: this(fill, backStyle, borderStyle, contentStyle, null)
		{
		}

		[Browsable(false)]
		public override bool IsDefault
		{
			get
			{
				// True only when all three parts report default, so any single override makes the
				// whole appearance non-default.
				return IsDefaultOf(Back) &&
					IsDefaultOf(Border) &&
					Content.IsDefault;
			}
		}

		public RenderArgs GetBackFill()
		{
			// The cast throws if the holder's fill is not a RenderArgs; a null result passes
			// through as null.
			return (RenderArgs) GetFill(backHolder);
		}

		public virtual void ApplyFill(RenderArgs fill)
		{
			// The same fill goes to all three holders, so after this call the border and content
			// fills no longer differ from the background fill.
			backHolder.FPJIQV6SJxh(fill);
			ApplyBorderFill(borderHolder, fill);
			ApplyContentFill(contentHolder, fill);
		}

		public void SetStyles(BackStyle backStyle, 
				BorderPart borderStyle, 
				ContentKind contentStyle)
		{
			// Writes through the properties, which set each holder's Style rather than replacing
			// the holders.
			BackStyle = backStyle;
			BorderStyle = borderStyle;
			ContentStyle = contentStyle;
		}

		public void ApplyPageState(PageState state)
		{
			// Every case maps a state to the member of the same name in all three enums, for
			// example PageState.Dark gives BackStyle.Dark, BorderPart.Dark and ContentKind.Dark. A
			// state with no case leaves all three styles unchanged.
			switch (state)
			{
			case PageState.Standard:
				SetStyles(BackStyle.Standard, 
							BorderPart.Standard, 
							ContentKind.Standard);
				break;
			case PageState.ExtraDark:
				SetStyles(BackStyle.ExtraDark, 
							BorderPart.ExtraDark, 
							ContentKind.ExtraDark);
				break;
			case PageState.Dark:
				SetStyles(BackStyle.Dark, 
							BorderPart.Dark, 
							ContentKind.Dark);
				break;
			case PageState.Stripes:
				SetStyles(BackStyle.Stripes, 
							BorderPart.Stripes, 
							ContentKind.Stripes);
				break;
			case PageState.Translucent:
				SetStyles(BackStyle.Translucent, 
							BorderPart.Translucent, 
							ContentKind.Translucent);
				break;
			case PageState.TransparentDark:
				SetStyles(BackStyle.TransparentDark, 
							BorderPart.TransparentDark, 
							ContentKind.TransparentDark);
				break;
			case PageState.Envelop:
				SetStyles(BackStyle.Envelop, 
							BorderPart.Envelop, 
							ContentKind.Envelop);
				break;
			case PageState.BlackBar:
				SetStyles(BackStyle.BlackBar, 
							BorderPart.BlackBar, 
							ContentKind.BlackBar);
				break;
			case PageState.LogoBox:
				SetStyles(BackStyle.LogoBox, 
							BorderPart.LogoBox, 
							ContentKind.LogoBox);
				break;
			case PageState.Stripes2:
				SetStyles(BackStyle.Stripes2, 
							BorderPart.Stripes2, 
							ContentKind.Stripes2);
				break;
			case PageState.ColorBar:
				SetStyles(BackStyle.ColorBar, 
							BorderPart.ColorBar, 
							ContentKind.ColorBar);
				break;
			case PageState.Light:
				SetStyles(BackStyle.Light, 
							BorderPart.Light, 
							ContentKind.Light);
				break;
			case PageState.ExtraLight:
				SetStyles(BackStyle.ExtraLight, 
							BorderPart.ExtraLight, 
							ContentKind.ExtraLight);
				break;
			case PageState.TransparentLight:
				SetStyles(BackStyle.TransparentLight, 
							BorderPart.TransparentLight, 
							ContentKind.TransparentLight);
				break;
			case PageState.WhiteBar:
				SetStyles(BackStyle.WhiteBar, 
							BorderPart.WhiteBar, 
							ContentKind.WhiteBar);
				break;
			case PageState.Frame:
				SetStyles(BackStyle.Frame, 
							BorderPart.Frame, 
							ContentKind.Frame);
				break;
			case PageState.Stripes3:
				SetStyles(BackStyle.Stripes3, 
							BorderPart.Stripes3, 
							ContentKind.Stripes3);
				break;
			case PageState.ColorBar2:
				SetStyles(BackStyle.ColorBar2, 
							BorderPart.ColorBar2, 
							ContentKind.ColorBar2);
				break;
			case PageState.Outline:
				SetStyles(BackStyle.Outline, 
							BorderPart.Outline, 
							ContentKind.Outline);
				break;
			}
		}

		public void ApplyStyleMode(DisplayMode mode)
		{
			switch (mode)
			{
			// Modes with no case return without touching any style, the same outcome as an
			// unmatched state in ApplyPageState.
			default:
				return;
			case DisplayMode.Strobe:
				SetStyles(BackStyle.Strobe, 
							BorderPart.Strobe, 
							ContentKind.Strobe);
				break;
			case DisplayMode.Vibrate:
				SetStyles(BackStyle.Vibrate, 
							BorderPart.Vibrate, 
							ContentKind.Vibrate);
				break;
			case DisplayMode.TitleOverVideo:
				SetStyles(BackStyle.TitleOverVideo, 
							BorderPart.TitleOverVideo, 
							ContentKind.TitleOverVideo);
				break;
			case DisplayMode.TimeCode:
				SetStyles(BackStyle.TimeCode, 
							BorderPart.TimeCode, 
							ContentKind.TimeCode);
				break;
			case DisplayMode.TitleVideo:
				SetStyles(BackStyle.TitleVideo, 
							BorderPart.TitleVideo, 
							ContentKind.TitleVideo);
				break;
			case DisplayMode.TitleVideo4_3:
				SetStyles(BackStyle.TitleVideo4_3, 
							BorderPart.TitleVideo4_3, 
							ContentKind.TitleVideo4_3);
				break;
			case DisplayMode.TestPattern:
				SetStyles(BackStyle.TestPattern, 
							BorderPart.TestPattern, 
							ContentKind.TestPattern);
				break;
			case DisplayMode.Prompter:
				SetStyles(BackStyle.Prompter, 
							BorderPart.Prompter, 
							ContentKind.Prompter);
				break;
			}
		}

		public void ApplyAppearance(RenderContext context)
		{
			// The order is back, border, content. The content step requires content to be a
			// ContentSettings.ContentStyle, or the cast in ApplyInput throws.
			back.WpqrTxbxJsJ(context);
			border.wZrrVeNegkc(context);
			ApplyInput(content, context);
		}

		/// <summary>
		/// Content visibility makes the designer serialize the members of the returned object
		/// instead of assigning a new instance, which suits a get-only property.
		/// </summary>
		[Category("Visuals")]
		[Description("Overrides for defining background appearance.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AppearanceAttribute]
		public BackgroundStyle Back
		{
			get
			{
				return back;
			}
		}

		/// <summary>
		/// Found by the ComponentModel ShouldSerialize naming convention, so Back is written only
		/// when it differs from its defaults.
		/// </summary>
		private bool ShouldSerializeBack()
		{
			return !back.IsDefault;
		}

		/// <summary>
		/// Returns the same object as Back through the IBackgroundStyle type, hidden from the
		/// property grid and from serialization so that it is not saved twice.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IBackgroundStyle BackAlias
		{
			get
			{
				return Back;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public BackStyle BackStyle
		{
			get
			{
				// Reads through the static helper, while the setter writes the holder directly.
				return GetBackStyle(backHolder);
			}

			set
			{
				backHolder.Style = value;
			}
		}

		[Description("Overrides for defining border appearance.")]
		[Category("Visuals")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[AppearanceAttribute]
		public BorderStyle2 Border
		{
			get
			{
				return border;
			}
		}

		/// <summary>
		/// Keeps Border out of serialized output while it still holds its defaults.
		/// </summary>
		private bool ShouldSerializeBorder()
		{
			return !border.IsDefault;
		}

		/// <summary>
		/// Same object as Border, typed as SeparatorInfo and hidden from the designer.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SeparatorInfo BorderAlias
		{
			get
			{
				return Border;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public BorderPart BorderStyle
		{
			get
			{
				return GetBorderStyle(borderHolder);
			}

			set
			{
				borderHolder.Style = value;
			}
		}

		[Description("Overrides for defining content appearance.")]
		[AppearanceAttribute]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Visuals")]
		public ContentSpec Content
		{
			get
			{
				return content;
			}
		}

		/// <summary>
		/// Keeps Content out of serialized output while it still holds its defaults.
		/// </summary>
		private bool ShouldSerializeContent()
		{
			return !content.IsDefault;
		}

		/// <summary>
		/// Same object as Content, typed as ContentHandle and hidden from the designer.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ContentHandle ContentAlias
		{
			get
			{
				return Content;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ContentKind ContentStyle
		{
			get
			{
				// Unlike BackStyle and BorderStyle, this getter reads the holder directly instead
				// of going through a static helper.
				return contentHolder.Style;
			}
			set
			{
				contentHolder.Style = value;
			}
		}

		/// <summary>
		/// Only the changed flag is forwarded; sender is ignored.
		/// </summary>
		protected void NotifyChanged(object sender, bool changed)
		{
			MIWrqDEVcyq(changed);
		}

		/// <summary>
		/// Casting a null owner succeeds and stores null. A target that is not an AppearanceBase,
		/// or an owner that is not a StyleOwner, throws.
		/// </summary>
		internal static void SetBaseStyle(object target, object owner)
		{
			((AppearanceBase)target).weuWTsXLqhE = (StyleOwner)owner;
		}

		/// <summary>
		/// Used for Back and Border, so both must derive from AppearanceBase.
		/// </summary>
		internal static bool IsDefaultOf(object target)
		{
			return ((AppearanceBase)target).IsDefault;
		}

		/// <summary>
		/// Expects a BackStyleHolder; GetBackFill then casts the returned object to RenderArgs.
		/// </summary>
		internal static object GetFill(object target)
		{
			return ((BackStyleHolder)target).paaIQneAiiA();
		}

		/// <summary>
		/// Both casts can throw: the target must be a ContentStyleHolder and the fill a RenderArgs.
		/// A null fill passes the cast.
		/// </summary>
		internal static void ApplyBorderFill(object target, object fill)
		{
			((ContentStyleHolder)target).PugIQW6eqA7((RenderArgs)fill);
		}

		/// <summary>
		/// Same cast rules as ApplyBorderFill, with a DetailStyle target.
		/// </summary>
		internal static void ApplyContentFill(object target, object fill)
		{
			((DetailStyle)target).K53I6zvmtcl((RenderArgs)fill);
		}

		/// <summary>
		/// The context is passed on without any cast; only the target is cast.
		/// </summary>
		internal static void ApplyInput(object target, RenderContext context)
		{
			((ContentSettings.ContentStyle)target).lu3W5eJuPJq(context);
		}

		/// <summary>
		/// Shared getter logic for BackStyle, typed as object so that any holder instance can be
		/// passed.
		/// </summary>
		internal static BackStyle GetBackStyle(object target)
		{
			return ((BackStyleHolder)target).Style;
		}

		/// <summary>
		/// Backs the BorderStyle getter, so the border holder must be a ContentStyleHolder.
		/// </summary>
		internal static BorderPart GetBorderStyle(object target)
		{
			return ((ContentStyleHolder)target).Style;
		}
	}
}
