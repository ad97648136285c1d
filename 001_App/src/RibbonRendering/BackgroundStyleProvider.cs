/*
 * Supplies a ribbon palette's background decisions, plus the colours, fonts and paddings its
 * pieces read. The constructor defines fonts, then colours, then sets one grey text colour. The
 * many small static helpers read either the palette's ProfessionalColorTable or SystemColors, so
 * pieces get ToolStrip theme colours and system colours under the names they ask for. GetBackDraw
 * and GetBackGraphicsHint both test for an override render state first and return Inherit there,
 * and only then look at the background style.
 */
#region

using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Padding = System.Windows.Forms.Padding;

#endregion

namespace RibbonRendering
{
    public partial class BackgroundStyleProvider : Rendering4.ColorTableBase
    {
        #region Members the pieces use that no piece declares

        /// <summary>
        /// Checked by EnsureFonts: a null value here is taken to mean fonts have not been defined
        /// yet, so DefineFonts runs again.
        /// </summary>
        private Font fZSImebVec6;
        private Color nt0ImosYAXE;
        private Color s77ImptyHfA;
        private static readonly Padding MLLIdba1oEK;
        private static readonly Padding cCkIdifxcYv;

        /// <summary>
        /// Fonts come first, then colours, and s77ImptyHfA is assigned last, so after construction
        /// it holds SystemColors.GrayText whatever the two earlier calls leave there.
        /// </summary>
        public BackgroundStyleProvider()
        {
            DefineFonts();
            InitializeColors();
            s77ImptyHfA = SystemColors.GrayText;
        }

        /// <summary>
        /// Lazy guard: DefineFonts runs only while fZSImebVec6 is still null, so repeated calls
        /// after that cost one null check.
        /// </summary>
        private void EnsureFonts() { if (fZSImebVec6 == null) DefineFonts(); }
        /// <summary>
        /// Forwards to GetContentLongTextFont with the same kind and context; no font is cached at
        /// this level.
        /// </summary>
        private Font GetLongTextNewFontCore(ContentModel2.ContentKind kind, Styling4.RenderContext context) { return GetContentLongTextFont(kind, context); }
        /// <summary>
        /// Reads the point size of the system default font, so the value follows the system font
        /// setting rather than a fixed size.
        /// </summary>
        private static float GetBaseFontSize() { return SystemFonts.DefaultFont.SizeInPoints; }
        /// <summary>
        /// Builds a new Font on every call; each wraps a GDI+ handle, so the caller owns the result
        /// and should dispose it.
        /// </summary>
        private static Font GetDefaultFont() { return new Font(SystemFonts.DefaultFont, FontStyle.Regular); }
        /// <summary>
        /// This is the same override-state test that GetBackDraw and GetBackGraphicsHint run first,
        /// offered to the pieces under this name.
        /// </summary>
        private static bool IsNearAligned(Styling4.RenderContext context) { return Utilities.ContextChecks.IsOverrideState(context); }
        /// <summary>
        /// Constant results: this one reports true and the next reports false on every call, so any
        /// branch on them always takes the same path.
        /// </summary>
        private static bool IsPrimaryStyleActive() { return true; }
        private static bool IsSecondaryStyleActive() { return false; }
        /// <summary>
        /// Returns Padding.Empty, whose four sides are all zero.
        /// </summary>
        private static Padding yJsWNZ7Yopb() { return Padding.Empty; }

        // The ToolStrip colour table the palette hands out, under the names its pieces ask for it.
        private static ProfessionalColorTable ResolveColorTable(BackgroundStyleProvider provider) { return provider.ColorTable; }
        /// <summary>
        /// These four accessors return the same ColorTable object, so a piece may use any of them
        /// interchangeably.
        /// </summary>
        private static ProfessionalColorTable GetProfessionalTable(BackgroundStyleProvider provider) { return provider.ColorTable; }
        private static ProfessionalColorTable GetBaseColorTable(BackgroundStyleProvider provider) { return provider.ColorTable; }
        private static ProfessionalColorTable GetPalette(BackgroundStyleProvider provider) { return provider.ColorTable; }
        /// <summary>
        /// Unlike the table readers below, this one reads ToolStripDropDownBackground straight off
        /// the provider's table.
        /// </summary>
        private static Color GetBackstageBackColor(BackgroundStyleProvider provider) { return provider.ColorTable.ToolStripDropDownBackground; }

