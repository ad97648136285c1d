/*
 * Supplies ribbon colours, a font and a text hint, mostly as fixed entries from the inherited
 * PaletteColors table or from provider properties. GetRibbonBackColorStyle picks a fill style for
 * a ribbon element in a given render state. GetRibbonBackColor1 and GetRibbonBackColor2 supply the
 * first and second colour for the same element and state, so the three methods are read together
 * as one pairing. For example, a GroupButton in CheckedPressed gets GlassChecked with palette
 * entries 72 and 73. In the tab cases only the style changes with state, because both colours stay
 * fixed.
 */
using RibbonElements;
using Rendering4;
using Styling4;
using System.Drawing;
using System.Runtime.CompilerServices;
using Styles3;
using TextLayout;

namespace RibbonRendering
{
    public partial class BackgroundStyleProvider : ColorTableBase
    {
        /// <summary>
        /// This override and the six after it ignore their state argument, so every render state
        /// gets the same palette entry, property or constant.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetRibbonMinimizeBarLight(RenderContext state)
        {
            return PaletteColors[103];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetRibbonTabSeparatorColor(RenderContext state)
        {
            return PaletteColors[84];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetRibbonTabSeparatorContextColor(RenderContext state)
        {
            return ContextSeparatorColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Font GetRibbonTextFont(RenderContext state)
        {
            return LabelFont;
        }

        /// <summary>
        /// ClearTypeGridFit is returned as a constant, so ribbon text uses the same hint in every
        /// state and no palette setting changes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override TextHintKind GetRibbonTextHint(RenderContext state)
        {
            return TextHintKind.ClearTypeGridFit;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetRibbonQATButtonDark(RenderContext state)
        {
            return PaletteColors[149];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetRibbonQATButtonLight(RenderContext state)
        {
            return PaletteColors[150];
        }

        /// <summary>
        /// Maps an element and state to a fill style; elements not listed, such as
        /// ApplicationButton and both application menu parts, fall to the outer default and get
        /// Solid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override BackColorStyle GetRibbonBackColorStyle(RibbonElement element, RenderContext state)
        {
            switch (element)
            {
                // Pressed, selected and checked button states map to glass styles, and the colour
                // methods pair them with entries 77/78 for pressed and 72/73 for checked.
                case RibbonElement.GroupButton:
                    switch (state)
                    {
                        case RenderContext.Pressed:
                        case RenderContext.Selected:
                        // ContextPressed is grouped with the pressed states, while
                        // ContextCheckedNormal and ContextCheckedTracking are grouped with the
                        // checked ones.
                        case RenderContext.ContextPressed:
                            return BackColorStyle.GlassPressed;
                        case RenderContext.CheckedNormal:
                        case RenderContext.CheckedPressed:
                        case RenderContext.CheckedSelected:
                        case RenderContext.ContextCheckedNormal:
                        case RenderContext.ContextCheckedTracking:
                            return BackColorStyle.GlassChecked;
                        case RenderContext.FocusOverride:
                            return BackColorStyle.GlassFocus;
                        // Normal lands here as Solid, and both colour methods return Color.Empty
                        // for a Normal GroupButton.
                        default:
                            return BackColorStyle.Solid;
                    }
                case RibbonElement.GroupArea:
                case RibbonElement.GroupAreaAlternate:
                    return BackColorStyle.Solid;
                case RibbonElement.ContextTitle:
                    // CheckedNormal gets the same title style as Normal, and both read entry 85 as
                    // the first colour.
                    if (state == RenderContext.Normal || state == RenderContext.CheckedNormal)
                    {
                        return BackColorStyle.ContextTitleNormal;
                    }
                    // ContextCheckedNormal is the only state with the checked title style, and
                    // GetRibbonBackColor1 pairs it with DefaultBackColor instead of entry 85.
                    if (state == RenderContext.ContextCheckedNormal)
                    {
                        return BackColorStyle.ContextTitleChecked;
                    }
                    return BackColorStyle.Solid;
                case RibbonElement.GroupCollapsedBack:
                    return BackColorStyle.GroupCollapsedBack;
                case RibbonElement.GroupCollapsedTitle:
                    return BackColorStyle.GroupCollapsedTitle;
                case RibbonElement.QatMinibar:
                    return BackColorStyle.QuarterPhase;
                case RibbonElement.QatFullbar:
                    // Selected switches the full bar to Solid, but the colour methods still return
                    // entries 122 and 123 for every state.
                    if (state == RenderContext.Selected)
                    {
                        return BackColorStyle.Solid;
                    }
                    return BackColorStyle.LinearShadow;
                // Both tab kinds share one mapping, and the plain and context variant of each
                // state get the same style. For example, Pressed and ContextPressed both give
                // TabPressed.
                case RibbonElement.TabNormal:
                case RibbonElement.TabContext:
                    // The state is carried only by the style here, since both colour methods
                    // return entries 90 and 91 for all six listed states.
                    switch (state)
                    {
                        case RenderContext.Normal:
                        case RenderContext.ContextNormal:
                            return BackColorStyle.TabNormal;
                        case RenderContext.Pressed:
                        case RenderContext.ContextPressed:
                            return BackColorStyle.TabPressed;
                        case RenderContext.Selected:
                        case RenderContext.ContextSelected:
                            return BackColorStyle.TabSelected;
                        default:
                            return BackColorStyle.Solid;
                    }
                case RibbonElement.GroupCollapsedBorder:
                    return BackColorStyle.Linear;
                case RibbonElement.GroupNormalBorder:
                    return BackColorStyle.HalfCut;
                case RibbonElement.GroupNormalTitle:
                    return BackColorStyle.Rounded;
                case RibbonElement.GroupCollapsedFrame:
                    // Only Normal gets the normal frame style, as the colour methods key on
                    // Normal; Normal pairs the normal frame style with palette entries 136 and
                    // 137, while every other state pairs the other style with 141 and 142.
                    if (state != RenderContext.Normal)
                    {
                        return BackColorStyle.GroupCollapsedFrame;
                    }
                    return BackColorStyle.GroupCollapsedFrameNormal;
                default:
                    return BackColorStyle.Solid;
            }
        }

        /// <summary>
        /// Returns the first colour for the style chosen by GetRibbonBackColorStyle, falling back
        /// to GetFallbackColor for unlisted combinations.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetRibbonBackColor1(RibbonElement element, RenderContext state)
        {
            switch (element)
            {
                case RibbonElement.ContextTitle:
                    // ContextCheckedNormal takes DefaultBackColor; every other state, including
                    // ones the style method maps to Solid, reads entry 85.
                    if (state == RenderContext.ContextCheckedNormal)
                    {
                        return DefaultBackColor;
                    }
                    return PaletteColors[85];
                case RibbonElement.GroupButton:
                    switch (state)
                    {
                        // Color.Empty for a Normal button matches the Solid style chosen for that
                        // state, and the second colour is also Empty.
                        case RenderContext.Normal:
                            return Color.Empty;
                        case RenderContext.Pressed:
                        case RenderContext.Selected:
                        case RenderContext.ContextPressed:
                            return PaletteColors[77];
                        case RenderContext.CheckedNormal:
                        case RenderContext.CheckedPressed:
                        case RenderContext.CheckedSelected:
                        case RenderContext.ContextCheckedNormal:
                        case RenderContext.ContextCheckedTracking:
                            return PaletteColors[72];
                        // FocusOverride reads the light pressed property here and the dark one in
                        // GetRibbonBackColor2, instead of palette entries.
                        case RenderContext.FocusOverride:
                            return PressedBackColorLight;
                        default:
                            return GetFallbackColor();
                    }
                case RibbonElement.GroupCollapsedBorder:
                    return PaletteColors[198];
                case RibbonElement.GroupNormalBorder:
                    return PaletteColors[196];
                case RibbonElement.GroupNormalTitle:
                    return PaletteColors[193];
                case RibbonElement.GroupCollapsedFrame:
                    // Entries 136 and 141 are the first colours for the two frame styles described
                    // in the style method.
                    if (state == RenderContext.Normal)
                    {
                        return PaletteColors[136];
                    }
                    return PaletteColors[141];
                case RibbonElement.GroupCollapsedBack:
                    return PaletteColors[146];
                case RibbonElement.GroupCollapsedTitle:
                    return PaletteColors[151];
                case RibbonElement.QatMinibar:
                    return PaletteColors[120];
                case RibbonElement.QatFullbar:
                    return PaletteColors[122];
                case RibbonElement.TabNormal:
                case RibbonElement.TabContext:
                    switch (state)
                    {
                        case RenderContext.Normal:
                        case RenderContext.Pressed:
                        case RenderContext.Selected:
                        case RenderContext.ContextNormal:
                        case RenderContext.ContextPressed:
                        case RenderContext.ContextSelected:
                            return PaletteColors[90];
                        default:
                            return GetFallbackColor();
                    }
                case RibbonElement.GroupArea:
                case RibbonElement.GroupAreaAlternate:
                    return Color.Empty;
                case RibbonElement.ApplicationButton:
                    // Index 0 of each gradient array is the first colour, and GetRibbonBackColor2
                    // reads index 1 of the same array. For example, Pressed pairs
                    // MiddleGradientColors[0] with MiddleGradientColors[1].
                    switch (state)
                    {
                        case RenderContext.Normal:
                            return TopGradientColors[0];
                        case RenderContext.Pressed:
                            return MiddleGradientColors[0];
                        case RenderContext.Selected:
                            return BottomGradientColors[0];
                        default:
                            return GetFallbackColor();
                    }
                case RibbonElement.AppMenuOuter:
                    // The disabled outer colour is computed at call time from this provider's
                    // palette through GetPalette, GetDisabledSource and ToDisabled, instead of
                    // read from a fixed entry.
                    if (state == RenderContext.Disabled)
                    {
                        return ColorTableBase.ToDisabled(GetDisabledSource(GetPalette(this)));
                    }
                    return PaletteColors[202];
                case RibbonElement.AppMenuInner:
                    // Disabled uses the system Control colour, Pressed uses entry 204, and every
                    // other state uses entry 203.
                    switch (state)
                    {
                        case RenderContext.Disabled:
                            return System.Drawing.SystemColors.Control;
                        case RenderContext.Pressed:
                            return PaletteColors[204];
                        default:
                            return PaletteColors[203];
                    }
                // GroupAreaAlternate and GroupArea return Color.Empty above, so only elements not
                // handled in this switch reach GetFallbackColor.
                default:
                    return GetFallbackColor();
            }
        }

        /// <summary>
        /// Returns the second colour to pair with GetRibbonBackColor1. Unlisted combinations here
        /// return Color.Red directly, instead of calling GetFallbackColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetRibbonBackColor2(RibbonElement element, RenderContext state)
        {
            switch (element)
            {
                case RibbonElement.GroupCollapsedBack:
                    return PaletteColors[147];
                case RibbonElement.GroupCollapsedTitle:
                    return PaletteColors[152];
                case RibbonElement.QatMinibar:
                    return PaletteColors[121];
                case RibbonElement.QatFullbar:
                    return PaletteColors[123];
                case RibbonElement.TabNormal:
                case RibbonElement.TabContext:
                    // The same six states as in GetRibbonBackColor1 give entry 91, pairing with
                    // entry 90. Any other state falls to Color.Red.
                    switch (state)
                    {
                        case RenderContext.Normal:
                        case RenderContext.Pressed:
                        case RenderContext.Selected:
                        case RenderContext.ContextNormal:
                        case RenderContext.ContextPressed:
                        case RenderContext.ContextSelected:
                            return PaletteColors[91];
                        default:
                            return System.Drawing.Color.Red;
                    }
                case RibbonElement.GroupNormalBorder:
                    return PaletteColors[197];
                case RibbonElement.GroupNormalTitle:
                    return PaletteColors[194];
                case RibbonElement.GroupCollapsedFrame:
                    // Normal reads 137 and every other state reads 142, matching the first colours
                    // 136 and 141.
                    if (state != RenderContext.Normal)
                    {
                        return PaletteColors[142];
                    }
                    return PaletteColors[137];
                case RibbonElement.GroupArea:
                case RibbonElement.GroupAreaAlternate:
                    return Color.Empty;
                case RibbonElement.ApplicationButton:
                    switch (state)
                    {
                        case RenderContext.Normal:
                            return TopGradientColors[1];
                        case RenderContext.Pressed:
                            return MiddleGradientColors[1];
                        case RenderContext.Selected:
                            return BottomGradientColors[1];
                        default:
                            return System.Drawing.Color.Red;
                    }
                case RibbonElement.ContextTitle:
                    // ContextTitle returns entry 86 for every state, including
                    // ContextCheckedNormal, whose first colour is DefaultBackColor.
                    return PaletteColors[86];
                case RibbonElement.GroupButton:
                    // The state grouping mirrors GetRibbonBackColor1, so each state gets the entry
                    // one above its first colour (78 with 77, 73 with 72).
                    switch (state)
                    {
                        case RenderContext.Normal:
                            return Color.Empty;
                        case RenderContext.Pressed:
                        case RenderContext.Selected:
                        case RenderContext.ContextPressed:
                            return PaletteColors[78];
                        case RenderContext.CheckedNormal:
                        case RenderContext.CheckedPressed:
                        case RenderContext.CheckedSelected:
                        case RenderContext.ContextCheckedNormal:
                        case RenderContext.ContextCheckedTracking:
                            return PaletteColors[73];
                        case RenderContext.FocusOverride:
                            return PressedBackColorDark;
                        default:
                            return System.Drawing.Color.Red;
                    }
                // These elements only have a first colour, and their second colour is Color.Empty
                // in every state.
                case RibbonElement.GroupCollapsedBorder:
                case RibbonElement.AppMenuInner:
                case RibbonElement.AppMenuOuter:
                    return Color.Empty;
                default:
                    return System.Drawing.Color.Red;
            }
        }
    }
}
