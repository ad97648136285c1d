/*
 * Supplies, as overrides on BackgroundStyleProvider, the transparent and target colors for content
 * images and the font for short content text, each picked from a ContentKind and a RenderContext.
 * Every lookup first passes the state to ContextChecks.fFRIPu7DcVj and, when that returns true,
 * answers before the kind is examined. Otherwise a switch over the kind decides: both image-color
 * methods give Color.Empty for every accepted kind, while the font method maps groups of kinds to
 * the provider's font members. A kind outside the accepted set raises ArgumentOutOfRangeException.
 * GetContentShortTextNewFont runs DefineFonts first and then does the same font lookup.
 */
namespace RibbonRendering
{
    using System;
    using System.Drawing;
    using ContentModel2;
    using Rendering4;
    using Resources2;
    using Styling4;
    using Utilities;

    /// <summary>
    /// 提供内容的字体和图像颜色
    /// </summary>
    public partial class BackgroundStyleProvider : ColorTableBase
    {
        /// <summary>
        /// 获取内容图像的透明颜色
        /// </summary>
        /// <param name="element">内容类型</param>
        /// <param name="elementState">状态</param>
        /// <returns>颜色</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Color GetContentImageColorTransparent(ContentKind element, RenderContext elementState)
        {
            // This test runs before the switch, so when it returns true the method returns
            // Color.Empty even for a kind the switch would reject. No exception is thrown in that
            // case.
            if (ContextChecks.fFRIPu7DcVj(elementState))
                return Color.Empty;
            // Every listed kind, named or given only by its numeric value, falls through to the
            // same Color.Empty result. The switch therefore does not vary the color. It only
            // separates accepted kinds from values that must throw.
            switch (element)
            {
                case ContentKind.LabelNormal:
                case ContentKind.LabelBold:
                case ContentKind.LabelItalic:
                case ContentKind.LabelTitle:
                case (ContentModel2.ContentKind)4:
                case ContentKind.LabelNote:
                case (ContentModel2.ContentKind)6:
                case (ContentModel2.ContentKind)7:
                case (ContentModel2.ContentKind)8:
                case (ContentModel2.ContentKind)9:
                case (ContentModel2.ContentKind)10:
                case (ContentModel2.ContentKind)11:
                case (ContentModel2.ContentKind)12:
                case (ContentModel2.ContentKind)13:
                case (ContentModel2.ContentKind)14:
                case ContentKind.LabelButton:
                case (ContentModel2.ContentKind)16:
                case ContentKind.LabelAlternate:
                case ContentKind.LabelCommand:
                case ContentKind.GridHeaderColumn:
                case ContentKind.GridHeaderRow:
                case ContentKind.GridDataCell:
                case ContentKind.GridHeaderCustom:
                case ContentKind.GridDataCustom:
                case (ContentModel2.ContentKind)24:
                case (ContentModel2.ContentKind)25:
                case (ContentModel2.ContentKind)26:
                case (ContentModel2.ContentKind)27:
                case (ContentModel2.ContentKind)28:
                case (ContentModel2.ContentKind)29:
                case (ContentModel2.ContentKind)30:
                case (ContentModel2.ContentKind)31:
                case ContentKind.HeaderCustom3:
                case ContentKind.ButtonStandalone:
                case (ContentModel2.ContentKind)34:
                case ContentKind.ButtonAlternate:
                case (ContentModel2.ContentKind)36:
                case ContentKind.HeaderCaption:
                case ContentKind.HeaderSmall:
                case (ContentModel2.ContentKind)39:
                case ContentKind.ButtonNavigator:
                case (ContentModel2.ContentKind)41:
                case (ContentModel2.ContentKind)42:
                case (ContentModel2.ContentKind)43:
                case (ContentModel2.ContentKind)44:
                case (ContentModel2.ContentKind)45:
                case (ContentModel2.ContentKind)46:
                case ContentKind.GridHeaderSheet:
                case (ContentModel2.ContentKind)48:
                case (ContentModel2.ContentKind)49:
                case (ContentModel2.ContentKind)50:
                case (ContentModel2.ContentKind)51:
                case (ContentModel2.ContentKind)52:
                case (ContentModel2.ContentKind)53:
                case (ContentModel2.ContentKind)54:
                case (ContentModel2.ContentKind)55:
                case (ContentModel2.ContentKind)56:
                case (ContentModel2.ContentKind)57:
                case (ContentModel2.ContentKind)58:
                case (ContentModel2.ContentKind)59:
                case (ContentModel2.ContentKind)60:
                case (ContentModel2.ContentKind)61:
                case (ContentModel2.ContentKind)62:
                case (ContentModel2.ContentKind)63:
                    {
                        return Color.Empty;
                    }
            }
            // Reached only for a kind the switch does not list. A ContentKind cast from an
            // unlisted integer lands here, and the exception message comes from the resource
            // lookup.
            throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
        }