        // Colours read from a ToolStrip colour table.
        private static Color GetBaseColor(ProfessionalColorTable table) { return table.MenuStripGradientBegin; }
        private static Color GetBlendColor(ProfessionalColorTable table) { return table.MenuStripGradientEnd; }
        private static Color GetAccentColor(ProfessionalColorTable table) { return table.ButtonSelectedHighlight; }
        private static Color GetShadeColor(ProfessionalColorTable table) { return table.ButtonSelectedBorder; }
        private static Color GetBorderColor(ProfessionalColorTable table) { return table.ToolStripBorder; }
        /// <summary>
        /// GetBorderColor and GetFrameColor both read ToolStripBorder, so the two always agree for
        /// a given table.
        /// </summary>
        private static Color GetFrameColor(ProfessionalColorTable table) { return table.ToolStripBorder; }
        private static Color GetGradientColor(ProfessionalColorTable table) { return table.ToolStripGradientMiddle; }
        private static Color GetSelectedColor(ProfessionalColorTable table) { return table.ButtonSelectedGradientMiddle; }
        private static Color GetPressedColor(ProfessionalColorTable table) { return table.ButtonPressedGradientMiddle; }
        private static Color GetSeparatorColor(ProfessionalColorTable table) { return table.SeparatorDark; }
        private static Color GetMarginColor(ProfessionalColorTable table) { return table.ImageMarginGradientEnd; }
        private static Color GetMarginMiddleColor(ProfessionalColorTable table) { return table.ImageMarginGradientMiddle; }
        private static Color GetMarginEndColor(ProfessionalColorTable table) { return table.ImageMarginRevealedGradientEnd; }
        private static Color GetDefaultBorderColor(ProfessionalColorTable table) { return table.MenuBorder; }
        private static Color GetDisabledSource(ProfessionalColorTable table) { return table.MenuItemSelected; }
        private static Color GetTableColor(ProfessionalColorTable table) { return table.SeparatorLight; }
        private static Color GetPaletteColor(ProfessionalColorTable table) { return table.ToolStripGradientBegin; }

        // Colours taken from the system.
        private static Color GetAccentColor() { return SystemColors.Highlight; }
        private static Color GetShadeColor() { return SystemColors.ControlDark; }
        private static Color GetOverlayColor() { return SystemColors.Window; }
        private static Color GetPlaceholderColor() { return SystemColors.Control; }
        private static Color GetHighlightColor() { return SystemColors.Highlight; }
        private static Color GetContrastColor() { return SystemColors.ControlDarkDark; }
        private static Color GetCheckPressedColor() { return SystemColors.ControlDark; }
        private static Color GetBackColor() { return SystemColors.Control; }
        private static Color GetTextColor() { return SystemColors.ControlText; }
        private static Color GetDefaultColor() { return SystemColors.Control; }
        private static Color GetFallbackColor() { return SystemColors.Control; }
        private static Color GetFocusBorderColor() { return SystemColors.Highlight; }
        private static Color GetActiveLinkColor() { return SystemColors.HotTrack; }
        private static Color GetHyperlinkTextColor() { return SystemColors.HotTrack; }
        private static Color GetAlternateTextColor() { return SystemColors.GrayText; }
        private static Color GetDefaultShortTextColor() { return SystemColors.ControlText; }
        private static Color GetDisabledShortTextColor() { return SystemColors.GrayText; }
        private static Color GetPressedShortTextColor() { return SystemColors.ControlText; }
        /// <summary>
        /// Picks black or white text by the HSL brightness of the background. Color.Navy (0,0,128)
        /// has brightness (0.502+0)/2 ≈ 0.25, which is below 0.5, so the result is White.
        /// Color.Yellow (255,255,0) has brightness (1+0)/2 = 0.5, which is not below the threshold,
        /// so the result is Black.
        /// </summary>
        private static Color GetContrastTextColor(Color back) { return back.GetBrightness() < 0.5f ? Color.White : Color.Black; }

        // Colour arithmetic.
        private static Color MixColors(Color a, float wa, Color b, float wb) { return BlendColors(a, wa, b, wb); }
        /// <summary>
        /// ControlPaint.Light returns a lighter shade; the argument itself is unchanged, since
        /// Color is a value type.
        /// </summary>
        private static Color LightenColor(Color color) { return ControlPaint.Light(color); }
        /// <summary>
        /// Tints by giving the colour and white equal weights of one half in BlendColors.
        /// </summary>
        private static Color TintColor(Color color) { return BlendColors(color, 0.5f, Color.White, 0.5f); }
        /// <summary>
        /// Alpha comes first in the parameters. The RGB of color is kept and only its alpha is
        /// replaced. Color.FromArgb throws ArgumentException when alpha is outside 0 to 255.
        /// </summary>
        private static Color WithAlpha(int alpha, Color color) { return Color.FromArgb(alpha, color); }

        #endregion

        #region Static

