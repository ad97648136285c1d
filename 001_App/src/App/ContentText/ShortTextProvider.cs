/*
 * Maps a BackStyle and a RenderContext state to a background colour. The per-instance colorTable
 * and the static colour arrays are all filled by BuildColors, which cycles through ten
 * SystemColors entries, so any slot in them is one of those ten colours. GetBackColor1 first
 * returns Color.Empty when ContextChecks.IrsIPY445A5 is true for the state and
 * RenderContext.NormalOverride. It then switches on the style and, for most style groups, on the
 * state, reading table slots, static fields or SystemColors.Window directly. Some unlisted
 * combinations throw ArgumentOutOfRangeException, while other groups fall back to a default slot.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using ElementKinds;
using Styling4;
using Utilities;
using Rendering4;
using Resources2;

namespace App.ContentText
{
    public partial class ShortTextProvider : ColorTableBase
    {
        /// <summary>The palette's colours, indexed by the scheme slot each getter reads.</summary>
        private System.Drawing.Color[] colorTable;

        // Members the pieces use that no piece declares.
        private static readonly Color DarkBorderColor;
        private static readonly Color DisabledBorder;
        private static readonly Color ErrorBorder;
        private static readonly Color FallbackColor;
        private static readonly Color FocusedBorder;
        private static readonly Color HighlightColor;
        private static readonly Color HoverColor;
        private static readonly Color InactiveBorder;
        private static readonly Color Kj3rCyooV5g;
        private static readonly Color MutedColor;
        private static readonly Color NeutralBorder;
        private static readonly Color SelectedColor;
        private static readonly Color SelectedColor2;
        private static readonly Color ShadowColor;
        private static readonly Color SuccessBorder;
        private static readonly Color WarningBorder;
        private static readonly Color XscrCsig4Dg;
        private static readonly Color a4ErKEffx5I;
        private static readonly Color checkedColor;
        private static readonly Color iJarKgs5oee;
        private static readonly Color kXCrC7gODYN;
        private static readonly Color l97rCqunw9o;
        private static readonly Color pressedColor;
        private static readonly Color selectedColor;
        private static readonly Color selectedPressedColor;
        private static readonly Color CheckedColor;
        private static readonly Color[] StateBorders;
        private static readonly Color[] egRrCMEYN4G;
        private static readonly Color[] stateColors;
        private static readonly Color[] gradientColors;
        private static readonly Color[] TopGradientColors;
        private static readonly Color[] MiddleGradientColors;
        private static readonly Color[] BottomGradientColors;
        private static readonly System.Windows.Forms.Padding PaddingSlot01;
        private static readonly System.Windows.Forms.Padding PaddingSlot02;
        private static readonly System.Windows.Forms.Padding PaddingSlot03;
        private static readonly System.Windows.Forms.Padding PaddingSlot05;
        private static readonly System.Windows.Forms.Padding PaddingSlot06;
        private static readonly System.Windows.Forms.Padding PaddingSlot07;
        private static readonly System.Windows.Forms.Padding PaddingSlot08;
        private static readonly System.Windows.Forms.Padding PaddingSlot12;
        private static readonly System.Windows.Forms.Padding PaddingSlot13;
        private static readonly System.Windows.Forms.Padding PaddingSlot14;
        private static readonly System.Windows.Forms.Padding PaddingSlot15;
        private static readonly System.Windows.Forms.Padding PaddingSlot16;
        private static readonly System.Windows.Forms.Padding PaddingSlot17;
        private static readonly System.Windows.Forms.Padding PaddingSlot18;
        private static readonly System.Windows.Forms.Padding PaddingSlot19;
        private static readonly System.Windows.Forms.Padding PaddingSlot20;
        private static readonly System.Windows.Forms.Padding PaddingSlot21;
        private static readonly System.Windows.Forms.Padding PaddingSlot22;
        private static readonly System.Windows.Forms.Padding PaddingSlot23;
        private static readonly System.Windows.Forms.Padding PaddingSlot24;
        private static readonly System.Windows.Forms.Padding PaddingSlot25;
        private static readonly System.Windows.Forms.Padding PaddingSlot26;
        private static readonly System.Windows.Forms.Padding UwarK01ouqx;
        private static readonly System.Windows.Forms.Padding kDhry45flDg;
        private static readonly System.Windows.Forms.Padding pYfrKsuluEN;
        private static readonly System.Windows.Forms.Padding vkarK7WJI2C;
        private Font captionBoldFont, uwarCiQbUbO, headerFont, primaryFont, regularFont, baseFont, baseBoldFont, codeFont, italicFont, boldFont2, toolBaseFont, toolBoldFont, numberFont, captionFont, compactFont, boldFont;
        private string fontFamilyName;
        private CachedColorTables.CachedColorTable cachedColorTable;

        /// <summary>
        /// Sizes the shared arrays once per type. Every index GetBackColor1 reads from egRrCMEYN4G
        /// (1, 2, 4, 6 and 8) stays below its length of 9.
        /// </summary>
        static ShortTextProvider()
        {
            // With ten source colours, an array of 7 takes the first seven system colours in
            // order, Control through WindowText.
            StateBorders = BuildColors(7);
            egRrCMEYN4G = BuildColors(9);
            stateColors = BuildColors(10);
            gradientColors = BuildColors(4);
            TopGradientColors = BuildColors(2);
            MiddleGradientColors = BuildColors(2);
            BottomGradientColors = BuildColors(2);
        }

        /// <summary>
        /// The table must exist before anything reads a slot. Its highest index read in
        /// GetBackColor1 is 223, inside the 226 entries built here.
        /// </summary>
        public ShortTextProvider()
        {
            // Each slot i holds source[i % 10]. For example, slot 205 is source[5], HighlightText,
            // and slot 223 is source[3], ControlLight.
            colorTable = BuildColors(226);
            // Called after the table is filled, so anything DefineFonts does already sees a
            // complete colorTable.
            DefineFonts();
        }

        /// <summary>A palette of the given length, cycling through the system colours.</summary>
        private static Color[] BuildColors(int count)
        {
            // Ten entries. The modulo in the loop below makes this length the cycle period, so
            // adding or removing an entry shifts the colour in every slot at or beyond that
            // position.
            Color[] source =
            {
                SystemColors.Control, SystemColors.ControlText, SystemColors.ControlDark, SystemColors.ControlLight,
                SystemColors.Highlight, SystemColors.HighlightText, SystemColors.Window, SystemColors.WindowText,
                SystemColors.ActiveCaption, SystemColors.GrayText,
            };
            // A count of zero gives an empty array without touching source. A negative count makes
            // the array allocation throw OverflowException.
            Color[] colors = new Color[count];
            // Wraps with i % source.Length instead of stopping at the end of source. For count
            // 226, slot 11 is source[1], ControlText, and slot 190 is source[0], Control.
            for (int i = 0; i < count; i++)
                colors[i] = source[i % source.Length];
            return colors;
        }

        /// <summary>
        /// Thin static wrappers over ContextChecks. They add no logic of their own, so the result
        /// is whatever ContextChecks returns for the same arguments.
        /// </summary>
        private static bool IsReadingDatatypeShort(RenderContext state) { return ContextChecks.IsOverrideState(state); }
        private static bool HasContextFlag(RenderContext state, RenderContext flags) { return ContextChecks.HasFlags(state, flags); }
        private static bool IsDisabledContext(RenderContext state) { return ContextChecks.IsDisabled(state); }
        /// <summary>
        /// A constant false. Any caller that branches on it always takes the non-simple path.
        /// </summary>
        private bool UsesSimpleBorders() { return false; }
        /// <summary>
        /// Through BuildColors' cycle, slot 4 is SystemColors.Highlight, slot 0 is Control and slot
        /// 1 is ControlText.
        /// </summary>
        private Color GetCheckedColor() { return colorTable[4]; }
        private Color GetDefaultColor() { return colorTable[0]; }
        private Color GetDefaultTextColor() { return colorTable[1]; }
        /// <summary>
        /// Returns slot 2, which BuildColors fills with SystemColors.ControlDark. GetBackColor1
        /// uses it for Style43, Style69, Style70 and some states of the Style65 group.
        /// </summary>
        private Color cxRC9MIauZsmjamWPG6u() { return colorTable[2]; }
        /// <summary>
        /// Ignores the provider argument and always returns the same static padding.
        /// </summary>
        private static System.Windows.Forms.Padding HZe5uGIahNIQKUHj30JK(ShortTextProvider provider) { return PaddingSlot01; }
        /// <summary>
        /// Forwards to the provider's OnBasePaletteChanged with the given event arguments
        /// unchanged.
        /// </summary>
        private static void RaisePaletteChanged(ShortTextProvider provider, EventArgs e) { provider.OnBasePaletteChanged(e); }
        /// <summary>
        /// Ignores the provider and reads the size in points from SystemFonts.DefaultFont each time
        /// it is called.
        /// </summary>
        private static float GetBaseFontSize(ShortTextProvider provider) { return SystemFonts.DefaultFont.SizeInPoints; }
        /// <summary>
        /// Returns GetFontFamilyName's result typed as object. A caller must cast it back to use it
        /// as a string.
        /// </summary>
        private static object FontFamilyOf(ShortTextProvider provider) { return provider.GetFontFamilyName(); }
        private static float SizeInPointsOf(Font font) { return font.SizeInPoints; }
        /// <summary>
        /// Same call the constructor makes. Calling it again runs DefineFonts against the existing
        /// colorTable.
        /// </summary>
        private static void RebuildFonts(ShortTextProvider provider) { provider.DefineFonts(); }


        /// <summary>
        /// Inlining is turned off, so this method always runs as its own call frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetBackColor1(BackStyle style, RenderContext state)
        {
            // Checked before the style is looked at. When it is true, every style gets
            // Color.Empty, including styles that would otherwise throw, so the NormalOverride
            // cases below run only when this check is false for the state.
            if (ContextChecks.IrsIPY445A5(state, RenderContext.NormalOverride))
            {
                return Color.Empty;
            }
            switch (style)
            {
                // The largest group shares one state switch. Style7 and Style11 are the only
                // members that get their own colour in some states.
                case BackStyle.Style0:
                case BackStyle.Style1:
                case BackStyle.Style2:
                case BackStyle.Style3:
                case BackStyle.Style4:
                case BackStyle.Style5:
                case BackStyle.Style6:
                case BackStyle.Style7:
                case BackStyle.Style11:
                case BackStyle.Style12:
                case BackStyle.Style15:
                case BackStyle.Style16:
                case BackStyle.Style17:
                case BackStyle.Style18:
                case BackStyle.Style33:
                {
                    // A state not listed here reaches the throw below, rather than a default
                    // colour.
                    switch (state)
                    {
                        case RenderContext.Disabled:
                            // Only Style7 reads slot 205 (HighlightText through the cycle). Every
                            // other style in the group uses DarkBorderColor when disabled.
                            if (style == BackStyle.Style7)
                            {
                                return this.colorTable[205];
                            }
                            return ShortTextProvider.DarkBorderColor;
                        case RenderContext.Normal:
                            return this.colorTable[5];
                        case RenderContext.Pressed:
                            return ShortTextProvider.egRrCMEYN4G[2];
                        // NormalDefault and CheckedDefault share one entry of the static array.
                        case RenderContext.NormalDefault:
                        case RenderContext.CheckedDefault:
                            return ShortTextProvider.egRrCMEYN4G[4];
                        case RenderContext.NormalOverride:
                            return this.colorTable[7];
                        case RenderContext.CheckedNormal:
                            // Style11 keeps its Normal colour (slot 5) in both checked states. The
                            // rest of the group uses entries 6 and 8 of the static array instead.
                            if (style == BackStyle.Style11)
                            {
                                return this.colorTable[5];
                            }
                            return ShortTextProvider.egRrCMEYN4G[6];
                        case RenderContext.CheckedPressed:
                            if (style == BackStyle.Style11)
                            {
                                return this.colorTable[5];
                            }
                            return ShortTextProvider.egRrCMEYN4G[8];
                    }
                    // Unknown states use this resource string. An unknown style uses a different
                    // key at the end of the method.
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
                }
                case BackStyle.Style8:
                case BackStyle.Style9:
                case BackStyle.Style10:
                {
                    // Unlike the first group, unlisted states here do not throw: Normal,
                    // NormalOverride and any other state fall through to slot 9.
                    switch (state)
                    {
                        case RenderContext.Disabled:
                            return ShortTextProvider.egRrCMEYN4G[1];
                        case RenderContext.Pressed:
                            return this.colorTable[219];
                        case RenderContext.NormalDefault:
                            return this.colorTable[221];
                        case RenderContext.CheckedNormal:
                        case RenderContext.CheckedPressed:
                        case RenderContext.CheckedDefault:
                            // All three checked states share slot 223, which is ControlLight,
                            // because 223 % 10 is 3.
                            return this.colorTable[223];
                    }
                    // Slot 9 is SystemColors.GrayText, the last entry in BuildColors' cycle.
                    return this.colorTable[9];
                }
                case BackStyle.Style13:
                {
                    // Disabled, Normal and NormalOverride give Color.Empty. Only the pressed,
                    // default and checked states get a real colour.
                    switch (state)
                    {
                        case RenderContext.Disabled:
                        case RenderContext.Normal:
                        case RenderContext.NormalOverride:
                            return Color.Empty;
                        case RenderContext.Pressed:
                            return this.colorTable[55];
                        case RenderContext.NormalDefault:
                        case RenderContext.CheckedDefault:
                            return this.colorTable[58];
                        case RenderContext.CheckedNormal:
                            return this.colorTable[131];
                        case RenderContext.CheckedPressed:
                            return this.colorTable[134];
                    }
                    // Any state outside the seven listed throws.
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
                }
                case BackStyle.Style14:
                {
                    // Same state layout as Style13, but the colours come from static fields
                    // instead of colorTable.
                    switch (state)
                    {
                        case RenderContext.Disabled:
                        case RenderContext.Normal:
                        case RenderContext.NormalOverride:
                            return Color.Empty;
                        case RenderContext.Pressed:
                            return ShortTextProvider.Kj3rCyooV5g;
                        case RenderContext.NormalDefault:
                        case RenderContext.CheckedDefault:
                            return ShortTextProvider.CheckedColor;
                        case RenderContext.CheckedNormal:
                            return ShortTextProvider.HoverColor;
                        case RenderContext.CheckedPressed:
                            return ShortTextProvider.SelectedColor2;
                    }
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
                }
                // These styles ignore state and return SystemColors.Window directly, not a table
                // slot.
                case BackStyle.Style19:
                case BackStyle.Style20:
                case BackStyle.Style25:
                    return SystemColors.Window;
                // Eight styles share slot 11 (ControlText through the cycle) for every state.
                case BackStyle.Style21:
                case BackStyle.Style40:
                case BackStyle.Style44:
                case BackStyle.Style48:
                case BackStyle.Style57:
                case BackStyle.Style60:
                case BackStyle.Style61:
                case BackStyle.Style64:
                    return this.colorTable[11];
                case BackStyle.Style22:
                    return ShortTextProvider.XscrCsig4Dg;
                case BackStyle.Style23:
                    return this.colorTable[75];
                case BackStyle.Style24:
                    return this.colorTable[190];
                case BackStyle.Style26:
                case BackStyle.Style27:
                    return ShortTextProvider.FallbackColor;
                case BackStyle.Style28:
                    return this.colorTable[187];
                case BackStyle.Style29:
                // Only the exact Pressed state changes the colour. Every other state, including
                // the checked ones, gets FallbackColor.
                case BackStyle.Style31:
                    if (state == RenderContext.Pressed)
                    {
                        return ShortTextProvider.egRrCMEYN4G[2];
                    }
                    return ShortTextProvider.FallbackColor;
                case BackStyle.Style30:
                    return ShortTextProvider.ShadowColor;
                case BackStyle.Style32:
                    return this.colorTable[189];
                case BackStyle.Style34:
                case BackStyle.Style35:
                case BackStyle.Style36:
                    // The disabled test comes first, so a disabled Style34 gets slot 181 rather
                    // than the 180 that Style34 gets otherwise.
                    if (state == RenderContext.Disabled)
                    {
                        return this.colorTable[181];
                    }
                    // Style34 gets slot 180 in every non-disabled state. Style35 and Style36 get
                    // 180 only when pressed and 182 otherwise.
                    if (state == RenderContext.Pressed || style == BackStyle.Style34)
                    {
                        return this.colorTable[180];
                    }
                    return this.colorTable[182];
                case BackStyle.Style37:
                case BackStyle.Style38:
                case BackStyle.Style45:
                case BackStyle.Style46:
                    // States without their own case, including Pressed, fall through to slot 160
                    // rather than throwing.
                    switch (state)
                    {
                        case RenderContext.Disabled:
                            return ShortTextProvider.DarkBorderColor;
                        case RenderContext.NormalDefault:
                            return this.colorTable[162];
                        case RenderContext.CheckedNormal:
                            return this.colorTable[164];
                    }
                    return this.colorTable[160];
                case BackStyle.Style39:
                case BackStyle.Style47:
                    // Only CheckedNormal reads the table. All other states return the live
                    // SystemColors.Window.
                    if (state == RenderContext.CheckedNormal)
                    {
                        return this.colorTable[175];
                    }
                    return SystemColors.Window;
                case BackStyle.Style41:
                    // Pressed and NormalDefault share slot 167. Unlisted states fall back to slot
                    // 165.
                    switch (state)
                    {
                        case RenderContext.Disabled:
                            return ShortTextProvider.DarkBorderColor;
                        case RenderContext.Pressed:
                        case RenderContext.NormalDefault:
                            return this.colorTable[167];
                        case RenderContext.CheckedNormal:
                            return this.colorTable[169];
                    }
                    return this.colorTable[165];
                case BackStyle.Style42:
                    // Same shape as Style41, using slots 171 to 173.
                    switch (state)
                    {
                        case RenderContext.Disabled:
                            return ShortTextProvider.DarkBorderColor;
                        case RenderContext.Pressed:
                        case RenderContext.NormalDefault:
                            return this.colorTable[172];
                        case RenderContext.CheckedNormal:
                            return this.colorTable[173];
                    }
                    return this.colorTable[171];
                case BackStyle.Style43:
                    if (state == RenderContext.CheckedNormal)
                    {
                        return ShortTextProvider.egRrCMEYN4G[6];
                    }
                    // Every state other than CheckedNormal, disabled included, resolves to slot 2
                    // through the helper.
                    return this.cxRC9MIauZsmjamWPG6u();
                case BackStyle.Style49:
                case BackStyle.Style55:
                case BackStyle.Style56:
                    // Only the disabled state is special-cased. The three styles share slot 16
                    // otherwise.
                    if (state == RenderContext.Disabled)
                    {
                        return ShortTextProvider.DarkBorderColor;
                    }
                    return this.colorTable[16];
                case BackStyle.Style50:
                    if (state == RenderContext.Disabled)
                    {
                        return ShortTextProvider.DarkBorderColor;
                    }
                    return this.colorTable[18];
                case BackStyle.Style51:
                    if (state == RenderContext.Disabled)
                    {
                        return ShortTextProvider.DarkBorderColor;
                    }
                    return this.colorTable[215];
                case BackStyle.Style52:
                    if (state == RenderContext.Disabled)
                    {
                        return ShortTextProvider.DarkBorderColor;
                    }
                    return ShortTextProvider.egRrCMEYN4G[6];
                case BackStyle.Style53:
                    // Disabled reads its own slot (48) instead of the DarkBorderColor that most
                    // single-style cases use.
                    if (state == RenderContext.Disabled)
                    {
                        return this.colorTable[48];
                    }
                    return this.colorTable[46];
                case BackStyle.Style54:
                    // Disabled gives slot 16, the same slot Style49 uses when enabled. Any other
                    // state gives 17.
                    if (state == RenderContext.Disabled)
                    {
                        return this.colorTable[16];
                    }
                    return this.colorTable[17];
                case BackStyle.Style58:
                    // These two styles ignore state entirely.
                    return this.colorTable[12];
                case BackStyle.Style59:
                    return this.colorTable[42];
                case BackStyle.Style62:
                    if (state == RenderContext.Disabled)
                    {
                        return ShortTextProvider.DarkBorderColor;
                    }
                    return this.colorTable[14];
                case BackStyle.Style63:
                    if (state == RenderContext.Disabled)
                    {
                        return ShortTextProvider.DarkBorderColor;
                    }
                    return this.colorTable[200];
                case BackStyle.Style65:
                case BackStyle.Style66:
                case BackStyle.Style67:
                case BackStyle.Style68:
                case BackStyle.Style71:
                case BackStyle.Style72:
                case BackStyle.Style73:
                {
                    // Style67 returns Color.Empty for Disabled, Normal, Pressed and NormalDefault,
                    // but in the checked states it skips the Style65 test and gets
                    // SystemColors.Window.
                    switch (state)
                    {
                        case RenderContext.Disabled:
                            if (style == BackStyle.Style67)
                            {
                                return Color.Empty;
                            }
                            return ShortTextProvider.DarkBorderColor;
                        case RenderContext.Normal:
                            if (style == BackStyle.Style67)
                            {
                                return Color.Empty;
                            }
                            return SystemColors.Window;
                        case RenderContext.Pressed:
                        case RenderContext.NormalDefault:
                            if (style == BackStyle.Style67)
                            {
                                return Color.Empty;
                            }
                            // Only Style65 tells Pressed and NormalDefault apart, using entries 2
                            // and 4 of the static array. Every other style except Style67 gets
                            // slot 2 here.
                            if (style == BackStyle.Style65)
                            {
                                if (state == RenderContext.Pressed)
                                {
                                    return ShortTextProvider.egRrCMEYN4G[2];
                                }
                                return ShortTextProvider.egRrCMEYN4G[4];
                            }
                            return this.cxRC9MIauZsmjamWPG6u();
                        case RenderContext.CheckedNormal:
                        case RenderContext.CheckedPressed:
                        case RenderContext.CheckedDefault:
                            // For Style65: CheckedNormal gives entry 6, CheckedDefault gives entry
                            // 4, and CheckedPressed gives entry 8.
                            if (style == BackStyle.Style65)
                            {
                                if (state == RenderContext.CheckedNormal)
                                {
                                    return ShortTextProvider.egRrCMEYN4G[6];
                                }
                                if (state == RenderContext.CheckedDefault)
                                {
                                    return ShortTextProvider.egRrCMEYN4G[4];
                                }
                                return ShortTextProvider.egRrCMEYN4G[8];
                            }
                            return SystemColors.Window;
                    }
                    // NormalOverride has no case in this group, so it throws here whenever it gets
                    // past the opening check.
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
                }
                case BackStyle.Style69:
                case BackStyle.Style70:
                {
                    // Apart from Disabled, all six listed states share slot 2. Any other state,
                    // such as NormalOverride, throws.
                    switch (state)
                    {
                        case RenderContext.Disabled:
                            return ShortTextProvider.DarkBorderColor;
                        case RenderContext.Normal:
                        case RenderContext.Pressed:
                        case RenderContext.NormalDefault:
                        case RenderContext.CheckedNormal:
                        case RenderContext.CheckedPressed:
                        case RenderContext.CheckedDefault:
                            return this.cxRC9MIauZsmjamWPG6u();
                    }
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
                }
                case BackStyle.Style74:
                case BackStyle.Style75:
                    // Disabled gives slot 42, the same slot Style59 always uses. Any other state
                    // gives 40.
                    if (state == RenderContext.Disabled)
                    {
                        return this.colorTable[42];
                    }
                    return this.colorTable[40];
            }
            // Reached only for a style no case lists. It is never reached when the opening check
            // has already returned Color.Empty.
            throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
        }
    }
}
