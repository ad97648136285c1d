/*
 * Maps a ribbon content kind and render context to a short-text colour and to a matching
 * back-colour style. The colour method filters in a fixed order. Inactive contexts return
 * Color.Empty, key tips are handled next, and disabled states then collapse most kinds to
 * AccentColor01. Only the remaining pairs reach the per-kind switch. Results come from the shared
 * members accentColor, BaseColor, AccentColor01, BorderColor01, BorderColor04 and Palette. Pairs
 * outside the handled sets raise ArgumentOutOfRangeException.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using ContentModel2;
using Rendering4;
using Resources2;
using Styles3;
using Styling4;
using Utilities;

namespace App.Borders
{
    public partial class RibbonColorTable : ColorTableBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetContentShortTextColor2(ContentKind kind, RenderContext state)
        {
            // Runs before every other check, so an inactive context yields Color.Empty even for
            // key tips or for kinds the switch below would reject.
            if (ContextChecks.IsInactive(state)) return Color.Empty;

            if (kind == ContentKind.KeyTipText)
            {
                // Key tips bypass the disabled override that follows: a disabled key tip gets the
                // dimmed form of accentColor rather than AccentColor01, and every other context
                // gets accentColor unchanged.
                return state == RenderContext.Disabled ? GetDimmedColor(accentColor) : accentColor;
            }

            // Disabled overrides most kinds with AccentColor01, including kinds the switch does
            // not list, which therefore return instead of throwing. The excluded kinds reach the
            // switch and get their own disabled colour: the context tab kinds get BorderColor01,
            // QuickAccessText gets BorderColor04, and the panel kinds fall through to BaseColor.
            // Editing this list changes those kinds' disabled colours.
            if (state == RenderContext.Disabled
                && kind != (ContentModel2.ContentKind)31 && kind != ContentKind.PanelTextInactive
                && kind != ContentKind.PanelHeading && kind != ContentKind.ContextTabText
                && kind != ContentKind.ContextTabTextTracking && kind != ContentKind.ContextTitleText
                && kind != ContentKind.QuickAccessText)
            {
                return AccentColor01;
            }

            switch (kind)
            {
                // Group labels use accentColor only while pressed; Tracking or any checked state
                // returns BaseColor.
                case ContentKind.GroupLabelText:
                case ContentKind.GroupLabelTextSmall:
                    if (state != RenderContext.Pressed) return BaseColor;
                    return accentColor;
                case ContentKind.GroupButtonText:
                case ContentKind.GroupButtonTextSmall:
                case ContentKind.GroupClusterText:
                case ContentKind.GroupClusterTextSmall:
                    return BaseColor;
                case ContentKind.ContextTabText:
                case ContentKind.ContextTabTextTracking:
                case ContentKind.ContextTitleText:
                    // Disabled can reach this line only because these kinds are excluded from the
                    // earlier disabled override.
                    if (state == RenderContext.Disabled) return BorderColor01;
                    return BaseColor;
                case (ContentModel2.ContentKind)9:
                case (ContentModel2.ContentKind)10:
                case (ContentModel2.ContentKind)11:
                case ContentKind.MenuCheckText:
                case ContentKind.MenuGroupText:
                case ContentKind.MenuFooterText:
                case ContentKind.MenuOverflowText:
                    // Checked states give BaseColor; other states that get this far, such as
                    // Normal or Tracking, take entry 4 of Palette.
                    switch (state)
                    {
                        case RenderContext.Disabled:
                            return AccentColor01;
                        case RenderContext.CheckedNormal:
                        case RenderContext.CheckedTracking:
                        case RenderContext.CheckedPressed:
                            return BaseColor;
                    }
                    return Palette[4];
                case ContentKind.MenuSplitText:
                    if (state == RenderContext.Disabled) return AccentColor01;
                    return Palette[4];
                case ContentKind.AppMenuItem:
                case ContentKind.AppMenuRecent:
                case (ContentModel2.ContentKind)19:
                case ContentKind.TabTextSelected:
                case ContentKind.TabTextContext:
                    // Only the two plain normal contexts give BaseColor; Tracking, Pressed and the
                    // checked states give accentColor.
                    if (state == RenderContext.Normal || state == RenderContext.ContextNormal) return BaseColor;
                    return accentColor;
                case ContentKind.GroupCheckBoxText:
                case ContentKind.GroupRadioButtonText:
                case ContentKind.GroupColorButtonText:
                    // Only CheckedNormal switches to accentColor; CheckedTracking and
                    // CheckedPressed stay on BaseColor.
                    if (state != RenderContext.CheckedNormal) return BaseColor;
                    return accentColor;
                case ContentKind.GroupTitle:
                case ContentKind.GroupTitleCollapsed:
                case ContentKind.GroupTitleTracking:
                case ContentKind.GroupTitleContext:
                case ContentKind.StatusBarText:
                case ContentKind.StatusBarTextInactive:
                case (ContentModel2.ContentKind)31:
                case ContentKind.PanelTextInactive:
                case ContentKind.PanelHeading:
                case (ContentModel2.ContentKind)34:
                case ContentKind.PanelFooter:
                case ContentKind.PanelHint:
                    return BaseColor;
                case ContentKind.TabTextTracking:
                case ContentKind.TabTextContextTracking:
                    // Every context not listed here, for example ContextDisabled, leaves this
                    // inner switch and throws below.
                    switch (state)
                    {
                        case RenderContext.Disabled:
                        case RenderContext.Normal:
                        case RenderContext.Tracking:
                        case RenderContext.ContextNormal:
                            return BaseColor;
                        case RenderContext.Pressed:
                        case RenderContext.CheckedNormal:
                        case RenderContext.CheckedTracking:
                        case RenderContext.CheckedPressed:
                            return accentColor;
                    }
                    // Reached only for a state outside the eight listed above.
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
                case (ContentModel2.ContentKind)39:
                    switch (state)
                    {
                        case RenderContext.Disabled:
                            return AccentColor01;
                        case RenderContext.CheckedNormal:
                        case RenderContext.CheckedTracking:
                        case RenderContext.CheckedPressed:
                            return BaseColor;
                    }
                    // Non-checked states such as Normal or Pressed give accentColor, unlike the
                    // menu kinds above, which use Palette[4] for the same states.
                    return accentColor;
                case ContentKind.AppButtonText:
                case ContentKind.AppMenuHeading:
                case ContentKind.AppMenuFooter:
                case ContentKind.TitleBarText:
                case ContentKind.TitleBarContext:
                case (ContentModel2.ContentKind)45:
                case ContentKind.CaptionButton:
                case ContentKind.CaptionButtonInactive:
                case ContentKind.TabStripText:
                case ContentKind.TabStripOverflow:
                case ContentKind.TabScrollerText:
                case ContentKind.MinimizeButtonText:
                case ContentKind.GalleryText:
                case ContentKind.GalleryHeading:
                case ContentKind.GalleryFooter:
                case ContentKind.GalleryMenuText:
                case (ContentModel2.ContentKind)56:
                case ContentKind.ToolTipBody:
                case ContentKind.ToolTipFooter:
                case (ContentModel2.ContentKind)59:
                case ContentKind.BackstageHeading:
                case ContentKind.BackstageFooter:
                    // These kinds use accentColor in every state that gets this far, since
                    // Disabled has already returned AccentColor01.
                    return accentColor;
                case ContentKind.QuickAccessText:
                    // QuickAccessText is excluded from the disabled override, so Disabled arrives
                    // here and gets BorderColor04. ContextDisabled is grouped with CheckedNormal
                    // and CheckedTracking and gets accentColor, while CheckedPressed falls through
                    // to BaseColor.
                    switch (state)
                    {
                        case RenderContext.Disabled:
                            return BorderColor04;
                        case RenderContext.CheckedNormal:
                        case RenderContext.CheckedTracking:
                        case RenderContext.ContextDisabled:
                            return accentColor;
                    }
                    return BaseColor;
                default:
                    // A kind listed in no case throws, unless the context was inactive or
                    // Disabled, both of which returned earlier.
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override BackColorStyle GetContentShortTextColorStyle(ContentKind kind, RenderContext state)
        {
            // Uses the same inactive check as the colour method, so both return an empty result
            // for the same contexts.
            if (ContextChecks.IsInactive(state)) return BackColorStyle.None;

            // Relies on the numeric order of ContentKind: every value from AppButtonText through
            // ContextTitleText inclusive counts as Solid, including any members declared between
            // them.
            if (kind >= ContentKind.AppButtonText && kind <= ContentKind.ContextTitleText)
                return BackColorStyle.Solid;

            // Kinds outside that range throw here, even where the colour method returns a colour
            // for them.
            throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
        }
    }
}
