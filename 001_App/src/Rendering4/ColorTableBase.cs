using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Rendering4
{
    /// <summary>
    /// The base of the palettes: for each element kind and state, the colours, fonts, metrics and
    /// drawing options the renderer asks for. A palette overrides what it defines; the rest gives the
    /// "inherit" value (Color.Empty, null, -1, default).
    /// </summary>
    public abstract class ColorTableBase : PaletteInterfaces.BaseRenderer
    {
        protected ColorTableBase()
        {
            SystemEvents.UserPreferenceChanged += OnUserPreferenceChanged;
        }

        public event EventHandler BasePaletteChanged;

        public event EventHandler BaseRendererChanged;

        /// <summary>Raises BasePaletteChanged (a palette setting changed, so controls repaint).</summary>
        protected virtual void OnBasePaletteChanged(EventArgs e)
        {
            EventHandler handler = BasePaletteChanged;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>Raises BaseRendererChanged.</summary>
        protected virtual void OnBaseRendererChanged(EventArgs e)
        {
            EventHandler handler = BaseRendererChanged;
            if (handler != null)
                handler(this, e);
        }

        public virtual Image GetDropDownButtonImage(Styling4.RenderContext state)
        {
            return null;
        }

        public virtual Image GetCheckBoxImage(bool enabled, CheckState checkState, bool tracking, bool pressed)
        {
            return null;
        }

        public virtual Image GetRadioButtonImage(bool enabled, bool isChecked, bool tracking, bool pressed)
        {
            return null;
        }

        // The palettes' guard: each piece asks it under its own name. True for an override state, for
        // which a palette gives its "inherit" value.
        protected bool IsExtendedContext(Styling4.RenderContext state)
        {
            return Utilities.ContextChecks.IsOverrideState(state);
        }

        protected static bool IsOverrideContext(Styling4.RenderContext state)
        {
            return Utilities.ContextChecks.IsOverrideState(state);
        }

        protected static bool IsContextEmpty(Styling4.RenderContext state)
        {
            return Utilities.ContextChecks.IsOverrideState(state);
        }

        protected static bool IsBowSternContext(Styling4.RenderContext state)
        {
            return Utilities.ContextChecks.IsOverrideState(state);
        }

        protected static bool IsOverride(Styling4.RenderContext state)
        {
            return Utilities.ContextChecks.IsOverrideState(state);
        }

        protected static bool IsDefaultContext(Styling4.RenderContext state)
        {
            return Utilities.ContextChecks.IsOverrideState(state);
        }

        protected static bool IsContextDisabled(Styling4.RenderContext state)
        {
            return Utilities.ContextChecks.IsOverrideState(state);
        }

        protected static bool kDEWwxJ6nc33dNIK8QyJ(Styling4.RenderContext state)
        {
            return Utilities.ContextChecks.IsOverrideState(state);
        }

        protected static bool IsNoBorderContext(Styling4.RenderContext state)
        {
            return Utilities.ContextChecks.IsOverrideState(state);
        }

        protected static bool IsContextBlocked(Styling4.RenderContext state)
        {
            return Utilities.ContextChecks.IsOverrideState(state);
        }

        protected static bool IsExcludedContext(Styling4.RenderContext state)
        {
            return Utilities.ContextChecks.IsOverrideState(state);
        }

        protected static bool hMWdK0IirtYICX4dhCZi(Styling4.RenderContext state)
        {
            return Utilities.ContextChecks.IsOverrideState(state);
        }

        protected static bool Lp6YiPINmq9QTfrJJ8s7(Styling4.RenderContext state)
        {
            return Utilities.ContextChecks.IsOverrideState(state);
        }

        protected static bool IsHiddenContext(Styling4.RenderContext state)
        {
            return Utilities.ContextChecks.IsOverrideState(state);
        }

        protected static bool IsStateSuppressed(Styling4.RenderContext state)
        {
            return Utilities.ContextChecks.IsOverrideState(state);
        }

        protected static bool IsReducedContext(Styling4.RenderContext state)
        {
            return Utilities.ContextChecks.IsOverrideState(state);
        }

        protected static bool IsEmptyContext(Styling4.RenderContext state)
        {
            return Utilities.ContextChecks.IsOverrideState(state);
        }

        protected static bool IsFlatContext(Styling4.RenderContext state)
        {
            return Utilities.ContextChecks.IsOverrideState(state);
        }

        protected static bool IsContextMissing(Styling4.RenderContext state)
        {
            return Utilities.ContextChecks.IsOverrideState(state);
        }

        protected static bool IsContextRestricted(Styling4.RenderContext state)
        {
            return Utilities.ContextChecks.IsOverrideState(state);
        }

        protected static bool NVY7aCIa10GfTk2dpimK(Styling4.RenderContext state)
        {
            return Utilities.ContextChecks.IsOverrideState(state);
        }

        protected static bool UsesPlainImageStyle(Styling4.RenderContext state)
        {
            return Utilities.ContextChecks.IsOverrideState(state);
        }

        /// <summary>True when every flag is set in the state.</summary>
        protected static bool HasRenderFlag(Styling4.RenderContext state, Styling4.RenderContext flags)
        {
            return Utilities.ContextChecks.HasFlags(state, flags);
        }

        protected static bool MatchesState(Styling4.RenderContext state, Styling4.RenderContext flags)
        {
            return Utilities.ContextChecks.HasFlags(state, flags);
        }

        // Kind guard: no content kind is treated apart from the others.
        protected bool IsExtendedContext(ContentModel2.ContentKind kind)
        {
            return false;
        }

        protected static bool IsColorMapInactive(Styling4.RenderContext state)
        {
            return Utilities.ContextChecks.IsOverrideState(state);
        }

        protected static bool IsBorderImageSkipped(Styling4.RenderContext state)
        {
            return Utilities.ContextChecks.IsOverrideState(state);
        }

        /// <summary>A dimmed shade of the colour (for inactive elements).</summary>
        protected static Color GetDimmedColor(Color color)
        {
            return BlendColors(color, 0.6f, SystemColors.Control, 0.4f);
        }

        /// <summary>True when Windows runs in high-contrast mode (palettes then keep to the system colours).</summary>
        public static bool LyrtOPINsjdE22yuxAOA()
        {
            return SystemInformation.HighContrast;
        }

        /// <summary>Mixes two colours by the given weights.</summary>
        public static Color BlendColors(Color a, float wa, Color b, float wb)
        {
            return Utilities.ContextChecks.BlendColors(a, wa, b, wb);
        }

        /// <summary>The colour a little darker (used for pressed/selected shades of an accent).</summary>
        public static Color ShiftColor(Color color)
        {
            return BlendColors(color, 0.85f, Color.Black, 0.15f);
        }

        public static Color AdjustColor(Color color)
        {
            return ShiftColor(color);
        }

        public static Color kiMryfTrj5N(Color color)
        {
            return ShiftColor(color);
        }

        /// <summary>The grey of the same brightness, for disabled elements.</summary>
        public static Color ToDisabled(Color color)
        {
            int grey = (int)(color.R * 0.3 + color.G * 0.59 + color.B * 0.11);
            return Color.FromArgb(color.A, grey, grey, grey);
        }

        public virtual Layout2.ShortTextResult GetContentImageH(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return default(Layout2.ShortTextResult);
        }

        public virtual Layout2.ShortTextResult GetContentImageV(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return default(Layout2.ShortTextResult);
        }

        public virtual ImageEffects.ImageEffectKind GetContentImageEffect(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return default(ImageEffects.ImageEffectKind);
        }

        public virtual Layout2.ShortTextResult GetContentLongTextV(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return default(Layout2.ShortTextResult);
        }

        public virtual Layout2.ShortTextResult GetContentLongTextMultiLineH(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return default(Layout2.ShortTextResult);
        }

        public virtual Color GetContentLongTextColor1(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return Color.Empty;
        }

        public virtual float GetContentLongTextColorAngle(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return -1f;
        }

        public virtual Image GetContentLongTextImage(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return null;
        }

        public virtual ImageStyles.ImageStyle2 GetContentLongTextImageStyle(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return default(ImageStyles.ImageStyle2);
        }

        public virtual Font GetContentLongTextFont(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return null;
        }

        public virtual Font GetContentLongTextNewFont(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return null;
        }

        public virtual TextLayout.TextHintKind GetContentLongTextHint(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return default(TextLayout.TextHintKind);
        }

        public virtual Chrome.BackDrawMode GetContentLongTextMultiLine(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return default(Chrome.BackDrawMode);
        }

        public virtual Color GetRibbonBackColor3(RibbonElements.RibbonElement a, Styling4.RenderContext b)
        {
            return Color.Empty;
        }

        public virtual Color GetRibbonBackColor4(RibbonElements.RibbonElement a, Styling4.RenderContext b)
        {
            return Color.Empty;
        }

        public virtual Color GetRibbonBackColor5(RibbonElements.RibbonElement a, Styling4.RenderContext b)
        {
            return Color.Empty;
        }

        public virtual Color GetRibbonTextColor(RibbonParts.RibbonPart a, Styling4.RenderContext b)
        {
            return Color.Empty;
        }

        public virtual TextTrimming.TrimResult GetContentLongTextTrim(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return default(TextTrimming.TrimResult);
        }

        public virtual TextPrefixes.PrefixResult GetContentLongTextPrefix(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return default(TextPrefixes.PrefixResult);
        }

        public virtual Layout2.ShortTextResult GetContentLongTextH(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return default(Layout2.ShortTextResult);
        }

        public virtual Color GetBorderColor2(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return Color.Empty;
        }

        public virtual Color GetBackColor2(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return Color.Empty;
        }

        public virtual Color GetContentImageColorMap(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return Color.Empty;
        }

        public virtual Color GetContentImageColorTo(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return Color.Empty;
        }

        public virtual Color GetContentImageColorTransparent(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return Color.Empty;
        }

        public virtual Styles3.BackColorStyle GetContentShortTextColorStyle(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return default(Styles3.BackColorStyle);
        }

        public virtual Alignment.BorderImageAlign GetContentShortTextColorAlign(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return default(Alignment.BorderImageAlign);
        }

        public virtual float GetContentShortTextColorAngle(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return -1f;
        }

        public virtual Color GetContentShortTextColor1(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return Color.Empty;
        }

        public virtual Color GetContentShortTextColor2(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return Color.Empty;
        }

        public virtual Color GetBackColor1(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return Color.Empty;
        }

        public virtual Font GetContentShortTextFont(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return null;
        }

        public virtual TextLayout.TextHintKind GetContentShortTextHint(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return default(TextLayout.TextHintKind);
        }

        public virtual TextPrefixes.PrefixResult GetContentShortTextPrefix(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return default(TextPrefixes.PrefixResult);
        }

        public virtual float GetBorderColorAngle(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return -1f;
        }

        public virtual int GetBorderWidth(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return -1;
        }

        public virtual int GetBorderRounding(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return -1;
        }

        public virtual BorderStyles.CornerStyle GetBorderDrawBorders(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return default(BorderStyles.CornerStyle);
        }

        public virtual Hit.GraphicsHint GetBorderGraphicsHint(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return default(Hit.GraphicsHint);
        }

        public virtual Color GetElementColor1(ElementColors.ColorElement a, Styling4.RenderContext b)
        {
            return Color.Empty;
        }

        public virtual Color GetElementColor2(ElementColors.ColorElement a, Styling4.RenderContext b)
        {
            return Color.Empty;
        }

        public virtual Color GetElementColor3(ElementColors.ColorElement a, Styling4.RenderContext b)
        {
            return Color.Empty;
        }

        public virtual Color GetElementColor4(ElementColors.ColorElement a, Styling4.RenderContext b)
        {
            return Color.Empty;
        }

        public virtual Color GetElementColor5(ElementColors.ColorElement a, Styling4.RenderContext b)
        {
            return Color.Empty;
        }

        public virtual PaletteColorTables.ColorTableBase ColorTable
        {
            get { return null; }
        }

        protected virtual void OnUserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            DefineFonts();
        }

        protected virtual void DefineFonts()
        {
        }

        public virtual Styles3.BackColorStyle GetBorderColorStyle(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return default(Styles3.BackColorStyle);
        }

        public virtual Alignment.BorderImageAlign GetBorderColorAlign(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return default(Alignment.BorderImageAlign);
        }

        public virtual ImageStyles.ImageStyle2 GetBackImageStyle(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return default(ImageStyles.ImageStyle2);
        }

        public virtual Alignment.BorderImageAlign GetBackImageAlign(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return default(Alignment.BorderImageAlign);
        }

        public virtual Chrome.BackDrawMode GetBorderDraw(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return default(Chrome.BackDrawMode);
        }

        public virtual Color GetRibbonBackColor1(RibbonElements.RibbonElement a, Styling4.RenderContext b)
        {
            return Color.Empty;
        }

        public virtual Color GetRibbonBackColor2(RibbonElements.RibbonElement a, Styling4.RenderContext b)
        {
            return Color.Empty;
        }

        public virtual Color GetContentLongTextColor2(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return Color.Empty;
        }

        public virtual Styles3.BackColorStyle GetContentLongTextColorStyle(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return default(Styles3.BackColorStyle);
        }

        public virtual Alignment.BorderImageAlign GetContentLongTextColorAlign(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return default(Alignment.BorderImageAlign);
        }

        public virtual Chrome.BackDrawMode GetContentShortTextMultiLine(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return default(Chrome.BackDrawMode);
        }

        public virtual TextTrimming.TrimResult GetContentShortTextTrim(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return default(TextTrimming.TrimResult);
        }

        public virtual Layout2.ShortTextResult GetContentShortTextH(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return default(Layout2.ShortTextResult);
        }

        public virtual Image GetBorderImage(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return null;
        }

        public virtual ImageStyles.ImageStyle2 GetBorderImageStyle(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return default(ImageStyles.ImageStyle2);
        }

        public virtual Alignment.BorderImageAlign GetBorderImageAlign(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return default(Alignment.BorderImageAlign);
        }

        public virtual Chrome.BackDrawMode GetContentDraw(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return default(Chrome.BackDrawMode);
        }

        public virtual Chrome.BackDrawMode GetContentDrawFocus(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return default(Chrome.BackDrawMode);
        }

        public virtual Chrome.BackDrawMode GetAllowFormChrome()
        {
            return default(Chrome.BackDrawMode);
        }

        public virtual Drawing2.GlyphRenderer GetRenderer()
        {
            return Factories2.RendererFactory.CreateRenderer();
        }

        public virtual Chrome.BackDrawMode GetBackDraw(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return default(Chrome.BackDrawMode);
        }

        public virtual Hit.GraphicsHint GetBackGraphicsHint(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return default(Hit.GraphicsHint);
        }

        public virtual Alignment.BorderImageAlign GetContentLongTextImageAlign(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return default(Alignment.BorderImageAlign);
        }

        public virtual Padding GetContentPadding(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return Padding.Empty;
        }

        public virtual int GetContentAdjacentGap(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return -1;
        }

        public virtual int GetMetricInt(Styling4.RenderContext a, Core3.BarSizeMode b)
        {
            return -1;
        }

        public virtual Chrome.BackDrawMode GetMetricBool(Styling4.RenderContext a, Resources2.BoolMetricKind b)
        {
            return default(Chrome.BackDrawMode);
        }

        public virtual Alignment.BorderImageAlign GetBackColorAlign(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return default(Alignment.BorderImageAlign);
        }

        public virtual float GetBackColorAngle(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return -1f;
        }

        public virtual Image GetBackImage(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return null;
        }

        public virtual Layout2.ShortTextResult GetContentShortTextV(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return default(Layout2.ShortTextResult);
        }

        public virtual Layout2.ShortTextResult GetContentShortTextMultiLineH(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return default(Layout2.ShortTextResult);
        }

        public virtual Image GetContentShortTextImage(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return null;
        }

        public virtual ImageStyles.ImageStyle2 GetContentShortTextImageStyle(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return default(ImageStyles.ImageStyle2);
        }

        public virtual Alignment.BorderImageAlign GetContentShortTextImageAlign(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return default(Alignment.BorderImageAlign);
        }

        public virtual Color GetBorderColor1(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return Color.Empty;
        }

        public virtual Styles3.BackColorStyle GetBackColorStyle(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return default(Styles3.BackColorStyle);
        }

        public virtual Font GetContentShortTextNewFont(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return null;
        }

        public virtual Styles3.BackColorStyle GetRibbonBackColorStyle(RibbonElements.RibbonElement a, Styling4.RenderContext b)
        {
            return default(Styles3.BackColorStyle);
        }

        public virtual Color GetRibbonMinimizeBarLight(Styling4.RenderContext a)
        {
            return Color.Empty;
        }

        public virtual Color GetRibbonTabSeparatorColor(Styling4.RenderContext a)
        {
            return Color.Empty;
        }

        public virtual Color GetRibbonTabSeparatorContextColor(Styling4.RenderContext a)
        {
            return Color.Empty;
        }

        public virtual Font GetRibbonTextFont(Styling4.RenderContext a)
        {
            return null;
        }

        public virtual TextLayout.TextHintKind GetRibbonTextHint(Styling4.RenderContext a)
        {
            return default(TextLayout.TextHintKind);
        }

        public virtual Color GetRibbonQATButtonDark(Styling4.RenderContext a)
        {
            return Color.Empty;
        }

        public virtual Color GetRibbonQATButtonLight(Styling4.RenderContext a)
        {
            return Color.Empty;
        }
    }
}
