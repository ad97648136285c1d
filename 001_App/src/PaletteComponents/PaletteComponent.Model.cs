using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PaletteInterfaces;
using Eventing;
using Styling4;

namespace PaletteComponents
{
    /// <summary>
    /// The palette component the main window puts on itself: a base palette chosen by BasePaletteMode,
    /// and an object model of overrides (button styles, headers, docking) that win over it wherever a
    /// control asks this component for a value.
    /// </summary>
    public partial class PaletteComponent : Component, BaseRenderer
    {
        private BaseRenderer basePalette;
        private RenderArgs baseRedirect;
        private PaletteRedirect commonRedirect;
        private PaletteRedirect redirect;
        private MenuPoint basePaletteMode = MenuPoint.Office;
        private PaletteButtonSpecs buttonSpecs;
        private PaletteButtonStyles buttonStyles;
        private PaletteHeaders headers;
        private DockingAppearance.DockAppearanceSet dockAppearance;
        private ToolStripAppearance.ToolStripColorScheme toolMenuStatus;
        private EventHandler basePaletteChanged;
        private EventHandler baseRendererChanged;

        public PaletteComponent()
        {
            basePalette = CreateBasePalette(basePaletteMode);
            baseRedirect = new RenderArgs(basePalette);
            commonRedirect = new PaletteRedirect(this, basePalette, true);
            redirect = new PaletteRedirect(this, basePalette, false);
            buttonSpecs = new PaletteButtonSpecs();
            buttonStyles = new PaletteButtonStyles(baseRedirect, commonRedirect);
            headers = new PaletteHeaders(baseRedirect, commonRedirect);
            dockAppearance = new DockingAppearance.DockAppearanceSet(baseRedirect, commonRedirect);
            toolMenuStatus = new ToolStripAppearance.ToolStripColorScheme(redirect.ColorTable, null);
        }

        public PaletteComponent(IContainer container)
            : this()
        {
            if (container != null)
                container.Add(this);
        }

        /// <summary>The built-in palette the overrides sit on.</summary>
        public MenuPoint BasePaletteMode
        {
            get { return basePaletteMode; }
            set
            {
                if (basePaletteMode == value)
                    return;
                basePaletteMode = value;
                basePalette = CreateBasePalette(value);
                baseRedirect.SetTarget(basePalette);
                commonRedirect.SetTarget(basePalette);
                redirect.SetTarget(basePalette);
                toolMenuStatus.SetRenderer(redirect.ColorTable);
                if (basePaletteChanged != null)
                    basePaletteChanged(this, EventArgs.Empty);
                if (baseRendererChanged != null)
                    baseRendererChanged(this, EventArgs.Empty);
            }
        }

        public PaletteButtonSpecs ButtonSpecs
        {
            get { return buttonSpecs; }
        }

        public PaletteButtonStyles ButtonStyles
        {
            get { return buttonStyles; }
        }

        public PaletteHeaders Headers
        {
            get { return headers; }
        }

        public DockingAppearance.DockAppearanceSet DockAppearance
        {
            get { return dockAppearance; }
        }

        /// <summary>The tool, menu and status strip colours set over the base palette's table.</summary>
        public ToolStripAppearance.ToolStripColorScheme ToolMenuStatus
        {
            get { return toolMenuStatus; }
        }

        /// <summary>The one built-in palette class there is serves every mode.</summary>
        private static BaseRenderer CreateBasePalette(MenuPoint mode)
        {
            return new BorderColors.BorderColorProvider();
        }

        internal PaletteState FindBack(ElementKinds.BackStyle style, RenderContext state, bool common)
        {
            switch (style)
            {
                case ElementKinds.BackStyle.ButtonButtonSpec:
                    return Find(buttonStyles.ButtonSpec, state, common, false);
                case ElementKinds.BackStyle.ButtonCluster:
                    return Find(buttonStyles.ButtonCluster, state, common, false);
                case ElementKinds.BackStyle.ButtonCommand:
                    return Find(buttonStyles.ButtonCommand, state, common, false);
                case ElementKinds.BackStyle.ButtonWindow:
                    return Find(buttonStyles.ButtonForm, state, common, false);
                case ElementKinds.BackStyle.TabHigh:
                    return FindDock(dockAppearance.HighProfileAppearance, state, common);
                case ElementKinds.BackStyle.TabStandard:
                    return FindDock(dockAppearance.StandardProfileAppearance, state, common);
                case ElementKinds.BackStyle.TabLow:
                    return FindDock(dockAppearance.LowProfileAppearance, state, common);
                case ElementKinds.BackStyle.TabDock:
                    return FindDock(dockAppearance.DockAppearance, state, common);
                case ElementKinds.BackStyle.TabDockHidden:
                    return FindDock(dockAppearance.DockAutoHideAppearance, state, common);
                case ElementKinds.BackStyle.TabCustom:
                    return FindDock(dockAppearance.Custom1Appearance, state, common);
                case ElementKinds.BackStyle.HeaderPrimary:
                case ElementKinds.BackStyle.HeaderDockActive:
                case ElementKinds.BackStyle.HeaderDockInactive:
                case ElementKinds.BackStyle.HeaderCalendar:
                case ElementKinds.BackStyle.HeaderCustom:
                    return Find(headers, state, common, false);
                case ElementKinds.BackStyle.HeaderSecondary:
                    return Find(headers, state, common, true);
            }
            return null;
        }

