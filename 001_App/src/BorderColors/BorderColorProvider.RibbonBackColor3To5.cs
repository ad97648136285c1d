/*
 * Maps a ribbon element and its render state to a colour for three back-colour slots and for
 * ribbon text. It does this by picking an entry from the colour tables and properties inherited
 * from the base class. Each method is a two-level switch: first on the element or part, then,
 * where the colour depends on it, on the state. A result of Color.Empty means the element has no
 * colour in that slot. Combinations not listed fall through to a default: Color.Red in the third
 * and fifth slots and in the text colour, and GetFallbackColor() in the fourth. Across the three
 * back-colour methods, many palette indices step by one per slot, so the slots read neighbouring
 * entries of the same table.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using RenderContext = Styling4.RenderContext;
using RibbonElements;
using RibbonParts;

namespace BorderColors
{
    public partial class BorderColorProvider : Rendering4.ColorTableBase
    {
        /// <summary>
        /// Third back-colour slot. NoInlining keeps the JIT from inlining this override, so it
        /// stays a separate frame in stack traces. Tab reads index 2 of the three tab tables, and
        /// several group elements read palette entries one below those used for slot four. Because
        /// PaletteColors is indexed up to 199 in this file, it must hold at least 200 entries, or
        /// the lookup throws.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override Color GetRibbonBackColor3(RibbonElement element, RenderContext state)
        {
            switch (element)
            {
                // Each tab state picks a different table, but all three use index 2, which is this
                // slot's number minus one. Slots four and five use indices 3 and 4, so those three
                // tables need at least five entries.
                case RibbonElement.Tab:
                    {
                        switch (state)
                        {
                            case RenderContext.Normal:
                                {
                                    return ScrollBarColors[2];
                                }
                            case RenderContext.Pressed:
                                {
                                    return GroupColors[2];
                                }
                            case RenderContext.Tracking:
                                {
                                    return ContextMenuColors[2];
                                }
                            // Tab states other than Normal, Pressed and Tracking, such as Disabled
                            // or any override, land here.
                            default:
                                {
                                    return Color.Red;
                                }
                        }
                    }
                // These elements have no third back colour in any state. The state is never read
                // for them.
                case RibbonElement.AppButton:
                case RibbonElement.AppButtonBorder:
                case RibbonElement.GroupBorder:
                case RibbonElement.GroupTitle:
                case RibbonElement.GroupCollapsedText:
                case RibbonElement.AppMenuInner:
                case RibbonElement.AppMenuOuter:
                case RibbonElement.AppMenuDocs:
                    {
                        return Color.Empty;
                    }
                case RibbonElement.TabContext:
                    {
                        return PaletteColors[195];
                    }
                // GroupArea uses palette 87 in every state but SelectedOverride. In slots four and
                // five, SelectedOverride instead gives BackColor and Color.White, so each slot
                // handles that state differently.
                case RibbonElement.GroupArea:
                    {
                        if (state == RenderContext.SelectedOverride)
                        {
                            return Color.Empty;
                        }
                        return PaletteColors[87];
                    }
                // The collapsed group border uses palette 110 and 118 here, and 111 and 119 in
                // slot four. It has no colour in slot five.
                case RibbonElement.GroupCollapsedBorder:
                    {
                        switch (state)
                        {
                            case RenderContext.Normal:
                                {
                                    return PaletteColors[110];
                                }
                            case RenderContext.Pressed:
                                {
                                    return PaletteColors[118];
                                }
                            // Both override states share one empty result. Any other state, for
                            // example Tracking, goes to the red default.
                            case RenderContext.NormalOverride:
                            case RenderContext.FocusOverride:
                                {
                                    return Color.Empty;
                                }
                            default:
                                {
                                    return Color.Red;
                                }
                        }
                    }
                // The collapsed frame is the only group element here that also reads the
                // tab-gradient and hot-button tables. It uses index 2, matching the slot, just as
                // the Tab branch does.
                case RibbonElement.GroupCollapsedFrame:
                    {
                        switch (state)
                        {
                            case RenderContext.Normal:
                                {
                                    return PaletteColors[106];
                                }
                            case RenderContext.Pressed:
                                {
                                    return PaletteColors[114];
                                }
                            case RenderContext.NormalOverride:
                                {
                                    return TabGradientColors[2];
                                }
                            // Tracking and FocusOverride share the hot-button colour, so hovering
                            // and focus-override look alike in this slot.
                            case RenderContext.Tracking:
                            case RenderContext.FocusOverride:
                                {
                                    return ButtonHotColors[2];
                                }
                            default:
                                {
                                    return Color.Red;
                                }
                        }
                    }
                // Only the two override states clear the title back colour. Every other state,
                // including Disabled, gets palette 124.
                case RibbonElement.GroupNormalTitle:
                    {
                        switch (state)
                        {
                            case RenderContext.NormalOverride:
                            case RenderContext.FocusOverride:
                                {
                                    return Color.Empty;
                                }
                            default:
                                {
                                    return PaletteColors[124];
                                }
                        }
                    }
                // Pressed and Tracking share palette 78 in all three slots. The checked states
                // step by one per slot: 74/75/76 for CheckedNormal and 81/82/83 for pressed or
                // tracking while checked. Disabled is not listed here, so it reaches the default
                // branch.
                case RibbonElement.GroupButton:
                    {
                        switch (state)
                        {
                            case RenderContext.Pressed:
                            case RenderContext.Tracking:
                                {
                                    return PaletteColors[78];
                                }
                            case RenderContext.CheckedNormal:
                                {
                                    return PaletteColors[74];
                                }
                            case RenderContext.CheckedPressed:
                            case RenderContext.CheckedTracking:
                                {
                                    return PaletteColors[81];
                                }
                            // An unchecked button in its resting state and the listed override
                            // states draw no third back colour.
                            case RenderContext.Normal:
                            case RenderContext.FocusOverride:
                            case RenderContext.SelectedOverride:
                            case RenderContext.PressedOverride:
                            case RenderContext.DisabledOverride:
                                {
                                    return Color.Empty;
                                }
                            default:
                                {
                                    return Color.Red;
                                }
                        }
                    }
                // QuickAccessFull has one colour regardless of state in this slot, and none in
                // slots four and five.
                case RibbonElement.QuickAccessFull:
                    {
                        return PaletteColors[148];
                    }
                // Written as the negated test, but it matches the other slots: Normal gives 138
                // and every other state gives 143. Those become 139/144 and 140/145 in slots four
                // and five.
                case RibbonElement.QuickAccessMinibar:
                    {
                        if (state != RenderContext.Normal)
                        {
                            return PaletteColors[143];
                        }
                        return PaletteColors[138];
                    }
                // Elements not named above, including any added to the enum later, return red
                // here.
                default:
                    {
                        return Color.Red;
                    }
            }
        }

        /// <summary>
        /// Fourth back-colour slot. Its branches match the third slot except for these differences.
        /// The indices move up by one, TabContext and QuickAccessFull join the empty group, and
        /// GroupArea under SelectedOverride returns BackColor. Every unmatched default calls
        /// GetFallbackColor() instead of returning red.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override Color GetRibbonBackColor4(RibbonElement element, RenderContext state)
        {
            switch (element)
            {
                // Same three tables as slot three, one index higher. For example, Pressed gives
                // GroupColors[3].
                case RibbonElement.Tab:
                    {
                        switch (state)
                        {
                            case RenderContext.Normal:
                                {
                                    return ScrollBarColors[3];
                                }
                            case RenderContext.Pressed:
                                {
                                    return GroupColors[3];
                                }
                            case RenderContext.Tracking:
                                {
                                    return ContextMenuColors[3];
                                }
                            // Delegated to GetFallbackColor, so whatever that method returns is
                            // what unlisted tab states show in this slot.
                            default:
                                {
                                    return GetFallbackColor();
                                }
                        }
                    }
                // TabContext and QuickAccessFull have colours in slot three but appear here among
                // the elements with no colour.
                case RibbonElement.AppButton:
                case RibbonElement.TabContext:
                case RibbonElement.AppButtonBorder:
                case RibbonElement.GroupBorder:
                case RibbonElement.GroupTitle:
                case RibbonElement.GroupCollapsedText:
                case RibbonElement.QuickAccessFull:
                case RibbonElement.AppMenuInner:
                case RibbonElement.AppMenuOuter:
                case RibbonElement.AppMenuDocs:
                    {
                        return Color.Empty;
                    }
                // Palette 88 sits between slot three's 87 and slot five's 89. SelectedOverride
                // takes the control's own BackColor instead.
                case RibbonElement.GroupArea:
                    {
                        if (state == RenderContext.SelectedOverride)
                        {
                            return BackColor;
                        }
                        return PaletteColors[88];
                    }
                // Normal and Pressed use 111 and 119, and both overrides clear the colour. Any
                // other state is handed to GetFallbackColor.
                case RibbonElement.GroupCollapsedBorder:
                    {
                        switch (state)
                        {
                            case RenderContext.Normal:
                                {
                                    return PaletteColors[111];
                                }
                            case RenderContext.Pressed:
                                {
                                    return PaletteColors[119];
                                }
                            case RenderContext.NormalOverride:
                            case RenderContext.FocusOverride:
                                {
                                    return Color.Empty;
                                }
                            default:
                                {
                                    return GetFallbackColor();
                                }
                        }
                    }
                // Normal 107 and Pressed 115, with the gradient and hot tables at index 3 for the
                // remaining listed states.
                case RibbonElement.GroupCollapsedFrame:
                    {
                        switch (state)
                        {
                            case RenderContext.Normal:
                                {
                                    return PaletteColors[107];
                                }
                            case RenderContext.Pressed:
                                {
                                    return PaletteColors[115];
                                }
                            case RenderContext.NormalOverride:
                                {
                                    return TabGradientColors[3];
                                }
                            case RenderContext.Tracking:
                            case RenderContext.FocusOverride:
                                {
                                    return ButtonHotColors[3];
                                }
                            default:
                                {
                                    return GetFallbackColor();
                                }
                        }
                    }
                // Same pattern as slot three, with palette 125 for every non-override state.
                case RibbonElement.GroupNormalTitle:
                    {
                        switch (state)
                        {
                            case RenderContext.NormalOverride:
                            case RenderContext.FocusOverride:
                                {
                                    return Color.Empty;
                                }
                            default:
                                {
                                    return PaletteColors[125];
                                }
                        }
                    }
                // The pressed and tracking colour stays at 78 while the checked colours advance to
                // 75 and 82.
                case RibbonElement.GroupButton:
                    {
                        switch (state)
                        {
                            case RenderContext.Pressed:
                            case RenderContext.Tracking:
                                {
                                    return PaletteColors[78];
                                }
                            case RenderContext.CheckedNormal:
                                {
                                    return PaletteColors[75];
                                }
                            case RenderContext.CheckedPressed:
                            case RenderContext.CheckedTracking:
                                {
                                    return PaletteColors[82];
                                }
                            case RenderContext.Normal:
                            case RenderContext.FocusOverride:
                            case RenderContext.SelectedOverride:
                            case RenderContext.PressedOverride:
                            case RenderContext.DisabledOverride:
                                {
                                    return Color.Empty;
                                }
                            default:
                                {
                                    return GetFallbackColor();
                                }
                        }
                    }
                // Normal reads 139 and any other state reads 144.
                case RibbonElement.QuickAccessMinibar:
                    {
                        if (state == RenderContext.Normal)
                        {
                            return PaletteColors[139];
                        }
                        return PaletteColors[144];
                    }
                // Unlisted elements use GetFallbackColor in this slot as well.
                default:
                    {
                        return GetFallbackColor();
                    }
            }
        }

        /// <summary>
        /// Fifth back-colour slot. Only Tab, GroupArea, GroupButton and QuickAccessMinibar have
        /// colours here, and every other listed element returns Color.Empty. This is the only
        /// back-colour slot that gives GroupButton a Disabled colour.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override Color GetRibbonBackColor5(RibbonElement element, RenderContext state)
        {
            switch (element)
            {
                // Index 4 of each tab table, the last slot read from them in this file.
                case RibbonElement.Tab:
                    {
                        switch (state)
                        {
                            case RenderContext.Normal:
                                {
                                    return ScrollBarColors[4];
                                }
                            case RenderContext.Pressed:
                                {
                                    return GroupColors[4];
                                }
                            case RenderContext.Tracking:
                                {
                                    return ContextMenuColors[4];
                                }
                            default:
                                {
                                    return Color.Red;
                                }
                        }
                    }
                // SelectedOverride returns Color.White rather than the empty colour or BackColor
                // used in the other two slots. Other states read palette 89.
                case RibbonElement.GroupArea:
                    {
                        if (state == RenderContext.SelectedOverride)
                        {
                            return Color.White;
                        }
                        return PaletteColors[89];
                    }
                // Same state grouping as the earlier slots, with checked colours 76 and 83.
                // Disabled also appears here and returns BackPressedColor.
                case RibbonElement.GroupButton:
                    {
                        switch (state)
                        {
                            case RenderContext.Disabled:
                                {
                                    return BackPressedColor;
                                }
                            case RenderContext.Pressed:
                            case RenderContext.Tracking:
                                {
                                    return PaletteColors[78];
                                }
                            case RenderContext.CheckedNormal:
                                {
                                    return PaletteColors[76];
                                }
                            case RenderContext.CheckedPressed:
                            case RenderContext.CheckedTracking:
                                {
                                    return PaletteColors[83];
                                }
                            case RenderContext.Normal:
                            case RenderContext.FocusOverride:
                            case RenderContext.SelectedOverride:
                            case RenderContext.PressedOverride:
                            case RenderContext.DisabledOverride:
                                {
                                    return Color.Empty;
                                }
                            default:
                                {
                                    return Color.Red;
                                }
                        }
                    }
                // The collapsed border, collapsed frame and normal title, which have colours in
                // slots three and four, are grouped with the empty elements here.
                case RibbonElement.AppButton:
                case RibbonElement.TabContext:
                case RibbonElement.AppButtonBorder:
                case RibbonElement.GroupBorder:
                case RibbonElement.GroupTitle:
                case RibbonElement.GroupCollapsedBorder:
                case RibbonElement.GroupCollapsedFrame:
                case RibbonElement.GroupNormalTitle:
                case RibbonElement.GroupCollapsedText:
                case RibbonElement.QuickAccessFull:
                case RibbonElement.AppMenuInner:
                case RibbonElement.AppMenuOuter:
                case RibbonElement.AppMenuDocs:
                    {
                        return Color.Empty;
                    }
                // Normal reads 140 and any other state reads 145, completing the 138-140 and
                // 143-145 runs.
                case RibbonElement.QuickAccessMinibar:
                    {
                        if (state == RenderContext.Normal)
                        {
                            return PaletteColors[140];
                        }
                        return PaletteColors[145];
                    }
                // Unlisted elements return red, as in slot three.
                default:
                    {
                        return Color.Red;
                    }
            }
        }

        /// <summary>
        /// Picks a text colour by ribbon part rather than by element, using the separate RibbonPart
        /// enum. Disabled text reuses BackPressedColor, the same property that slot five uses for a
        /// disabled group button. Other parts read palette entries 70, 71, 126 and 199.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override Color GetRibbonTextColor(RibbonPart part, RenderContext state)
        {
            switch (part)
            {
                // Context-tab and quick-access text share palette 199, the highest index read in
                // this file, whatever the state.
                case RibbonPart.ContextTabText:
                case RibbonPart.QuickAccessText:
                    {
                        return PaletteColors[199];
                    }
                // Tab text and normal group titles share one state mapping. Disabled returns
                // BackPressedColor, checked or override states return 71, and every other state,
                // such as Normal, Pressed or Tracking, returns 70.
                case RibbonPart.TabText:
                case RibbonPart.GroupNormalTitle:
                    {
                        switch (state)
                        {
                            case RenderContext.Disabled:
                                {
                                    return BackPressedColor;
                                }
                            // All checked states and three of the overrides share the alternate
                            // text colour. NormalOverride and FocusOverride are not listed, so
                            // they take the default 70.
                            case RenderContext.CheckedNormal:
                            case RenderContext.CheckedPressed:
                            case RenderContext.CheckedTracking:
                            case RenderContext.SelectedOverride:
                            case RenderContext.PressedOverride:
                            case RenderContext.DisabledOverride:
                                {
                                    return PaletteColors[71];
                                }
                            default:
                                {
                                    return PaletteColors[70];
                                }
                        }
                    }
                // Application text is palette 126 in every state, including Disabled, unlike the
                // group text parts below.
                case RibbonPart.ApplicationText:
                    {
                        return PaletteColors[126];
                    }
                // Group text parts share palette 126 with application text, except that Disabled
                // switches to BackPressedColor.
                case RibbonPart.GroupCollapsedText:
                case RibbonPart.GroupButtonText:
                case RibbonPart.GroupLabelText:
                case RibbonPart.GroupCheckText:
                    {
                        if (state == RenderContext.Disabled)
                        {
                            return BackPressedColor;
                        }
                        return PaletteColors[126];
                    }
                // Text parts not named above return red.
                default:
                    {
                        return Color.Red;
                    }
            }
        }
    }
}
