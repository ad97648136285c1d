/*
 * Maps a ribbon element or text part and a render context to a Color for the ribbon renderer,
 * using nested switches: the outer switch picks the element or part, and the inner switch, where
 * there is one, picks the context. Results come from the inherited PaletteColors array, the Top,
 * Middle and Bottom gradient arrays, the fields accentColor, highlightColor and s77ImptyHfA, or
 * the inherited and base color tables. The three back-color methods are layers of the same lookup,
 * and most of their palette indices differ by one between layers. When a value is not matched, the
 * result is Color.Red in some methods and GetDefaultColor() in others, and one Border case throws
 * instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace RibbonRendering
{
#pragma warning disable 1591
    public partial class BackgroundStyleProvider : Rendering4.ColorTableBase
    {
        /// <summary>
        /// Third back-color layer for an element, with MethodImplOptions.NoInlining so the JIT
        /// keeps it as a separate call. Element and context values that no case handles return
        /// Color.Red.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetRibbonBackColor3(RibbonElements.RibbonElement element, Styling4.RenderContext context)
        {
            switch (element)
            {
                // Background reads index 2 of a gradient array, and the context selects the array:
                // Normal uses Top, Hot uses Middle and Pressed uses Bottom. GetRibbonBackColor4
                // reads index 3 and GetRibbonBackColor5 reads index 4, so a Hot background in
                // layer 5 is MiddleGradientColors[4].
                case RibbonElements.RibbonElement.Background:
                    switch (context)
                    {
                        case Styling4.RenderContext.Normal:
                            return TopGradientColors[2];
                        case Styling4.RenderContext.Hot:
                            return MiddleGradientColors[2];
                        case Styling4.RenderContext.Pressed:
                            return BottomGradientColors[2];
                    }
                    // Background in any context other than these three, Disabled for example, ends
                    // here.
                    return Color.Red;
                // These elements get Color.Empty in this layer. The list is shorter than in the
                // later layers because Caption and ButtonBorder have their own colors here.
                case RibbonElements.RibbonElement.Border:
                case RibbonElements.RibbonElement.CaptionBorder:
                case RibbonElements.RibbonElement.Group:
                case RibbonElements.RibbonElement.GroupBorder:
                case RibbonElements.RibbonElement.Separator:
                case RibbonElements.RibbonElement.Panel:
                case RibbonElements.RibbonElement.MenuBorder:
                case RibbonElements.RibbonElement.QuickAccess:
                case RibbonElements.RibbonElement.StatusBar:
                    return Color.Empty;
                // Caption has a palette color only in this layer. GetRibbonBackColor4 and
                // GetRibbonBackColor5 return Color.Empty for it.
                case RibbonElements.RibbonElement.Caption:
                    return PaletteColors[195];
                case RibbonElements.RibbonElement.Tab:
                    return PaletteColors[87];
                case RibbonElements.RibbonElement.TabBorder:
                case RibbonElements.RibbonElement.GroupCaption:
                    return PaletteColors[209];
                // A button in its Normal state gets no fill in this layer. Hot, Pressed and
                // FocusedHot share one color, and the checked and focused-selected states share
                // another.
                case RibbonElements.RibbonElement.Button:
                    switch (context)
                    {
                        case Styling4.RenderContext.Normal:
                            return Color.Empty;
                        case Styling4.RenderContext.Hot:
                        case Styling4.RenderContext.Pressed:
                        case Styling4.RenderContext.FocusedHot:
                            return PaletteColors[207];
                        case Styling4.RenderContext.CheckedNormal:
                        case Styling4.RenderContext.CheckedHot:
                        case Styling4.RenderContext.CheckedPressed:
                        case Styling4.RenderContext.FocusedSelected:
                        case Styling4.RenderContext.FocusedActive:
                            return PaletteColors[74];
                        // HighlightDisabled reads the highlightColor field. The same case in
                        // GetRibbonBackColor4 reads s77ImptyHfA.
                        case Styling4.RenderContext.HighlightDisabled:
                            return highlightColor;
                    }
                    // Disabled is not listed for Button, so a disabled button reaches this
                    // Color.Red.
                    return Color.Red;
                case RibbonElements.RibbonElement.ButtonBorder:
                    return PaletteColors[148];
                // MenuItem has only two results, Normal and everything else, so no context can
                // fall through to Color.Red.
                case RibbonElements.RibbonElement.MenuItem:
                    if (context == Styling4.RenderContext.Normal)
                        return PaletteColors[138];
                    return PaletteColors[143];
            }
            return Color.Red;
        }

        /// <summary>
        /// Fourth back-color layer. It has the same structure as GetRibbonBackColor3, with every
        /// gradient and palette index one higher (87 becomes 88, 209 becomes 210, 74 becomes 75),
        /// and Caption and ButtonBorder return Color.Empty here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetRibbonBackColor4(RibbonElements.RibbonElement element, Styling4.RenderContext context)
        {
            switch (element)
            {
                case RibbonElements.RibbonElement.Background:
                    switch (context)
                    {
                        case Styling4.RenderContext.Normal:
                            return TopGradientColors[3];
                        case Styling4.RenderContext.Hot:
                            return MiddleGradientColors[3];
                        case Styling4.RenderContext.Pressed:
                            return BottomGradientColors[3];
                    }
                    return Color.Red;
                case RibbonElements.RibbonElement.Border:
                case RibbonElements.RibbonElement.Caption:
                case RibbonElements.RibbonElement.CaptionBorder:
                case RibbonElements.RibbonElement.Group:
                case RibbonElements.RibbonElement.GroupBorder:
                case RibbonElements.RibbonElement.Separator:
                case RibbonElements.RibbonElement.Panel:
                case RibbonElements.RibbonElement.ButtonBorder:
                case RibbonElements.RibbonElement.MenuBorder:
                case RibbonElements.RibbonElement.QuickAccess:
                case RibbonElements.RibbonElement.StatusBar:
                    return Color.Empty;
                case RibbonElements.RibbonElement.Tab:
                    return PaletteColors[88];
                case RibbonElements.RibbonElement.TabBorder:
                case RibbonElements.RibbonElement.GroupCaption:
                    return PaletteColors[210];
                case RibbonElements.RibbonElement.Button:
                    switch (context)
                    {
                        case Styling4.RenderContext.Normal:
                            return Color.Empty;
                        case Styling4.RenderContext.Hot:
                        case Styling4.RenderContext.Pressed:
                        case Styling4.RenderContext.FocusedHot:
                            return PaletteColors[208];
                        case Styling4.RenderContext.CheckedNormal:
                        case Styling4.RenderContext.CheckedHot:
                        case Styling4.RenderContext.CheckedPressed:
                        case Styling4.RenderContext.FocusedSelected:
                        case Styling4.RenderContext.FocusedActive:
                            return PaletteColors[75];
                        case Styling4.RenderContext.HighlightDisabled:
                            // Takes the place of highlightColor in GetRibbonBackColor3.
                            return s77ImptyHfA;
                    }
                    return Color.Red;
                case RibbonElements.RibbonElement.MenuItem:
                    if (context == Styling4.RenderContext.Normal)
                        return PaletteColors[139];
                    return PaletteColors[144];
            }
            return Color.Red;
        }

        /// <summary>
        /// Fifth back-color layer. Unlike the two layers before it, unmatched elements and contexts
        /// go to GetDefaultColor() and not to Color.Red.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetRibbonBackColor5(RibbonElements.RibbonElement element, Styling4.RenderContext context)
        {
            switch (element)
            {
                case RibbonElements.RibbonElement.Background:
                    switch (context)
                    {
                        case Styling4.RenderContext.Normal:
                            return TopGradientColors[4];
                        case Styling4.RenderContext.Hot:
                            return MiddleGradientColors[4];
                        case Styling4.RenderContext.Pressed:
                            return BottomGradientColors[4];
                    }
                    // A Background in a context other than Normal, Hot or Pressed takes the
                    // default color.
                    return GetDefaultColor();
                case RibbonElements.RibbonElement.Border:
                case RibbonElements.RibbonElement.Caption:
                case RibbonElements.RibbonElement.CaptionBorder:
                case RibbonElements.RibbonElement.Group:
                case RibbonElements.RibbonElement.GroupBorder:
                case RibbonElements.RibbonElement.Separator:
                case RibbonElements.RibbonElement.Panel:
                case RibbonElements.RibbonElement.ButtonBorder:
                case RibbonElements.RibbonElement.MenuBorder:
                case RibbonElements.RibbonElement.QuickAccess:
                case RibbonElements.RibbonElement.StatusBar:
                    return Color.Empty;
                case RibbonElements.RibbonElement.Tab:
                    return PaletteColors[89];
                case RibbonElements.RibbonElement.TabBorder:
                case RibbonElements.RibbonElement.GroupCaption:
                    return PaletteColors[211];
                // Button in this layer has nearly the reverse of the earlier layers: only Disabled
                // and Pressed get a color, and every other state listed, Normal included, returns
                // Color.Empty.
                case RibbonElements.RibbonElement.Button:
                    switch (context)
                    {
                        // Disabled is checked by the same switch as the other states, so a
                        // disabled button gets accentColor no matter which other state it might
                        // also be in.
                        case Styling4.RenderContext.Disabled:
                            return accentColor;
                        case Styling4.RenderContext.Pressed:
                            return PaletteColors[78];
                        case Styling4.RenderContext.Normal:
                        case Styling4.RenderContext.Hot:
                        case Styling4.RenderContext.CheckedNormal:
                        case Styling4.RenderContext.CheckedHot:
                        case Styling4.RenderContext.CheckedPressed:
                        case Styling4.RenderContext.FocusedHot:
                        case Styling4.RenderContext.FocusedSelected:
                        case Styling4.RenderContext.FocusedActive:
                        case Styling4.RenderContext.HighlightDisabled:
                            return Color.Empty;
                    }
                    // Contexts not listed above, which include FocusedActive's neighbours that the
                    // enum may add, take the default color.
                    return GetDefaultColor();
                case RibbonElements.RibbonElement.MenuItem:
                    if (context == Styling4.RenderContext.Normal)
                        return PaletteColors[140];
                    return PaletteColors[145];
            }
            return GetDefaultColor();
        }

        /// <summary>
        /// Picks a text color for a ribbon part. Disabled text mostly uses accentColor, enabled
        /// text comes from the palette, and MenuItem and StatusBar text is left to
        /// GetAlternateTextColor().
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetRibbonTextColor(RibbonParts.RibbonPart part, Styling4.RenderContext context)
        {
            switch (part)
            {
                // Title text has its own palette entry. Only the Disabled context changes it.
                case RibbonParts.RibbonPart.Title:
                    if (context == Styling4.RenderContext.Disabled)
                        return accentColor;
                    return PaletteColors[212];
                // Tab text ignores the context, so a disabled tab has the same color as an enabled
                // one.
                case RibbonParts.RibbonPart.Tab:
                    return PaletteColors[126];
                // Captions, labels, check boxes and radio buttons share the tab's text color when
                // enabled.
                case RibbonParts.RibbonPart.GroupCaption:
                case RibbonParts.RibbonPart.Label:
                case RibbonParts.RibbonPart.CheckBox:
                case RibbonParts.RibbonPart.RadioButton:
                    if (context != Styling4.RenderContext.Disabled)
                        return PaletteColors[126];
                    return accentColor;
                // Button text has three results: Disabled gives accentColor, the checked,
                // focused-selected and HighlightDisabled states give PaletteColors[71], and every
                // other context, such as Normal, Hot or Pressed, falls to PaletteColors[70].
                case RibbonParts.RibbonPart.Button:
                    switch (context)
                    {
                        case Styling4.RenderContext.Disabled:
                            return accentColor;
                        case Styling4.RenderContext.CheckedNormal:
                        case Styling4.RenderContext.CheckedHot:
                        case Styling4.RenderContext.CheckedPressed:
                        case Styling4.RenderContext.FocusedSelected:
                        case Styling4.RenderContext.FocusedActive:
                        case Styling4.RenderContext.HighlightDisabled:
                            return PaletteColors[71];
                    }
                    return PaletteColors[70];
                // Both parts delegate to GetAlternateTextColor() and never look at the context.
                case RibbonParts.RibbonPart.MenuItem:
                case RibbonParts.RibbonPart.StatusBar:
                    return GetAlternateTextColor();
            }
            // Parts not listed, and Disabled does not apply here, return Color.Red.
            return Color.Red;
        }

        /// <summary>
        /// Colors for a small set of elements, taken from the inherited ColorTable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetElementColor1(ElementColors.ColorElement element, Styling4.RenderContext context)
        {
            // A hidden context returns Color.Empty before the element is examined, so even an
            // element no case handles gets Color.Empty and not Color.Red.
            if (Utilities.ContextChecks.IsHidden(context))
                return Color.Empty;
            switch (element)
            {
                case ElementColors.ColorElement.Separator:
                    return ColorTable.SeparatorDark;
                case ElementColors.ColorElement.Fill:
                    return ColorTable.OverflowButtonGradientEnd;
                case ElementColors.ColorElement.Border:
                    // The Border color is built from Color.White and the alpha argument 128 and
                    // does not depend on the context.
                    return WithAlpha(128, Color.White);
            }
            return Color.Red;
        }

        /// <summary>
        /// Colors for the same elements, mostly read from GetBaseColorTable(this) and not from the
        /// inherited ColorTable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetElementColor2(ElementColors.ColorElement element, Styling4.RenderContext context)
        {
            // As in GetElementColor1, a hidden context returns Color.Empty before the element
            // switch.
            if (Utilities.ContextChecks.IsHidden(context))
                return Color.Empty;
            switch (element)
            {
                case ElementColors.ColorElement.Fill:
                    return GetTableColor(GetBaseColorTable(this));
                case ElementColors.ColorElement.Separator:
                    // The base table is cast to ProfessionalColorTable. If the object is not one,
                    // the cast throws InvalidCastException.
                    return ((ProfessionalColorTable)GetBaseColorTable(this)).SeparatorDark;
                case ElementColors.ColorElement.Border:
                    // The Border sources are mixed: Disabled and Hot read the inherited
                    // ColorTable, and Normal and Pressed read the base table.
                    switch (context)
                    {
                        case Styling4.RenderContext.Disabled:
                            // ControlPaint.LightLight returns a much lighter version of the menu
                            // border color, which gives the disabled border.
                            return ControlPaint.LightLight(ColorTable.MenuBorder);
                        case Styling4.RenderContext.Normal:
                            return ((ProfessionalColorTable)GetBaseColorTable(this)).MenuBorder;
                        case Styling4.RenderContext.Hot:
                            return ColorTable.ButtonSelectedBorder;
                        case Styling4.RenderContext.Pressed:
                            return ((ProfessionalColorTable)GetBaseColorTable(this)).ButtonPressedBorder;
                    }
                    // Only here does an unmatched context throw, and not return a fallback color.
                    // For example, a Border in a checked or focused state throws
                    // ArgumentOutOfRangeException, with its message taken from the resource
                    // strings.
                    throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252812));
            }
            // Elements other than Fill, Separator and Border take the default color.
            return GetDefaultColor();
        }
    }
#pragma warning restore 1591
}
