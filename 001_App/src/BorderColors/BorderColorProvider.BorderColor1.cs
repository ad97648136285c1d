/*
 * Maps a border element kind and a rendering state to the first border color. The colors come from
 * the indexed PaletteColors array and from named colors and small color arrays such as
 * CornerColors and GradientColors. Override states are handled first. After that the method
 * switches on the element kind, and for button, separator and tab kinds it switches again on
 * state. An element kind not listed throws one ArgumentOutOfRangeException. A listed kind whose
 * state has no matching inner case falls through to a second throw with a different resource
 * message.
 */
using System;
using System.Drawing;
using ControlModel;
using Rendering4;
using Resources2;
using Styling4;
using Utilities;

namespace BorderColors
{
  public partial class BorderColorProvider : ColorTableBase
  {
    public override Color GetBorderColor1(BorderPart style, RenderContext state)
    {
      // Any state that ContextChecks.IsOverrideState flags returns here, whatever the element
      // kind. So the NormalDefaultOverride cases further down are reached only when this check
      // lets that state through.
      if (ContextChecks.IsOverrideState(state, RenderContext.NormalDefaultOverride))
      {
        // FocusOverride on ButtonListItem is the only override combination that yields a real
        // color. Every other flagged state gives Color.Empty.
        if (state == RenderContext.FocusOverride && style == BorderPart.ButtonListItem)
          return HoverColor;
        return Color.Empty;
      }

      switch (style)
      {
        // These sixteen button kinds share one state table. ButtonCommand and ButtonGallery each
        // get one exception inside it, and six of the kinds differ under NormalDefaultOverride.
        case BorderPart.ButtonStandalone:
        case BorderPart.ButtonGallery:
        case BorderPart.ButtonAlternate:
        case BorderPart.ButtonLowProfile:
        case BorderPart.ButtonBreadCrumb:
        case BorderPart.ButtonCommand:
        case BorderPart.ButtonCluster:
        case BorderPart.ButtonNavigatorStack:
        case BorderPart.ButtonNavigatorOverflow:
        case BorderPart.ButtonNavigatorMini:
        case BorderPart.ButtonInputControl:
        case BorderPart.ButtonFormClose:
        case BorderPart.ButtonCustom1:
        case BorderPart.ButtonCustom2:
        case BorderPart.ButtonCustom3:
        case BorderPart.ControlCustom2:
          switch (state)
          {
            case RenderContext.Disabled:
              return CornerColors[0];
            case RenderContext.Normal:
              // For example, ButtonCommand in Normal reads palette index 157, while
              // ButtonStandalone in Normal reads index 3.
              if (style == BorderPart.ButtonCommand)
                return this.PaletteColors[157];
              return this.PaletteColors[3];
            case RenderContext.Pressed:
              return CornerColors[1];
            case RenderContext.Tracking:
            // Tracking and CheckedTracking share a branch. CheckedPressed below returns the same
            // CornerColors[3] as well, so for these buttons only CheckedNormal (CornerColors[5])
            // sets checked apart visually.
            case RenderContext.CheckedTracking:
              if (style == BorderPart.ButtonGallery)
                return this.PaletteColors[129];
              return CornerColors[3];
            case RenderContext.CheckedNormal:
              return CornerColors[5];
            case RenderContext.CheckedPressed:
              return CornerColors[3];
            // The six kinds listed next return Color.Empty. The other ten kinds in the outer group
            // return PaletteColors[4].
            case RenderContext.NormalDefaultOverride:
              switch (style)
              {
                case BorderPart.ButtonAlternate:
                case BorderPart.ButtonLowProfile:
                case BorderPart.ButtonBreadCrumb:
                case BorderPart.ButtonInputControl:
                case BorderPart.ButtonFormClose:
                case BorderPart.ControlCustom2:
                  return Color.Empty;
                default:
                  return this.PaletteColors[4];
              }
          }
          // A state matched by none of the cases above leaves the switch here and reaches the
          // throw at the end of the method.
          break;

        // List items take their non-normal borders from GradientColors at the even indexes 2, 4, 6
        // and 8. Pressed, tracking, checked and checked-pressed states each get their own entry.
        case BorderPart.ButtonListItem:
          switch (state)
          {
            case RenderContext.Disabled:
              return BackDisabledColor;
            case RenderContext.Normal:
              return this.PaletteColors[5];
            case RenderContext.Pressed:
              return GradientColors[2];
            case RenderContext.Tracking:
            case RenderContext.CheckedTracking:
              return GradientColors[4];
            case RenderContext.CheckedNormal:
              return GradientColors[6];
            case RenderContext.CheckedPressed:
              return GradientColors[8];
            case RenderContext.NormalDefaultOverride:
              return this.PaletteColors[7];
          }
          break;

        // Button specs pair each checked state with its unchecked counterpart.
        // NormalDefaultOverride also shares index 202 with Normal.
        case BorderPart.ButtonButtonSpec:
          switch (state)
          {
            case RenderContext.Disabled:
              return ActiveBorderColor;
            case RenderContext.Normal:
            case RenderContext.CheckedNormal:
            case RenderContext.NormalDefaultOverride:
              return this.PaletteColors[202];
            case RenderContext.Pressed:
            case RenderContext.CheckedPressed:
              return CornerColors[1];
            case RenderContext.Tracking:
            case RenderContext.CheckedTracking:
              return CornerColors[3];
          }
          break;

        // Calendar days and form buttons return Color.Empty while disabled, normal or
        // default-overridden. Only pressed, tracking and checked-normal states get a palette
        // color.
        case BorderPart.ButtonCalendarDay:
        case BorderPart.ButtonForm:
          switch (state)
          {
            case RenderContext.Disabled:
            case RenderContext.Normal:
            case RenderContext.NormalDefaultOverride:
              return Color.Empty;
            case RenderContext.Pressed:
            case RenderContext.CheckedPressed:
              return this.PaletteColors[54];
            case RenderContext.Tracking:
            case RenderContext.CheckedTracking:
              return this.PaletteColors[57];
            case RenderContext.CheckedNormal:
              return this.PaletteColors[133];
          }
          break;

        // This whole group of menu, grid, header and input kinds has one border color (index 13).
        // Only Disabled switches to ActiveBorderColor.
        case BorderPart.ContextMenuOuter:
        case BorderPart.ContextMenuInner:
        case BorderPart.ContextMenuHeading:
        case BorderPart.ContextMenuItemImageColumn:
        case BorderPart.GridHeaderColumnList:
        case BorderPart.GridHeaderColumnSheet:
        case BorderPart.GridHeaderRowList:
        case BorderPart.GridHeaderRowSheet:
        case BorderPart.GridDataCellList:
        case BorderPart.GridDataCellSheet:
        case BorderPart.HeaderPrimary:
        case BorderPart.HeaderSecondary:
        case BorderPart.HeaderDockInactive:
        case BorderPart.HeaderDockActive:
        case BorderPart.HeaderCustom1:
        case BorderPart.HeaderCustom2:
        case BorderPart.InputControlStandalone:
        case BorderPart.InputControlRibbon:
        case BorderPart.InputControlCustom1:
        case BorderPart.InputControlCustom2:
          if (state == RenderContext.Disabled)
            return ActiveBorderColor;
          return this.PaletteColors[13];

        case BorderPart.ContextMenuSeparator:
          if (state == RenderContext.Disabled)
            return ActiveBorderColor;
          return HoverBorderColor;

        case BorderPart.ContextMenuItemSplit:
          if (state == RenderContext.Disabled)
            return ActiveBorderColor;
          return this.PaletteColors[85];

        case BorderPart.ContextMenuItemImage:
          if (state == RenderContext.Disabled)
            return ActiveBorderColor;
          return this.PaletteColors[192];

        // ControlClient, ControlAlternate, the group box kinds and ControlRibbon ignore state
        // entirely and always return their single named color.
        case BorderPart.ControlClient:
          return FocusColor;

        case BorderPart.ControlAlternate:
          return DisabledColor;

        case BorderPart.ControlGroupBox:
        case BorderPart.ControlCustom1:
          return ScrollTrackColor;

        // Tool tips and the ribbon app menu distinguish only Disabled and Pressed. Tracking,
        // checked and every other state fall through to ScrollTrackColor.
        case BorderPart.ControlToolTip:
        case BorderPart.ControlRibbonAppMenu:
          if (state == RenderContext.Disabled)
            return CornerColors[0];
          if (state == RenderContext.Pressed)
            return CornerColors[1];
          return ScrollTrackColor;

        case BorderPart.ControlRibbon:
          return ButtonBorderColor;

        // Form borders read index 179 when disabled and 178 otherwise.
        case BorderPart.FormMain:
        case BorderPart.FormCustom1:
        case BorderPart.FormCustom2:
          if (state == RenderContext.Disabled)
            return this.PaletteColors[179];
          return this.PaletteColors[178];

        case BorderPart.GridHeaderColumnCustom1:
        case BorderPart.GridHeaderRowCustom1:
        case BorderPart.GridDataCellCustom1:
          if (state == RenderContext.Disabled)
            return ActiveBorderColor;
          return this.PaletteColors[174];

        case BorderPart.HeaderCalendar:
          if (state == RenderContext.Disabled)
            return this.PaletteColors[45];
          return this.PaletteColors[44];

        // HeaderForm reads index 16 when disabled and 17 otherwise.
        case BorderPart.HeaderForm:
          if (state == RenderContext.Disabled)
            return this.PaletteColors[16];
          return this.PaletteColors[17];

        case BorderPart.SeparatorLowProfile:
        case BorderPart.SeparatorHighProfile:
        case BorderPart.SeparatorHighInternalProfile:
        case BorderPart.SeparatorCustom1:
        case BorderPart.TabLowProfile:
        case BorderPart.TabOneNote:
        case BorderPart.TabDock:
          // Separators and these tab kinds share a table. SeparatorHighInternalProfile returns
          // Color.Empty in the unchecked and disabled states, but it still gets index 13 when
          // checked.
          switch (state)
          {
            case RenderContext.Disabled:
              if (style == BorderPart.SeparatorHighInternalProfile)
                return Color.Empty;
              return ActiveBorderColor;
            case RenderContext.Normal:
            case RenderContext.Pressed:
            case RenderContext.Tracking:
              if (style == BorderPart.SeparatorHighInternalProfile)
                return Color.Empty;
              return this.PaletteColors[3];
            case RenderContext.CheckedNormal:
            case RenderContext.CheckedPressed:
            case RenderContext.CheckedTracking:
              return this.PaletteColors[13];
          }
          break;

        // This differs from TabStandardProfile below only in the checked states. Here all three
        // checked states return index 13. There, CheckedNormal returns index 3, and CheckedPressed
        // and CheckedTracking return CornerColors[2].
        case BorderPart.TabHighProfile:
          switch (state)
          {
            case RenderContext.Disabled:
              return ActiveBorderColor;
            case RenderContext.Normal:
              return this.PaletteColors[3];
            case RenderContext.Pressed:
            case RenderContext.Tracking:
              return CornerColors[2];
            case RenderContext.CheckedNormal:
            case RenderContext.CheckedPressed:
            case RenderContext.CheckedTracking:
              return this.PaletteColors[13];
          }
          break;

        case BorderPart.TabStandardProfile:
          switch (state)
          {
            case RenderContext.Disabled:
              return ActiveBorderColor;
            case RenderContext.Normal:
            case RenderContext.CheckedNormal:
              return this.PaletteColors[3];
            case RenderContext.Pressed:
            case RenderContext.Tracking:
            case RenderContext.CheckedPressed:
            case RenderContext.CheckedTracking:
              return CornerColors[2];
          }
          break;

        // Auto-hidden dock tabs and TabCustom1 read index 39 when disabled and 38 for every other
        // state.
        case BorderPart.TabDockAutoHidden:
        case BorderPart.TabCustom1:
          if (state == RenderContext.Disabled)
            return this.PaletteColors[39];
          return this.PaletteColors[38];

        // Reached for any element kind without a case above, before state is ever examined. The
        // message comes from ResourceStrings by numeric id.
        default:
          throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
      }

      // Reached only through a break from an inner state switch. That happens when a handled
      // element kind meets a state its table does not list.
      throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
    }
  }
}