        internal PaletteState FindBorder(ControlModel.BorderPart part, RenderContext state, bool common)
        {
            switch (part)
            {
                case ControlModel.BorderPart.ButtonButtonSpec:
                    return Find(buttonStyles.ButtonSpec, state, common, false);
                case ControlModel.BorderPart.ButtonCluster:
                    return Find(buttonStyles.ButtonCluster, state, common, false);
                case ControlModel.BorderPart.ButtonCommand:
                    return Find(buttonStyles.ButtonCommand, state, common, false);
                case ControlModel.BorderPart.ButtonForm:
                    return Find(buttonStyles.ButtonForm, state, common, false);
                case ControlModel.BorderPart.TabHighProfile:
                    return FindDock(dockAppearance.HighProfileAppearance, state, common);
                case ControlModel.BorderPart.TabStandardProfile:
                    return FindDock(dockAppearance.StandardProfileAppearance, state, common);
                case ControlModel.BorderPart.TabLowProfile:
                    return FindDock(dockAppearance.LowProfileAppearance, state, common);
                case ControlModel.BorderPart.TabDock:
                    return FindDock(dockAppearance.DockAppearance, state, common);
                case ControlModel.BorderPart.TabDockAutoHidden:
                    return FindDock(dockAppearance.DockAutoHideAppearance, state, common);
                case ControlModel.BorderPart.TabOneNote:
                    return FindDock(dockAppearance.OneNoteAppearance, state, common);
                case ControlModel.BorderPart.TabCustom1:
                    return FindDock(dockAppearance.Custom1Appearance, state, common);
                case ControlModel.BorderPart.HeaderPrimary:
                case ControlModel.BorderPart.HeaderDockActive:
                case ControlModel.BorderPart.HeaderDockInactive:
                case ControlModel.BorderPart.HeaderCalendar:
                case ControlModel.BorderPart.HeaderCustom1:
                case ControlModel.BorderPart.HeaderCustom2:
                    return Find(headers, state, common, false);
                case ControlModel.BorderPart.HeaderSecondary:
                    return Find(headers, state, common, true);
            }
            return null;
        }

        internal PaletteState FindContent(ContentModel2.ContentKind kind, RenderContext state, bool common)
        {
            switch (kind)
            {
                case ContentModel2.ContentKind.ButtonSpec:
                    return Find(buttonStyles.ButtonSpec, state, common, false);
                case ContentModel2.ContentKind.ButtonCluster:
                    return Find(buttonStyles.ButtonCluster, state, common, false);
                case ContentModel2.ContentKind.ButtonCommand:
                    return Find(buttonStyles.ButtonCommand, state, common, false);
                case ContentModel2.ContentKind.ButtonForm:
                    return Find(buttonStyles.ButtonForm, state, common, false);
                case ContentModel2.ContentKind.TabHighProfile:
                    return FindDock(dockAppearance.HighProfileAppearance, state, common);
                case ContentModel2.ContentKind.TabStandardProfile:
                    return FindDock(dockAppearance.StandardProfileAppearance, state, common);
                case ContentModel2.ContentKind.TabLowProfile:
                    return FindDock(dockAppearance.LowProfileAppearance, state, common);
                case ContentModel2.ContentKind.TabDock:
                    return FindDock(dockAppearance.DockAppearance, state, common);
                case ContentModel2.ContentKind.TabDockAutoHidden:
                    return FindDock(dockAppearance.DockAutoHideAppearance, state, common);
                case ContentModel2.ContentKind.TabOneNote:
                    return FindDock(dockAppearance.OneNoteAppearance, state, common);
                case ContentModel2.ContentKind.TabCustom1:
                    return FindDock(dockAppearance.Custom1Appearance, state, common);
                case ContentModel2.ContentKind.TabCustom2:
                    return FindDock(dockAppearance.Custom2Appearance, state, common);
                case ContentModel2.ContentKind.TabCustom3:
                    return FindDock(dockAppearance.Custom3Appearance, state, common);
                case ContentModel2.ContentKind.HeaderPrimary:
                case ContentModel2.ContentKind.HeaderDockActive:
                case ContentModel2.ContentKind.HeaderDockInactive:
                case ContentModel2.ContentKind.HeaderCalendar:
                case ContentModel2.ContentKind.HeaderCustom1:
                case ContentModel2.ContentKind.HeaderCustom2:
                    return Find(headers, state, common, false);
                case ContentModel2.ContentKind.HeaderSecondary:
                    return Find(headers, state, common, true);
            }
            return null;
        }

