/*
 * Picks the second background color for a ribbon-themed color table from a background style and a
 * render state, overriding GetBackColor2 from Rendering4.ColorTableBase. The method first checks
 * the state, then switches on the style; many style groups then switch again on the state. Results
 * come from indexed slots of Palette and BackColors, or from color members of this partial class
 * declared elsewhere, such as VbirBnenGKA, accentColor and the AccentColor and BorderColor
 * members. Some style and state pairs return Color.Empty. Unknown styles, and listed styles paired
 * with a state their nested switch does not handle, throw ArgumentOutOfRangeException.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Drawing2D=System.Drawing.Drawing2D;
using BackStyle = ElementKinds.BackStyle;
using RenderContext = Styling4.RenderContext;
using ContextChecks = Utilities.ContextChecks;
using ResourceStrings = Resources2.ResourceStrings;

namespace App.Borders
{
    public partial class RibbonColorTable : Rendering4.ColorTableBase
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this override into its callers. The method reads
        /// only its two arguments and the table's colors, and changes no state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetBackColor2(BackStyle style, RenderContext state)
        {
            // This check runs before any style is looked at. When it passes, the result is
            // Color.Empty for every style, including styles that would otherwise reach the
            // throwing default arm.
            if (ContextChecks.IrsIPY445A5(state, RenderContext.FocusNormal))
            {
                return Color.Empty;
            }

            // Each style group either returns one fixed color or switches again on state. Nested
            // switches with no default arm break out on an unlisted state and fall through to the
            // final throw. Groups that return directly, or whose nested switch has a default arm,
            // never reach that throw.
            switch (style)
            {
                // All fourteen button styles listed here share one state table. ButtonOverflow is
                // the only one treated differently, and only in the CheckedNormal and CheckedHot
                // states.
                case BackStyle.ButtonStandard:
                case BackStyle.ButtonAlternate:
                case BackStyle.ButtonFlat:
                case BackStyle.ButtonPath:
                case BackStyle.ButtonListEntry:
                case BackStyle.ButtonSpec:
                case BackStyle.ButtonDay:
                case BackStyle.ButtonGroup:
                case BackStyle.ButtonGallery:
                case BackStyle.ButtonStack:
                case BackStyle.ButtonOverflow:
                case BackStyle.ButtonCustom1:
                case BackStyle.ButtonCustom2:
                case BackStyle.ButtonCustom3:
                    switch (state)
                    {
                        case RenderContext.Disabled:
                            return AccentColor03;
                        case RenderContext.Normal:
                            return this.Palette[22];
                        case RenderContext.Hot:
                            return this.Palette[7];
                        case RenderContext.Pressed:
                            return this.Palette[9];
                        case RenderContext.CheckedNormal:
                            // Example: ButtonOverflow in CheckedNormal gets Palette[22], the same
                            // color as Normal, while ButtonStandard in CheckedNormal gets
                            // Palette[11]. An overflow button therefore shows no checked look
                            // here.
                            if (style == BackStyle.ButtonOverflow)
                            {
                                return this.Palette[22];
                            }
                            return this.Palette[11];
                        case RenderContext.CheckedHot:
                            if (style == BackStyle.ButtonOverflow)
                            {
                                return this.Palette[22];
                            }
                            return this.Palette[13];
                        // No overflow test is made here, so ButtonOverflow in CheckedPressed gets
                        // Palette[11] like every other button style in this group.
                        case RenderContext.CheckedPressed:
                            return this.Palette[11];
                        case RenderContext.FocusNormal:
                            return this.Palette[23];
                    }
                    break;

                // In the action button table, Pressed and CheckedNormal share slot 15, and
                // CheckedHot and CheckedPressed share slot 12. FocusNormal returns Color.Empty
                // explicitly instead of breaking out to the throw.
                case BackStyle.ButtonAction:
                    switch (state)
                    {
                        case RenderContext.Disabled:
                            return AccentColor02;
                        case RenderContext.Normal:
                            return this.Palette[5];
                        case RenderContext.Hot:
                            return this.Palette[27];
                        case RenderContext.Pressed:
                        case RenderContext.CheckedNormal:
                            return this.Palette[15];
                        case RenderContext.CheckedHot:
                        case RenderContext.CheckedPressed:
                            return this.Palette[12];
                        case RenderContext.FocusNormal:
                            return Color.Empty;
                    }
                    break;

                // Normal, Hot and FocusNormal all return BorderColor08, so hovering does not
                // change this color. Pressed and all three checked states share Palette[15].
                case BackStyle.ButtonMini:
                case BackStyle.ButtonCaptionClose:
                    switch (state)
                    {
                        case RenderContext.Disabled:
                            return AccentColor03;
                        case RenderContext.Normal:
                        case RenderContext.Hot:
                        case RenderContext.FocusNormal:
                            return BorderColor08;
                        case RenderContext.Pressed:
                        case RenderContext.CheckedNormal:
                        case RenderContext.CheckedHot:
                        case RenderContext.CheckedPressed:
                            return this.Palette[15];
                    }
                    break;

                // Disabled, Normal and FocusNormal give Color.Empty, so these styles return a
                // color only when hot, pressed or checked. CheckedHot alone uses slot 13; the
                // other pressed and checked states use slot 11.
                case BackStyle.ButtonInput:
                case BackStyle.ButtonCaption:
                    switch (state)
                    {
                        case RenderContext.Disabled:
                        case RenderContext.Normal:
                        case RenderContext.FocusNormal:
                            return Color.Empty;
                        case RenderContext.Hot:
                            return this.Palette[22];
                        case RenderContext.Pressed:
                        case RenderContext.CheckedNormal:
                        case RenderContext.CheckedPressed:
                            return this.Palette[11];
                        case RenderContext.CheckedHot:
                            return this.Palette[13];
                    }
                    break;

                // These three control styles return VbirBnenGKA whatever the state.
                case BackStyle.ControlClient:
                case BackStyle.ControlAlternate:
                case BackStyle.ControlCustom:
                    return VbirBnenGKA;

                // These twelve panel, header, tab and context menu styles all return Palette[0]
                // regardless of state.
                case BackStyle.ControlGroupBox:
                case BackStyle.HeaderCustom:
                case BackStyle.PanelClient:
                case BackStyle.PanelAlternate:
                case BackStyle.SeparatorCustom:
                case BackStyle.TabDock:
                case BackStyle.TabCustom:
                case BackStyle.ContextMenuOuter:
                case BackStyle.ContextMenuInner:
                case BackStyle.ContextMenuImageColumn:
                case BackStyle.ContextMenuSeparator:
                case BackStyle.ContextMenuFooter:
                    return this.Palette[0];

                case BackStyle.ControlToolTip:
                    return AccentColor11;

                // The ribbon styles read from the BackColors table, not Palette, at indexes 75 and
                // 191.
                case BackStyle.ControlRibbon:
                    return this.BackColors[75];

                case BackStyle.ControlRibbonMenu:
                    return this.BackColors[191];

                case BackStyle.FormActive:
                    return BorderColor13;

                case BackStyle.FormInactive:
                    return BorderColor12;

                case BackStyle.FormCustom:
                    return this.Palette[16];

                // Among the grid styles, GridBackground and GridDataCell ignore state. The column,
                // row and sheet header styles change only for Disabled.
                case BackStyle.GridBackground:
                    return accentColor;

                case BackStyle.GridHeaderColumn:
                    if (state == RenderContext.Disabled)
                    {
                        return BorderColor18;
                    }
                    return this.Palette[20];

                case BackStyle.GridHeaderRow:
                    if (state == RenderContext.Disabled)
                    {
                        return BorderColor12;
                    }
                    return accentColor;

                case BackStyle.GridDataCell:
                    return DlarBwdd5VC;

                case BackStyle.GridSheetHeaderColumn:
                    if (state == RenderContext.Disabled)
                    {
                        return BorderColor19;
                    }
                    return this.Palette[18];

                // Disabled is tested first. After that, HeaderPrimary always gets VbirBnenGKA,
                // while HeaderSecondary and HeaderDock get it only when Hot. Example:
                // HeaderSecondary in Pressed gets BorderColor07; HeaderPrimary in Pressed gets
                // VbirBnenGKA.
                case BackStyle.HeaderPrimary:
                case BackStyle.HeaderSecondary:
                case BackStyle.HeaderDock:
                    if (state == RenderContext.Disabled)
                    {
                        return AccentColor03;
                    }
                    if (state == RenderContext.Hot || style == BackStyle.HeaderPrimary)
                    {
                        return VbirBnenGKA;
                    }
                    return BorderColor07;

                // The default arm makes every state return here, so these styles never reach the
                // final throw. The inactive group below has the same shape but uses slots 24 and
                // 26 instead of 25 and 27, and BorderColor15 instead of ArrowColor.
                case BackStyle.HeaderDockActive:
                case BackStyle.PanelCaptionActive:
                    switch (state)
                    {
                        case RenderContext.Disabled:
                            return AccentColor02;
                        case RenderContext.Hot:
                            return this.Palette[25];
                        case RenderContext.Pressed:
                        case RenderContext.CheckedNormal:
                            return this.Palette[27];
                        default:
                            return ArrowColor;
                    }

                case BackStyle.HeaderDockInactive:
                case BackStyle.PanelCaptionInactive:
                    switch (state)
                    {
                        case RenderContext.Disabled:
                            return AccentColor02;
                        case RenderContext.Hot:
                            return this.Palette[24];
                        case RenderContext.Pressed:
                        case RenderContext.CheckedNormal:
                            return this.Palette[26];
                        default:
                            return BorderColor15;
                    }

                // Only CheckedNormal gives a different color for the calendar styles; every other
                // state gets VbirBnenGKA.
                case BackStyle.HeaderCalendar:
                case BackStyle.PanelCalendar:
                    if (state == RenderContext.CheckedNormal)
                    {
                        return this.Palette[15];
                    }
                    return VbirBnenGKA;

                // This table matches the inactive header table except that Disabled returns
                // AccentColor03 instead of AccentColor02. Unlisted states fall to BorderColor15
                // through the default arm.
                case BackStyle.InputText:
                case BackStyle.InputRibbon:
                    switch (state)
                    {
                        case RenderContext.Disabled:
                            return AccentColor03;
                        case RenderContext.Hot:
                            return this.Palette[24];
                        case RenderContext.Pressed:
                        case RenderContext.CheckedNormal:
                            return this.Palette[15];
                        default:
                            return BorderColor15;
                    }

                // As with the calendar styles, only CheckedNormal changes the result, using slot
                // 11 instead of slot 15.
                case BackStyle.InputCustom:
                    if (state == RenderContext.CheckedNormal)
                    {
                        return this.Palette[11];
                    }
                    return VbirBnenGKA;

                // Separators and the basic tab styles share Palette[0] with the panel group above,
                // but they also return AccentColor03 when disabled.
                case BackStyle.SeparatorLow:
                case BackStyle.SeparatorHigh:
                case BackStyle.SeparatorInternal:
                case BackStyle.TabStandard:
                case BackStyle.TabLow:
                    if (state == RenderContext.Disabled)
                    {
                        return AccentColor03;
                    }
                    return this.Palette[0];

                case BackStyle.SeparatorGallery:
                    if (state == RenderContext.Disabled)
                    {
                        return AccentColor03;
                    }
                    return this.Palette[11];

                case BackStyle.TabHigh:
                    if (state == RenderContext.Disabled)
                    {
                        return AccentColor03;
                    }
                    return this.Palette[2];

                // A hidden dock tab returns Palette[1] in every state.
                case BackStyle.TabDockHidden:
                    return this.Palette[1];

                case BackStyle.ContextMenuHeading:
                    if (state == RenderContext.Disabled)
                    {
                        return AccentColor03;
                    }
                    return BorderColor03;

                case BackStyle.ContextMenuItemSplit:
                    if (state == RenderContext.Disabled)
                    {
                        return AccentColor02;
                    }
                    return BorderColor07;

                // ContextMenuItemSplitIcon returns Color.Empty in the Disabled, Normal, Hot and
                // Pressed states, but VbirBnenGKA in the three checked states like the other item
                // styles. Any state not listed here breaks out to the final throw.
                case BackStyle.ContextMenuItemHighlight:
                case BackStyle.ContextMenuItemImage:
                case BackStyle.ContextMenuItemSplitIcon:
                case BackStyle.ContextMenuItemCheck:
                case BackStyle.ContextMenuItemText:
                case BackStyle.ContextMenuItemShortcut:
                case BackStyle.ContextMenuItemArrow:
                    switch (state)
                    {
                        case RenderContext.Disabled:
                            if (style == BackStyle.ContextMenuItemSplitIcon)
                            {
                                return Color.Empty;
                            }
                            return AccentColor02;
                        case RenderContext.Normal:
                            if (style == BackStyle.ContextMenuItemSplitIcon)
                            {
                                return Color.Empty;
                            }
                            return BorderColor09;
                        case RenderContext.Hot:
                        case RenderContext.Pressed:
                            if (style == BackStyle.ContextMenuItemSplitIcon)
                            {
                                return Color.Empty;
                            }
                            return VbirBnenGKA;
                        case RenderContext.CheckedNormal:
                        case RenderContext.CheckedHot:
                        case RenderContext.CheckedPressed:
                            return VbirBnenGKA;
                    }
                    break;

                // Hot and Pressed take BackColors[50] from the secondary table. All three checked
                // states collapse to VbirBnenGKA.
                case BackStyle.ContextMenuItemSelected:
                    switch (state)
                    {
                        case RenderContext.Disabled:
                            return AccentColor02;
                        case RenderContext.Normal:
                            return BorderColor09;
                        case RenderContext.Hot:
                        case RenderContext.Pressed:
                            return this.BackColors[50];
                        case RenderContext.CheckedNormal:
                        case RenderContext.CheckedHot:
                        case RenderContext.CheckedPressed:
                            return VbirBnenGKA;
                    }
                    break;

                // Unlike the selected item, a radio item treats CheckedNormal like Normal
                // (BorderColor09). CheckedHot and CheckedPressed share BackColors[50] with Hot and
                // Pressed.
                case BackStyle.ContextMenuItemRadio:
                    switch (state)
                    {
                        case RenderContext.Disabled:
                            return AccentColor02;
                        case RenderContext.Normal:
                        case RenderContext.CheckedNormal:
                            return BorderColor09;
                        case RenderContext.Hot:
                        case RenderContext.Pressed:
                        case RenderContext.CheckedHot:
                        case RenderContext.CheckedPressed:
                            return this.BackColors[50];
                    }
                    break;

                // A style not named in any case arm ends here. The exception message comes from
                // the resource string lookup and differs from the one used by the final throw.
                default:
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }

            // This is reached only after a nested state switch breaks without returning: a known
            // style paired with a state its table does not list. One example is ButtonAction with
            // any state outside the eight handled above.
            throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
        }
    }
}
