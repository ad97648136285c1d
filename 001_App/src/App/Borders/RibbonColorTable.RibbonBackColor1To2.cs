/*
 * Picks the first and second background colors for a ribbon part in a given render state. It
 * switches on the part and, for parts whose look depends on state, on the state in a nested
 * switch. Neither method computes or stores anything: each call reads the current entries of color
 * members declared elsewhere in this partial class or its base, so a change to those members shows
 * on the next call. The methods are meant to be read side by side, since for most parts the second
 * color is the BackColors entry one index after the first (196 and 197 for the ribbon background,
 * for example). Combinations that neither switch handles fall through to Color.Red in the first
 * method and to GetUndefinedColor in the second.
 */
using System.Drawing;
using RibbonElements;
using Rendering4;
using Styling4;

namespace App.Borders
{
    public partial class RibbonColorTable : ColorTableBase
    {
        /// <summary>
        /// Returns the first of the two background colors for part in state. Parts with one fixed
        /// color ignore state entirely. The others branch on it, and a state with no case for that
        /// part returns Color.Red: a Tab in the Pressed state, for example, gets Color.Red here.
        /// </summary>
        public override Color GetRibbonBackColor1(RibbonElement part, RenderContext state)
        {
            // Keep each case in step with the matching case in GetRibbonBackColor2, because a
            // change to one index usually needs the paired index changed in the other method.
            switch (part)
            {
                // The application button uses one two-entry array per state, taking entry 0 here
                // and entry 1 in GetRibbonBackColor2.
                case RibbonElement.ApplicationButton:
                    switch (state)
                    {
                        case RenderContext.Normal:
                            return CheckedColors[0];
                        case RenderContext.Hot:
                            return ColorPalette04[0];
                        case RenderContext.Pressed:
                            return ApplicationButtonColors[0];
                        default:
                            return Color.Red;
                    }
                case RibbonElement.RibbonBackground:
                    return BackColors[196];
                case RibbonElement.TabStrip:
                    return BackColors[193];
                // Only the first color is set for the quick access toolbar, since
                // GetRibbonBackColor2 returns Color.Empty for it.
                case RibbonElement.QuickAccessToolbar:
                    return BackColors[198];
                case RibbonElement.Label:
                    return BackColors[85];
                // Tabs share one color for Normal and Hot and another for the two selected states,
                // so hovering a tab does not change this color.
                case RibbonElement.Tab:
                    switch (state)
                    {
                        case RenderContext.Normal:
                        case RenderContext.Hot:
                            return BackColors[90];
                        case RenderContext.SelectedNormal:
                        case RenderContext.SelectedHot:
                            return BackColors[94];
                        default:
                            return Color.Red;
                    }
                // Hovering a group gives the same color (index 100) whether or not the group is
                // selected, while the two unhovered states keep separate colors (92 and 96).
                case RibbonElement.Group:
                    switch (state)
                    {
                        case RenderContext.Normal:
                            return BackColors[92];
                        case RenderContext.SelectedNormal:
                            return BackColors[96];
                        case RenderContext.Hot:
                        case RenderContext.SelectedHot:
                            return BackColors[100];
                        default:
                            return Color.Red;
                    }
                // Selected group captions take entry 0 of two gradient arrays instead of
                // BackColors, and the second method pairs each with its entry 1.
                case RibbonElement.GroupCaption:
                    switch (state)
                    {
                        case RenderContext.Normal:
                            return BackColors[108];
                        case RenderContext.Hot:
                            return BackColors[116];
                        case RenderContext.SelectedNormal:
                            return GradientColors01[0];
                        case RenderContext.SelectedHot:
                            return GradientColors02[0];
                        default:
                            return Color.Red;
                    }
                // Pressed and SelectedHot share ColorPalette06[0]. A Disabled or Checked state has
                // no case here, so it returns Color.Red.
                case RibbonElement.Button:
                    switch (state)
                    {
                        case RenderContext.Normal:
                            return BackColors[104];
                        case RenderContext.Hot:
                            return BackColors[112];
                        case RenderContext.SelectedNormal:
                            return GradientColors03[0];
                        case RenderContext.Pressed:
                        case RenderContext.SelectedHot:
                            return ColorPalette06[0];
                        default:
                            return Color.Red;
                    }
                // Unlike most parts, the default branch here returns a real color,
                // BackColors[122], so Normal, Disabled and any other unlisted state never reach
                // Color.Red.
                case RibbonElement.DropDownButton:
                    switch (state)
                    {
                        case RenderContext.Hot:
                        case RenderContext.Pressed:
                            return Palette[32];
                        case RenderContext.SelectedNormal:
                        case RenderContext.SelectedHot:
                            return AccentColor07;
                        default:
                            return BackColors[122];
                    }
                // Split buttons tell only hover or press apart from everything else: every other
                // state, selected ones included, gets BackColors[120].
                case RibbonElement.SplitButton:
                    if (state == RenderContext.Hot || state == RenderContext.Pressed)
                    {
                        return Palette[30];
                    }
                    return BackColors[120];
                // Toggle buttons handle the widest set of states. Normal returns Color.Empty,
                // whose IsEmpty is true, so callers can tell no fill apart from a real color.
                // CheckedHot, SelectedFocused, SelectedOpen and DisabledActive all return
                // BaseColor here, while the second method gives them separate colors.
                case RibbonElement.ToggleButton:
                    switch (state)
                    {
                        case RenderContext.Normal:
                            return Color.Empty;
                        case RenderContext.Hot:
                        case RenderContext.Pressed:
                        case RenderContext.SelectedHot:
                            return BackColors[77];
                        case RenderContext.CheckedNormal:
                            return BackColors[72];
                        case RenderContext.CheckedHot:
                            return BaseColor;
                        case RenderContext.CheckedPressed:
                            return BackColors[79];
                        case RenderContext.SelectedFocused:
                        case RenderContext.SelectedOpen:
                        case RenderContext.DisabledActive:
                            return BaseColor;
                        default:
                            return Color.Red;
                    }
                case RibbonElement.Gallery:
                    return BackColors[146];
                // Only Normal is singled out; Hot, Pressed, Disabled or any other state gives
                // BackColors[141].
                case RibbonElement.GalleryItem:
                    if (state == RenderContext.Normal)
                    {
                        return BackColors[136];
                    }
                    return BackColors[141];
                case RibbonElement.Separator:
                    return BackColors[151];
                // Disabled is checked first. Hot gets VbirBnenGKA, and every other state, Normal
                // included, falls to BorderColor07.
                case RibbonElement.Menu:
                    switch (state)
                    {
                        case RenderContext.Disabled:
                            return AccentColor02;
                        case RenderContext.Hot:
                            return VbirBnenGKA;
                        default:
                            return BorderColor07;
                    }
                // Menu items change color only when disabled. The second method returns
                // Color.Empty for both menus and menu items whatever the state.
                case RibbonElement.MenuItem:
                    if (state == RenderContext.Disabled)
                    {
                        return AccentColor04;
                    }
                    return BackColors[202];
                // Reached for any RibbonElement value not named in this switch, so a new part
                // shows up as Color.Red until it gets a case here.
                default:
                    return Color.Red;
            }
        }

