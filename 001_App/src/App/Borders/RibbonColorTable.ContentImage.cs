/*
 * Three overrides on the partial RibbonColorTable class map a ContentKind and a RenderContext to
 * image settings: one gives a ShortTextResult, one gives an ImageEffectKind, and one gives a
 * Color. Each method first asks ContextChecks.IsOverrideState about the state and, when it is
 * true, returns an inherit or empty value without looking at the kind. Otherwise a switch over the
 * same set of listed content kinds picks the result. Any kind outside that set throws
 * ArgumentOutOfRangeException. The methods share no fields, so they can be called in any order and
 * any number of times.
 */
using ContentModel2;
using Layout2;
using Rendering4;
using Resources2;
using Styling4;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using Utilities;
using ImageEffects;

namespace App.Borders
{
    public partial class RibbonColorTable : ColorTableBase
    {
        /// <summary>
        /// Keeps the JIT from inlining this method. For a non-override state it returns
        /// ShortTextResult.Center for every listed kind, whatever the state. For example,
        /// (LabelToolTip, Disabled) gives Center, provided IsOverrideState is false for Disabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ShortTextResult GetContentImageV(ContentKind style, RenderContext state)
        {
            // This test comes before the switch, so an override state returns Inherit even for a
            // kind the switch would reject; moving it below the switch would make such calls
            // throw.
            if (ContextChecks.IsOverrideState(state))
            {
                return ShortTextResult.Inherit;
            }
            // Every listed kind falls through to the single Center return, so no kind here depends
            // on the state. A kind that needs a different value has to be split out of this group.
            switch (style)
            {
                case ContentKind.ButtonStandard:
                case ContentKind.ButtonLowProfile:
                case ContentKind.ButtonBreadCrumb:
                case ContentKind.ButtonListItem:
                case ContentKind.ButtonCommand:
                case ContentKind.ButtonSpec:
                case ContentKind.ButtonCalendarDay:
                case ContentKind.ButtonCluster:
                case ContentKind.ButtonGallery:
                case ContentKind.ButtonStack:
                case ContentKind.ButtonOverflow:
                case ContentKind.ButtonMini:
                case ContentKind.ButtonInputControl:
                case ContentKind.ButtonForm:
                case ContentKind.ButtonFormClose:
                case ContentKind.ButtonCustom1:
                case ContentKind.ButtonCustom2:
                case ContentKind.ButtonCustom3:
                case ContentKind.MenuHeading:
                case ContentKind.MenuItemImage:
                case ContentKind.MenuItemText:
                case ContentKind.MenuItemShortcut:
                case ContentKind.MenuItemTitle:
                case ContentKind.GridHeaderColumnList:
                case ContentKind.GridHeaderRowList:
                case ContentKind.GridDataCellList:
                case ContentKind.GridHeaderColumnSheet:
                case ContentKind.GridHeaderRowSheet:
                case ContentKind.GridDataCellSheet:
                case ContentKind.GridHeaderColumnCustom:
                case ContentKind.GridHeaderRowCustom:
                case ContentKind.GridDataCellCustom:
                case ContentKind.HeaderPrimary:
                case ContentKind.HeaderSecondary:
                case ContentKind.HeaderDockInactive:
                case ContentKind.HeaderDockActive:
                case ContentKind.HeaderCalendar:
                case ContentKind.HeaderForm:
                case ContentKind.HeaderCustom1:
                case ContentKind.HeaderCustom2:
                case ContentKind.LabelNormalControl:
                case ContentKind.LabelBoldControl:
                case ContentKind.LabelItalicControl:
                case ContentKind.LabelTitleControl:
                case ContentKind.LabelNormalPanel:
                case ContentKind.LabelBoldPanel:
                case ContentKind.LabelItalicPanel:
                case ContentKind.LabelTitlePanel:
                case ContentKind.LabelGroupBoxCaption:
                case ContentKind.LabelToolTip:
                case ContentKind.LabelSuperTip:
                case ContentKind.LabelKeyTip:
                case ContentKind.LabelCustom1:
                case ContentKind.LabelCustom2:
                case ContentKind.LabelCustom3:
                case ContentKind.InputControlStandalone:
                case ContentKind.InputControlRibbon:
                case ContentKind.InputControlCustom1:
                case ContentKind.TabHighProfile:
                case ContentKind.TabStandardProfile:
                case ContentKind.TabLowProfile:
                case ContentKind.TabOneNote:
                case ContentKind.TabDock:
                case ContentKind.TabCustom1:
                    return ShortTextResult.Center;
                default:
                    // The single-string ArgumentOutOfRangeException constructor treats its
                    // argument as the parameter name, so the resource string lands there and not
                    // in the message. The same resource id is used by all three methods, so their
                    // failures look alike.
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
        }

        /// <summary>
        /// Chooses the image effect. It returns Inherit for override states, Normal always for
        /// HeaderForm, and for every other listed kind Normal or Disabled depending on whether the
        /// state equals RenderContext.Disabled. For example, (ButtonStandard, Disabled) gives
        /// Disabled, while (HeaderForm, Disabled) gives Normal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ImageEffectKind GetContentImageEffect(ContentKind style, RenderContext state)
        {
            // Same guard as in GetContentImageV: it runs before the switch, so an override state
            // never reaches the throwing default branch.
            if (ContextChecks.IsOverrideState(state))
            {
                return ImageEffectKind.Inherit;
            }
            switch (style)
            {
                // HeaderForm is taken out of the shared group and returns before any state
                // comparison, so its image never gets the Disabled effect. If it were moved back
                // into the group below, a disabled form header would start returning
                // ImageEffectKind.Disabled.
                case ContentKind.HeaderForm:
                    return ImageEffectKind.Normal;
                // This group is the same set of kinds that GetContentImageV lists, minus
                // HeaderForm, which the case above already handles.
                case ContentKind.ButtonStandard:
                case ContentKind.ButtonLowProfile:
                case ContentKind.ButtonBreadCrumb:
                case ContentKind.ButtonListItem:
                case ContentKind.ButtonCommand:
                case ContentKind.ButtonSpec:
                case ContentKind.ButtonCalendarDay:
                case ContentKind.ButtonCluster:
                case ContentKind.ButtonGallery:
                case ContentKind.ButtonStack:
                case ContentKind.ButtonOverflow:
                case ContentKind.ButtonMini:
                case ContentKind.ButtonInputControl:
                case ContentKind.ButtonForm:
                case ContentKind.ButtonFormClose:
                case ContentKind.ButtonCustom1:
                case ContentKind.ButtonCustom2:
                case ContentKind.ButtonCustom3:
                case ContentKind.MenuHeading:
                case ContentKind.MenuItemImage:
                case ContentKind.MenuItemText:
                case ContentKind.MenuItemShortcut:
                case ContentKind.MenuItemTitle:
                case ContentKind.GridHeaderColumnList:
                case ContentKind.GridHeaderRowList:
                case ContentKind.GridDataCellList:
                case ContentKind.GridHeaderColumnSheet:
                case ContentKind.GridHeaderRowSheet:
                case ContentKind.GridDataCellSheet:
                case ContentKind.GridHeaderColumnCustom:
                case ContentKind.GridHeaderRowCustom:
                case ContentKind.GridDataCellCustom:
                case ContentKind.HeaderPrimary:
                case ContentKind.HeaderSecondary:
                case ContentKind.HeaderDockInactive:
                case ContentKind.HeaderDockActive:
                case ContentKind.HeaderCalendar:
                case ContentKind.HeaderCustom1:
                case ContentKind.HeaderCustom2:
                case ContentKind.LabelNormalControl:
                case ContentKind.LabelBoldControl:
                case ContentKind.LabelItalicControl:
                case ContentKind.LabelTitleControl:
                case ContentKind.LabelNormalPanel:
                case ContentKind.LabelBoldPanel:
                case ContentKind.LabelItalicPanel:
                case ContentKind.LabelTitlePanel:
                case ContentKind.LabelGroupBoxCaption:
                case ContentKind.LabelToolTip:
                case ContentKind.LabelSuperTip:
                case ContentKind.LabelKeyTip:
                case ContentKind.LabelCustom1:
                case ContentKind.LabelCustom2:
                case ContentKind.LabelCustom3:
                case ContentKind.InputControlStandalone:
                case ContentKind.InputControlRibbon:
                case ContentKind.InputControlCustom1:
                case ContentKind.TabHighProfile:
                case ContentKind.TabStandardProfile:
                case ContentKind.TabLowProfile:
                case ContentKind.TabOneNote:
                case ContentKind.TabDock:
                case ContentKind.TabCustom1:
                    // This is an exact equality test against RenderContext.Disabled, so it catches
                    // only that one value. Every other non-override state, including states that
                    // may be related to disabled, falls to Normal.
                    if (state != RenderContext.Disabled)
                    {
                        return ImageEffectKind.Normal;
                    }
                    return ImageEffectKind.Disabled;
                default:
                    // Reached only for a kind missing from both case lists. HeaderForm therefore
                    // never lands here even though this group leaves it out.
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
        }

        /// <summary>
        /// Chooses the colour used to remap the image. Override states and all listed kinds both
        /// return Color.Empty, so for valid input the result is always Color.Empty. The state only
        /// matters in one respect: with a non-override state, an unlisted kind throws instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetContentImageColorMap(ContentKind style, RenderContext state)
        {
            // Runs before the switch so that override states return Color.Empty for any kind,
            // including those the switch would reject.
            if (ContextChecks.IsOverrideState(state))
            {
                return Color.Empty;
            }
            // Unlike the effect method, HeaderForm stays in the shared group here, because no kind
            // in this table gets a different colour map.
            switch (style)
            {
                case ContentKind.ButtonStandard:
                case ContentKind.ButtonLowProfile:
                case ContentKind.ButtonBreadCrumb:
                case ContentKind.ButtonListItem:
                case ContentKind.ButtonCommand:
                case ContentKind.ButtonSpec:
                case ContentKind.ButtonCalendarDay:
                case ContentKind.ButtonCluster:
                case ContentKind.ButtonGallery:
                case ContentKind.ButtonStack:
                case ContentKind.ButtonOverflow:
                case ContentKind.ButtonMini:
                case ContentKind.ButtonInputControl:
                case ContentKind.ButtonForm:
                case ContentKind.ButtonFormClose:
                case ContentKind.ButtonCustom1:
                case ContentKind.ButtonCustom2:
                case ContentKind.ButtonCustom3:
                case ContentKind.MenuHeading:
                case ContentKind.MenuItemImage:
                case ContentKind.MenuItemText:
                case ContentKind.MenuItemShortcut:
                case ContentKind.MenuItemTitle:
                case ContentKind.GridHeaderColumnList:
                case ContentKind.GridHeaderRowList:
                case ContentKind.GridDataCellList:
                case ContentKind.GridHeaderColumnSheet:
                case ContentKind.GridHeaderRowSheet:
                case ContentKind.GridDataCellSheet:
                case ContentKind.GridHeaderColumnCustom:
                case ContentKind.GridHeaderRowCustom:
                case ContentKind.GridDataCellCustom:
                case ContentKind.HeaderPrimary:
                case ContentKind.HeaderSecondary:
                case ContentKind.HeaderDockInactive:
                case ContentKind.HeaderDockActive:
                case ContentKind.HeaderCalendar:
                case ContentKind.HeaderForm:
                case ContentKind.HeaderCustom1:
                case ContentKind.HeaderCustom2:
                case ContentKind.LabelNormalControl:
                case ContentKind.LabelBoldControl:
                case ContentKind.LabelItalicControl:
                case ContentKind.LabelTitleControl:
                case ContentKind.LabelNormalPanel:
                case ContentKind.LabelBoldPanel:
                case ContentKind.LabelItalicPanel:
                case ContentKind.LabelTitlePanel:
                case ContentKind.LabelGroupBoxCaption:
                case ContentKind.LabelToolTip:
                case ContentKind.LabelSuperTip:
                case ContentKind.LabelKeyTip:
                case ContentKind.LabelCustom1:
                case ContentKind.LabelCustom2:
                case ContentKind.LabelCustom3:
                case ContentKind.InputControlStandalone:
                case ContentKind.InputControlRibbon:
                case ContentKind.InputControlCustom1:
                case ContentKind.TabHighProfile:
                case ContentKind.TabStandardProfile:
                case ContentKind.TabLowProfile:
                case ContentKind.TabOneNote:
                case ContentKind.TabDock:
                case ContentKind.TabCustom1:
                    // Color.Empty is the System.Drawing empty colour, whose IsEmpty is true. It is
                    // distinct from any real colour, including transparent black, so callers can
                    // test IsEmpty to tell that no remap colour was given.
                    return Color.Empty;
                default:
                    // Same exception and resource id as the other two methods. A kind added to
                    // ContentKind has to be added to all three switches, or calls with it and a
                    // non-override state will throw here.
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
        }
    }
}