        /// <summary>
        /// Being static readonly, these colours can only be assigned by a static initializer or
        /// static constructor; none has an initializer here, and an unassigned one equals
        /// Color.Empty.
        /// </summary>
        private static readonly Color menuBorderColor;
        private static readonly Color toolbarBorderColor;
        private static readonly Color PressedBackColorLight;
        private static readonly Color PressedBackColorDark;
        private static readonly Color highlightColor;
        private static readonly Color disabledColor;

        /// <summary>
        /// Padding is a struct, so any of these paddings left unassigned has all four sides zero,
        /// the same as Padding.Empty.
        /// </summary>
        private static readonly Padding BandPadding;
        private static readonly Padding CompactPadding;
        private static readonly Padding LeadingPadding;

        private static readonly Padding TrailingPadding;
        private static readonly Padding SpacedPadding;
        private static readonly Padding WidePadding;

        private static readonly Padding InsetPadding;
        private static readonly Padding StackedPadding;
        private static readonly Padding NarrowPadding;
        private static readonly Padding HalfPadding;

        private static readonly Padding DefaultPadding;
        private static readonly Padding ShortPadding;
        private static readonly Padding MediumPadding;

        private static readonly Padding CenteredPadding;
        private static readonly Padding TightPadding;
        private static readonly Padding OffsetPadding;
        private static readonly Padding RelaxedPadding;

        private static readonly Padding ThinPadding;
        private static readonly Padding ExpandedPadding;
        private static readonly Padding LoosePadding;

        private static readonly Padding FramedPadding;
        private static readonly Padding ImagePadding;
        private static readonly Padding TextPadding;

        private static readonly Padding BorderPadding;
        private static readonly Padding ShadowPadding;
        private static readonly Padding GutterPadding;
        private static readonly Padding tooltipPadding;

        private static readonly Padding progressBarPadding;
        private static readonly Padding trackBarPadding;
        private static readonly Padding treeNodePadding;

        private static readonly Padding treeIndentPadding;
        private static readonly Padding menuSeparatorPadding;
        private static readonly Padding menuCheckPadding;

        private static readonly Padding titleBarPadding;
        private static readonly Padding captionButtonPadding;
        private static readonly Padding statusBarPadding;
        private static readonly Padding formContentPadding;

        /// <summary>
        /// Any of these images left unassigned is null, so a draw call that takes one must expect
        /// null.
        /// </summary>
        private static readonly Image closeButtonImage;
        private static readonly Image minimizeButtonImage;
        private static readonly Image maximizeButtonImage;
        private static readonly Image restoreButtonImage;
        private static readonly Image checkMarkImage;
        private static readonly Image radioMarkImage;
        private static readonly Image arrowDownImage;
        private static readonly Image arrowUpImage;
        private static readonly Image arrowLeftImage;
        private static readonly Image arrowRightImage;
        private static readonly Image gripImage;
        private static readonly Image menuArrowImage;
        private static readonly Image toolbarOverflowImage;
        private static readonly Image treeExpandImage;
        private static readonly Image treeCollapseImage;
        private static readonly Image sortAscendingImage;
        private static readonly Image sortDescendingImage;
        private static readonly Image tabScrollLeftImage;
        private static readonly Image tabScrollRightImage;
        private static readonly Image warningIconImage;
        private static readonly Image errorIconImage;
        private static readonly Image infoIconImage;
        private static readonly Image helpIconImage;
        private static readonly Image progressChunkImage;
        private static readonly Image scrollThumbImage;
        private static readonly Image scrollArrowImage;
        private static readonly Image splitterImage;
        private static readonly Image headerSortImage;
        private static readonly Image dropDownArrowImage;
        private static readonly Image toolbarBackgroundImage;
        private static readonly Image formBackgroundImage;
        private static readonly Image buttonBackgroundImage;
        private static readonly Image tabBackgroundImage;
        private static readonly Image gridBackgroundImage;
        private static readonly Image statusBarBackgroundImage;
        private static readonly Image titleBarBackgroundImage;

        #endregion

        #region cached variables

        private ColorPalette.GradientPalette cachedColorTable;

        #endregion

        #region Fields

        /// <summary>
        /// Per-instance fonts: each provider keeps its own set, and each Font is a disposable GDI+
        /// object owned by this provider.
        /// </summary>
        private Font ButtonFont;

        private Font BodyFont;

        private Font menuFontSized;

        private Font captionFont;

        private Font titleFont;

        private Font CaptionFont;

        private Font LabelFont;

        private Font TooltipFont;

        private Font SmallFont;

        private Font ItalicFont;

        private Font HeaderFont;

        private Font NoteFont;

