/*
 * Supplies the long-text colour angle, image and image style for a content kind by overriding
 * three ColorTableBase members in this part of BorderColorProvider. The three methods switch over
 * the same set of ContentKind values and differ only in their guards and in what that set returns:
 * 90 for the angle, null for the image and ImageStyle2.Below for the style. UseOQUIi7g1BrjIhymIf
 * decides whether a kind outside the set raises ArgumentOutOfRangeException or quietly gets the
 * neutral result. Each method also tests the RenderContext before it switches. None of the three
 * reads or writes a field directly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Drawing;
using Rendering4;
using ContentModel2;
using Styling4;
using Resources2;
using Utilities;
using ImageStyles;

namespace BorderColors
{
    public partial class BorderColorProvider : ColorTableBase
    {
        /// <summary>
        /// Returns -1 as the no-angle result and 90 for every kind in the listed set. Example:
        /// PriceValueText with both guards false returns 90f, while a kind outside the set returns
        /// -1f when UseOQUIi7g1BrjIhymIf is false and throws when it is true. NoInlining keeps the
        /// JIT from inlining this override into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Single GetContentLongTextColorAngle(ContentKind a, RenderContext b)
        {
            // Both guards run before the switch. When either is true the result is -1 even for a
            // listed kind, and the out-of-range exception below cannot be reached.
            // hMWdK0IirtYICX4dhCZi is the same context test the image method applies.
            if (xcT3SsIigBSpikCp66wc() || hMWdK0IirtYICX4dhCZi(b))
                return -1f;

            // Only the kinds named here get a real angle, and they all share the single value 90.
            // Adding a kind to the set means adding a case label here and, to keep the three
            // methods in step, in the two switches below as well.
            switch (a)
            {
                case ContentKind.AfterHeadlineImage:
                case ContentKind.AfterMainImage:
                case ContentKind.AfterSubheadlineImage:
                case ContentKind.BeforeHeadlineImage:
                case ContentKind.BeforeMainImage:
                case ContentKind.BeforeSubheadlineImage:
                case ContentKind.CurrencyImage:
                case ContentKind.CurrencyText:
                case ContentKind.Headline_TextAppearance_Text_Appearance__h3:
                case ContentKind.Headline_TextAppearance_Text_Appearance__h3_Bold:
                case ContentKind.Headline_TextAppearance_Text_Appearance__h3_Bold_1:
                case ContentKind.Headline_TextAppearance_Text_Appearance__h3_Italic:
                case ContentKind.Headline_TextAppearance_Text_Appearance__h3_Italic_1:
                case ContentKind.Headline_TextAppearance_Text_Appearance__h3_Uppercase:
                case ContentKind.Headline_TextAppearance_Text_Appearance__h3_Uppercase_1:
                case ContentKind.HeadlineMainImage_ContrastImage:
                case ContentKind.HeadlineMainImage_ContrastImage_1:
                case ContentKind.Horizontal_rule_Text_Appearance__h4_Color_Face_main_background_outlined:
                case ContentKind.Horizontal_rule_Text_Appearance__h4_Color_Face_main_background_outlined_1:
                case ContentKind.MainImage:
                case ContentKind.MainImage_BackgroundImage:
                case ContentKind.MainImage_BackgroundImage_ContrastImage:
                case ContentKind.MainImage_ContrastImage:
                case ContentKind.MasterCard:
                case ContentKind.MasterCard_Text_Appearance__fine_print:
                case ContentKind.MasterCard_With_outline:
                case ContentKind.PreHeadlineText:
                case ContentKind.PreSubheadlineText:
                case ContentKind.PriceEndText:
                case ContentKind.PriceEndText_Text_Appearance__h1:
                case ContentKind.PriceEndText_Text_Appearance__h1_1:
                case ContentKind.PriceEndText_Text_Appearance__h2:
                case ContentKind.PriceEndText_Text_Appearance__h2_1:
                case ContentKind.PriceEndText_Text_Appearance__h3:
                case ContentKind.PriceEndText_Text_Appearance__h3_1:
                case ContentKind.PriceEndText_Text_Appearance__h4:
                case ContentKind.PriceEndText_Text_Appearance__h4_1:
                case ContentKind.PriceEndText_Text_Appearance__h4_Bold:
                case ContentKind.PriceEndText_Text_Appearance__h4_Bold_1:
                case ContentKind.PriceEndText_With_outline:
                case ContentKind.PriceEndText_With_outline_1:
                case ContentKind.PriceEndText_With_outline_2:
                case ContentKind.PricePrefixText:
                case ContentKind.PriceValueText:
                case ContentKind.PriceValueText_Text_Appearance__h1:
                case ContentKind.PriceValueText_Text_Appearance__h1_1:
                case ContentKind.PriceValueText_Text_Appearance__h2:
                case ContentKind.PriceValueText_Text_Appearance__h2_1:
                case ContentKind.PriceValueText_Text_Appearance__h3:
                case ContentKind.PriceValueText_Text_Appearance__h3_1:
                case ContentKind.PriceValueText_Text_Appearance__h4:
                case ContentKind.PriceValueText_Text_Appearance__h4_1:
                case ContentKind.PriceValueText_Text_Appearance__h4_Bold:
                case ContentKind.PriceValueText_Text_Appearance__h4_Bold_1:
                case ContentKind.PriceValueText_With_outline:
                case ContentKind.PriceValueText_With_outline_1:
                case ContentKind.PriceValueText_With_outline_2:
                case ContentKind.Subheadline_TextAppearance_Text_Appearance__h5:
                case ContentKind.Subheadline_TextAppearance_Text_Appearance__h5_Bold:
                case ContentKind.Subheadline_TextAppearance_Text_Appearance__h5_Italic:
                case ContentKind.Subheadline_TextAppearance_Text_Appearance__h5_Uppercase:
                case ContentKind.SubheadlineMainImage_ContrastImage:
                case ContentKind.Tagline_TextAppearance_Text_Appearance__h6:
                case ContentKind.Tagline_TextAppearance_Text_Appearance__h6_Bold:
                    // Image kinds, text kinds and rule kinds all get the same 90; no kind receives
                    // a different angle from this method.
                    return 90f;
            }

            // Reached only for kinds outside the set. The exception depends on the same flag that
            // makes the other two methods strict, so with the flag off an unknown kind falls
            // through to -1 instead of failing.
            if (UseOQUIi7g1BrjIhymIf())
                throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));

            // -1 is the shared no-angle result, matching the early return at the top.
            return -1f;
        }

        /// <summary>
        /// Every path that does not throw returns null, so callers never get an image from this
        /// override. The switch only serves to reject unknown kinds when UseOQUIi7g1BrjIhymIf is
        /// true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Image GetContentLongTextImage(ContentKind a, RenderContext b)
        {
            // When the flag is false the kind is not examined at all and null comes back, so an
            // unknown kind is accepted without error.
            if (UseOQUIi7g1BrjIhymIf())
            {
                // The context test comes before the switch. A context that satisfies
                // hMWdK0IirtYICX4dhCZi therefore returns null even for a kind outside the set, and
                // the exception is never raised.
                if (hMWdK0IirtYICX4dhCZi(b))
                    return null;

                switch (a)
                {
                    // Listing default first does not change matching in a C# switch. Any value not
                    // named in a case label reaches it, including an integer cast to ContentKind
                    // that names no member.
                    default:
                        throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
                    case ContentKind.AfterHeadlineImage:
                    case ContentKind.AfterMainImage:
                    case ContentKind.AfterSubheadlineImage:
                    case ContentKind.BeforeHeadlineImage:
                    case ContentKind.BeforeMainImage:
                    case ContentKind.BeforeSubheadlineImage:
                    case ContentKind.CurrencyImage:
                    case ContentKind.CurrencyText:
                    case ContentKind.Headline_TextAppearance_Text_Appearance__h3:
                    case ContentKind.Headline_TextAppearance_Text_Appearance__h3_Bold:
                    case ContentKind.Headline_TextAppearance_Text_Appearance__h3_Bold_1:
                    case ContentKind.Headline_TextAppearance_Text_Appearance__h3_Italic:
                    case ContentKind.Headline_TextAppearance_Text_Appearance__h3_Italic_1:
                    case ContentKind.Headline_TextAppearance_Text_Appearance__h3_Uppercase:
                    case ContentKind.Headline_TextAppearance_Text_Appearance__h3_Uppercase_1:
                    case ContentKind.HeadlineMainImage_ContrastImage:
                    case ContentKind.HeadlineMainImage_ContrastImage_1:
                    case ContentKind.Horizontal_rule_Text_Appearance__h4_Color_Face_main_background_outlined:
                    case ContentKind.Horizontal_rule_Text_Appearance__h4_Color_Face_main_background_outlined_1:
                    case ContentKind.MainImage:
                    case ContentKind.MainImage_BackgroundImage:
                    case ContentKind.MainImage_BackgroundImage_ContrastImage:
                    case ContentKind.MainImage_ContrastImage:
                    case ContentKind.MasterCard:
                    case ContentKind.MasterCard_Text_Appearance__fine_print:
                    case ContentKind.MasterCard_With_outline:
                    case ContentKind.PreHeadlineText:
                    case ContentKind.PreSubheadlineText:
                    case ContentKind.PriceEndText:
                    case ContentKind.PriceEndText_Text_Appearance__h1:
                    case ContentKind.PriceEndText_Text_Appearance__h1_1:
                    case ContentKind.PriceEndText_Text_Appearance__h2:
                    case ContentKind.PriceEndText_Text_Appearance__h2_1:
                    case ContentKind.PriceEndText_Text_Appearance__h3:
                    case ContentKind.PriceEndText_Text_Appearance__h3_1:
                    case ContentKind.PriceEndText_Text_Appearance__h4:
                    case ContentKind.PriceEndText_Text_Appearance__h4_1:
                    case ContentKind.PriceEndText_Text_Appearance__h4_Bold:
                    case ContentKind.PriceEndText_Text_Appearance__h4_Bold_1:
                    case ContentKind.PriceEndText_With_outline:
                    case ContentKind.PriceEndText_With_outline_1:
                    case ContentKind.PriceEndText_With_outline_2:
                    case ContentKind.PricePrefixText:
                    case ContentKind.PriceValueText:
                    case ContentKind.PriceValueText_Text_Appearance__h1:
                    case ContentKind.PriceValueText_Text_Appearance__h1_1:
                    case ContentKind.PriceValueText_Text_Appearance__h2:
                    case ContentKind.PriceValueText_Text_Appearance__h2_1:
                    case ContentKind.PriceValueText_Text_Appearance__h3:
                    case ContentKind.PriceValueText_Text_Appearance__h3_1:
                    case ContentKind.PriceValueText_Text_Appearance__h4:
                    case ContentKind.PriceValueText_Text_Appearance__h4_1:
                    case ContentKind.PriceValueText_Text_Appearance__h4_Bold:
                    case ContentKind.PriceValueText_Text_Appearance__h4_Bold_1:
                    case ContentKind.PriceValueText_With_outline:
                    case ContentKind.PriceValueText_With_outline_1:
                    case ContentKind.PriceValueText_With_outline_2:
                    case ContentKind.Subheadline_TextAppearance_Text_Appearance__h5:
                    case ContentKind.Subheadline_TextAppearance_Text_Appearance__h5_Bold:
                    case ContentKind.Subheadline_TextAppearance_Text_Appearance__h5_Italic:
                    case ContentKind.Subheadline_TextAppearance_Text_Appearance__h5_Uppercase:
                    case ContentKind.SubheadlineMainImage_ContrastImage:
                    case ContentKind.Tagline_TextAppearance_Text_Appearance__h6:
                    case ContentKind.Tagline_TextAppearance_Text_Appearance__h6_Bold:
                        // Listed kinds return the same null as the unguarded path below. The case
                        // list separates known kinds from unknown ones rather than choosing an
                        // image.
                        return null;
                }
            }

            // Reached only when UseOQUIi7g1BrjIhymIf is false, since every branch inside the if
            // either returns or throws.
            return null;
        }

        /// <summary>
        /// Returns ImageStyle2.None when the flag is off or the context test passes. Otherwise each
        /// listed kind gets ImageStyle2.Below and any other kind gets an exception. Example: with
        /// the flag true and the test false, CurrencyText yields Below; with the flag false the
        /// same call yields None.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ImageStyle2 GetContentLongTextImageStyle(ContentKind a, RenderContext b)
        {
            // The flag check is inverted compared with the angle method: here a false
            // UseOQUIi7g1BrjIhymIf short-circuits to None before the kind is looked at. The
            // context test is ContextChecks.fFRIPu7DcVj, not the hMWdK0IirtYICX4dhCZi used by the
            // other two methods, so which contexts skip the switch is decided by a different
            // predicate here.
            if (!UseOQUIi7g1BrjIhymIf() || ContextChecks.fFRIPu7DcVj(b))
                return ImageStyle2.None;

            // Unlike the angle method, nothing follows this switch. Every value either returns
            // Below or throws, so the method needs no final return statement.
            switch (a)
            {
                // The message is looked up in ResourceStrings by the same numeric key as in the
                // other two methods, so all three report an unknown kind with the same text.
                default:
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
                case ContentKind.AfterHeadlineImage:
                case ContentKind.AfterMainImage:
                case ContentKind.AfterSubheadlineImage:
                case ContentKind.BeforeHeadlineImage:
                case ContentKind.BeforeMainImage:
                case ContentKind.BeforeSubheadlineImage:
                case ContentKind.CurrencyImage:
                case ContentKind.CurrencyText:
                case ContentKind.Headline_TextAppearance_Text_Appearance__h3:
                case ContentKind.Headline_TextAppearance_Text_Appearance__h3_Bold:
                case ContentKind.Headline_TextAppearance_Text_Appearance__h3_Bold_1:
                case ContentKind.Headline_TextAppearance_Text_Appearance__h3_Italic:
                case ContentKind.Headline_TextAppearance_Text_Appearance__h3_Italic_1:
                case ContentKind.Headline_TextAppearance_Text_Appearance__h3_Uppercase:
                case ContentKind.Headline_TextAppearance_Text_Appearance__h3_Uppercase_1:
                case ContentKind.HeadlineMainImage_ContrastImage:
                case ContentKind.HeadlineMainImage_ContrastImage_1:
                case ContentKind.Horizontal_rule_Text_Appearance__h4_Color_Face_main_background_outlined:
                case ContentKind.Horizontal_rule_Text_Appearance__h4_Color_Face_main_background_outlined_1:
                case ContentKind.MainImage:
                case ContentKind.MainImage_BackgroundImage:
                case ContentKind.MainImage_BackgroundImage_ContrastImage:
                case ContentKind.MainImage_ContrastImage:
                case ContentKind.MasterCard:
                case ContentKind.MasterCard_Text_Appearance__fine_print:
                case ContentKind.MasterCard_With_outline:
                case ContentKind.PreHeadlineText:
                case ContentKind.PreSubheadlineText:
                case ContentKind.PriceEndText:
                case ContentKind.PriceEndText_Text_Appearance__h1:
                case ContentKind.PriceEndText_Text_Appearance__h1_1:
                case ContentKind.PriceEndText_Text_Appearance__h2:
                case ContentKind.PriceEndText_Text_Appearance__h2_1:
                case ContentKind.PriceEndText_Text_Appearance__h3:
                case ContentKind.PriceEndText_Text_Appearance__h3_1:
                case ContentKind.PriceEndText_Text_Appearance__h4:
                case ContentKind.PriceEndText_Text_Appearance__h4_1:
                case ContentKind.PriceEndText_Text_Appearance__h4_Bold:
                case ContentKind.PriceEndText_Text_Appearance__h4_Bold_1:
                case ContentKind.PriceEndText_With_outline:
                case ContentKind.PriceEndText_With_outline_1:
                case ContentKind.PriceEndText_With_outline_2:
                case ContentKind.PricePrefixText:
                case ContentKind.PriceValueText:
                case ContentKind.PriceValueText_Text_Appearance__h1:
                case ContentKind.PriceValueText_Text_Appearance__h1_1:
                case ContentKind.PriceValueText_Text_Appearance__h2:
                case ContentKind.PriceValueText_Text_Appearance__h2_1:
                case ContentKind.PriceValueText_Text_Appearance__h3:
                case ContentKind.PriceValueText_Text_Appearance__h3_1:
                case ContentKind.PriceValueText_Text_Appearance__h4:
                case ContentKind.PriceValueText_Text_Appearance__h4_1:
                case ContentKind.PriceValueText_Text_Appearance__h4_Bold:
                case ContentKind.PriceValueText_Text_Appearance__h4_Bold_1:
                case ContentKind.PriceValueText_With_outline:
                case ContentKind.PriceValueText_With_outline_1:
                case ContentKind.PriceValueText_With_outline_2:
                case ContentKind.Subheadline_TextAppearance_Text_Appearance__h5:
                case ContentKind.Subheadline_TextAppearance_Text_Appearance__h5_Bold:
                case ContentKind.Subheadline_TextAppearance_Text_Appearance__h5_Italic:
                case ContentKind.Subheadline_TextAppearance_Text_Appearance__h5_Uppercase:
                case ContentKind.SubheadlineMainImage_ContrastImage:
                case ContentKind.Tagline_TextAppearance_Text_Appearance__h6:
                case ContentKind.Tagline_TextAppearance_Text_Appearance__h6_Bold:
                    // Below is the only style this method produces for a listed kind; None comes
                    // only from the guard at the top.
                    return ImageStyle2.Below;
            }
        }
    }
}