        /// <summary>
        /// The overrides for a state: the state's own, else the common ones (the common redirect asks
        /// only for the common ones).
        /// </summary>
        private static PaletteState Find(PaletteStates group, RenderContext state, bool common, bool status)
        {
            PaletteState found = group.Find(state, common, status);
            if (found == null && !common)
                found = group.Find(state, true, status);
            return found;
        }

        /// <summary>
        /// A docking tab's overrides: its visual style's own for the state, else the common
        /// appearance's (the common redirect asks only the common appearance).
        /// </summary>
        private PaletteState FindDock(DockingStyleOverrides.AppearanceElement element, RenderContext state, bool common)
        {
            PaletteState found = common ? null : element.Find(state, false, false);
            if (found == null)
                found = dockAppearance.CommonAppearance.Find(state, false, false);
            return found;
        }

        public PaletteColorTables.ColorTableBase ColorTable
        {
            get { return toolMenuStatus.GetRenderSettings(); }
        }

        public event EventHandler BasePaletteChanged
        {
            add { basePaletteChanged += value; }
            remove { basePaletteChanged -= value; }
        }

        public event EventHandler BaseRendererChanged
        {
            add { baseRendererChanged += value; }
            remove { baseRendererChanged -= value; }
        }

        public Image GetDropDownButtonImage(RenderContext state)
        {
            return redirect.GetDropDownButtonImage(state);
        }

        public Image GetCheckBoxImage(bool enabled, CheckState checkState, bool tracking, bool pressed)
        {
            return redirect.GetCheckBoxImage(enabled, checkState, tracking, pressed);
        }

        public Image GetRadioButtonImage(bool enabled, bool isChecked, bool tracking, bool pressed)
        {
            return redirect.GetRadioButtonImage(enabled, isChecked, tracking, pressed);
        }

        public Layout2.ShortTextResult GetContentImageH(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentImageH(a, b);
        }

        public Layout2.ShortTextResult GetContentImageV(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentImageV(a, b);
        }

        public ImageEffects.ImageEffectKind GetContentImageEffect(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentImageEffect(a, b);
        }

        public Layout2.ShortTextResult GetContentLongTextV(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentLongTextV(a, b);
        }

        public Layout2.ShortTextResult GetContentLongTextMultiLineH(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentLongTextMultiLineH(a, b);
        }

        public Color GetContentLongTextColor1(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentLongTextColor1(a, b);
        }

        public float GetContentLongTextColorAngle(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentLongTextColorAngle(a, b);
        }

        public Image GetContentLongTextImage(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentLongTextImage(a, b);
        }

        public ImageStyles.ImageStyle2 GetContentLongTextImageStyle(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentLongTextImageStyle(a, b);
        }

        public Font GetContentLongTextFont(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentLongTextFont(a, b);
        }

        public Font GetContentLongTextNewFont(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentLongTextNewFont(a, b);
        }

        public TextLayout.TextHintKind GetContentLongTextHint(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentLongTextHint(a, b);
        }

        public Chrome.BackDrawMode GetContentLongTextMultiLine(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentLongTextMultiLine(a, b);
        }

        public Color GetRibbonBackColor3(RibbonElements.RibbonElement a, Styling4.RenderContext b)
        {
            return redirect.GetRibbonBackColor3(a, b);
        }

        public Color GetRibbonBackColor4(RibbonElements.RibbonElement a, Styling4.RenderContext b)
        {
            return redirect.GetRibbonBackColor4(a, b);
        }

        public Color GetRibbonBackColor5(RibbonElements.RibbonElement a, Styling4.RenderContext b)
        {
            return redirect.GetRibbonBackColor5(a, b);
        }

