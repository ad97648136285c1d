/*
 * Maps a ribbon element's background kind to three drawing parameters: the fill style, how the
 * background image is aligned, and the gradient angle. Each of the three overrides first asks
 * ContextChecks.UsesDefaultBackground about the render context. When that check is true, the
 * method returns its "nothing" result (None, None or -1f) without looking at the kind. Otherwise a
 * switch gives a fixed answer for each BackStyle, and any value not listed throws
 * ArgumentOutOfRangeException. The three switches group the kinds differently, so a new BackStyle
 * member must be added to all three, or calls for it will throw.
 */
using System;

namespace RibbonRendering
{
    public partial class BackgroundStyleProvider : Rendering4.ColorTableBase
    {
        /// <summary>
        /// NoInlining keeps the JIT from folding this override into its callers, so it always runs
        /// as its own call frame; the two other overrides in this class carry the same attribute.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Styles3.BackColorStyle GetBackColorStyle(ElementKinds.BackStyle backStyle, Styling4.RenderContext context)
        {
            // The local only copies backStyle before the switch, so switching on it behaves
            // exactly like switching on the parameter itself.
            ElementKinds.BackStyle style;

            // The context check comes before the switch, so in a default-background context even
            // an unlisted kind returns None instead of throwing. Moving the check below the switch
            // would change that.
            if (Utilities.ContextChecks.UsesDefaultBackground(context))
            {
                return Styles3.BackColorStyle.None;
            }

            style = backStyle;

            switch (style)
            {
                // ButtonDefault is the only kind mapped to Glow. It still gets Stretch alignment
                // and a 90-degree angle from the other two methods, so the three answers for one
                // kind are decided separately.
                case ElementKinds.BackStyle.ButtonDefault:
                    return Styles3.BackColorStyle.Glow;

                // Most interactive states of buttons, drop-downs, split buttons, radios, tabs,
                // quick-access and application buttons, and headers share Linear. This group is
                // not the same as the Stretch group in GetBackColorAlign: SplitButtonPressed,
                // MenuItemTracking, GalleryButton, ApplicationButtonPressed, ApplicationMenuItem
                // and the Radio, Tab and Group disabled states are Linear here but Tile there.
                // Edit each switch on its own terms.
                case ElementKinds.BackStyle.MenuItemTracking:
                case ElementKinds.BackStyle.ButtonNormal:
                case ElementKinds.BackStyle.ButtonTracking:
                case ElementKinds.BackStyle.ButtonPressed:
                case ElementKinds.BackStyle.ButtonCheckedTracking:
                case ElementKinds.BackStyle.DropDownNormal:
                case ElementKinds.BackStyle.DropDownTracking:
                case ElementKinds.BackStyle.DropDownPressed:
                case ElementKinds.BackStyle.SplitButtonNormal:
                case ElementKinds.BackStyle.SplitButtonTracking:
                case ElementKinds.BackStyle.SplitButtonPressed:
                case ElementKinds.BackStyle.CheckBoxNormal:
                case ElementKinds.BackStyle.RadioNormal:
                case ElementKinds.BackStyle.RadioTracking:
                case ElementKinds.BackStyle.RadioPressed:
                case ElementKinds.BackStyle.RadioDisabled:
                case ElementKinds.BackStyle.TabNormal:
                case ElementKinds.BackStyle.TabDisabled:
                case ElementKinds.BackStyle.TabTracking:
                case ElementKinds.BackStyle.GroupDisabled:
                case ElementKinds.BackStyle.GroupCollapsed:
                case ElementKinds.BackStyle.GalleryButton:
                case ElementKinds.BackStyle.QuickAccessButton:
                case ElementKinds.BackStyle.QuickAccessButtonTracking:
                case ElementKinds.BackStyle.ApplicationButton:
                case ElementKinds.BackStyle.ApplicationButtonTracking:
                case ElementKinds.BackStyle.ApplicationButtonPressed:
                case ElementKinds.BackStyle.ApplicationMenuItem:
                case ElementKinds.BackStyle.HeaderNormal:
                case ElementKinds.BackStyle.HeaderTracking:
                    return Styles3.BackColorStyle.Linear;

                // Checked and selected states, plus the normal and tracking states of groups and
                // galleries, use LinearChecked. For example, CheckBoxChecked in a non-default
                // context gives LinearChecked here, Tile alignment and a 0-degree angle.
                case ElementKinds.BackStyle.ButtonChecked:
                case ElementKinds.BackStyle.CheckBoxChecked:
                case ElementKinds.BackStyle.RadioChecked:
                case ElementKinds.BackStyle.RadioCheckedTracking:
                case ElementKinds.BackStyle.TabSelected:
                case ElementKinds.BackStyle.TabSelectedTracking:
                case ElementKinds.BackStyle.GroupNormal:
                case ElementKinds.BackStyle.GroupTracking:
                case ElementKinds.BackStyle.GalleryNormal:
                case ElementKinds.BackStyle.GalleryTracking:
                    return Styles3.BackColorStyle.LinearChecked;

                // Track-bar and seek-bar parts, meaning the bar, its track and its thumb, get
                // Sheen. Progress-bar parts use the separate SheenFill value below.
                case ElementKinds.BackStyle.TrackBarTrack:
                case ElementKinds.BackStyle.TrackBar:
                case ElementKinds.BackStyle.TrackBarThumb:
                case ElementKinds.BackStyle.SeekBar:
                case ElementKinds.BackStyle.SeekBarTrack:
                case ElementKinds.BackStyle.SeekBarThumb:
                    return Styles3.BackColorStyle.Sheen;

                // SheenFill is used only by the three progress-bar kinds, including the marquee
                // variant.
                case ElementKinds.BackStyle.ProgressBar:
                case ElementKinds.BackStyle.ProgressBarFill:
                case ElementKinds.BackStyle.ProgressBarMarquee:
                    return Styles3.BackColorStyle.SheenFill;

                // Container and chrome kinds get a Solid fill: forms, panels, menus, scroll bars,
                // borders and captions. CheckBoxDisabled is the only checkbox kind here, while the
                // disabled Radio, Tab and Group kinds are Linear above.
                case ElementKinds.BackStyle.Form:
                case ElementKinds.BackStyle.FormBorder:
                case ElementKinds.BackStyle.FormCaption:
                case ElementKinds.BackStyle.FormStatus:
                case ElementKinds.BackStyle.Panel:
                case ElementKinds.BackStyle.PanelBorder:
                case ElementKinds.BackStyle.Separator:
                case ElementKinds.BackStyle.ToolTip:
                case ElementKinds.BackStyle.Menu:
                case ElementKinds.BackStyle.MenuMargin:
                case ElementKinds.BackStyle.MenuSeparator:
                case ElementKinds.BackStyle.ContextMenu:
                case ElementKinds.BackStyle.ContextMenuBorder:
                case ElementKinds.BackStyle.StatusStrip:
                case ElementKinds.BackStyle.Grip:
                case ElementKinds.BackStyle.ScrollBar:
                case ElementKinds.BackStyle.ScrollThumb:
                case ElementKinds.BackStyle.Splitter:
                case ElementKinds.BackStyle.CheckBoxDisabled:
                case ElementKinds.BackStyle.GroupCaption:
                case ElementKinds.BackStyle.GroupBorder:
                case ElementKinds.BackStyle.GalleryBorder:
                case ElementKinds.BackStyle.QuickAccessBar:
                case ElementKinds.BackStyle.QuickAccessBorder:
                case ElementKinds.BackStyle.ApplicationMenu:
                case ElementKinds.BackStyle.ApplicationMenuBorder:
                    return Styles3.BackColorStyle.Solid;

                // Reached for any BackStyle not listed above, including an integer cast to the
                // enum that matches no member. All three methods throw with the same
                // resource-string message.
                default:
                    throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
        }

        /// <summary>
        /// NoInlining again keeps this override as a separate call frame rather than letting the
        /// JIT inline it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Alignment.BorderImageAlign GetBackColorAlign(ElementKinds.BackStyle backStyle, Styling4.RenderContext context)
        {
            // As in GetBackColorStyle, a default-background context short-circuits to None before
            // the switch, so no kind can throw in that case.
            if (Utilities.ContextChecks.UsesDefaultBackground(context))
            {
                return Alignment.BorderImageAlign.None;
            }
            // The local simply takes backStyle's value and is used only as the switch subject.
            ElementKinds.BackStyle style;

            style = backStyle;

            // Each listed kind gets either Stretch or Tile, and no kind gets None from the switch.
            // None appears only through the context check above.
            switch (style)
            {
                // Stretch is used by the normal, tracking and pressed states of buttons,
                // drop-downs, radios and application buttons, and also by ButtonDefault,
                // GroupCollapsed and the header kinds. SplitButtonPressed is left out, unlike
                // SplitButtonNormal and SplitButtonTracking, so a pressed split button tiles. The
                // same applies to ApplicationButtonPressed.
                case ElementKinds.BackStyle.ButtonNormal:
                case ElementKinds.BackStyle.ButtonTracking:
                case ElementKinds.BackStyle.ButtonPressed:
                case ElementKinds.BackStyle.ButtonCheckedTracking:
                case ElementKinds.BackStyle.ButtonDefault:
                case ElementKinds.BackStyle.DropDownNormal:
                case ElementKinds.BackStyle.DropDownTracking:
                case ElementKinds.BackStyle.DropDownPressed:
                case ElementKinds.BackStyle.SplitButtonNormal:
                case ElementKinds.BackStyle.SplitButtonTracking:
                case ElementKinds.BackStyle.CheckBoxNormal:
                case ElementKinds.BackStyle.RadioNormal:
                case ElementKinds.BackStyle.RadioTracking:
                case ElementKinds.BackStyle.RadioPressed:
                case ElementKinds.BackStyle.TabNormal:
                case ElementKinds.BackStyle.TabTracking:
                case ElementKinds.BackStyle.GroupCollapsed:
                case ElementKinds.BackStyle.QuickAccessButton:
                case ElementKinds.BackStyle.QuickAccessButtonTracking:
                case ElementKinds.BackStyle.ApplicationButton:
                case ElementKinds.BackStyle.ApplicationButtonTracking:
                case ElementKinds.BackStyle.HeaderNormal:
                case ElementKinds.BackStyle.HeaderTracking:
                    return Alignment.BorderImageAlign.Stretch;

                // Every other listed kind tiles. This takes in all container and chrome kinds, all
                // checked, selected and disabled states, group and gallery states, and every
                // track, progress and seek bar part. ButtonCheckedTracking stretches but
                // ButtonChecked tiles.
                case ElementKinds.BackStyle.Form:
                case ElementKinds.BackStyle.FormBorder:
                case ElementKinds.BackStyle.FormCaption:
                case ElementKinds.BackStyle.FormStatus:
                case ElementKinds.BackStyle.Panel:
                case ElementKinds.BackStyle.PanelBorder:
                case ElementKinds.BackStyle.Separator:
                case ElementKinds.BackStyle.ToolTip:
                case ElementKinds.BackStyle.Menu:
                case ElementKinds.BackStyle.MenuMargin:
                case ElementKinds.BackStyle.MenuItemTracking:
                case ElementKinds.BackStyle.MenuSeparator:
                case ElementKinds.BackStyle.ContextMenu:
                case ElementKinds.BackStyle.ContextMenuBorder:
                case ElementKinds.BackStyle.StatusStrip:
                case ElementKinds.BackStyle.Grip:
                case ElementKinds.BackStyle.ScrollBar:
                case ElementKinds.BackStyle.ScrollThumb:
                case ElementKinds.BackStyle.Splitter:
                case ElementKinds.BackStyle.ButtonChecked:
                case ElementKinds.BackStyle.SplitButtonPressed:
                case ElementKinds.BackStyle.CheckBoxChecked:
                case ElementKinds.BackStyle.CheckBoxDisabled:
                case ElementKinds.BackStyle.RadioChecked:
                case ElementKinds.BackStyle.RadioCheckedTracking:
                case ElementKinds.BackStyle.RadioDisabled:
                case ElementKinds.BackStyle.TabSelected:
                case ElementKinds.BackStyle.TabSelectedTracking:
                case ElementKinds.BackStyle.TabDisabled:
                case ElementKinds.BackStyle.GroupNormal:
                case ElementKinds.BackStyle.GroupTracking:
                case ElementKinds.BackStyle.GroupDisabled:
                case ElementKinds.BackStyle.GroupCaption:
                case ElementKinds.BackStyle.GroupBorder:
                case ElementKinds.BackStyle.GalleryNormal:
                case ElementKinds.BackStyle.GalleryTracking:
                case ElementKinds.BackStyle.GalleryBorder:
                case ElementKinds.BackStyle.GalleryButton:
                case ElementKinds.BackStyle.QuickAccessBar:
                case ElementKinds.BackStyle.QuickAccessBorder:
                case ElementKinds.BackStyle.ApplicationButtonPressed:
                case ElementKinds.BackStyle.ApplicationMenu:
                case ElementKinds.BackStyle.ApplicationMenuBorder:
                case ElementKinds.BackStyle.ApplicationMenuItem:
                case ElementKinds.BackStyle.TrackBar:
                case ElementKinds.BackStyle.TrackBarTrack:
                case ElementKinds.BackStyle.TrackBarThumb:
                case ElementKinds.BackStyle.ProgressBar:
                case ElementKinds.BackStyle.ProgressBarFill:
                case ElementKinds.BackStyle.ProgressBarMarquee:
                case ElementKinds.BackStyle.SeekBar:
                case ElementKinds.BackStyle.SeekBarTrack:
                case ElementKinds.BackStyle.SeekBarThumb:
                    return Alignment.BorderImageAlign.Tile;

                // Any value not covered by either group throws with the same resource-string
                // message as the other two methods.
                default:
                    throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
        }

        /// <summary>
        /// NoInlining keeps the angle lookup as its own call frame, matching the other two
        /// overrides.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override float GetBackColorAngle(ElementKinds.BackStyle backStyle, Styling4.RenderContext context)
        {
            // The test is written the other way round from the other two methods. The switch runs
            // only when the context does not use the default background, and the fallback return
            // sits after the block.
            if (!Utilities.ContextChecks.UsesDefaultBackground(context))
            {
                // The local is declared inside the guarded block and only mirrors backStyle for
                // the switch.
                ElementKinds.BackStyle style;

                style = backStyle;

                // Only two angles come out of this switch, 90f and 0f. An unlisted kind still
                // throws, but only when the context does not use the default background.
                switch (style)
                {
                    // Every listed kind except CheckBoxChecked gets 90 degrees, no matter which
                    // fill style or alignment the other methods gave it. This includes Solid
                    // kinds, whose angle is returned anyway.
                    case ElementKinds.BackStyle.Form:
                    case ElementKinds.BackStyle.FormBorder:
                    case ElementKinds.BackStyle.FormCaption:
                    case ElementKinds.BackStyle.FormStatus:
                    case ElementKinds.BackStyle.Panel:
                    case ElementKinds.BackStyle.PanelBorder:
                    case ElementKinds.BackStyle.Separator:
                    case ElementKinds.BackStyle.ToolTip:
                    case ElementKinds.BackStyle.Menu:
                    case ElementKinds.BackStyle.MenuMargin:
                    case ElementKinds.BackStyle.MenuItemTracking:
                    case ElementKinds.BackStyle.MenuSeparator:
                    case ElementKinds.BackStyle.ContextMenu:
                    case ElementKinds.BackStyle.ContextMenuBorder:
                    case ElementKinds.BackStyle.StatusStrip:
                    case ElementKinds.BackStyle.Grip:
                    case ElementKinds.BackStyle.ScrollBar:
                    case ElementKinds.BackStyle.ScrollThumb:
                    case ElementKinds.BackStyle.Splitter:
                    case ElementKinds.BackStyle.ButtonNormal:
                    case ElementKinds.BackStyle.ButtonTracking:
                    case ElementKinds.BackStyle.ButtonPressed:
                    case ElementKinds.BackStyle.ButtonChecked:
                    case ElementKinds.BackStyle.ButtonCheckedTracking:
                    case ElementKinds.BackStyle.ButtonDefault:
                    case ElementKinds.BackStyle.DropDownNormal:
                    case ElementKinds.BackStyle.DropDownTracking:
                    case ElementKinds.BackStyle.DropDownPressed:
                    case ElementKinds.BackStyle.SplitButtonNormal:
                    case ElementKinds.BackStyle.SplitButtonTracking:
                    case ElementKinds.BackStyle.SplitButtonPressed:
                    case ElementKinds.BackStyle.CheckBoxNormal:
                    case ElementKinds.BackStyle.CheckBoxDisabled:
                    case ElementKinds.BackStyle.RadioNormal:
                    case ElementKinds.BackStyle.RadioTracking:
                    case ElementKinds.BackStyle.RadioPressed:
                    case ElementKinds.BackStyle.RadioChecked:
                    case ElementKinds.BackStyle.RadioCheckedTracking:
                    case ElementKinds.BackStyle.RadioDisabled:
                    case ElementKinds.BackStyle.TabNormal:
                    case ElementKinds.BackStyle.TabSelected:
                    case ElementKinds.BackStyle.TabSelectedTracking:
                    case ElementKinds.BackStyle.TabDisabled:
                    case ElementKinds.BackStyle.TabTracking:
                    case ElementKinds.BackStyle.GroupNormal:
                    case ElementKinds.BackStyle.GroupTracking:
                    case ElementKinds.BackStyle.GroupDisabled:
                    case ElementKinds.BackStyle.GroupCollapsed:
                    case ElementKinds.BackStyle.GroupCaption:
                    case ElementKinds.BackStyle.GroupBorder:
                    case ElementKinds.BackStyle.GalleryNormal:
                    case ElementKinds.BackStyle.GalleryTracking:
                    case ElementKinds.BackStyle.GalleryBorder:
                    case ElementKinds.BackStyle.GalleryButton:
                    case ElementKinds.BackStyle.QuickAccessBar:
                    case ElementKinds.BackStyle.QuickAccessBorder:
                    case ElementKinds.BackStyle.QuickAccessButton:
                    case ElementKinds.BackStyle.QuickAccessButtonTracking:
                    case ElementKinds.BackStyle.ApplicationButton:
                    case ElementKinds.BackStyle.ApplicationButtonTracking:
                    case ElementKinds.BackStyle.ApplicationButtonPressed:
                    case ElementKinds.BackStyle.ApplicationMenu:
                    case ElementKinds.BackStyle.ApplicationMenuBorder:
                    case ElementKinds.BackStyle.ApplicationMenuItem:
                    case ElementKinds.BackStyle.TrackBar:
                    case ElementKinds.BackStyle.TrackBarTrack:
                    case ElementKinds.BackStyle.TrackBarThumb:
                    case ElementKinds.BackStyle.ProgressBar:
                    case ElementKinds.BackStyle.ProgressBarFill:
                    case ElementKinds.BackStyle.ProgressBarMarquee:
                    case ElementKinds.BackStyle.SeekBar:
                    case ElementKinds.BackStyle.SeekBarTrack:
                    case ElementKinds.BackStyle.SeekBarThumb:
                    case ElementKinds.BackStyle.HeaderNormal:
                    case ElementKinds.BackStyle.HeaderTracking:
                        return 90f;

                    // CheckBoxChecked is the single kind with a 0-degree angle, even though
                    // CheckBoxNormal and CheckBoxDisabled both take 90. Trace: CheckBoxChecked
                    // with UsesDefaultBackground false returns 0f; with it true, the switch is
                    // skipped and the result is -1f.
                    case ElementKinds.BackStyle.CheckBoxChecked:
                        return 0f;

                    // Same failure path as the other switches: a kind absent from both groups
                    // raises ArgumentOutOfRangeException rather than falling back to an angle.
                    default:
                        throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
                }
            }
            // -1f is returned only in a default-background context. The switch yields only 0f or
            // 90f, so a caller can tell this result apart from a real angle.
            return -1f;
        }
    }
}
