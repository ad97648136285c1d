/*
 * Supplies, for each content kind, the short-text trimming mode and the horizontal and vertical
 * placement this ribbon color table uses, by overriding three lookups of
 * Rendering4.ColorTableBase. Each lookup first passes the render context to a check, and when that
 * check returns true it answers NotSet without looking at the kind. Otherwise a switch maps the
 * kind to a fixed value. Any kind not named in that switch reaches an ArgumentOutOfRangeException
 * whose message is loaded from Resources2.ResourceStrings. The three methods share no state, so
 * they can be called in any order, and each result depends only on its two arguments.
 */
using System;
using System.Runtime.CompilerServices;

namespace App.Borders
{
    public partial class RibbonColorTable : Rendering4.ColorTableBase
    { 
        /// <summary>
        /// NoInlining keeps the JIT from folding this body into its callers, so the override always
        /// runs as its own call and keeps its own frame in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override TextTrimming.TrimResult GetContentShortTextTrim(ContentModel2.ContentKind contentKind, Styling4.RenderContext context)
        {
            // The context check runs before the kind is examined, so a context it flags yields
            // NotSet even for a kind that would otherwise reach the exception at the end.
            if (Utilities.ContextChecks.fFRIPu7DcVj(context))
            {
                // NotSet is returned in place of any trimming mode, so the caller sees this value
                // only through the context check and never through the switch.
                return TextTrimming.TrimResult.NotSet;
            }

            // Every kind listed shares one outcome, so the switch only separates the kinds it
            // names from values it does not name, which are rejected rather than given a default.
            // Example: WebEntity and CardPaperEntity both return EllipsisCharacter, even though
            // the alignment lookups below treat them differently.
            switch (contentKind)
            {
                case ContentModel2.ContentKind.GroupEntity:
                case ContentModel2.ContentKind.PageEntity:
                case ContentModel2.ContentKind.BackgroundEntity:
                case ContentModel2.ContentKind.HeaderEntity:
                case ContentModel2.ContentKind.FooterEntity:
                case ContentModel2.ContentKind.CommentEntity:
                case ContentModel2.ContentKind.LinkEntity:
                case ContentModel2.ContentKind.ButtonEntity:
                case ContentModel2.ContentKind.XPDEditText:
                case ContentModel2.ContentKind.HTXPDEditText:
                case ContentModel2.ContentKind.CheckBoxEntity:
                case ContentModel2.ContentKind.ComboBoxEntity:
                case ContentModel2.ContentKind.SXPDEditText:
                case ContentModel2.ContentKind.ListBoxEntity:
                case ContentModel2.ContentKind.RadioEntity:
                case ContentModel2.ContentKind.OOXLJSEditText:
                case ContentModel2.ContentKind.SliderEntity:
                case ContentModel2.ContentKind.TimerEntity:
                case ContentModel2.ContentKind.CounterEntity:
                case ContentModel2.ContentKind.TabEntity:
                case ContentModel2.ContentKind.ChartEntity:
                case ContentModel2.ContentKind.FreeLine:
                case ContentModel2.ContentKind.TabEntityPage:
                case ContentModel2.ContentKind.WebEntity:
                case ContentModel2.ContentKind.PluginEntity:
                case ContentModel2.ContentKind.Unknown:
                case ContentModel2.ContentKind.FormulaEntity:
                case ContentModel2.ContentKind.LXPDEditText:
                case ContentModel2.ContentKind.WebViewListEntity:
                case ContentModel2.ContentKind.FormFieldEntity:
                case ContentModel2.ContentKind.ArrowEntity:
                case ContentModel2.ContentKind.SvgEntity:
                case ContentModel2.ContentKind.StickEntity:
                case ContentModel2.ContentKind.AudioEntity:
                case ContentModel2.ContentKind.VideoEntity:
                case ContentModel2.ContentKind.ImageForeignEntity:
                case ContentModel2.ContentKind.TextEntity:
                case ContentModel2.ContentKind.VisualLine:
                case ContentModel2.ContentKind.OleEntity:
                case ContentModel2.ContentKind.CurveLine:
                case ContentModel2.ContentKind.ContentShapeHead:
                case ContentModel2.ContentKind.Shape:
                case ContentModel2.ContentKind.Line:
                case ContentModel2.ContentKind.ImageEntity:
                case ContentModel2.ContentKind.MathEntity:
                case ContentModel2.ContentKind.HandWrittenEntity:
                case ContentModel2.ContentKind.QrCodeEntity:
                case ContentModel2.ContentKind.CardPaperEntity:
                case ContentModel2.ContentKind.FormEntity:
                case ContentModel2.ContentKind.LineEntity:
                case ContentModel2.ContentKind.ArrowLabelEntity:
                case ContentModel2.ContentKind.CalendarEntity:
                case ContentModel2.ContentKind.MapEntity:
                case ContentModel2.ContentKind.BarcodeEntity:
                case ContentModel2.ContentKind.SignatureEntity:
                case ContentModel2.ContentKind.StampEntity:
                case ContentModel2.ContentKind.WatermarkEntity:
                case ContentModel2.ContentKind.NoteEntity:
                case ContentModel2.ContentKind.CalloutEntity:
                case ContentModel2.ContentKind.ConnectorEntity:
                case ContentModel2.ContentKind.PolygonEntity:
                case ContentModel2.ContentKind.EllipseEntity:
                case ContentModel2.ContentKind.RectangleEntity:
                case ContentModel2.ContentKind.PathEntity:
                    {
                        // EllipsisCharacter is the only trimming mode this table returns. Any
                        // per-kind difference comes from the two alignment lookups below.
                        return TextTrimming.TrimResult.EllipsisCharacter;
                    }
            }

            // This line is reached only when the kind matches no case, for example a value cast
            // from an integer outside the listed members. The message is looked up by numeric id
            // while the exception is being built.
            throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Layout2.ShortTextResult GetContentShortTextH(ContentModel2.ContentKind contentKind, Styling4.RenderContext context)
        {
            // This is the same context check as in the trimming lookup. A true result returns
            // NotSet before the horizontal mapping is consulted.
            if (Utilities.ContextChecks.fFRIPu7DcVj(context))
            {
                return Layout2.ShortTextResult.NotSet;
            }

            // Horizontal placement sorts the kinds into three groups: Near, Center and Far. Worked
            // example: XPDEditText returns Near while LXPDEditText returns Center, and
            // CalendarEntity returns Near while MapEntity returns Center. Moving a kind between
            // case groups changes only its horizontal placement, because the trimming and vertical
            // lookups map it on their own.
            switch (contentKind)
            {
                // Near covers the edit texts other than LXPDEditText, together with tabs, charts,
                // lines, shapes, media, images, math, handwriting, QR codes, CardPaperEntity,
                // forms, arrow labels and calendars.
                case ContentModel2.ContentKind.XPDEditText:
                case ContentModel2.ContentKind.HTXPDEditText:
                case ContentModel2.ContentKind.SXPDEditText:
                case ContentModel2.ContentKind.OOXLJSEditText:
                case ContentModel2.ContentKind.TabEntity:
                case ContentModel2.ContentKind.ChartEntity:
                case ContentModel2.ContentKind.FreeLine:
                case ContentModel2.ContentKind.TabEntityPage:
                case ContentModel2.ContentKind.PluginEntity:
                case ContentModel2.ContentKind.Unknown:
                case ContentModel2.ContentKind.FormulaEntity:
                case ContentModel2.ContentKind.WebViewListEntity:
                case ContentModel2.ContentKind.FormFieldEntity:
                case ContentModel2.ContentKind.ArrowEntity:
                case ContentModel2.ContentKind.SvgEntity:
                case ContentModel2.ContentKind.StickEntity:
                case ContentModel2.ContentKind.AudioEntity:
                case ContentModel2.ContentKind.VideoEntity:
                case ContentModel2.ContentKind.ImageForeignEntity:
                case ContentModel2.ContentKind.TextEntity:
                case ContentModel2.ContentKind.VisualLine:
                case ContentModel2.ContentKind.CurveLine:
                case ContentModel2.ContentKind.ContentShapeHead:
                case ContentModel2.ContentKind.Shape:
                case ContentModel2.ContentKind.Line:
                case ContentModel2.ContentKind.ImageEntity:
                case ContentModel2.ContentKind.MathEntity:
                case ContentModel2.ContentKind.HandWrittenEntity:
                case ContentModel2.ContentKind.QrCodeEntity:
                case ContentModel2.ContentKind.CardPaperEntity:
                case ContentModel2.ContentKind.FormEntity:
                case ContentModel2.ContentKind.LineEntity:
                case ContentModel2.ContentKind.ArrowLabelEntity:
                case ContentModel2.ContentKind.CalendarEntity:
                    {
                        return Layout2.ShortTextResult.Near;
                    }
                // Center covers LXPDEditText and OleEntity, the kinds from GroupEntity through
                // ButtonEntity, the controls from CheckBoxEntity through CounterEntity, and
                // MapEntity through PathEntity. Of these, the shape kinds such as PolygonEntity
                // and RectangleEntity come after the Near group's Shape and Line in this mapping.
                case ContentModel2.ContentKind.LXPDEditText:
                case ContentModel2.ContentKind.OleEntity:
                case ContentModel2.ContentKind.GroupEntity:
                case ContentModel2.ContentKind.PageEntity:
                case ContentModel2.ContentKind.BackgroundEntity:
                case ContentModel2.ContentKind.HeaderEntity:
                case ContentModel2.ContentKind.FooterEntity:
                case ContentModel2.ContentKind.CommentEntity:
                case ContentModel2.ContentKind.LinkEntity:
                case ContentModel2.ContentKind.ButtonEntity:
                case ContentModel2.ContentKind.CheckBoxEntity:
                case ContentModel2.ContentKind.ComboBoxEntity:
                case ContentModel2.ContentKind.ListBoxEntity:
                case ContentModel2.ContentKind.RadioEntity:
                case ContentModel2.ContentKind.SliderEntity:
                case ContentModel2.ContentKind.TimerEntity:
                case ContentModel2.ContentKind.CounterEntity:
                case ContentModel2.ContentKind.MapEntity:
                case ContentModel2.ContentKind.BarcodeEntity:
                case ContentModel2.ContentKind.SignatureEntity:
                case ContentModel2.ContentKind.StampEntity:
                case ContentModel2.ContentKind.WatermarkEntity:
                case ContentModel2.ContentKind.NoteEntity:
                case ContentModel2.ContentKind.CalloutEntity:
                case ContentModel2.ContentKind.ConnectorEntity:
                case ContentModel2.ContentKind.PolygonEntity:
                case ContentModel2.ContentKind.EllipseEntity:
                case ContentModel2.ContentKind.RectangleEntity:
                case ContentModel2.ContentKind.PathEntity:
                    {
                        return Layout2.ShortTextResult.Center;
                    }
                // WebEntity is the only kind answered with Far. The trimming lookup and the
                // vertical lookup both treat it like most other kinds, so its result here is its
                // only distinct value.
                case ContentModel2.ContentKind.WebEntity:
                    {
                        return Layout2.ShortTextResult.Far;
                    }
            }

            // As in the trimming lookup, only a kind outside every case group above reaches this
            // line. Adding a new kind to the enumeration without adding a case here makes this
            // method throw for that kind.
            throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Layout2.ShortTextResult GetContentShortTextV(ContentModel2.ContentKind contentKind, Styling4.RenderContext context)
        {
            // Unlike the two lookups above, this one tests the context with the class's own
            // Lp6YiPINmq9QTfrJJ8s7 rather than ContextChecks.fFRIPu7DcVj. A true result still
            // returns NotSet before the kind is examined.
            if (Lp6YiPINmq9QTfrJJ8s7(context))
            {
                return Layout2.ShortTextResult.NotSet;
            }

            // Vertical placement is Center for every listed kind except CardPaperEntity. Worked
            // example: across the trimming, horizontal and vertical lookups, WebEntity gives
            // EllipsisCharacter, Far and Center, while CardPaperEntity gives EllipsisCharacter,
            // Near and Near.
            switch (contentKind)
            {
                case ContentModel2.ContentKind.GroupEntity:
                case ContentModel2.ContentKind.PageEntity:
                case ContentModel2.ContentKind.BackgroundEntity:
                case ContentModel2.ContentKind.HeaderEntity:
                case ContentModel2.ContentKind.FooterEntity:
                case ContentModel2.ContentKind.CommentEntity:
                case ContentModel2.ContentKind.LinkEntity:
                case ContentModel2.ContentKind.ButtonEntity:
                case ContentModel2.ContentKind.XPDEditText:
                case ContentModel2.ContentKind.HTXPDEditText:
                case ContentModel2.ContentKind.CheckBoxEntity:
                case ContentModel2.ContentKind.ComboBoxEntity:
                case ContentModel2.ContentKind.SXPDEditText:
                case ContentModel2.ContentKind.ListBoxEntity:
                case ContentModel2.ContentKind.RadioEntity:
                case ContentModel2.ContentKind.OOXLJSEditText:
                case ContentModel2.ContentKind.SliderEntity:
                case ContentModel2.ContentKind.TimerEntity:
                case ContentModel2.ContentKind.CounterEntity:
                case ContentModel2.ContentKind.TabEntity:
                case ContentModel2.ContentKind.ChartEntity:
                case ContentModel2.ContentKind.FreeLine:
                case ContentModel2.ContentKind.TabEntityPage:
                case ContentModel2.ContentKind.WebEntity:
                case ContentModel2.ContentKind.PluginEntity:
                case ContentModel2.ContentKind.Unknown:
                case ContentModel2.ContentKind.FormulaEntity:
                case ContentModel2.ContentKind.LXPDEditText:
                case ContentModel2.ContentKind.WebViewListEntity:
                case ContentModel2.ContentKind.FormFieldEntity:
                case ContentModel2.ContentKind.ArrowEntity:
                case ContentModel2.ContentKind.SvgEntity:
                case ContentModel2.ContentKind.StickEntity:
                case ContentModel2.ContentKind.AudioEntity:
                case ContentModel2.ContentKind.VideoEntity:
                case ContentModel2.ContentKind.ImageForeignEntity:
                case ContentModel2.ContentKind.TextEntity:
                case ContentModel2.ContentKind.VisualLine:
                case ContentModel2.ContentKind.OleEntity:
                case ContentModel2.ContentKind.CurveLine:
                case ContentModel2.ContentKind.ContentShapeHead:
                case ContentModel2.ContentKind.Shape:
                case ContentModel2.ContentKind.Line:
                case ContentModel2.ContentKind.ImageEntity:
                case ContentModel2.ContentKind.MathEntity:
                case ContentModel2.ContentKind.HandWrittenEntity:
                case ContentModel2.ContentKind.QrCodeEntity:
                case ContentModel2.ContentKind.FormEntity:
                case ContentModel2.ContentKind.LineEntity:
                case ContentModel2.ContentKind.ArrowLabelEntity:
                case ContentModel2.ContentKind.CalendarEntity:
                case ContentModel2.ContentKind.MapEntity:
                case ContentModel2.ContentKind.BarcodeEntity:
                case ContentModel2.ContentKind.SignatureEntity:
                case ContentModel2.ContentKind.StampEntity:
                case ContentModel2.ContentKind.WatermarkEntity:
                case ContentModel2.ContentKind.NoteEntity:
                case ContentModel2.ContentKind.CalloutEntity:
                case ContentModel2.ContentKind.ConnectorEntity:
                case ContentModel2.ContentKind.PolygonEntity:
                case ContentModel2.ContentKind.EllipseEntity:
                case ContentModel2.ContentKind.RectangleEntity:
                case ContentModel2.ContentKind.PathEntity:
                    {
                        // The kinds that are Near or Far horizontally are mostly Center here. For
                        // example, TextEntity gives Near horizontally but Center vertically, so
                        // its short text is placed differently on each axis.
                        return Layout2.ShortTextResult.Center;
                    }
                // CardPaperEntity is the single kind placed Near vertically. Because the
                // horizontal lookup also answers Near for it, it is Near on both axes.
                case ContentModel2.ContentKind.CardPaperEntity:
                    {
                        return Layout2.ShortTextResult.Near;
                    }
            }

            // This throw is reached for any kind not named above, with the same resource id as the
            // other two lookups. A kind missing from this switch but present in the other two
            // therefore fails here alone.
            throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
        }
    }
}