        public Color GetRibbonTextColor(RibbonParts.RibbonPart a, Styling4.RenderContext b)
        {
            return redirect.GetRibbonTextColor(a, b);
        }

        public TextTrimming.TrimResult GetContentLongTextTrim(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentLongTextTrim(a, b);
        }

        public TextPrefixes.PrefixResult GetContentLongTextPrefix(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentLongTextPrefix(a, b);
        }

        public Layout2.ShortTextResult GetContentLongTextH(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentLongTextH(a, b);
        }

        public Color GetBorderColor2(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return redirect.GetBorderColor2(a, b);
        }

        public Color GetBackColor2(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return redirect.GetBackColor2(a, b);
        }

        public Color GetContentImageColorMap(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentImageColorMap(a, b);
        }

        public Color GetContentImageColorTo(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentImageColorTo(a, b);
        }

        public Color GetContentImageColorTransparent(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentImageColorTransparent(a, b);
        }

        public Styles3.BackColorStyle GetContentShortTextColorStyle(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentShortTextColorStyle(a, b);
        }

        public Alignment.BorderImageAlign GetContentShortTextColorAlign(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentShortTextColorAlign(a, b);
        }

        public float GetContentShortTextColorAngle(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentShortTextColorAngle(a, b);
        }

        public Color GetContentShortTextColor1(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentShortTextColor1(a, b);
        }

        public Color GetContentShortTextColor2(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentShortTextColor2(a, b);
        }

        public Color GetBackColor1(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return redirect.GetBackColor1(a, b);
        }

        public Font GetContentShortTextFont(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentShortTextFont(a, b);
        }

        public TextLayout.TextHintKind GetContentShortTextHint(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentShortTextHint(a, b);
        }

        public TextPrefixes.PrefixResult GetContentShortTextPrefix(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentShortTextPrefix(a, b);
        }

        public float GetBorderColorAngle(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return redirect.GetBorderColorAngle(a, b);
        }

        public int GetBorderWidth(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return redirect.GetBorderWidth(a, b);
        }

        public int GetBorderRounding(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return redirect.GetBorderRounding(a, b);
        }

        public BorderStyles.CornerStyle GetBorderDrawBorders(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return redirect.GetBorderDrawBorders(a, b);
        }

        public Hit.GraphicsHint GetBorderGraphicsHint(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return redirect.GetBorderGraphicsHint(a, b);
        }

        public Color GetElementColor1(ElementColors.ColorElement a, Styling4.RenderContext b)
        {
            return redirect.GetElementColor1(a, b);
        }

        public Color GetElementColor2(ElementColors.ColorElement a, Styling4.RenderContext b)
        {
            return redirect.GetElementColor2(a, b);
        }

        public Color GetElementColor3(ElementColors.ColorElement a, Styling4.RenderContext b)
        {
            return redirect.GetElementColor3(a, b);
        }

        public Color GetElementColor4(ElementColors.ColorElement a, Styling4.RenderContext b)
        {
            return redirect.GetElementColor4(a, b);
        }

        public Color GetElementColor5(ElementColors.ColorElement a, Styling4.RenderContext b)
        {
            return redirect.GetElementColor5(a, b);
        }

        public Styles3.BackColorStyle GetBorderColorStyle(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return redirect.GetBorderColorStyle(a, b);
        }

        public Alignment.BorderImageAlign GetBorderColorAlign(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return redirect.GetBorderColorAlign(a, b);
        }

        public ImageStyles.ImageStyle2 GetBackImageStyle(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return redirect.GetBackImageStyle(a, b);
        }

        public Alignment.BorderImageAlign GetBackImageAlign(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return redirect.GetBackImageAlign(a, b);
        }

        public Chrome.BackDrawMode GetBorderDraw(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return redirect.GetBorderDraw(a, b);
        }

        public Color GetRibbonBackColor1(RibbonElements.RibbonElement a, Styling4.RenderContext b)
        {
            return redirect.GetRibbonBackColor1(a, b);
        }

        public Color GetRibbonBackColor2(RibbonElements.RibbonElement a, Styling4.RenderContext b)
        {
            return redirect.GetRibbonBackColor2(a, b);
        }

        public Color GetContentLongTextColor2(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentLongTextColor2(a, b);
        }

        public Styles3.BackColorStyle GetContentLongTextColorStyle(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentLongTextColorStyle(a, b);
        }

        public Alignment.BorderImageAlign GetContentLongTextColorAlign(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentLongTextColorAlign(a, b);
        }