        /// <summary>
        /// Returns the second background color for part in state, following the case layout of
        /// GetRibbonBackColor1. Unhandled parts and states go to GetUndefinedColor instead of a
        /// literal color, so the two methods do not return the same thing on unknown input.
        /// </summary>
        public override Color GetRibbonBackColor2(RibbonElement part, RenderContext state)
        {
            switch (part)
            {
                case RibbonElement.ApplicationButton:
                    switch (state)
                    {
                        case RenderContext.Normal:
                            return CheckedColors[1];
                        case RenderContext.Hot:
                            return ColorPalette04[1];
                        case RenderContext.Pressed:
                            return ApplicationButtonColors[1];
                        default:
                            return GetUndefinedColor();
                    }
                case RibbonElement.RibbonBackground:
                    return BackColors[197];
                case RibbonElement.TabStrip:
                    return BackColors[194];
                case RibbonElement.QuickAccessToolbar:
                    // Color.Empty here pairs with BackColors[198] from the first method, so the
                    // toolbar has a first color but no second.
                    return Color.Empty;
                case RibbonElement.Label:
                    return BackColors[86];
                case RibbonElement.Tab:
                    switch (state)
                    {
                        case RenderContext.Normal:
                        case RenderContext.Hot:
                            return BackColors[91];
                        case RenderContext.SelectedNormal:
                        case RenderContext.SelectedHot:
                            return BackColors[95];
                        default:
                            return GetUndefinedColor();
                    }
                case RibbonElement.Group:
                    switch (state)
                    {
                        case RenderContext.Normal:
                            return BackColors[93];
                        case RenderContext.SelectedNormal:
                            return BackColors[97];
                        case RenderContext.Hot:
                        case RenderContext.SelectedHot:
                            return BackColors[101];
                        default:
                            return GetUndefinedColor();
                    }
                case RibbonElement.GroupCaption:
                    switch (state)
                    {
                        case RenderContext.Normal:
                            return BackColors[109];
                        case RenderContext.Hot:
                            return BackColors[117];
                        case RenderContext.SelectedNormal:
                            return GradientColors01[1];
                        case RenderContext.SelectedHot:
                            return GradientColors02[1];
                        default:
                            return GetUndefinedColor();
                    }
                case RibbonElement.Button:
                    switch (state)
                    {
                        case RenderContext.Normal:
                            return BackColors[105];
                        case RenderContext.Hot:
                            return BackColors[113];
                        case RenderContext.SelectedNormal:
                            return GradientColors03[1];
                        case RenderContext.Pressed:
                        case RenderContext.SelectedHot:
                            return ColorPalette06[1];
                        default:
                            return GetUndefinedColor();
                    }
                case RibbonElement.DropDownButton:
                    switch (state)
                    {
                        case RenderContext.Hot:
                        case RenderContext.Pressed:
                            return Palette[33];
                        case RenderContext.SelectedNormal:
                        case RenderContext.SelectedHot:
                            return AccentColor08;
                        default:
                            return BackColors[123];
                    }
                case RibbonElement.SplitButton:
                    if (state == RenderContext.Hot || state == RenderContext.Pressed)
                    {
                        return Palette[31];
                    }
                    return BackColors[121];
                // Toggle states split differently here than in the first method. Hot and Pressed,
                // which share BackColors[77] there, get Palette[35] and BackColors[78] here.
                // CheckedHot, which differs from CheckedPressed there, shares BackColors[80] with
                // it here.
                case RibbonElement.ToggleButton:
                    switch (state)
                    {
                        case RenderContext.Normal:
                            return Color.Empty;
                        case RenderContext.Hot:
                            return Palette[35];
                        case RenderContext.Pressed:
                            return BackColors[78];
                        case RenderContext.CheckedNormal:
                            return BackColors[73];
                        case RenderContext.CheckedHot:
                        case RenderContext.CheckedPressed:
                            return BackColors[80];
                        // SelectedHot and SelectedFocused give Color.Empty, so in those states
                        // only the first method yields a color (BackColors[77] and BaseColor).
                        case RenderContext.SelectedHot:
                        case RenderContext.SelectedFocused:
                            return Color.Empty;
                        case RenderContext.SelectedOpen:
                            return Palette[36];
                        case RenderContext.DisabledActive:
                            return Palette[37];
                        default:
                            return GetUndefinedColor();
                    }
                case RibbonElement.Gallery:
                    return BackColors[147];
                case RibbonElement.GalleryItem:
                    if (state == RenderContext.Normal)
                    {
                        return BackColors[137];
                    }
                    return BackColors[142];
                case RibbonElement.Separator:
                    return BackColors[152];
                // Menus and menu items have no second color in any state, so state is not
                // examined.
                case RibbonElement.Menu:
                case RibbonElement.MenuItem:
                    return Color.Empty;
                default:
                    return GetUndefinedColor();
            }
        }
    }
}
