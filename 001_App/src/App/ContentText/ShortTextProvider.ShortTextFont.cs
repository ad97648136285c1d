/*
 * Answers short-text styling queries for each content kind: two image-color overrides and two font
 * overrides of ColorTableBase. Both color methods return Color.Empty for every kind they list and
 * throw ArgumentOutOfRangeException for any other value, so they give no image color but still
 * reject kinds they do not know. GetContentShortTextFont maps each kind to one of the class's font
 * fields, and for one group of kinds it also picks by render context. GetContentShortTextNewFont
 * calls DefineFonts and then runs that same lookup, so both font methods read the same fields.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using ContentModel2;
using Resources2;
using Styling4;
using Rendering4;
using Utilities;

namespace App.ContentText
{
  public partial class ShortTextProvider : ColorTableBase
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override Color GetContentImageColorTo(
      ContentKind kind,
      RenderContext context)
    {
      // When this check on the context is true, the method returns Color.Empty at once, before the
      // kind is looked at, so even a kind outside the switch does not throw.
      if (NVY7aCIa10GfTk2dpimK(context))
        return Color.Empty;

      // Every case below falls through to a single Color.Empty return. The list only decides which
      // kinds are accepted: a value that is not listed reaches the default branch and throws.
      switch (kind)
      {
        case ContentKind.HeaderColumn:
        case ContentKind.HeaderColumnSheet:
        case ContentKind.HeaderColumnCustom:
        case ContentKind.HeaderRow:
        case ContentKind.HeaderRowSheet:
        case ContentKind.DayCell:
        case ContentKind.DataCell:
        case ContentKind.DataCellSheet:
        case ContentKind.DataCellBold:
        case ContentKind.DataCellBoldSheet:
        case ContentKind.CodeCell:
        case ContentKind.TabStrip:
        case ContentKind.TabStripAlt:
        case ContentKind.TabStripCustom:
        case ContentKind.TabStripLow:
        case ContentKind.TabStripCaption:
        case ContentKind.DockTab:
        case ContentKind.DockTabAlt:
        case ContentKind.DockTabCustom:
        case ContentKind.ItemBold:
        case ContentKind.ItemSmall:
        case ContentKind.ItemSmallAlt:
        case ContentKind.ItemBoldAlt:
        case ContentKind.ItemSmallCustom:
        case ContentKind.NumberField:
        case ContentKind.NumberFieldAlt:
        case ContentKind.NumberFieldCustom:
        case ContentKind.NumberSpin:
        case ContentKind.NumberSpinAlt:
        case ContentKind.NumberTrack:
        case ContentKind.NumberTrackAlt:
        case ContentKind.NumberCell:
        case ContentKind.NumberCellAlt:
        case ContentKind.PanelCaption:
        case ContentKind.PanelNote:
        case ContentKind.PanelNoteAlt:
        case ContentKind.PanelNoteCustom:
        case ContentKind.PageHeader:
        case ContentKind.CounterLabel:
        case ContentKind.FormCaption:
        case ContentKind.FormCaptionAlt:
        case ContentKind.LabelSmall:
        case ContentKind.LabelCaption:
        case ContentKind.LabelSmallAlt:
        case ContentKind.LabelCaptionAlt:
        case ContentKind.LabelHint:
        case ContentKind.LabelHintAlt:
        // Some kinds are written as numeric casts of ContentKind, and these numbers also appear in
        // the other switches. A new kind has to be added to all three switches, or it throws in
        // each one that leaves it out.
        case (ContentModel2.ContentKind)47:
        case (ContentModel2.ContentKind)48:
        case ContentKind.ToolTipAlt:
        case ContentKind.StatusText:
        case ContentKind.StatusTextAlt:
        case (ContentModel2.ContentKind)52:
        case (ContentModel2.ContentKind)53:
        case ContentKind.ButtonHeader:
        case (ContentModel2.ContentKind)55:
        case ContentKind.ButtonHeaderAlt:
        case ContentKind.ButtonHeaderCustom:
        case (ContentModel2.ContentKind)58:
        case (ContentModel2.ContentKind)59:
        case (ContentModel2.ContentKind)60:
        case ContentKind.ButtonNote:
        case ContentKind.ButtonNoteAlt:
        case ContentKind.ButtonNoteCustom:
          return Color.Empty;
        default:
          // The exception message comes from the resource table by numeric id, and all three
          // switches use the same id.
          throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override Color GetContentImageColorTransparent(
      ContentKind kind,
      RenderContext context)
    {
      // This method guards with ContextChecks.fFRIPu7DcVj, not with the helper the method above
      // uses. When it is true, Color.Empty is returned without any kind check.
      if (ContextChecks.fFRIPu7DcVj(context))
        return Color.Empty;

      // The accepted kinds are the same as in GetContentImageColorTo, and so is the result,
      // Color.Empty.
      switch (kind)
      {
        case ContentKind.HeaderColumn:
        case ContentKind.HeaderColumnSheet:
        case ContentKind.HeaderColumnCustom:
        case ContentKind.HeaderRow:
        case ContentKind.HeaderRowSheet:
        case ContentKind.DayCell:
        case ContentKind.DataCell:
        case ContentKind.DataCellSheet:
        case ContentKind.DataCellBold:
        case ContentKind.DataCellBoldSheet:
        case ContentKind.CodeCell:
        case ContentKind.TabStrip:
        case ContentKind.TabStripAlt:
        case ContentKind.TabStripCustom:
        case ContentKind.TabStripLow:
        case ContentKind.TabStripCaption:
        case ContentKind.DockTab:
        case ContentKind.DockTabAlt:
        case ContentKind.DockTabCustom:
        case ContentKind.ItemBold:
        case ContentKind.ItemSmall:
        case ContentKind.ItemSmallAlt:
        case ContentKind.ItemBoldAlt:
        case ContentKind.ItemSmallCustom:
        case ContentKind.NumberField:
        case ContentKind.NumberFieldAlt:
        case ContentKind.NumberFieldCustom:
        case ContentKind.NumberSpin:
        case ContentKind.NumberSpinAlt:
        case ContentKind.NumberTrack:
        case ContentKind.NumberTrackAlt:
        case ContentKind.NumberCell:
        case ContentKind.NumberCellAlt:
        case ContentKind.PanelCaption:
        case ContentKind.PanelNote:
        case ContentKind.PanelNoteAlt:
        case ContentKind.PanelNoteCustom:
        case ContentKind.PageHeader:
        case ContentKind.CounterLabel:
        case ContentKind.FormCaption:
        case ContentKind.FormCaptionAlt:
        case ContentKind.LabelSmall:
        case ContentKind.LabelCaption:
        case ContentKind.LabelSmallAlt:
        case ContentKind.LabelCaptionAlt:
        case ContentKind.LabelHint:
        case ContentKind.LabelHintAlt:
        case (ContentModel2.ContentKind)47:
        case (ContentModel2.ContentKind)48:
        case ContentKind.ToolTipAlt:
        case ContentKind.StatusText:
        case ContentKind.StatusTextAlt:
        case (ContentModel2.ContentKind)52:
        case (ContentModel2.ContentKind)53:
        case ContentKind.ButtonHeader:
        case (ContentModel2.ContentKind)55:
        case ContentKind.ButtonHeaderAlt:
        case ContentKind.ButtonHeaderCustom:
        case (ContentModel2.ContentKind)58:
        case (ContentModel2.ContentKind)59:
        case (ContentModel2.ContentKind)60:
        case ContentKind.ButtonNote:
        case ContentKind.ButtonNoteAlt:
        case ContentKind.ButtonNoteCustom:
          return Color.Empty;
        default:
          throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override Font GetContentShortTextFont(
      ContentKind kind,
      RenderContext context)
    {
      // This is the same context check as in GetContentImageColorTransparent. When it is true, the
      // kind is not validated and the method nearly always returns null.
      if (ContextChecks.fFRIPu7DcVj(context))
      {
        // This is the only exception to the null result. For example, BoldOverride with DayCell
        // gives compactFont here, while DayCell with a context that fails the check goes on to the
        // switch and gets captionFont.
        if (context == RenderContext.BoldOverride && kind == ContentKind.DayCell)
          return this.compactFont;
        // Callers must allow for a null font whenever the check above is true.
        return null;
      }

      switch (kind)
      {
        // PageHeader is the only kind that gets headerFont.
        case ContentKind.PageHeader:
          return this.headerFont;
        case ContentKind.TabStripCaption:
        case ContentKind.PanelCaption:
        case ContentKind.FormCaption:
        case ContentKind.FormCaptionAlt:
        case ContentKind.LabelCaption:
        case ContentKind.LabelCaptionAlt:
          // Caption kinds, including TabStripCaption, share captionBoldFont rather than the
          // baseFont used by the other tab-strip kinds.
          return this.captionBoldFont;
        case ContentKind.ItemBold:
        // Kind 47 is grouped with ItemBold, and ItemBoldAlt further down also returns boldFont. So
        // three kinds share that field, while the ButtonHeader kinds use boldFont2.
        case (ContentModel2.ContentKind)47:
          return this.boldFont;
        case ContentKind.ItemSmall:
        case ContentKind.ItemSmallAlt:
        case ContentKind.ItemSmallCustom:
        case ContentKind.PanelNote:
        case ContentKind.PanelNoteAlt:
        case ContentKind.PanelNoteCustom:
        case ContentKind.LabelSmall:
        case ContentKind.LabelSmallAlt:
        case ContentKind.LabelHint:
        case ContentKind.LabelHintAlt:
        // Kind 48 belongs to the group of small, note, hint and status kinds that all return
        // uwarCiQbUbO.
        case (ContentModel2.ContentKind)48:
        case ContentKind.ToolTipAlt:
        case ContentKind.StatusText:
        case ContentKind.StatusTextAlt:
        case ContentKind.ButtonNote:
        case ContentKind.ButtonNoteAlt:
        case ContentKind.ButtonNoteCustom:
          return this.uwarCiQbUbO;
        case ContentKind.ItemBoldAlt:
          return this.boldFont;
        case ContentKind.ButtonHeader:
        case ContentKind.ButtonHeaderAlt:
        case ContentKind.ButtonHeaderCustom:
          return this.boldFont2;
        // In this group the font depends on the context as well as the kind.
        case (ContentModel2.ContentKind)52:
        case (ContentModel2.ContentKind)53:
        case (ContentModel2.ContentKind)55:
        case (ContentModel2.ContentKind)58:
        case (ContentModel2.ContentKind)59:
        case (ContentModel2.ContentKind)60:
          // For example, kind 52 with Pressed returns italicFont, while kind 52 with any context
          // not listed here returns boldFont2.
          switch (context)
          {
            case RenderContext.Normal:
            case RenderContext.Pressed:
            case RenderContext.CheckedHot:
              return this.italicFont;
            default:
              return this.boldFont2;
          }
        // Header, plain data-cell, tab-strip and dock-tab kinds all share baseFont. The bold
        // data-cell pair below differs from them only by using baseBoldFont.
        case ContentKind.HeaderColumn:
        case ContentKind.HeaderColumnSheet:
        case ContentKind.HeaderColumnCustom:
        case ContentKind.HeaderRow:
        case ContentKind.HeaderRowSheet:
        case ContentKind.DataCell:
        case ContentKind.DataCellSheet:
        case ContentKind.TabStrip:
        case ContentKind.TabStripAlt:
        case ContentKind.TabStripCustom:
        case ContentKind.TabStripLow:
        case ContentKind.DockTab:
        case ContentKind.DockTabAlt:
        case ContentKind.DockTabCustom:
          return this.baseFont;
        case ContentKind.DataCellBold:
        case ContentKind.DataCellBoldSheet:
          return this.baseBoldFont;
        case ContentKind.CodeCell:
          return this.codeFont;
        // All numeric input and display kinds, together with CounterLabel, share numberFont.
        case ContentKind.NumberField:
        case ContentKind.NumberFieldAlt:
        case ContentKind.NumberFieldCustom:
        case ContentKind.NumberSpin:
        case ContentKind.NumberSpinAlt:
        case ContentKind.NumberTrack:
        case ContentKind.NumberTrackAlt:
        case ContentKind.NumberCell:
        case ContentKind.NumberCellAlt:
        case ContentKind.CounterLabel:
          return this.numberFont;
        // DayCell reaches this branch only when the context check above was false. Otherwise it
        // was already handled in the early return.
        case ContentKind.DayCell:
          return this.captionFont;
        // Every kind accepted by the color switches has a branch here, so only values those
        // switches also reject end up in the default case.
        default:
          throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override Font GetContentShortTextNewFont(
      ContentKind kind,
      RenderContext context)
    {
      // DefineFonts runs before the lookup on every call, so the lookup reads the font fields
      // after that call. GetContentShortTextFont by itself never calls it. The result, including
      // null and the exception, is whatever the lookup returns or throws.
      this.DefineFonts();
      return this.GetContentShortTextFont(kind, context);
    }
  }
}