        /// <summary>
        /// 获取内容图像的目标颜色
        /// </summary>
        /// <param name="element">内容类型</param>
        /// <param name="elementState">状态</param>
        /// <returns>颜色</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Color GetContentImageColorTo(ContentKind element, RenderContext elementState)
        {
            // Same early exit as the transparent-color lookup. With a true result the method
            // returns Color.Empty whatever the kind is.
            if (ContextChecks.fFRIPu7DcVj(elementState))
                return Color.Empty;
            // This accepts exactly the same kinds as the transparent-color lookup, and each of
            // them gives Color.Empty. Across both methods the only outcomes are Color.Empty or the
            // exception, so callers must be ready for an empty color.
            switch (element)
            {
                case ContentKind.LabelNormal:
                case ContentKind.LabelBold:
                case ContentKind.LabelItalic:
                case ContentKind.LabelTitle:
                case (ContentModel2.ContentKind)4:
                case ContentKind.LabelNote:
                case (ContentModel2.ContentKind)6:
                case (ContentModel2.ContentKind)7:
                case (ContentModel2.ContentKind)8:
                case (ContentModel2.ContentKind)9:
                case (ContentModel2.ContentKind)10:
                case (ContentModel2.ContentKind)11:
                case (ContentModel2.ContentKind)12:
                case (ContentModel2.ContentKind)13:
                case (ContentModel2.ContentKind)14:
                case ContentKind.LabelButton:
                case (ContentModel2.ContentKind)16:
                case ContentKind.LabelAlternate:
                case ContentKind.LabelCommand:
                case ContentKind.GridHeaderColumn:
                case ContentKind.GridHeaderRow:
                case ContentKind.GridDataCell:
                case ContentKind.GridHeaderCustom:
                case ContentKind.GridDataCustom:
                case (ContentModel2.ContentKind)24:
                case (ContentModel2.ContentKind)25:
                case (ContentModel2.ContentKind)26:
                case (ContentModel2.ContentKind)27:
                case (ContentModel2.ContentKind)28:
                case (ContentModel2.ContentKind)29:
                case (ContentModel2.ContentKind)30:
                case (ContentModel2.ContentKind)31:
                case ContentKind.HeaderCustom3:
                case ContentKind.ButtonStandalone:
                case (ContentModel2.ContentKind)34:
                case ContentKind.ButtonAlternate:
                case (ContentModel2.ContentKind)36:
                case ContentKind.HeaderCaption:
                case ContentKind.HeaderSmall:
                case (ContentModel2.ContentKind)39:
                case ContentKind.ButtonNavigator:
                case (ContentModel2.ContentKind)41:
                case (ContentModel2.ContentKind)42:
                case (ContentModel2.ContentKind)43:
                case (ContentModel2.ContentKind)44:
                case (ContentModel2.ContentKind)45:
                case (ContentModel2.ContentKind)46:
                case ContentKind.GridHeaderSheet:
                case (ContentModel2.ContentKind)48:
                case (ContentModel2.ContentKind)49:
                case (ContentModel2.ContentKind)50:
                case (ContentModel2.ContentKind)51:
                case (ContentModel2.ContentKind)52:
                case (ContentModel2.ContentKind)53:
                case (ContentModel2.ContentKind)54:
                case (ContentModel2.ContentKind)55:
                case (ContentModel2.ContentKind)56:
                case (ContentModel2.ContentKind)57:
                case (ContentModel2.ContentKind)58:
                case (ContentModel2.ContentKind)59:
                case (ContentModel2.ContentKind)60:
                case (ContentModel2.ContentKind)61:
                case (ContentModel2.ContentKind)62:
                case (ContentModel2.ContentKind)63:
                    {
                        return Color.Empty;
                    }
            }
            // Thrown for any kind not listed above, with the same resource message as the
            // transparent-color lookup.
            throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
        }

