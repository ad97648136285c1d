/*
 * Picks the border color for a given control part and rendering state, drawing on the color
 * table's palette arrays and named color properties. A guard at the top,
 * `Utilities.ContextChecks.fFRIPu7DcVj`, can short-circuit the lookup before any part is examined.
 * Otherwise a switch on the part groups related parts together, and where a color varies by state
 * a nested switch on the context picks it. Most groups return a separate color for `Disabled` and
 * a shared color for every other state. Any part or state combination that is not listed throws
 * `ArgumentOutOfRangeException`.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace App.Borders
{
    using BorderPart = ControlModel.BorderPart;
    using RenderContext = Styling4.RenderContext;

    public partial class RibbonColorTable : Rendering4.ColorTableBase
    {
        /// <summary>
        /// `NoInlining` keeps this override as its own call frame, so the JIT never folds it into
        /// callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetBorderColor2(BorderPart part, RenderContext context)
        {
            // When this check passes, the part switch below is skipped entirely.
            if (Utilities.ContextChecks.fFRIPu7DcVj(context))
            {
                // Under the guard, only part 16 with the `Focused` context reaches a palette or
                // accent color. Every other combination yields `Color.Empty`, which callers
                // receive as "no color".
                if (context != RenderContext.Focused || part != (ControlModel.BorderPart)16)
                    return Color.Empty;
                return context == RenderContext.Disabled ? AccentColor04 : Palette[2];
            }

            // Each case returns or throws, so no path falls out of the switch.
            switch (part)
            {
                // Parts 0 through 15 share one rule: `AccentColor04` when disabled, `BaseColor` in
                // every other state.
                case (ControlModel.BorderPart)0:
                case (ControlModel.BorderPart)1:
                case (ControlModel.BorderPart)2:
                case (ControlModel.BorderPart)3:
                case (ControlModel.BorderPart)4:
                case (ControlModel.BorderPart)5:
                case (ControlModel.BorderPart)6:
                case (ControlModel.BorderPart)7:
                case (ControlModel.BorderPart)8:
                case (ControlModel.BorderPart)9:
                case (ControlModel.BorderPart)10:
                case (ControlModel.BorderPart)11:
                case (ControlModel.BorderPart)12:
                case (ControlModel.BorderPart)13:
                case (ControlModel.BorderPart)14:
                case (ControlModel.BorderPart)15:
                    if (context == RenderContext.Disabled)
                        return AccentColor04;
                    return BaseColor;

                // Part 16 is the only part whose color differs across nearly every state. For
                // example, `Hot` gives `Palette[27]` and `CheckedPressed` gives `Palette[12]`.
                case (ControlModel.BorderPart)16:
                    switch (context)
                    {
                        case RenderContext.Disabled:
                            return AccentColor02;
                        case RenderContext.Enabled:
                            return Palette[5];
                        case RenderContext.Hot:
                            return Palette[27];
                        case RenderContext.Pressed:
                        case RenderContext.Checked:
                            return Palette[15];
                        case RenderContext.CheckedHot:
                        case RenderContext.CheckedPressed:
                            return Palette[12];
                        case RenderContext.Selected:
                            // A selected part 16 returns `Color.Empty` rather than a color.
                            return Color.Empty;
                        default:
                            // The context defaults use a different resource key from the
                            // unknown-part default at the end, so the message tells the two
                            // failures apart.
                            throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252812));
                    }

                // Parts 17 and 18 treat `Selected` like `Enabled` and `Hot`, all mapping to
                // `BorderColor08`. Pressed and all checked states share `Palette[15]` with part
                // 16.
                case (ControlModel.BorderPart)17:
                case (ControlModel.BorderPart)18:
                    switch (context)
                    {
                        case RenderContext.Disabled:
                            return AccentColor02;
                        case RenderContext.Enabled:
                        case RenderContext.Hot:
                        case RenderContext.Selected:
                            return BorderColor08;
                        case RenderContext.Pressed:
                        case RenderContext.Checked:
                        case RenderContext.CheckedHot:
                        case RenderContext.CheckedPressed:
                            return Palette[15];
                        default:
                            throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252812));
                    }

                // The tool strip, status strip and menu strip gradient parts use the same
                // disabled/base rule as parts 0 through 15.
                case BorderPart.ToolBarContentPanel:
                case BorderPart.ToolStripContentPanel:
                case (ControlModel.BorderPart)21:
                case BorderPart.StatusStrip:
                case BorderPart.ToolBarContentPanelGradientEnd:
                case BorderPart.ToolStripContentPanelGradientBegin:
                case BorderPart.ToolStripContentPanelGradientEnd:
                case BorderPart.OverflowButtonGradientBegin:
                case BorderPart.OverflowButtonGradientEnd:
                case BorderPart.StatusStripLabelAndGrip:
                case BorderPart.StatusStripGradient:
                case BorderPart.MenuStripGradientBegin:
                case BorderPart.MenuStripGradientMiddle:
                case BorderPart.MenuStripGradientEnd:
                    if (context == RenderContext.Disabled)
                        return AccentColor04;
                    return BaseColor;

                case BorderPart.MenuStrip:
                    if (context == RenderContext.Disabled)
                        return AccentColor04;
                    return BaseColor;

                // `ContextMenuStrip` takes its enabled color from `BackColors` rather than
                // `Palette`. Index 85 must exist in that array, or the lookup throws.
                case BorderPart.ContextMenuStrip:
                    if (context == RenderContext.Disabled)
                        return AccentColor04;
                    return BackColors[85];

                // The test is inverted compared with the neighboring cases, but the result follows
                // the same pattern: `BackColors[192]` for every state except `Disabled`.
                case BorderPart.ContextMenuTopMenu:
                    if (context != RenderContext.Disabled)
                        return BackColors[192];
                    return AccentColor04;

                // The status strip label and sizing grip ignore the context and always return
                // `BaseColor`, even when disabled.
                case BorderPart.StatusStripLabel:
                case BorderPart.StatusStripSizingGrip:
                    return BaseColor;

                // The standard toolbar border, its inner border, the grip and the gripper cases
                // below also ignore the context.
                case BorderPart.ToolBarStandardBorder:
                    return AccentColor12;

                case BorderPart.ToolBarStandardBorderInner:
                case BorderPart.MenuStripDropDownBackground:
                    return accentColor;

                case BorderPart.ToolBarGripDark:
                    return DlarBwdd5VC;

                // These three drop-down parts each pair a dedicated disabled color with a palette
                // or base color. This pattern differs from the shared `AccentColor04` rule.
                case BorderPart.ToolBarDropDown:
                    if (context == RenderContext.Disabled)
                        return nEDrBNav04E;
                    return Palette[21];

                case BorderPart.ToolBarDropDownOverflow:
                    if (context == RenderContext.Disabled)
                        return BorderColor09;
                    return AltBaseColor;

                case BorderPart.MenuStripDropDownOverflow:
                    if (context == RenderContext.Disabled)
                        return BorderColor20;
                    return Palette[19];

                // The drop-down, split and overflow buttons use the same disabled/base rule as the
                // strip parts.
                case BorderPart.ToolBarDropDownButton:
                case BorderPart.ToolBarSplitButton:
                case BorderPart.OverflowButton:
                    if (context == RenderContext.Disabled)
                        return AccentColor04;
                    return BaseColor;

                // Status strip buttons and menu item parts switch from `AccentColor04` to
                // `BorderColor17` once enabled.
                case BorderPart.StatusStripDropDownButton:
                case BorderPart.StatusStripSplitButton:
                case BorderPart.MenuItemTopLevelDropDown:
                case BorderPart.MenuItemSelected:
                case BorderPart.MenuItemPressedGradientMiddle:
                case BorderPart.MenuBorder:
                    if (context == RenderContext.Disabled)
                        return AccentColor04;
                    return BorderColor17;

                case BorderPart.ImageMarginGradientBegin:
                case BorderPart.ImageMarginGradientMiddle:
                case BorderPart.ImageMarginGradientEnd:
                    if (context == RenderContext.Disabled)
                        return AccentColor04;
                    return Palette[28];

                // The progress bar text disables to `AccentColor02` rather than `AccentColor04`.
                case BorderPart.StatusStripProgressBarText:
                    if (context == RenderContext.Disabled)
                        return AccentColor02;
                    return Palette[2];

                // Tree node parts accept only `Disabled` and the enabled, hot, pressed and checked
                // states. A `Selected` or `Focused` context falls to the default and throws.
                case BorderPart.TreeNodeExpandCollapse:
                case BorderPart.TreeNodeNormal:
                case BorderPart.TreeNodeSelected:
                case BorderPart.TreeNodeMultiSelectedActive:
                case BorderPart.TreeNodeMultiSelectedInactive:
                case BorderPart.TreeNodeSelectedActive:
                case BorderPart.TreeNodeSelectedInactive:
                case BorderPart.TreeNodeNormalActive:
                case BorderPart.TreeNodeNormalInactive:
                    switch (context)
                    {
                        case RenderContext.Disabled:
                            // Only `TreeNodeSelected` returns `Color.Empty` when disabled. The
                            // other tree node parts return `AccentColor04`.
                            if (part != BorderPart.TreeNodeSelected)
                                return AccentColor04;
                            return Color.Empty;
                        case RenderContext.Enabled:
                        case RenderContext.Hot:
                        case RenderContext.Pressed:
                        case RenderContext.Checked:
                        case RenderContext.CheckedHot:
                        case RenderContext.CheckedPressed:
                            return BaseColor;
                        default:
                            throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252812));
                    }

                // Part 67 and `GripperGrip` share `Palette[4]` regardless of state.
                case (ControlModel.BorderPart)67:
                case BorderPart.GripperGrip:
                    return Palette[4];

                default:
                    // Reached for any part value not listed above, including new enum members that
                    // have not been given a case here.
                    throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
        }
    }
}
