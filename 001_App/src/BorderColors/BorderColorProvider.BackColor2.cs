/*
 * Maps a background style and a render context to the second background color for that element, as
 * an override in this part of the BorderColorProvider class. The method checks the context first
 * and returns Color.Empty when it reports the NormalOverride state, then branches on the style
 * and, for many style groups, on the context as well. Colors come from the PaletteColors and
 * GradientColors tables, several named color members, SystemColors.Window or GetDefaultBackColor.
 * Some combinations the inner switches do not list fall back to a group default, while others
 * throw ArgumentOutOfRangeException with a message from ResourceStrings.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using ElementKinds;
using Rendering4;
using Resources2;
using Styling4;
namespace BorderColors
{
    public partial class BorderColorProvider : ColorTableBase
    {
        /// <summary>
        /// The runtime keeps this as a separate call instead of inlining it into callers; the
        /// attribute has no effect on which color is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetBackColor2(BackStyle index, RenderContext property)
        {
            // This runs before the style switch, so whenever ContextChecks.HasState reports
            // NormalOverride, every style gets Color.Empty here, including styles whose branches
            // list their own color for that context.
            if (Utilities.ContextChecks.HasState(property, RenderContext.NormalOverride))
            {
                return Color.Empty;
            }
            // Every case below either returns or throws, so control never falls out of this switch
            // into the final throw except for a style no case lists.
            switch (index)
            { 
                // These seventeen button styles share one context table; a few single styles
                // differ inside particular contexts.
                case BackStyle.ButtonStandard:
                case BackStyle.ButtonAlternate:
                case BackStyle.ButtonLowProfile:
                case BackStyle.ButtonPathItem:
                case BackStyle.ButtonListItem:
                case BackStyle.ButtonCommand:
                case BackStyle.ButtonDayCell:
                case BackStyle.ButtonGallery:
                case BackStyle.ButtonStack:
                case BackStyle.ButtonOverflow:
                case BackStyle.ButtonMini:
                case BackStyle.ButtonInput:
                case BackStyle.ButtonCustom1:
                case BackStyle.ButtonCustom2:
                case BackStyle.ButtonCustom3:
                case BackStyle.ButtonSpec:
                case BackStyle.ButtonMenuItem:
                    switch (property)
                    { 
                        case RenderContext.Disabled:
                            return GradientColors[1];
                        // Normal picks by style: ButtonGallery gives PaletteColors[10],
                        // ButtonOverflow [159], ButtonDayCell [156], and every other button style
                        // in this group falls through to PaletteColors[6].
                        case RenderContext.Normal:
                            if (index == BackStyle.ButtonGallery)
                            {
                                return PaletteColors[10];
                            }
                            if (index == BackStyle.ButtonOverflow)
                            {
                                return PaletteColors[159];
                            }
                            if (index == BackStyle.ButtonDayCell)
                            {
                                return PaletteColors[156];
                            }
                            return PaletteColors[6];
                        case RenderContext.Tracking:
                            return GradientColors[3];
                        case RenderContext.Pressed:
                        case RenderContext.CheckedPressed:
                            // Pressed and CheckedPressed share one branch; only ButtonAlternate
                            // differs, taking PaletteColors[128] where the others get
                            // GradientColors[5].
                            if (index == BackStyle.ButtonAlternate)
                            {
                                return PaletteColors[128];
                            }
                            return GradientColors[5];
                        case RenderContext.CheckedNormal:
                            // ButtonMini in CheckedNormal returns PaletteColors[6], the same entry
                            // most buttons use when Normal, while the rest of the group get
                            // GradientColors[7].
                            if (index == BackStyle.ButtonMini)
                            {
                                return PaletteColors[6];
                            }
                            return GradientColors[7];
                        case RenderContext.CheckedTracking:
                            // ButtonMini again differs from the group: CheckedTracking yields
                            // PaletteColors[5] for it and GradientColors[9] for every other button
                            // style.
                            if (index == BackStyle.ButtonMini)
                            {
                                return PaletteColors[5];
                            }
                            return GradientColors[9];
                        case RenderContext.NormalOverride:
                            // Six of the seventeen styles give Color.Empty for this context; the
                            // remaining eleven return PaletteColors[8].
                            if (index == BackStyle.ButtonLowProfile || index == BackStyle.ButtonListItem || index == BackStyle.ButtonInput || index == BackStyle.ButtonCustom1 || index == BackStyle.ButtonPathItem || index == BackStyle.ButtonMenuItem)
                            {
                                return Color.Empty;
                            }
                            return PaletteColors[8];
                    }
                    // Contexts this inner switch does not list, such as Inactive, end here for the
                    // button group rather than getting a default.
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
                case BackStyle.GridHeaderColumn:
                    // Only CheckedNormal gets a gradient entry; every other context, listed or
                    // not, returns SystemColors.Window, so this style never throws.
                    if (property == RenderContext.CheckedNormal)
                    {
                        return GradientColors[7];
                    }
                    return SystemColors.Window;
                case BackStyle.TrackBarTick:
                case BackStyle.TrackBarTrack:
                case BackStyle.TrackBarThumb:
                case BackStyle.TrackBarPosition:
                case BackStyle.ListItem:
                case BackStyle.TreeNode:
                case BackStyle.CheckItem:
                    // TrackBarThumb returns Color.Empty for Disabled, Normal, Tracking and
                    // Pressed, but the three checked contexts return SystemColors.Window for all
                    // seven styles in this group, thumb included.
                    switch (property)
                    { 
                        case RenderContext.Disabled:
                            if (index == BackStyle.TrackBarThumb)
                            {
                                return Color.Empty;
                            }
                            return BackDisabledColor;
                        case RenderContext.Normal:
                            if (index == BackStyle.TrackBarThumb)
                            {
                                return Color.Empty;
                            }
                            return PaletteColors[6];
                        case RenderContext.Tracking:
                        case RenderContext.Pressed:
                            if (index == BackStyle.TrackBarThumb)
                            {
                                return Color.Empty;
                            }
                            // The hover and press color for this group is whatever
                            // GetDefaultBackColor returns, so changing that method changes these
                            // states too.
                            return GetDefaultBackColor();
                        case RenderContext.CheckedNormal:
                        case RenderContext.CheckedTracking:
                        case RenderContext.CheckedPressed:
                            return SystemColors.Window;
                    }
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
                // The four menu styles that follow ignore the context and always return the same
                // member or palette entry.
                case BackStyle.MenuInner:
                    return DisabledColor;
                case BackStyle.MenuHeading:
                    return PaletteColors[187];
                case BackStyle.MenuItemImage:
                    return PaletteColors[189];
                case BackStyle.MenuItemSplit:
                    return DisabledColor2;
                case BackStyle.ButtonCluster:
                    switch (property)
                    { 
                        // Checked and unchecked variants share colors here: Normal, CheckedNormal
                        // and NormalOverride give PaletteColors[206], the two tracking contexts
                        // GradientColors[2], the two pressed contexts GradientColors[4]; only
                        // Disabled uses the hEbrJwfSEEE member.
                        case RenderContext.Disabled:
                            return hEbrJwfSEEE;
                        case RenderContext.Normal:
                        case RenderContext.CheckedNormal:
                        case RenderContext.NormalOverride:
                            return PaletteColors[206];
                        case RenderContext.Tracking:
                        case RenderContext.CheckedTracking:
                            return GradientColors[2];
                        case RenderContext.Pressed:
                        case RenderContext.CheckedPressed:
                            return GradientColors[4];
                    }
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
                case BackStyle.HeaderCustom:
                    // This switch has no throw: Normal, Inactive and any other unlisted context
                    // fall through to PaletteColors[171] after it, while Tracking and Pressed
                    // share [172].
                    switch (property)
                    { 
                        case RenderContext.Disabled:
                            return BackDisabledColor;
                        case RenderContext.Tracking:
                        case RenderContext.Pressed:
                            return PaletteColors[172];
                        case RenderContext.CheckedNormal:
                            return PaletteColors[173];
                    }
                    return PaletteColors[171];
                case BackStyle.HeaderWindow:
                    // Same shape as HeaderCustom with different entries: Tracking and Pressed give
                    // [168], CheckedNormal [170], and every other context except Disabled falls
                    // through to [166].
                    switch (property)
                    { 
                        case RenderContext.Disabled:
                            return BackDisabledColor;
                        case RenderContext.Tracking:
                        case RenderContext.Pressed:
                            return PaletteColors[168];
                        case RenderContext.CheckedNormal:
                            return PaletteColors[170];
                    }
                    return PaletteColors[166];
                case BackStyle.ButtonWindow:
                case BackStyle.ButtonWindowClose:
                    // Window buttons have no back color (Color.Empty) while Disabled, Normal or
                    // NormalOverride; only the hover, press and checked contexts pick palette
                    // entries.
                    switch (property)
                    { 
                        case RenderContext.Disabled:
                        case RenderContext.Normal:
                        case RenderContext.NormalOverride:
                            return Color.Empty;
                        case RenderContext.Tracking:
                            return PaletteColors[56];
                        case RenderContext.Pressed:
                        case RenderContext.CheckedPressed:
                            return PaletteColors[59];
                        case RenderContext.CheckedNormal:
                            return PaletteColors[132];
                        case RenderContext.CheckedTracking:
                            return PaletteColors[135];
                    }
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
                case BackStyle.DockTab:
                    // Normal and CheckedNormal share PaletteColors[6], and all four tracking and
                    // pressed variants share GradientColors[3]; NormalOverride and Inactive are
                    // not listed and throw.
                    switch (property)
                    { 
                        case RenderContext.Disabled:
                            return BackDisabledColor;
                        case RenderContext.Normal:
                        case RenderContext.CheckedNormal:
                            return PaletteColors[6];
                        case RenderContext.Tracking:
                        case RenderContext.Pressed:
                        case RenderContext.CheckedTracking:
                        case RenderContext.CheckedPressed:
                            return GradientColors[3];
                    }
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
                case BackStyle.SeparatorLowProfile:
                    // Separators make a two-way choice: Disabled against every other context, so
                    // no context throws here.
                    if (property == RenderContext.Disabled)
                    {
                        return PaletteColors[49];
                    }
                    return PaletteColors[47];
                case BackStyle.SeparatorHighProfile:
                    if (property == RenderContext.Disabled)
                    {
                        return PaletteColors[16];
                    }
                    return PaletteColors[17];
                // Four styles share this rule: BackDisabledColor when Disabled, otherwise
                // PaletteColors[17], the same entry SeparatorHighProfile uses when enabled.
                case BackStyle.PanelAlternate:
                case BackStyle.PanelCustom1:
                case BackStyle.SeparatorInternal:
                case BackStyle.SeparatorCustom:
                    if (property == RenderContext.Disabled)
                    {
                        return BackDisabledColor;
                    }
                    return PaletteColors[17];
                case BackStyle.PanelCustom2:
                    if (property == RenderContext.Disabled)
                    {
                        return BackDisabledColor;
                    }
                    return GradientColors[7];
                case BackStyle.PanelRibbonInactive:
                    if (property == RenderContext.Disabled)
                    {
                        return BackDisabledColor;
                    }
                    return PaletteColors[19];
                case BackStyle.InputItem:
                    if (property == RenderContext.Disabled)
                    {
                        return BackDisabledColor;
                    }
                    return PaletteColors[201];
                case BackStyle.InputSpinner:
                    if (property == RenderContext.Disabled)
                    {
                        return BackDisabledColor;
                    }
                    return PaletteColors[15];
                // The context is ignored, so all nine styles return PaletteColors[11] in every
                // state.
                case BackStyle.ControlGroupBox:
                case BackStyle.HeaderCalendar:
                case BackStyle.GridHeaderRow:
                case BackStyle.PanelClient:
                case BackStyle.InputText:
                case BackStyle.InputCustom:
                case BackStyle.InputList:
                case BackStyle.InputCombo:
                case BackStyle.WindowMain:
                    return PaletteColors[11];
                case BackStyle.InputRibbon:
                    return PaletteColors[12];
                case BackStyle.DragDropSolid:
                case BackStyle.DragDropDocked:
                    if (property == RenderContext.Disabled)
                    {
                        return PaletteColors[43];
                    }
                    return PaletteColors[41];
                // These three control styles take GetDefaultBackColor for every context.
                case BackStyle.ControlClient:
                case BackStyle.ControlAlternate:
                case BackStyle.ControlCustom:
                    return GetDefaultBackColor();
                case BackStyle.TabHighProfile:
                case BackStyle.TabStandard:
                case BackStyle.TabLowProfile:
                    // Order matters here: Disabled is tested before the style, so TabHighProfile
                    // when Disabled gets [181], not [180]. When Pressed, TabStandard reaches [182]
                    // while TabHighProfile returns [180].
                    if (property == RenderContext.Disabled)
                    {
                        return PaletteColors[181];
                    }
                    if (property == RenderContext.Tracking)
                    {
                        return PaletteColors[180];
                    }
                    if (index == BackStyle.TabHighProfile)
                    {
                        return PaletteColors[180];
                    }
                    return PaletteColors[182];
                case BackStyle.DockCaption:
                    // Matches the trackbar and list group but without the thumb exception;
                    // NormalOverride and Inactive are not listed and throw.
                    switch (property)
                    { 
                        case RenderContext.Disabled:
                            return BackDisabledColor;
                        case RenderContext.Normal:
                            return PaletteColors[6];
                        case RenderContext.Tracking:
                        case RenderContext.Pressed:
                            return GradientColors[3];
                        case RenderContext.CheckedNormal:
                        case RenderContext.CheckedTracking:
                        case RenderContext.CheckedPressed:
                            return SystemColors.Window;
                    }
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
                case BackStyle.HeaderDock:
                case BackStyle.GridBackground:
                    // Only CheckedNormal gets PaletteColors[175]; any other context defers to
                    // GetDefaultBackColor, so neither style throws.
                    if (property == RenderContext.CheckedNormal)
                    {
                        return PaletteColors[175];
                    }
                    return GetDefaultBackColor();
                case BackStyle.ControlRibbon:
                    return PaletteColors[75];
                case BackStyle.ControlRibbonMenu:
                    return PaletteColors[191];
                case BackStyle.ControlToolTip:
                    // Tooltip and outer menu backgrounds come from the named border color members
                    // regardless of context.
                    return BorderColor3;
                case BackStyle.MenuOuter:
                    return BorderColor2;
                case BackStyle.MenuSeparator:
                case BackStyle.MenuImageColumn:
                    // Only Tracking switches these two styles to GradientColors[3]; any other
                    // context shares the MenuOuter color.
                    if (property == RenderContext.Tracking)
                    {
                        return GradientColors[3];
                    }
                    return BorderColor2;
                case BackStyle.HeaderPrimary:
                case BackStyle.HeaderSecondary:
                case BackStyle.GridDataCell:
                case BackStyle.GridDataCellAlternate:
                    // Normal, Inactive and Tracking share PaletteColors[161], and any context not
                    // listed, such as CheckedTracking or CheckedPressed, also ends at [161] after
                    // the switch, so this group never throws.
                    switch (property)
                    { 
                        case RenderContext.Disabled:
                            return BackDisabledColor;
                        case RenderContext.Normal:
                        case RenderContext.Inactive:
                        case RenderContext.Tracking:
                            return PaletteColors[161];
                        case RenderContext.Pressed:
                            return PaletteColors[163];
                        case RenderContext.CheckedNormal:
                            return PaletteColors[164];
                    }
                    return PaletteColors[161];
            }
            // Reached only for a style no case lists; it uses a different resource key from the
            // per-group throws, so its message differs from theirs.
            throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
        }
    }
}