        private Font SpecialFont;

        private Image backgroundImage;

        private Image expandArrowImage;

        private Color accentColor2;
        private Color textColor;
        private Color[] PaletteColors;

        private Color accentColor;
        private Color grayMid;
        private Color grayLight;
        private Color dropDownBack;
        private Color checkBackground;
        private Color DefaultBackColor;
        private Color disabledTextColor;
        private Color tabBackColor;
        private Color gridBackColor;
        private Color ContextSeparatorColor;
        private Color checkBorderColor;
        private Color checkPressedFlat;
        private Color fallbackColor;
        private Color buttonBackColor;

        private Color separatorColor;
        private Color[] menuGradientColors;
        private Color[] overflowBackground;
        private Color[] overflowBorder;
        private Color[] buttonGradientColors;
        private Color[] TopGradientColors;
        private Color[] MiddleGradientColors;
        private Color[] BottomGradientColors;

        private Image logoImage;
        private Image gripImage2;
        private Image closeImage;

        #endregion

        #region Overrides
        /// <summary>
        /// NoInlining keeps the JIT from inlining this and the other overrides below, so each stays
        /// a separate call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Chrome.BackDrawMode GetAllowFormChrome()
        {
            // Returns False for every call, so this palette never allows form chrome.
            return Chrome.BackDrawMode.False;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Drawing2.GlyphRenderer GetRenderer()
        {
            // Nothing is cached here: every call goes back to RendererFactory.CreateRenderer.
            return Factories2.RendererFactory.CreateRenderer();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Chrome.BackDrawMode GetBackDraw(ElementKinds.BackStyle style,
            Styling4.RenderContext state)
        {
            // The override state is checked before the style, so every style returns Inherit in
            // that state.
            if (Utilities.ContextChecks.IsOverrideState(state))
                return Chrome.BackDrawMode.Inherit;

            switch (style)
            {
                // Button-like styles draw no background when disabled or in either normal state,
                // and draw one in any other state.
                case ElementKinds.BackStyle.ButtonStandalone:
                case ElementKinds.BackStyle.ButtonAlternate:
                case ElementKinds.BackStyle.ButtonLowProfile:
                case ElementKinds.BackStyle.ButtonBreadCrumb:
                case ElementKinds.BackStyle.ButtonListItem:
                case ElementKinds.BackStyle.ButtonButtonSpec:
                case ElementKinds.BackStyle.ButtonCalendarDay:
                {
                    // For example, ButtonListItem while Disabled returns False, whereas
                    // ButtonCommand while Disabled belongs to the next group and returns True.
                    if (state == Styling4.RenderContext.Disabled
                        || state == Styling4.RenderContext.Normal
                        || state == Styling4.RenderContext.NormalDefaultOverride)
                        return Chrome.BackDrawMode.False;

                    return Chrome.BackDrawMode.True;
                }

                // These three styles drop the background only in the two normal states; Disabled
                // still draws one.
                case ElementKinds.BackStyle.ButtonCommand:
                case ElementKinds.BackStyle.ContextMenuItemHighlight:
                case ElementKinds.BackStyle.HeaderDockInactive:
                {
                    if (state == Styling4.RenderContext.Normal
                        || state == Styling4.RenderContext.NormalDefaultOverride)
                        return Chrome.BackDrawMode.False;

                    return Chrome.BackDrawMode.True;
                }

                // Low-profile separators and tabs draw no background in any state other than the
                // override state.
                case ElementKinds.BackStyle.SeparatorLowProfile:
                case ElementKinds.BackStyle.TabLowProfile:
                    return Chrome.BackDrawMode.False;

                // Any style not listed above, including styles added to the enum, draws a
                // background in every non-override state.
                default:
                    return Chrome.BackDrawMode.True;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Hit.GraphicsHint GetBackGraphicsHint(ElementKinds.BackStyle style,
            Styling4.RenderContext state)
        {
            // This check runs before the range test, so even an out-of-range style returns Inherit
            // in the override state instead of throwing.
            if (Utilities.ContextChecks.IsOverrideState(state))
                return Hit.GraphicsHint.Inherit;

            // Only styles from 0 to ControlRibbonAppMenu (the last kind, 75), inclusive, are
            // accepted, so the check relies on the enum's numbering. Adding a style outside that span
            // makes this method throw for it. The exception names "type" rather than the
            // parameter.
            if (style < 0
                || style > ElementKinds.BackStyle.ControlRibbonAppMenu)
                throw new ArgumentOutOfRangeException("type");

            // Every in-range style gets the same None hint; the style value is used only for the
            // range check.
            return Hit.GraphicsHint.None;
        }
        #endregion
    }
}