        public Chrome.BackDrawMode GetContentShortTextMultiLine(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentShortTextMultiLine(a, b);
        }

        public TextTrimming.TrimResult GetContentShortTextTrim(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentShortTextTrim(a, b);
        }

        public Layout2.ShortTextResult GetContentShortTextH(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentShortTextH(a, b);
        }

        public Image GetBorderImage(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return redirect.GetBorderImage(a, b);
        }

        public ImageStyles.ImageStyle2 GetBorderImageStyle(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return redirect.GetBorderImageStyle(a, b);
        }

        public Alignment.BorderImageAlign GetBorderImageAlign(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return redirect.GetBorderImageAlign(a, b);
        }

        public Chrome.BackDrawMode GetContentDraw(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentDraw(a, b);
        }

        public Chrome.BackDrawMode GetContentDrawFocus(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentDrawFocus(a, b);
        }

        public Chrome.BackDrawMode GetAllowFormChrome()
        {
            return redirect.GetAllowFormChrome();
        }

        public Drawing2.GlyphRenderer GetRenderer()
        {
            return redirect.GetRenderer();
        }

        public Chrome.BackDrawMode GetBackDraw(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return redirect.GetBackDraw(a, b);
        }

        public Hit.GraphicsHint GetBackGraphicsHint(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return redirect.GetBackGraphicsHint(a, b);
        }

        public Alignment.BorderImageAlign GetContentLongTextImageAlign(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentLongTextImageAlign(a, b);
        }

        public Padding GetContentPadding(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentPadding(a, b);
        }

        public int GetContentAdjacentGap(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentAdjacentGap(a, b);
        }

        public int GetMetricInt(Styling4.RenderContext a, Core3.BarSizeMode b)
        {
            return redirect.GetMetricInt(a, b);
        }

        public Chrome.BackDrawMode GetMetricBool(Styling4.RenderContext a, Resources2.BoolMetricKind b)
        {
            return redirect.GetMetricBool(a, b);
        }

        public Alignment.BorderImageAlign GetBackColorAlign(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return redirect.GetBackColorAlign(a, b);
        }

        public float GetBackColorAngle(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return redirect.GetBackColorAngle(a, b);
        }

        public Image GetBackImage(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return redirect.GetBackImage(a, b);
        }

        public Layout2.ShortTextResult GetContentShortTextV(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentShortTextV(a, b);
        }

        public Layout2.ShortTextResult GetContentShortTextMultiLineH(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentShortTextMultiLineH(a, b);
        }

        public Image GetContentShortTextImage(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentShortTextImage(a, b);
        }

        public ImageStyles.ImageStyle2 GetContentShortTextImageStyle(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentShortTextImageStyle(a, b);
        }

        public Alignment.BorderImageAlign GetContentShortTextImageAlign(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentShortTextImageAlign(a, b);
        }

        public Color GetBorderColor1(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            return redirect.GetBorderColor1(a, b);
        }

        public Styles3.BackColorStyle GetBackColorStyle(ElementKinds.BackStyle a, Styling4.RenderContext b)
        {
            return redirect.GetBackColorStyle(a, b);
        }

        public Font GetContentShortTextNewFont(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            return redirect.GetContentShortTextNewFont(a, b);
        }

        public Styles3.BackColorStyle GetRibbonBackColorStyle(RibbonElements.RibbonElement a, Styling4.RenderContext b)
        {
            return redirect.GetRibbonBackColorStyle(a, b);
        }

        public Color GetRibbonMinimizeBarLight(Styling4.RenderContext a)
        {
            return redirect.GetRibbonMinimizeBarLight(a);
        }

        public Color GetRibbonTabSeparatorColor(Styling4.RenderContext a)
        {
            return redirect.GetRibbonTabSeparatorColor(a);
        }

        public Color GetRibbonTabSeparatorContextColor(Styling4.RenderContext a)
        {
            return redirect.GetRibbonTabSeparatorContextColor(a);
        }

        public Font GetRibbonTextFont(Styling4.RenderContext a)
        {
            return redirect.GetRibbonTextFont(a);
        }

        public TextLayout.TextHintKind GetRibbonTextHint(Styling4.RenderContext a)
        {
            return redirect.GetRibbonTextHint(a);
        }

        public Color GetRibbonQATButtonDark(Styling4.RenderContext a)
        {
            return redirect.GetRibbonQATButtonDark(a);
        }

        public Color GetRibbonQATButtonLight(Styling4.RenderContext a)
        {
            return redirect.GetRibbonQATButtonLight(a);
        }
    }
}
