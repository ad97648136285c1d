/*
 * Holds the background, border, content and detail styling of one visual element and switches them
 * together by state or display mode. ApplyState and ApplyMode turn one enum value into three
 * matching style values and pass them to ApplyStyles, whose property setters push them into the
 * background holder, the content holder and the detail style. Painting runs along two separate
 * paths: Paint draws the two holders and the detail style, while Render applies the back, border
 * and content style objects to a render context. The three style objects are exposed read-only to
 * the designer.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Widgets2;
using Rendering.Borders;
using StyleParts;
using ContentStyles2;
using ContentSettings;
using Eventing;
using BorderStyles;
using Site;

namespace App.Styling;

public class StyledBox : Widgets2.AppearanceBase, ComponentBase
{
	/// <summary>
	/// Applied first by Render and returned by Back and BackgroundInfo; its IsDefault feeds both
	/// IsDefault and HasBackChanges.
	/// </summary>
	private BackgroundStyle backStyle;

	/// <summary>
	/// Applied by Render between background and content; reached through Border and BorderInfo and
	/// tested through IsDefaultValue.
	/// </summary>
	private BorderStyle2 borderStyle;

	/// <summary>
	/// Applied last by Render and exposed through Content and ContentInfo.
	/// </summary>
	private ContentStyle contentStyle;

	/// <summary>
	/// Holder whose Style is read and written by BackVisualStyle; Paint draws it first.
	/// </summary>
	private BackStyleHolder backHolder;

	/// <summary>
	/// Painted second, through RenderVisual; its Style is a BorderPart, read and written by
	/// ContentVisualStyle.
	/// </summary>
	private ContentStyleHolder contentHolder;

	/// <summary>
	/// Painted last by Paint; its Style holds the ContentKind exposed as OutlineVisualStyle.
	/// </summary>
	private Painting2.DetailStyle detailStyle;

	[Browsable(false)]
	public override bool IsDefault
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// True only when all three exposed style objects report default; the detail style and
			// the holders' Style values are not read here.
			return Back.IsDefault && Border.IsDefault && Content.IsDefault;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual void Paint(Eventing.RenderArgs args)
	{
		// Draws back holder, content holder and detail style in that order; borderStyle takes part
		// only in Render.
		backHolder.Paint(args);
		RenderVisual(contentHolder, args);
		detailStyle.Paint(args);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void ApplyStyles(ElementKinds.BackStyle back, ControlModel.BorderPart part, ContentModel2.ContentKind kind)
	{
		// Each value goes to a different target: the BorderPart lands in the content holder
		// through ContentVisualStyle, the ContentKind in the detail style through
		// OutlineVisualStyle.
		BackVisualStyle = back;
		ContentVisualStyle = part;
		OutlineVisualStyle = kind;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void ApplyState(PageState state)
	{
		// Each state maps to the identically named member of all three enums, e.g.
		// PageState.CheckedHot sets BackStyle.CheckedHot, BorderPart.CheckedHot and
		// ContentKind.CheckedHot. A value with no case matches nothing and leaves the current
		// styles unchanged.
		switch (state)
		{
		case PageState.Normal:
			ApplyStyles(ElementKinds.BackStyle.Normal, ControlModel.BorderPart.Normal, ContentModel2.ContentKind.Normal);
			break;
		case PageState.Hot:
			ApplyStyles(ElementKinds.BackStyle.Hot, ControlModel.BorderPart.Hot, ContentModel2.ContentKind.Hot);
			break;
		case PageState.Pressed:
			ApplyStyles(ElementKinds.BackStyle.Pressed, ControlModel.BorderPart.Pressed, ContentModel2.ContentKind.Pressed);
			break;
		case PageState.Disabled:
			ApplyStyles(ElementKinds.BackStyle.Disabled, ControlModel.BorderPart.Disabled, ContentModel2.ContentKind.Disabled);
			break;
		case PageState.Focused:
			ApplyStyles(ElementKinds.BackStyle.Focused, ControlModel.BorderPart.Focused, ContentModel2.ContentKind.Focused);
			break;
		case PageState.Selected:
			ApplyStyles(ElementKinds.BackStyle.Selected, ControlModel.BorderPart.Selected, ContentModel2.ContentKind.Selected);
			break;
		case PageState.SelectedHot:
			ApplyStyles(ElementKinds.BackStyle.SelectedHot, ControlModel.BorderPart.SelectedHot, ContentModel2.ContentKind.SelectedHot);
			break;
		case PageState.SelectedPressed:
			ApplyStyles(ElementKinds.BackStyle.SelectedPressed, ControlModel.BorderPart.SelectedPressed, ContentModel2.ContentKind.SelectedPressed);
			break;
		case PageState.Checked:
			ApplyStyles(ElementKinds.BackStyle.Checked, ControlModel.BorderPart.Checked, ContentModel2.ContentKind.Checked);
			break;
		case PageState.CheckedHot:
			ApplyStyles(ElementKinds.BackStyle.CheckedHot, ControlModel.BorderPart.CheckedHot, ContentModel2.ContentKind.CheckedHot);
			break;
		case PageState.CheckedPressed:
			ApplyStyles(ElementKinds.BackStyle.CheckedPressed, ControlModel.BorderPart.CheckedPressed, ContentModel2.ContentKind.CheckedPressed);
			break;
		case PageState.Expanded:
			ApplyStyles(ElementKinds.BackStyle.Expanded, ControlModel.BorderPart.Expanded, ContentModel2.ContentKind.Expanded);
			break;
		case PageState.ExpandedHot:
			ApplyStyles(ElementKinds.BackStyle.ExpandedHot, ControlModel.BorderPart.ExpandedHot, ContentModel2.ContentKind.ExpandedHot);
			break;
		case PageState.Collapsed:
			ApplyStyles(ElementKinds.BackStyle.Collapsed, ControlModel.BorderPart.Collapsed, ContentModel2.ContentKind.Collapsed);
			break;
		case PageState.CollapsedHot:
			ApplyStyles(ElementKinds.BackStyle.CollapsedHot, ControlModel.BorderPart.CollapsedHot, ContentModel2.ContentKind.CollapsedHot);
			break;
		case PageState.Active:
			ApplyStyles(ElementKinds.BackStyle.Active, ControlModel.BorderPart.Active, ContentModel2.ContentKind.Active);
			break;
		case PageState.Inactive:
			ApplyStyles(ElementKinds.BackStyle.Inactive, ControlModel.BorderPart.Inactive, ContentModel2.ContentKind.Inactive);
			break;
		case PageState.ReadOnly:
			ApplyStyles(ElementKinds.BackStyle.ReadOnly, ControlModel.BorderPart.ReadOnly, ContentModel2.ContentKind.ReadOnly);
			break;
		case PageState.Highlighted:
			ApplyStyles(ElementKinds.BackStyle.Highlighted, ControlModel.BorderPart.Highlighted, ContentModel2.ContentKind.Highlighted);
			break;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void ApplyMode(DisplayMode mode)
	{
		// Same pattern with a Mode prefix: DisplayMode.Compact becomes BackStyle.ModeCompact,
		// BorderPart.ModeCompact and ContentKind.ModeCompact. Unlisted modes change nothing.
		switch (mode)
		{
		case DisplayMode.Standard:
			ApplyStyles(ElementKinds.BackStyle.ModeStandard, ControlModel.BorderPart.ModeStandard, ContentModel2.ContentKind.ModeStandard);
			break;
		case DisplayMode.Compact:
			ApplyStyles(ElementKinds.BackStyle.ModeCompact, ControlModel.BorderPart.ModeCompact, ContentModel2.ContentKind.ModeCompact);
			break;
		case DisplayMode.Wide:
			ApplyStyles(ElementKinds.BackStyle.ModeWide, ControlModel.BorderPart.ModeWide, ContentModel2.ContentKind.ModeWide);
			break;
		case DisplayMode.Thumbnail:
			ApplyStyles(ElementKinds.BackStyle.ModeThumbnail, ControlModel.BorderPart.ModeThumbnail, ContentModel2.ContentKind.ModeThumbnail);
			break;
		case DisplayMode.List:
			ApplyStyles(ElementKinds.BackStyle.ModeList, ControlModel.BorderPart.ModeList, ContentModel2.ContentKind.ModeList);
			break;
		case DisplayMode.Details:
			ApplyStyles(ElementKinds.BackStyle.ModeDetails, ControlModel.BorderPart.ModeDetails, ContentModel2.ContentKind.ModeDetails);
			break;
		case DisplayMode.Tiles:
			ApplyStyles(ElementKinds.BackStyle.ModeTiles, ControlModel.BorderPart.ModeTiles, ContentModel2.ContentKind.ModeTiles);
			break;
		case DisplayMode.FullScreen:
			ApplyStyles(ElementKinds.BackStyle.ModeFullScreen, ControlModel.BorderPart.ModeFullScreen, ContentModel2.ContentKind.ModeFullScreen);
			break;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Render(Styling4.RenderContext context)
	{
		// Applies background, border and content to the context in that order; neither holder nor
		// the detail style is involved on this path.
		backStyle.Apply(context);
		borderStyle.Apply(context);
		contentStyle.Apply(context);
	}

	/// <summary>
	/// Read-only; DesignerSerializationVisibility.Content makes the designer serialize the object's
	/// own properties instead of assigning a new instance.
	/// </summary>
	[Category("Visuals")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	[Description("Overrides for defining background appearance.")]
	[Appearance]
	public BackgroundStyle Back
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return backStyle;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private bool HasBackChanges()
	{
		// True when the background carries any override; the same test as the first term of
		// IsDefault.
		return !backStyle.IsDefault;
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[Browsable(false)]
	public BackgroundProperties.IBackgroundStyle BackgroundInfo
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Returns the same object as Back, typed as the background interface and hidden from
			// the property grid and designer serialization.
			return Back;
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[Browsable(false)]
	public ElementKinds.BackStyle BackVisualStyle
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return backHolder.Style;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			// Routed through the static helper, which casts the holder to BackStyleHolder before
			// assigning.
			SetBackStyle(backHolder, value);
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	[Appearance]
	[Description("Overrides for defining border appearance.")]
	[Category("Visuals")]
	public BorderStyle2 Border
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return borderStyle;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private bool HasBorderChanges()
	{
		// Goes through IsDefaultValue, which casts to AppearanceBase; an object of another type
		// would throw InvalidCastException.
		return !IsDefaultValue(borderStyle);
	}

	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public SeparatorInfo BorderInfo
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			// Returns Border typed as SeparatorInfo for advanced callers; hidden from designers
			// and the property grid.
			return Border;
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[Browsable(false)]
	public ControlModel.BorderPart ContentVisualStyle
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return contentHolder.Style;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			// Takes a BorderPart although it targets the content holder; ApplyStyles feeds its
			// part argument here.
			SetContentStyle(contentHolder, value);
		}
	}

	[Category("Visuals")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	[Description("Overrides for defining content appearance.")]
	[Appearance]
	public ContentStyle Content
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return contentStyle;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private bool HasContentChanges()
	{
		// Same default test as HasBorderChanges, applied to the content style.
		return !IsDefaultValue(contentStyle);
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[Browsable(false)]
	public ContentHandle ContentInfo
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return Content;
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[Browsable(false)]
	public ContentModel2.ContentKind OutlineVisualStyle
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return detailStyle.Style;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			// Writes straight into the detail style; no change notification is raised here.
			detailStyle.Style = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected void OnStateChanged(object sender, bool changed)
	{
		// Forwards only the changed flag to RaiseChanged; the sender is ignored.
		RaiseChanged(changed);
	}

	/// <summary>
	/// Both parameters are object and are cast; a target that is not an AppearanceBase or an owner
	/// that is not a StyleOwner throws InvalidCastException.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetParent(object target, object owner)
	{
		((Widgets2.AppearanceBase)target).Owner = (StyleOwner)owner;
	}

	/// <summary>
	/// Casts both arguments before painting; Paint passes its own contentHolder and RenderArgs, so
	/// the casts match on that path.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void RenderVisual(object holder, object args)
	{
		((ContentStyleHolder)holder).Paint((Eventing.RenderArgs)args);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetBackStyle(object holder, ElementKinds.BackStyle style)
	{
		((BackStyleHolder)holder).Style = style;
	}

	/// <summary>
	/// Shared by HasBorderChanges and HasContentChanges.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool IsDefaultValue(object appearance)
	{
		return ((Widgets2.AppearanceBase)appearance).IsDefault;
	}

	/// <summary>
	/// Counterpart of SetBackStyle for the content holder; the BorderPart value becomes the
	/// holder's Style.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetContentStyle(object holder, ControlModel.BorderPart style)
	{
		((ContentStyleHolder)holder).Style = style;
	}
}