        /// <summary>
        /// 获取内容短文本的字体
        /// </summary>
        /// <param name="element">内容类型</param>
        /// <param name="elementState">状态</param>
        /// <returns>字体</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Font GetContentShortTextFont(ContentKind element, RenderContext elementState)
        {
            // When this returns true the kind is not validated at all. An unlisted kind returns
            // null here rather than throwing, unlike the switch below.
            if (ContextChecks.fFRIPu7DcVj(elementState))
            {
                // Both conditions must hold. For example, LabelNote under LinkVisitedOverride
                // gives SpecialFont when this branch is taken, but NoteFont when the check returns
                // false for that state and the switch handles it.
                if (elementState == RenderContext.LinkVisitedOverride && element == ContentKind.LabelNote)
                    return SpecialFont;
                // Any other kind or state on this path yields no font, so callers of this method
                // must handle a null result.
                return null;
            }
            // This switch accepts the same set of kinds as the two color lookups, but splits them
            // into font groups. Each case returns a font member of this provider, so the result
            // can differ only if those members are redefined, as the method below does.
            switch (element)
            {
                // These kinds share HeaderFont with HeaderCustom3 and HeaderSmall. HeaderCaption
                // is kept apart below so it can use CaptionFont.
                case (ContentModel2.ContentKind)24:
                case (ContentModel2.ContentKind)25:
                case (ContentModel2.ContentKind)26:
                case (ContentModel2.ContentKind)27:
                case (ContentModel2.ContentKind)28:
                case (ContentModel2.ContentKind)29:
                case (ContentModel2.ContentKind)30:
                case (ContentModel2.ContentKind)31:
                case ContentKind.HeaderCustom3:
                case ContentKind.HeaderSmall:
                    {
                        return HeaderFont;
                    }
                case ContentKind.HeaderCaption:
                    {
                        return CaptionFont;
                    }
                // LabelButton is grouped with the button kinds, so it gets ButtonFont rather than
                // the LabelFont that the other label kinds receive further down.
                case ContentKind.LabelButton:
                case ContentKind.ButtonStandalone:
                case (ContentModel2.ContentKind)39:
                case ContentKind.ButtonNavigator:
                case (ContentModel2.ContentKind)42:
                case (ContentModel2.ContentKind)44:
                    {
                        return ButtonFont;
                    }
                // The column, row and sheet grid headers share fZSImebVec6. GridHeaderCustom
                // returns the same member in its own case below.
                case ContentKind.GridHeaderColumn:
                case ContentKind.GridHeaderRow:
                case ContentKind.GridHeaderSheet:
                    {
                        return fZSImebVec6;
                    }
                // Grid data kinds and the listed button-range values share BodyFont. This
                // separates them from the grid headers above, which use fZSImebVec6.
                case ContentKind.GridDataCell:
                case ContentKind.GridDataCustom:
                case (ContentModel2.ContentKind)34:
                case ContentKind.ButtonAlternate:
                case (ContentModel2.ContentKind)36:
                case (ContentModel2.ContentKind)41:
                case (ContentModel2.ContentKind)43:
                case (ContentModel2.ContentKind)45:
                case (ContentModel2.ContentKind)46:
                case (ContentModel2.ContentKind)48:
                case (ContentModel2.ContentKind)49:
                case (ContentModel2.ContentKind)50:
                case (ContentModel2.ContentKind)51:
                case (ContentModel2.ContentKind)61:
                case (ContentModel2.ContentKind)62:
                case (ContentModel2.ContentKind)63:
                    {
                        return BodyFont;
                    }
                // This is a separate case, but its result is the same member as for the other grid
                // headers.
                case ContentKind.GridHeaderCustom:
                    {
                        return fZSImebVec6;
                    }
                // These three kinds always get SmallFont. Their neighbours in the case below get
                // SmallFont only when they are not in a checked state.
                case (ContentModel2.ContentKind)54:
                case (ContentModel2.ContentKind)56:
                case (ContentModel2.ContentKind)57:
                    {
                        return SmallFont;
                    }
                // For these kinds the state also decides the font. For example, kind 53 under
                // CheckedPressed gives ItalicFont, while kind 53 under any state not listed below
                // gives SmallFont.
                case (ContentModel2.ContentKind)52:
                case (ContentModel2.ContentKind)53:
                case (ContentModel2.ContentKind)55:
                case (ContentModel2.ContentKind)58:
                case (ContentModel2.ContentKind)59:
                case (ContentModel2.ContentKind)60:
                    {
                        // Only the three checked states switch to ItalicFont. Every other
                        // RenderContext value falls to the default branch.
                        switch (elementState)
                        {
                            case RenderContext.CheckedNormal:
                            case RenderContext.CheckedPressed:
                            case RenderContext.CheckedHighlight:
                                return ItalicFont;
                            default:
                                return SmallFont;
                        }
                    }
                // Most label kinds use LabelFont. Kind 10 and LabelNote are excluded and get their
                // own fonts below, and LabelButton was handled with the buttons.
                case ContentKind.LabelNormal:
                case ContentKind.LabelBold:
                case ContentKind.LabelItalic:
                case ContentKind.LabelTitle:
                case (ContentModel2.ContentKind)4:
                case (ContentModel2.ContentKind)6:
                case (ContentModel2.ContentKind)7:
                case (ContentModel2.ContentKind)8:
                case (ContentModel2.ContentKind)9:
                case (ContentModel2.ContentKind)11:
                case (ContentModel2.ContentKind)12:
                case (ContentModel2.ContentKind)13:
                case (ContentModel2.ContentKind)14:
                case (ContentModel2.ContentKind)16:
                case ContentKind.LabelAlternate:
                case ContentKind.LabelCommand:
                    {
                        return LabelFont;
                    }
                // Kind 10 is the only value in the label range that maps to TooltipFont.
                case (ContentModel2.ContentKind)10:
                    {
                        return TooltipFont;
                    }
                // Reached only when fFRIPu7DcVj returned false for the state. The SpecialFont
                // override in the early branch does not apply on this path.
                case ContentKind.LabelNote:
                    {
                        return NoteFont;
                    }
                // Any kind not matched by a case above throws, with the same resource message as
                // the color lookups.
                default:
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
        }

        /// <summary>
        /// 重新生成字体后获取内容短文本的字体
        /// </summary>
        /// <param name="element">内容类型</param>
        /// <param name="elementState">状态</param>
        /// <returns>字体</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Font GetContentShortTextNewFont(ContentKind element, RenderContext elementState)
        {
            // DefineFonts must run before the lookup, because GetContentShortTextFont returns the
            // font members as they stand at the moment it is called. Swapping the two lines would
            // return the fonts as they were before DefineFonts ran.
            DefineFonts();
            // The result follows exactly the same rules as GetContentShortTextFont. That includes
            // a null result or an exception for out-of-range kinds, after DefineFonts has already
            // run.
            return GetContentShortTextFont(element, elementState);
        }
    }
}
