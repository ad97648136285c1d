/*
 * Answers per-element layout queries for the border color table: text-image alignment, content
 * padding, the gap between adjacent elements, and integer and tri-state boolean metrics. Each of
 * the three content methods first consults the class's own checks (xcT3SsIigBSpikCp66wc,
 * UseOQUIi7g1BrjIhymIf) and ContextChecks.fFRIPu7DcVj on the render context, any of which can
 * settle the answer early, and only then switches on the ContentKind. A ContentKind not listed in
 * a content switch raises ArgumentOutOfRangeException with a resource string. The two metric
 * methods instead fall back to -1 or BackDrawMode.DoDefault, and they never read the render
 * context.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel.Design;
using Resources2;
using System.Drawing.Design;
using Core3;

using Utilities;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using Alignment;
using Rendering4;
using Styling4;
using ContentModel2;
using Chrome;

namespace BorderColors
{
    public partial class BorderColorProvider : ColorTableBase
    {
        /// <summary>
        /// Every kind listed in the switch maps to MiddleLeft, so the result varies only through
        /// the pre-checks. If xcT3SsIigBSpikCp66wc() is true the result is MiddleLeft. Otherwise,
        /// if fFRIPu7DcVj(id) is true the result is Default. Any other element value that is not
        /// listed throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override BorderImageAlign GetContentLongTextImageAlign(ContentKind element, RenderContext id)
        {
            ContentKind el = element;
            // The return value of UseOQUIi7g1BrjIhymIf is not used here, unlike in
            // GetContentAdjacentGap, where it decides whether a gap is returned at all.
            UseOQUIi7g1BrjIhymIf();
            // This check runs before the context check, so MiddleLeft wins even for a context
            // where fFRIPu7DcVj(id) would have produced Default.
            if (xcT3SsIigBSpikCp66wc())
                return BorderImageAlign.MiddleLeft;
            if (ContextChecks.fFRIPu7DcVj(id))
                return BorderImageAlign.Default;

            // Cast values such as (ContentModel2.ContentKind)4 are kinds with no named member
            // here. Removing one from this list would send that value to the throw below.
            switch (el)
            {
                case ContentKind.TabItem:
                case ContentKind.TabItemHot:
                case ContentKind.TabItemPressed:
                case ContentKind.StatusBar:
                case (ContentModel2.ContentKind)4:
                case ContentKind.TabPage:
                case ContentKind.TabItemSelected:
                case ContentKind.ScrollThumb:
                case ContentKind.TitleBar:
                case ContentKind.TitleBarInactive:
                case ContentKind.TabItemDisabled:
                case ContentKind.TabStrip:
                case ContentKind.ScrollArrow:
                case ContentKind.HorizontalScrollBar:
                case ContentKind.VerticalScrollBar:
                case ContentKind.TabItemFocused:
                case ContentKind.TabItemLeft:
                case ContentKind.TabItemRight:
                case ContentKind.TabItemBottom:
                case (ContentModel2.ContentKind)19:
                case ContentKind.Slider:
                case (ContentModel2.ContentKind)21:
                case ContentKind.Splitter:
                case (ContentModel2.ContentKind)23:
                case (ContentModel2.ContentKind)24:
                case ContentKind.MenuItemHot:
                case ContentKind.MenuItemPressed:
                case ContentKind.MenuItemDisabled:
                case ContentKind.MenuItemChecked:
                case ContentKind.MenuItemSeparator:
                case ContentKind.MenuItemCheckMark:
                case ContentKind.MenuItemRadioMark:
                case ContentKind.MenuItemSubMenuArrow:
                case ContentKind.Menu:
                case ContentKind.ToolStrip:
                case ContentKind.ToolStripDropDown:
                case ContentKind.ToolStripDropDownItem:
                case (ContentModel2.ContentKind)37:
                case (ContentModel2.ContentKind)38:
                case ContentKind.MenuBar:
                case ContentKind.MenuBarItem:
                case (ContentModel2.ContentKind)41:
                case ContentKind.RadioButtonHot:
                case ContentKind.RadioButtonPressed:
                case ContentKind.RadioButtonDisabled:
                case (ContentModel2.ContentKind)45:
                case (ContentModel2.ContentKind)46:
                case (ContentModel2.ContentKind)47:
                case ContentKind.GroupBox:
                case ContentKind.RadioButtonChecked:
                case ContentKind.RadioButtonCheckedHot:
                case ContentKind.RadioButtonCheckedPressed:
                case ContentKind.FormBorderLeft:
                case ContentKind.FormBorderTop:
                case ContentKind.FormBorderRight:
                case ContentKind.FormBorderBottom:
                case ContentKind.SizeGrip:
                case ContentKind.ToolStripGrip:
                case ContentKind.FormBorderTopLeft:
                case ContentKind.FormBorderTopRight:
                case ContentKind.FormBorderBottomLeft:
                case ContentKind.CaptionMinimizeButton:
                case ContentKind.CaptionMaximizeButton:
                case ContentKind.CaptionCloseButton:
                    return BorderImageAlign.MiddleLeft;
            }

            // Reached for any ContentKind value outside the case list, for example an integer cast
            // that is not covered above. The message text comes from ResourceStrings.GetString2.
            throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
        }


        /// <summary>
        /// Unlike the alignment method, the context check comes first. For such a context the
        /// element kind is ignored, and the pre-checks choose between TabSelectedPadding and
        /// WAeoxCIiRSdGLqLmC0lK(). Otherwise each group of related kinds maps to one padding
        /// member; for example, every MenuItem state together with (ContentKind)24 shares
        /// MenuItemPadding.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Padding GetContentPadding(ContentKind element,
										   RenderContext id)
        {
            ContentKind el = element;
            if (ContextChecks.fFRIPu7DcVj(id))
            {
                // Called only on the context branch, with its result unused, before
                // xcT3SsIigBSpikCp66wc picks the padding.
                UseOQUIi7g1BrjIhymIf();
                if (xcT3SsIigBSpikCp66wc())
                    return TabSelectedPadding;
                return WAeoxCIiRSdGLqLmC0lK();
            }

            // The switch is reached only when fFRIPu7DcVj(id) is false, so xcT3SsIigBSpikCp66wc
            // plays no part in this path.
            switch (el)
            {
                case (ContentModel2.ContentKind)24:
                case ContentKind.MenuItemHot:
                case ContentKind.MenuItemPressed:
                case ContentKind.MenuItemDisabled:
                case ContentKind.MenuItemChecked:
                case ContentKind.MenuItemSeparator:
                case ContentKind.MenuItemCheckMark:
                case ContentKind.MenuItemRadioMark:
                case ContentKind.MenuItemSubMenuArrow:
                    return MenuItemPadding;
                // (ContentKind)37 and (ContentKind)38 each get their own padding member instead of
                // sharing a group value.
                case (ContentModel2.ContentKind)37:
                    return CheckBoxPadding;
                case ContentKind.Menu:
                case ContentKind.MenuBar:
                case ContentKind.MenuBarItem:
                    return MenuPadding;
                case ContentKind.ToolStripDropDown:
                case ContentKind.ToolStripDropDownItem:
                    return ToolStripDropDownPadding;
                case ContentKind.ToolStrip:
                    return ToolStripPadding;
                case (ContentModel2.ContentKind)38:
                    return ButtonPadding;
                case (ContentModel2.ContentKind)41:
                case ContentKind.RadioButtonHot:
                case ContentKind.RadioButtonPressed:
                case ContentKind.RadioButtonDisabled:
                case ContentKind.RadioButtonChecked:
                case ContentKind.RadioButtonCheckedHot:
                case ContentKind.RadioButtonCheckedPressed:
                    return RadioButtonPadding;
                case (ContentModel2.ContentKind)45:
                    return TextBoxPadding;
                case (ContentModel2.ContentKind)21:
                    return TrackBarPadding;
                case ContentKind.Splitter:
                    return SplitterPadding;
                case (ContentModel2.ContentKind)23:
                    return ToolTipPadding;
                case ContentKind.Slider:
                    return SliderPadding;
                case (ContentModel2.ContentKind)46:
                    // zcarNpm4ry5 is read as it is, the same way the named padding members are.
                    return zcarNpm4ry5;
                case (ContentModel2.ContentKind)47:
                    return FooterPadding;
                case ContentKind.GroupBox:
                    return GroupBoxPadding;
                case (ContentModel2.ContentKind)19:
                    return ProgressBarPadding;
                case ContentKind.CaptionMinimizeButton:
                case ContentKind.CaptionMaximizeButton:
                case ContentKind.CaptionCloseButton:
                    // The caption buttons are the only kinds whose padding comes from a call,
                    // EtXjjYIiHrhBuV7EK30C, which is passed this provider, rather than from a
                    // member read.
                    return EtXjjYIiHrhBuV7EK30C(this);
                case ContentKind.TabItem:
                case ContentKind.TabItemHot:
                case ContentKind.TabItemPressed:
                case ContentKind.TabItemSelected:
                case ContentKind.TabItemDisabled:
                case ContentKind.TabItemFocused:
                case ContentKind.TabItemLeft:
                case ContentKind.TabItemRight:
                case ContentKind.TabItemBottom:
                    // Every tab item state, including the focused, left, right and bottom
                    // placements, returns TabSelectedPadding. This is the same value the context
                    // branch returns when xcT3SsIigBSpikCp66wc() is true.
                    return TabSelectedPadding;
                case ContentKind.TabPage:
                case ContentKind.TabStrip:
                    return TabPadding;
                case ContentKind.StatusBar:
                    return StatusBarPadding;
                case ContentKind.TitleBar:
                case ContentKind.TitleBarInactive:
                    return TitleBarPadding;
                case ContentKind.HorizontalScrollBar:
                case ContentKind.VerticalScrollBar:
                    return ScrollBarPadding;
                case ContentKind.ScrollThumb:
                    return ThumbPadding;
                case ContentKind.ScrollArrow:
                    return ArrowPadding;
                case (ContentModel2.ContentKind)4:
                    return CaptionPadding;
                case ContentKind.FormBorderLeft:
                case ContentKind.FormBorderTop:
                case ContentKind.FormBorderRight:
                case ContentKind.FormBorderBottom:
                case ContentKind.FormBorderTopLeft:
                case ContentKind.FormBorderTopRight:
                case ContentKind.FormBorderBottomLeft:
                    return FormBorderPadding;
                case ContentKind.SizeGrip:
                case ContentKind.ToolStripGrip:
                    return GripPadding;
            }

            // Any kind outside the cases above ends here, with the same resource message as the
            // other content methods.
            throw new System.ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
        }


        /// <summary>
        /// Returns -1 when UseOQUIi7g1BrjIhymIf() is false or fFRIPu7DcVj(id) is true. Otherwise it
        /// returns 1 for the shared list of kinds and 5 for (ContentKind)47, the only kind with a
        /// wider gap.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetContentAdjacentGap(ContentKind element,
                                                  RenderContext id)
        {
            ContentKind el = element;

            // xcT3SsIigBSpikCp66wc is invoked with its result ignored, and it runs before
            // UseOQUIi7g1BrjIhymIf, which here does decide the outcome.
            xcT3SsIigBSpikCp66wc();
            // Because || short-circuits, fFRIPu7DcVj(id) is evaluated only when
            // UseOQUIi7g1BrjIhymIf() returned true. The -1 result is returned before the switch,
            // so an unlisted kind does not throw in that case.
            if (!UseOQUIi7g1BrjIhymIf() || ContextChecks.fFRIPu7DcVj(id))
                return -1;

            switch (el)
            {
                case ContentKind.TabItem:
                case ContentKind.TabItemHot:
                case ContentKind.TabItemPressed:
                case ContentKind.StatusBar:
                case (ContentModel2.ContentKind)4:
                case ContentKind.TabPage:
                case ContentKind.TabItemSelected:
                case ContentKind.ScrollThumb:
                case ContentKind.TitleBar:
                case ContentKind.TitleBarInactive:
                case ContentKind.TabItemDisabled:
                case ContentKind.TabStrip:
                case ContentKind.ScrollArrow:
                case ContentKind.HorizontalScrollBar:
                case ContentKind.VerticalScrollBar:
                case ContentKind.TabItemFocused:
                case ContentKind.TabItemLeft:
                case ContentKind.TabItemRight:
                case ContentKind.TabItemBottom:
                case (ContentModel2.ContentKind)19:
                case ContentKind.Slider:
                case (ContentModel2.ContentKind)21:
                case ContentKind.Splitter:
                case (ContentModel2.ContentKind)23:
                case (ContentModel2.ContentKind)24:
                case ContentKind.MenuItemHot:
                case ContentKind.MenuItemPressed:
                case ContentKind.MenuItemDisabled:
                case ContentKind.MenuItemChecked:
                case ContentKind.MenuItemSeparator:
                case ContentKind.MenuItemCheckMark:
                case ContentKind.MenuItemRadioMark:
                case ContentKind.MenuItemSubMenuArrow:
                case ContentKind.Menu:
                case ContentKind.ToolStrip:
                case ContentKind.ToolStripDropDown:
                case ContentKind.ToolStripDropDownItem:
                case (ContentModel2.ContentKind)37:
                case (ContentModel2.ContentKind)38:
                case ContentKind.MenuBar:
                case ContentKind.MenuBarItem:
                case (ContentModel2.ContentKind)41:
                case ContentKind.RadioButtonHot:
                case ContentKind.RadioButtonPressed:
                case ContentKind.RadioButtonDisabled:
                case (ContentModel2.ContentKind)45:
                case (ContentModel2.ContentKind)46:
                case ContentKind.GroupBox:
                case ContentKind.RadioButtonChecked:
                case ContentKind.RadioButtonCheckedHot:
                case ContentKind.RadioButtonCheckedPressed:
                case ContentKind.FormBorderLeft:
                case ContentKind.FormBorderTop:
                case ContentKind.FormBorderRight:
                case ContentKind.FormBorderBottom:
                case ContentKind.SizeGrip:
                case ContentKind.ToolStripGrip:
                case ContentKind.FormBorderTopLeft:
                case ContentKind.FormBorderTopRight:
                case ContentKind.FormBorderBottomLeft:
                case ContentKind.CaptionMinimizeButton:
                case ContentKind.CaptionMaximizeButton:
                case ContentKind.CaptionCloseButton:
                    return 1;

                // (ContentKind)47 is kept apart from the shared list so that it returns 5 instead
                // of 1. Moving it into the list above would change its gap to 1.
                case (ContentModel2.ContentKind)47:
                    return 5;
            }

            // Reached only after both pre-checks pass, and only for a kind not listed above.
            throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
        }

        /// <summary>
        /// Integer metric lookup that ignores id. For example, FormBorderWidth yields 5,
        /// CaptionButtonSpacing yields 4 and SeparatorThickness yields 1. Any metric not listed
        /// returns -1 rather than throwing, so -1 marks an unhandled metric.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetMetricInt(RenderContext id,
                                         BarSizeMode metric)
        {
            switch (metric)
            {
                case BarSizeMode.MenuItemSpacing:
                case BarSizeMode.CheckMarkMargin:
                case BarSizeMode.TextIndent:
                    // MenuItemSpacing, CheckMarkMargin and TextIndent all share this value, so
                    // changing it here changes all three together.
                    return 2;

                case BarSizeMode.FormBorderWidth:
                    return 5;

                case BarSizeMode.CaptionButtonSpacing:
                    return 4;

                case BarSizeMode.SeparatorThickness:
                    return 1;

                case BarSizeMode.ScrollBarArrowSize:
                case BarSizeMode.ScrollBarThumbMinimum:
                case BarSizeMode.SplitterWidth:
                case BarSizeMode.TrackBarThumbWidth:
                case BarSizeMode.TabOverlap:
                case BarSizeMode.TabIndent:
                case BarSizeMode.GripSize:
                case BarSizeMode.ToolStripGripWidth:
                    // Eight size metrics, from ScrollBarArrowSize to ToolStripGripWidth, share
                    // this one value.
                    return 3;

                // 0 is a real answer here, distinct from the -1 fallback below.
                case BarSizeMode.BorderThickness:
                    return 0;
            }

            // Fallback for every BarSizeMode value not named above.
            return -1;
        }

        /// <summary>
        /// Tri-state boolean lookup that ignores id. RoundCorners and ShadowText return AsTrue, and
        /// SystemTheme returns AsFalse.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override BackDrawMode GetMetricBool(RenderContext id,
                                                          BoolMetricKind metric)
        {
            switch (metric)
            {
                case BoolMetricKind.RoundCorners:
                case BoolMetricKind.ShadowText:
                    return BackDrawMode.AsTrue;
                case BoolMetricKind.SystemTheme:
                    return BackDrawMode.AsFalse;
            }

            // Any other BoolMetricKind gets DoDefault instead of a true or false answer, unlike
            // the content methods, which throw on unknown input.
            return BackDrawMode.DoDefault;
        }
    }
}
