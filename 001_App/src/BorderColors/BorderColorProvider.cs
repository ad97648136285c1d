/*
 * Supplies a control-drawing colour table derived from Rendering4.ColorTableBase, answering its
 * overrides for form chrome, the glyph renderer, the background draw mode and the background
 * graphics hint from the style and render context it is given. Colours are built by cycling a
 * fixed list of ten system colours. The static constructor builds the shared static arrays once.
 * The instance constructor builds the per-instance palette and element colours and then calls
 * DefineFonts. Many small helpers return fixed flags, palette entries or static paddings, and a
 * few static helpers take an instance and forward to its DefineFonts, GetFontFamilyName or
 * OnBasePaletteChanged.
 */
namespace BorderColors
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using BackStyle = ElementKinds.BackStyle;
    using RenderContext = Styling4.RenderContext;

    public partial class BorderColorProvider : Rendering4.ColorTableBase
    {
        /// <summary>
        /// Paddings, images and colours below are static readonly, so they can be set only in the
        /// static constructor and are shared by every instance.
        /// </summary>
        private static readonly Padding MenuItemPadding;
        private static readonly Padding MenuPadding;
        private static readonly Padding ToolStripPadding;
        private static readonly Padding ToolStripDropDownPadding;
        private static readonly Padding ButtonPadding;
        private static readonly Padding CheckBoxPadding;
        private static readonly Padding RadioButtonPadding;
        private static readonly Padding TextBoxPadding;
        private static readonly Padding ListItemPadding;
        private static readonly Padding TabPadding;
        private static readonly Padding TabSelectedPadding;
        private static readonly Padding StatusBarPadding;
        private static readonly Padding TitleBarPadding;
        private static readonly Padding FormBorderPadding;
        private static readonly Padding CaptionPadding;
        private static readonly Padding GripPadding;
        private static readonly Padding ScrollBarPadding;
        private static readonly Padding ThumbPadding;
        private static readonly Padding ArrowPadding;
        private static readonly Padding HeaderPadding;
        private static readonly Padding FooterPadding;
        private static readonly Padding GroupBoxPadding;
        private static readonly Padding ProgressBarPadding;
        private static readonly Padding SliderPadding;
        private static readonly Padding TrackBarPadding;
        private static readonly Padding SplitterPadding;
        private static readonly Padding ToolTipPadding;
        private static readonly Padding DropDownPadding;
        private static readonly Padding ComboBoxPadding;
        private static readonly Padding ListBoxPadding;
        private static readonly Padding MenuBarPadding;
        private static readonly Padding ContextMenuPadding;
        private static readonly Padding NotifyIconPadding;
        private static readonly Padding PanelPadding;
        private static readonly Padding PageHeaderPadding;
        private static readonly Padding PageFooterPadding;
        private static readonly System.Drawing.Image CloseButtonImage;
        private static readonly System.Drawing.Image MinimizeButtonImage;
        private static readonly System.Drawing.Image MaximizeButtonImage;
        private static readonly System.Drawing.Image RestoreButtonImage;
        private static readonly System.Drawing.Image HelpButtonImage;
        private static readonly System.Drawing.Image CheckMarkImage;
        private static readonly System.Drawing.Image RadioDotImage;
        private static readonly System.Drawing.Image ArrowUpImage;
        private static readonly System.Drawing.Image ArrowDownImage;
        private static readonly System.Drawing.Image ArrowLeftImage;
        private static readonly System.Drawing.Image ArrowRightImage;
        private static readonly System.Drawing.Image ExpandImage;
        private static readonly System.Drawing.Image BackgroundImage;
        private static readonly System.Drawing.Image FormBackgroundImage;
        private static readonly System.Drawing.Image TitleBarImage;
        private static readonly System.Drawing.Image MenuBackgroundImage;
        private static readonly System.Drawing.Image ToolBarImage;
        private static readonly System.Drawing.Image StatusBarImage;
        private static readonly System.Drawing.Image ScrollThumbImage;
        private static readonly System.Drawing.Image ScrollArrowImage;
        private static readonly System.Drawing.Image TabImage;
        private static readonly System.Drawing.Color BorderColor;
        private static readonly System.Drawing.Color BorderHoverColor;
        private static readonly System.Drawing.Color BackColor;
        private static readonly System.Drawing.Color BackHotColor;
        private static readonly System.Drawing.Color BackPressedColor;
        private static readonly System.Drawing.Color BackDisabledColor;
        private static readonly System.Drawing.Color ForeColor;
        private static readonly System.Drawing.Color ActiveBorderColor;
        private static readonly System.Drawing.Color ForePressedColor;
        private static readonly System.Drawing.Color ForeDisabledColor;
        private static readonly System.Drawing.Color FallbackColor;
        private static readonly System.Drawing.Color GradientBottomColor;
        private static readonly System.Drawing.Color GroupBackground;
        private static readonly System.Drawing.Color HighlightColor;
        private static readonly System.Drawing.Color OrbBackground;
        private static readonly System.Drawing.Color CheckColor;
        private static readonly System.Drawing.Color FocusColor2;
        private static readonly System.Drawing.Color HoverColor;
        private static readonly System.Drawing.Color ContextMenuBackground;
        private static readonly System.Drawing.Color HighlightColor2;
        private static readonly System.Drawing.Color BorderColor3;
        private static readonly System.Drawing.Color HoverBorderColor;
        private static readonly System.Drawing.Color AccentColor;
        private static readonly System.Drawing.Color DisabledColor;
        private static readonly System.Drawing.Color BorderColor2;
        private static readonly System.Drawing.Color FocusColor;
        private static readonly System.Drawing.Color ScrollTrackColor;
        private static readonly System.Drawing.Color DisabledColor2;
        private static readonly System.Drawing.Color ButtonBorderColor;
        /// <summary>
        /// The static constructor fills these arrays with 2, 2, 4, 4, 5, 5, 5, 7 and 10 entries in
        /// declaration order, each cycling the same ten system colours.
        /// </summary>
        private static readonly System.Drawing.Color[] ButtonCheckedColors;
        private static readonly System.Drawing.Color[] ButtonPressedColors;
        private static readonly System.Drawing.Color[] TabGradientColors;
        private static readonly System.Drawing.Color[] ButtonHotColors;
        private static readonly System.Drawing.Color[] ScrollBarColors;
        private static readonly System.Drawing.Color[] GroupColors;
        private static readonly System.Drawing.Color[] ContextMenuColors;
        private static readonly System.Drawing.Color[] CornerColors;
        private static readonly System.Drawing.Color[] GradientColors;
        private ToolStripThemes.WarmColorTable RenderSettings;
        /// <summary>
        /// Filled by the instance constructor with 207 entries; the Get helpers below read fixed
        /// indices from it, so it must keep at least eight entries.
        /// </summary>
        private System.Drawing.Color[] PaletteColors;
        private System.Drawing.Color[] CustomColors;
        private System.Windows.Forms.ImageList SmallIconList;
        private System.Windows.Forms.ImageList LargeIconList;
        private System.Drawing.Image[] ButtonImages;
        private System.Drawing.Font RegularFont;
        private System.Drawing.Font BoldFont;
        private System.Drawing.Font ItalicFont;
        private System.Drawing.Font UnderlineFont;
        private System.Drawing.Font TitleFont;
        private System.Drawing.Font MenuFont;
        private System.Drawing.Font smallFont;
        private System.Drawing.Font StatusFont;
        private System.Drawing.Font CaptionFont;
        private System.Drawing.Font HeaderFont;
        private System.Drawing.Font FooterFont;
        private System.Drawing.Font LabelFont;
        private System.Drawing.Font ButtonFont;
        private System.Drawing.Font TabFont;
        private System.Drawing.Font ToolTipFont;
        private string fontFamilyName;
        // Members the pieces use that no piece declares.
        private System.Drawing.Font abKraHaCumr;
        private System.Drawing.Font v1crJckbseM;
        private System.Drawing.Font CdurJ4oRycn;
        private System.Drawing.Font zacrJAJ12S7;
        private System.Drawing.Color GoErJITUnhi;
        private System.Drawing.Color hEbrJwfSEEE;
        private Padding zcarNpm4ry5;
        private System.Drawing.Color[] elementColors;

        /// <summary>
        /// Runs once per type before first use, so every instance reads the same arrays. For
        /// example, CornerColors gets 7 entries, Control through Window, and GradientColors gets
        /// 10, one of each source colour.
        /// </summary>
        static BorderColorProvider()
        {
            ButtonCheckedColors = BuildColors(2);
            ButtonPressedColors = BuildColors(2);
            TabGradientColors = BuildColors(4);
            ButtonHotColors = BuildColors(4);
            ScrollBarColors = BuildColors(5);
            GroupColors = BuildColors(5);
            ContextMenuColors = BuildColors(5);
            CornerColors = BuildColors(7);
            GradientColors = BuildColors(10);
            // This is the same system colour that PaletteColors[0] gets, so GetFallbackColor and
            // GetDefaultBackColor start out returning the same colour.
            FallbackColor = System.Drawing.SystemColors.Control;
        }

        public BorderColorProvider()
        {
            // Entry i is source[i % 10], so the ten colours repeat twenty times and then Control
            // through Window fill entries 200 to 206.
            PaletteColors = BuildColors(207);
            // Nine entries: the first nine source colours, Control through ActiveCaption, without
            // GrayText.
            elementColors = BuildColors(9);
            GoErJITUnhi = System.Drawing.SystemColors.HighlightText;
            hEbrJwfSEEE = System.Drawing.SystemColors.GrayText;
            // Runs last, so any palette or colour field DefineFonts reads is already assigned.
            DefineFonts();
        }

        /// <summary>A palette of the given length, cycling through the system colours.</summary>
        private static System.Drawing.Color[] BuildColors(int count)
        {
            System.Drawing.Color[] source =
            {
                System.Drawing.SystemColors.Control, System.Drawing.SystemColors.ControlText,
                System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight,
                System.Drawing.SystemColors.Highlight, System.Drawing.SystemColors.HighlightText,
                System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText,
                System.Drawing.SystemColors.ActiveCaption, System.Drawing.SystemColors.GrayText,
            };
            System.Drawing.Color[] colors = new System.Drawing.Color[count];
            for (int i = 0; i < count; i++)
                colors[i] = source[i % source.Length];
            return colors;
        }

        /// <summary>
        /// True for null, empty or whitespace-only text: "  " trims to length zero and counts as
        /// blank, while " a " does not.
        /// </summary>
        private static bool IsBlank(string value) { return string.IsNullOrEmpty(value) || value.Trim().Length == 0; }
        /// <summary>
        /// Forwards the whole decision to Utilities.ContextChecks.IsOverrideState.
        /// </summary>
        private static bool IsTransparent(RenderContext state) { return Utilities.ContextChecks.IsOverrideState(state); }
        /// <summary>
        /// Each of the six flag helpers from here to IsCompactMode returns a fixed constant, so
        /// callers always take the same branch at runtime.
        /// </summary>
        private static bool UseOQUIi7g1BrjIhymIf() { return true; }
        private static bool xcT3SsIigBSpikCp66wc() { return false; }
        private static bool IsDefaultKindForced() { return false; }
        private static bool IsLongTextEnabled() { return true; }
        private static bool UseAlternateStyle() { return false; }
        private static bool IsCompactMode() { return false; }
        /// <summary>
        /// Follows Application.RenderWithVisualStyles, which is true only when visual styles are
        /// both enabled for the application and supported by the system.
        /// </summary>
        private static bool IsThemed() { return Application.RenderWithVisualStyles; }
        private System.Drawing.Color GetFallbackColor() { return FallbackColor; }
        /// <summary>
        /// Index 0, filled by the constructor with SystemColors.Control; the helpers below read
        /// indices 3, 4, 2 and 7, which hold ControlLight, Highlight, ControlDark and WindowText.
        /// </summary>
        private System.Drawing.Color GetDefaultBackColor() { return PaletteColors[0]; }
        private System.Drawing.Color GetDefaultRibbonColor() { return PaletteColors[3]; }
        private System.Drawing.Color GetHighlightColor() { return PaletteColors[4]; }
        private System.Drawing.Color Tvaq0cIiFN8ica3eIjVG() { return PaletteColors[2]; }
        private System.Drawing.Color HMP0NCIi1lukFQtpRfEP() { return PaletteColors[7]; }
        /// <summary>
        /// ControlPaint.Light returns a lighter shade of the given colour.
        /// </summary>
        private static System.Drawing.Color SimpleColor(System.Drawing.Color color) { return System.Windows.Forms.ControlPaint.Light(color); }
        private static Padding WAeoxCIiRSdGLqLmC0lK() { return TabPadding; }
        /// <summary>
        /// Returns the shared static CaptionPadding and ignores the palette argument.
        /// </summary>
        private static Padding EtXjjYIiHrhBuV7EK30C(BorderColorProvider palette) { return CaptionPadding; }
        /// <summary>
        /// Taken from the system default font in points, so it follows the user's system font
        /// settings.
        /// </summary>
        private static float GetBaseFontSize() { return System.Drawing.SystemFonts.DefaultFont.SizeInPoints; }
        private static object FontFamilyOf(BorderColorProvider palette) { return palette.GetFontFamilyName(); }
        /// <summary>
        /// A null font throws NullReferenceException here, since Dispose is called directly.
        /// </summary>
        private static void DisposeFont(System.Drawing.Font font) { font.Dispose(); }
        private static void ReloadFonts(BorderColorProvider palette) { palette.DefineFonts(); }
        private static void RaiseRenderingChanged(BorderColorProvider palette, EventArgs e) { palette.OnBasePaletteChanged(e); }

        /// <summary>
        /// NoInlining keeps each override below as its own JIT-compiled method and stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Chrome.BackDrawMode GetAllowFormChrome()
        {
            // Returns mode 1 for every call, whatever the form or state.
            return (Chrome.BackDrawMode)1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Drawing2.GlyphRenderer GetRenderer()
        {
            // Delegates entirely to the factory; no renderer is cached here.
            return Factories2.RendererFactory.N4XIviOsphX();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Chrome.BackDrawMode GetBackDraw(BackStyle style, RenderContext context)
        {
            // This check comes first, so when it holds the result is mode 0 whatever the style.
            if (Utilities.ContextChecks.fFRIPu7DcVj(context))
            {
                return (Chrome.BackDrawMode)0;
            }
            switch (style)
            {
                case (BackStyle)2:
                case (BackStyle)3:
                case (BackStyle)4:
                case (BackStyle)5:
                case (BackStyle)9:
                case (BackStyle)12:
                case (BackStyle)13:
                case (BackStyle)14:
                case (BackStyle)15:
                    // Contexts are compared by exact value, so combined values other than these
                    // three fall through to mode 1. For example, style 3 with context 0x100002
                    // gives 2, and with 0x100001 gives 1.
                    if (context == (RenderContext)1 || context == (RenderContext)2 || context == (RenderContext)0x100002)
                    {
                        return (Chrome.BackDrawMode)2;
                    }
                    return (Chrome.BackDrawMode)1;

                case (BackStyle)11:
                    // Unlike the group above, 0x100002 is not accepted here, so style 11 with that
                    // context gives mode 1.
                    if (context == (RenderContext)1 || context == (RenderContext)2)
                    {
                        return (Chrome.BackDrawMode)2;
                    }
                    return (Chrome.BackDrawMode)1;

                case (BackStyle)30:
                case (BackStyle)0x21:
                    // Context 1 is not accepted for these two styles, so style 30 with context 1
                    // gives mode 1, while context 2 gives mode 2.
                    if (context == (RenderContext)2 || context == (RenderContext)0x100002)
                    {
                        return (Chrome.BackDrawMode)2;
                    }
                    return (Chrome.BackDrawMode)1;

                case (BackStyle)0x3d:
                case (BackStyle)0x40:
                    // These two styles give mode 2 for every context that gets past the first
                    // check.
                    return (Chrome.BackDrawMode)2;

                default:
                    // Every style not listed above gets mode 1 whatever the context.
                    return (Chrome.BackDrawMode)1;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Hit.GraphicsHint GetBackGraphicsHint(BackStyle style, RenderContext context)
        {
            // The context check comes before the range check, so when it holds, even an
            // out-of-range style returns -1 instead of throwing.
            if (hMWdK0IirtYICX4dhCZi(context))
            {
                return (Hit.GraphicsHint)(-1);
            }
            // Valid styles run from 0 to 0x4b (75) inclusive: style 75 returns 0, and style 76 or
            // -1 throws.
            if (style < (BackStyle)0 || style > (BackStyle)0x4b)
            {
                // The exception message is looked up from the resource strings at throw time.
                throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(0x3db7e));
            }
            // Every in-range style gets hint 0; the style value only decides whether the call
            // throws.
            return (Hit.GraphicsHint)0;
        }
    }
}
