/*
 * Maps a background style and a render context to a second background color. The one override
 * first filters out one context combination and then switches on the style. Each branch returns a
 * fixed entry from colorTable or stateColors, a color member of the class, SystemColors.Window or
 * Color.Empty, or switches again on the exact context value. Contexts are compared as whole
 * values, so a flag combination that is not listed either falls to a branch default or raises
 * ArgumentOutOfRangeException. A style with no branch raises the same exception type with a
 * different resource string.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace App.ContentText
{
    public partial class ShortTextProvider : Rendering4.ColorTableBase
    {

        #region Methods


        /// <summary>
        /// Picks the color by style first and context second. The NoInlining attribute tells the
        /// JIT not to inline this method into its callers.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override Color GetBackColor2(ElementKinds.BackStyle style,
                                               Styling4.RenderContext context)
        {
            // This test runs before the style switch. Whenever HasContextFlag accepts the context
            // against Left | Wrap, every style yields Color.Empty, including a style with no
            // branch below, which would otherwise throw.
            if (HasContextFlag(context, Styling4.RenderContext.Left | Styling4.RenderContext.Wrap))
                return System.Drawing.Color.Empty;

            // Each branch below returns or throws, so control reaches the final throw only when
            // the style matches no case.
            switch (style)
            {
                // Fifteen styles share one context table. Only Type7, Type11 and the six styles
                // tested in the Left | Wrap case get results that differ from the rest of the
                // group.
                case ElementKinds.BackStyle.Type0:
                case ElementKinds.BackStyle.Type1:
                case ElementKinds.BackStyle.Type2:
                case ElementKinds.BackStyle.Type3:
                case ElementKinds.BackStyle.Type4:
                case ElementKinds.BackStyle.Type5:
                case ElementKinds.BackStyle.Type6:
                case ElementKinds.BackStyle.Type7:
                case ElementKinds.BackStyle.Type11:
                case ElementKinds.BackStyle.Type12:
                case ElementKinds.BackStyle.Type15:
                case ElementKinds.BackStyle.Type16:
                case ElementKinds.BackStyle.Type17:
                case ElementKinds.BackStyle.Type18:
                case ElementKinds.BackStyle.Type33:
                    switch (context)
                    {
                        // For example, Type7 with Top gives colorTable[205], while Type0 with Top
                        // gives stateColors[1].
                        case Styling4.RenderContext.Top:
                            if (style == ElementKinds.BackStyle.Type7)
                                return colorTable[205];
                            else
                                return stateColors[1];
                        case Styling4.RenderContext.Left: return colorTable[6];
                        case Styling4.RenderContext.Up: return stateColors[3];
                        // Down gives stateColors[5] whether or not Checked is set.
                        case Styling4.RenderContext.Down:
                        case Styling4.RenderContext.Down | Styling4.RenderContext.Checked: return stateColors[5];
                        // Type11 reuses the unchecked Left entry colorTable[6], so checking does
                        // not change its Left color. The other fourteen styles take
                        // stateColors[7].
                        case Styling4.RenderContext.Left | Styling4.RenderContext.Checked:
                            if (style == ElementKinds.BackStyle.Type11)
                                return colorTable[6];
                            else
                                return stateColors[7];
                        // For Type11, Up | Checked gives colorTable[5] rather than the
                        // stateColors[9] used by the rest of the group.
                        case Styling4.RenderContext.Up | Styling4.RenderContext.Checked:
                            if (style == ElementKinds.BackStyle.Type11)
                                return colorTable[5];
                            else
                                return stateColors[9];
                        // Six of the fifteen styles get Color.Empty here, and the other nine get
                        // colorTable[8].
                        case Styling4.RenderContext.Left | Styling4.RenderContext.Wrap:
                            if ((style == ElementKinds.BackStyle.Type2) || (style == ElementKinds.BackStyle.Type3) || (style == ElementKinds.BackStyle.Type4) || (style == ElementKinds.BackStyle.Type12) || (style == ElementKinds.BackStyle.Type15) || (style == ElementKinds.BackStyle.Type33))
                                return System.Drawing.Color.Empty;
                            else
                                return colorTable[8];
                    }
                    // Reached for any context value not listed above, such as Top | Checked,
                    // because each case compares the whole value and this table has no default.
                    throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252812));

                // Unlike the first group, this table ends in a default, so it never throws for an
                // unlisted context. Plain Left, for instance, falls to colorTable[10]. Down gives
                // colorTable[222], but Down | Checked gives colorTable[224].
                case ElementKinds.BackStyle.Type8:
                case ElementKinds.BackStyle.Type9:
                case ElementKinds.BackStyle.Type10:
                    switch (context)
                    {
                        case Styling4.RenderContext.Top: return stateColors[1];
                        case Styling4.RenderContext.Up: return colorTable[220];
                        case Styling4.RenderContext.Down: return colorTable[222];
                        case Styling4.RenderContext.Left | Styling4.RenderContext.Checked:
                        case Styling4.RenderContext.Up | Styling4.RenderContext.Checked:
                        case Styling4.RenderContext.Down | Styling4.RenderContext.Checked: return colorTable[224];
                        default: return colorTable[10];
                    }

                // Type13 returns Color.Empty for Top, Left and Left | Wrap. It returns colorTable
                // entries 56, 59, 132 and 135 for Up, Down (with or without Checked), Left |
                // Checked and Up | Checked.
                case ElementKinds.BackStyle.Type13:
                    switch (context)
                    {
                        case Styling4.RenderContext.Top:
                        case Styling4.RenderContext.Left:
                        case Styling4.RenderContext.Left | Styling4.RenderContext.Wrap: return System.Drawing.Color.Empty;
                        case Styling4.RenderContext.Up: return colorTable[56];
                        case Styling4.RenderContext.Down:
                        case Styling4.RenderContext.Down | Styling4.RenderContext.Checked: return colorTable[59];
                        case Styling4.RenderContext.Left | Styling4.RenderContext.Checked: return colorTable[132];
                        case Styling4.RenderContext.Up | Styling4.RenderContext.Checked: return colorTable[135];
                    }
                    // Unlisted contexts such as Top | Checked throw here with the same resource
                    // string as the first group.
                    throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252812));

                // Type14 has the same context layout as Type13, but it reads the pressedColor,
                // checkedColor, selectedColor and selectedPressedColor members instead of
                // colorTable.
                case ElementKinds.BackStyle.Type14:
                    switch (context)
                    {
                        case Styling4.RenderContext.Top:
                        case Styling4.RenderContext.Left:
                        case Styling4.RenderContext.Left | Styling4.RenderContext.Wrap: return System.Drawing.Color.Empty;
                        case Styling4.RenderContext.Up: return pressedColor;
                        case Styling4.RenderContext.Down:
                        case Styling4.RenderContext.Down | Styling4.RenderContext.Checked: return checkedColor;
                        case Styling4.RenderContext.Left | Styling4.RenderContext.Checked: return selectedColor;
                        case Styling4.RenderContext.Up | Styling4.RenderContext.Checked: return selectedPressedColor;
                    }
                    throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252812));

                // Once past the check at the top, these eight styles ignore the context and return
                // colorTable[11].
                case ElementKinds.BackStyle.Type21:
                case ElementKinds.BackStyle.Type40:
                case ElementKinds.BackStyle.Type44:
                case ElementKinds.BackStyle.Type48:
                case ElementKinds.BackStyle.Type57:
                case ElementKinds.BackStyle.Type60:
                case ElementKinds.BackStyle.Type61:
                case ElementKinds.BackStyle.Type64: return colorTable[11];

                case ElementKinds.BackStyle.Type58: return colorTable[12];

                case ElementKinds.BackStyle.Type59: return colorTable[43];

                // Top selects colorTable[43]; every other context gives colorTable[41].
                case ElementKinds.BackStyle.Type74:
                case ElementKinds.BackStyle.Type75:
                    return context == Styling4.RenderContext.Top ? colorTable[43] : colorTable[41];

                // These three styles give the system window color for any context that passes the
                // first check.
                case ElementKinds.BackStyle.Type19:
                case ElementKinds.BackStyle.Type20:
                case ElementKinds.BackStyle.Type25: return System.Drawing.SystemColors.Window;

                // Top gives colorTable[181] for all three styles.
                case ElementKinds.BackStyle.Type34:
                case ElementKinds.BackStyle.Type35:
                case ElementKinds.BackStyle.Type36:
                    if (context == Styling4.RenderContext.Top)
                        return colorTable[181];
                    // For Type34, every context other than Top gives colorTable[180]. Type35 and
                    // Type36 get colorTable[180] only for Up and otherwise get colorTable[182].
                    // For example, Down gives 180 for Type34 and 182 for Type35.
                    if ((context == Styling4.RenderContext.Up) || (style == ElementKinds.BackStyle.Type34))
                        return colorTable[180];
                    return colorTable[182];

                // This table has a default, so unlisted contexts such as Up or Down | Checked give
                // colorTable[161] instead of throwing.
                case ElementKinds.BackStyle.Type37:
                case ElementKinds.BackStyle.Type38:
                case ElementKinds.BackStyle.Type45:
                case ElementKinds.BackStyle.Type46:
                    switch (context)
                    {
                        case Styling4.RenderContext.Top: return DarkBorderColor;
                        case Styling4.RenderContext.Down: return colorTable[163];
                        case Styling4.RenderContext.Left | Styling4.RenderContext.Checked: return colorTable[164];
                        default: return colorTable[161];
                    }

                case ElementKinds.BackStyle.Type32: return colorTable[189];

                case ElementKinds.BackStyle.Type30: return ShadowColor;

                case ElementKinds.BackStyle.Type23: return colorTable[75];

                case ElementKinds.BackStyle.Type22: return colorTable[225];

                case ElementKinds.BackStyle.Type24: return colorTable[191];

                // Type26 and Type27 return FallbackColor for every context.
                case ElementKinds.BackStyle.Type26:
                case ElementKinds.BackStyle.Type27: return FallbackColor;

                case ElementKinds.BackStyle.Type28: return colorTable[187];

                // Up gives stateColors[3], the same entry the first group uses for Up. Any other
                // context gives FallbackColor.
                case ElementKinds.BackStyle.Type29:
                case ElementKinds.BackStyle.Type31:
                    return context == Styling4.RenderContext.Up ? stateColors[3] : FallbackColor;

                // Type54 picks colorTable[16] for Top and colorTable[17] otherwise. The next three
                // styles share entry 17 but use DarkBorderColor for Top.
                case ElementKinds.BackStyle.Type54:
                    return context == Styling4.RenderContext.Top ? colorTable[16] : colorTable[17];

                case ElementKinds.BackStyle.Type55:
                case ElementKinds.BackStyle.Type56:
                case ElementKinds.BackStyle.Type49:
                    return context == Styling4.RenderContext.Top ? DarkBorderColor : colorTable[17];

                // Only the exact Left | Checked value selects colorTable[175]. Plain Left, Up |
                // Checked and every other context give the window color.
                case ElementKinds.BackStyle.Type47:
                case ElementKinds.BackStyle.Type39:
                    return context == (Styling4.RenderContext.Left | Styling4.RenderContext.Checked) ? colorTable[175] : System.Drawing.SystemColors.Window;

                case ElementKinds.BackStyle.Type53: return context == Styling4.RenderContext.Top ? colorTable[49] : colorTable[47];

                // Type43 has the same shape as Type47 and Type39, but its checked color is
                // stateColors[7], the entry the first group uses for Left | Checked.
                case ElementKinds.BackStyle.Type43:
                    return context == (Styling4.RenderContext.Left | Styling4.RenderContext.Checked) ? stateColors[7] : System.Drawing.SystemColors.Window;

                // Top gives DarkBorderColor, Up and Down share colorTable[168], and Left | Checked
                // has its own entry. Anything else, including plain Left and Down | Checked, falls
                // to the default.
                case ElementKinds.BackStyle.Type41:
                    switch (context)
                    {
                        case Styling4.RenderContext.Top: return DarkBorderColor;
                        case Styling4.RenderContext.Up:
                        case Styling4.RenderContext.Down: return colorTable[168];
                        case Styling4.RenderContext.Left | Styling4.RenderContext.Checked: return colorTable[170];
                        default: return colorTable[166];
                    }

                // Type42 repeats Type41's layout with colorTable entries 172, 173 and 171.
                case ElementKinds.BackStyle.Type42:
                    switch (context)
                    {
                        case Styling4.RenderContext.Top: return DarkBorderColor;
                        case Styling4.RenderContext.Up:
                        case Styling4.RenderContext.Down: return colorTable[172];
                        case Styling4.RenderContext.Left | Styling4.RenderContext.Checked: return colorTable[173];
                        default: return colorTable[171];
                    }

                // Seven styles share this table. Type67 alone returns Color.Empty for Top, Left,
                // Up and Down, yet it gives the window color like the others once Checked is set.
                case ElementKinds.BackStyle.Type65:
                case ElementKinds.BackStyle.Type66:
                case ElementKinds.BackStyle.Type67:
                case ElementKinds.BackStyle.Type68:
                case ElementKinds.BackStyle.Type71:
                case ElementKinds.BackStyle.Type72:
                case ElementKinds.BackStyle.Type73:
                    switch (context)
                    {
                        case Styling4.RenderContext.Top:
                            if (style == ElementKinds.BackStyle.Type67)
                                return System.Drawing.Color.Empty;
                            else
                                return DarkBorderColor;
                        case Styling4.RenderContext.Left:
                            if (style == ElementKinds.BackStyle.Type67)
                                return System.Drawing.Color.Empty;
                            else
                                return colorTable[6];
                        case Styling4.RenderContext.Up:
                        case Styling4.RenderContext.Down:
                            if (style == ElementKinds.BackStyle.Type67)
                                return System.Drawing.Color.Empty;
                            else
                                return System.Drawing.SystemColors.Window;
                        // Every checked context gives SystemColors.Window, whatever the style in
                        // this group.
                        case Styling4.RenderContext.Left | Styling4.RenderContext.Checked:
                        case Styling4.RenderContext.Up | Styling4.RenderContext.Checked:
                        case Styling4.RenderContext.Down | Styling4.RenderContext.Checked: return System.Drawing.SystemColors.Window;
                    }
                    // Any context not listed above, such as Top | Checked, ends here.
                    throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252812));

                // Type69 gives colorTable[215] for Left and stateColors[4] for Up and Down.
                case ElementKinds.BackStyle.Type69:
                    switch (context)
                    {
                        case Styling4.RenderContext.Top: return DarkBorderColor;
                        case Styling4.RenderContext.Left: return colorTable[215];
                        case Styling4.RenderContext.Up:
                        case Styling4.RenderContext.Down: return stateColors[4];
                        case Styling4.RenderContext.Left | Styling4.RenderContext.Checked:
                        case Styling4.RenderContext.Up | Styling4.RenderContext.Checked:
                        // All three checked contexts call GetCheckedColor, so their color is
                        // computed by that method on every call rather than read from a table.
                        case Styling4.RenderContext.Down | Styling4.RenderContext.Checked: return GetCheckedColor();
                    }
                    throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252812));

                // Type70 differs from Type69 in ignoring Checked: Left gives colorTable[215] with
                // or without it, and Up and Down give stateColors[4] with or without it.
                case ElementKinds.BackStyle.Type70:
                    switch (context)
                    {
                        case Styling4.RenderContext.Top: return DarkBorderColor;
                        case Styling4.RenderContext.Left:
                        case Styling4.RenderContext.Left | Styling4.RenderContext.Checked: return colorTable[215];
                        case Styling4.RenderContext.Up:
                        case Styling4.RenderContext.Down:
                        case Styling4.RenderContext.Up | Styling4.RenderContext.Checked:
                        case Styling4.RenderContext.Down | Styling4.RenderContext.Checked: return stateColors[4];
                    }
                    throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252812));

                // The last five styles each use DarkBorderColor for Top and one fixed entry for
                // every other context. Here the entry is colorTable[216].
                case ElementKinds.BackStyle.Type51:
                    return context == Styling4.RenderContext.Top ? DarkBorderColor : colorTable[216];

                case ElementKinds.BackStyle.Type52:
                    // Type52 takes stateColors[7] for every context other than Top.
                    return context == Styling4.RenderContext.Top ? DarkBorderColor : stateColors[7];

                case ElementKinds.BackStyle.Type50:
                    return context == Styling4.RenderContext.Top ? DarkBorderColor : colorTable[19];

                case ElementKinds.BackStyle.Type63:
                    return context == Styling4.RenderContext.Top ? DarkBorderColor : colorTable[201];

                case ElementKinds.BackStyle.Type62:
                    return context == Styling4.RenderContext.Top ? DarkBorderColor : colorTable[15];
            }

            // Only an unmatched style gets here. Its resource string differs from the one used
            // when a context is not listed.
            throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
        }

        #endregion


    }
}
