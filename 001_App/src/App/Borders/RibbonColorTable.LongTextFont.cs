/*
 * Picks how ribbon content is drawn: whether an image or text is shown, where the image sits, and
 * which font long text uses, based on a content kind a and a render context b. The three
 * switch-based methods first test the render context and, when that test passes, return one answer
 * for the whole context, so the content kind is never checked. Otherwise they switch on the kind,
 * accept only the values 0 through 63, and throw ArgumentOutOfRangeException for anything else.
 * The new-font method does no lookup of its own: it calls DefineFonts and then hands both
 * arguments to a helper.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using Alignment;
using ContentModel2;
using ImageStyles;
using Rendering4;
using Resources2;
using Styling4;
using Utilities;

namespace App.Borders
{
	#region Classes

    public partial class RibbonColorTable : ColorTableBase
    {
		#region Function Get Style

        /// <summary>
        /// Returns TextOnly for every content kind from 0 to 63. Returns ImageOnly for every kind
        /// when ContextChecks.fFRIPu7DcVj accepts b.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ImageStyle2 GetContentShortTextImageStyle(ContentKind a, RenderContext b)
        {
			// The context test runs before the kind is validated. When it passes, even an
			// out-of-range kind such as (ContentKind)99 returns ImageOnly instead of throwing.
			if (ContextChecks.fFRIPu7DcVj(b))
			{
				return ImageStyle2.ImageOnly;
			}

			// All 64 listed kinds share one result, so the switch only serves to reject values
			// outside 0..63.
			switch (a)
			{
				case 00:
				case (ContentKind)001:
				case (ContentKind)002:
				case (ContentKind)003:
				case (ContentKind)004:
				case (ContentKind)005:
				case (ContentKind)006:
				case (ContentKind)007:
				case (ContentKind)008:
				case (ContentKind)009:
				case (ContentKind)010:
				case (ContentKind)011:
				case (ContentKind)012:
				case (ContentKind)013:
				case (ContentKind)014:
				case (ContentKind)015:
				case (ContentKind)016:
				case (ContentKind)017:
				case (ContentKind)018:
				case (ContentKind)019:
				case (ContentKind)020:
				case (ContentKind)021:
				case (ContentKind)022:
				case (ContentKind)023:
				case (ContentKind)024:
				case (ContentKind)025:
				case (ContentKind)026:
				case (ContentKind)027:
				case (ContentKind)028:
				case (ContentKind)029:
				case (ContentKind)030:
				case (ContentKind)031:
				case (ContentKind)032:
				case (ContentKind)033:
				case (ContentKind)034:
				case (ContentKind)035:
				case (ContentKind)036:
				case (ContentKind)037:
				case (ContentKind)038:
				case (ContentKind)039:
				case (ContentKind)040:
				case (ContentKind)041:
				case (ContentKind)042:
				case (ContentKind)043:
				case (ContentKind)044:
				case (ContentKind)045:
				case (ContentKind)046:
				case (ContentKind)047:
				case (ContentKind)048:
				case (ContentKind)049:
				case (ContentKind)050:
				case (ContentKind)051:
				case (ContentKind)052:
				case (ContentKind)053:
				case (ContentKind)054:
				case (ContentKind)055:
				case (ContentKind)056:
				case (ContentKind)057:
				case (ContentKind)058:
				case (ContentKind)059:
				case (ContentKind)060:
				case (ContentKind)061:
				case (ContentKind)062:
				case (ContentKind)063:
					{
						return ImageStyle2.TextOnly;
					}
				default:
					{
						// Any kind outside the listed range, such as 64 or a negative value, ends
						// here. The exception message is loaded from ResourceStrings by a numeric
						// id.
						throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
					}
			}
        }

        /// <summary>
        /// Works like GetContentShortTextImageStyle, but gives an alignment instead of a style.
        /// Note that the context test here is a direct call to Lp6YiPINmq9QTfrJJ8s7, not
        /// ContextChecks.fFRIPu7DcVj, so the two methods can treat the same b differently.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override BorderImageAlign GetContentShortTextImageAlign(ContentKind a, RenderContext b)
		{
			// When this test passes, every kind gets ImageCentered, including kinds that would
			// otherwise throw.
			if (Lp6YiPINmq9QTfrJJ8s7(b))
			{
				return BorderImageAlign.ImageCentered;
			}

			switch (a)
			{
				case 00:
				case (ContentKind)001:
				case (ContentKind)002:
				case (ContentKind)003:
				case (ContentKind)004:
				case (ContentKind)005:
				case (ContentKind)006:
				case (ContentKind)007:
				case (ContentKind)008:
				case (ContentKind)009:
				case (ContentKind)010:
				case (ContentKind)011:
				case (ContentKind)012:
				case (ContentKind)013:
				case (ContentKind)014:
				case (ContentKind)015:
				case (ContentKind)016:
				case (ContentKind)017:
				case (ContentKind)018:
				case (ContentKind)019:
				case (ContentKind)020:
				case (ContentKind)021:
				case (ContentKind)022:
				case (ContentKind)023:
				case (ContentKind)024:
				case (ContentKind)025:
				case (ContentKind)026:
				case (ContentKind)027:
				case (ContentKind)028:
				case (ContentKind)029:
				case (ContentKind)030:
				case (ContentKind)031:
				case (ContentKind)032:
				case (ContentKind)033:
				case (ContentKind)034:
				case (ContentKind)035:
				case (ContentKind)036:
				case (ContentKind)037:
				case (ContentKind)038:
				case (ContentKind)039:
				case (ContentKind)040:
				case (ContentKind)041:
				case (ContentKind)042:
				case (ContentKind)043:
				case (ContentKind)044:
				case (ContentKind)045:
				case (ContentKind)046:
				case (ContentKind)047:
				case (ContentKind)048:
				case (ContentKind)049:
				case (ContentKind)050:
				case (ContentKind)051:
				case (ContentKind)052:
				case (ContentKind)053:
				case (ContentKind)054:
				case (ContentKind)055:
				case (ContentKind)056:
				case (ContentKind)057:
				case (ContentKind)058:
				case (ContentKind)059:
				case (ContentKind)060:
				case (ContentKind)061:
				case (ContentKind)062:
				case (ContentKind)063:
					{
						// Every kind from 0 to 63 gets TextOnTop when the context test fails.
						return BorderImageAlign.TextOnTop;
					}
				default:
					{
						throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
					}
			}
        }

		#endregion
        #region Function Get Font
        /// <summary>
        /// Maps each content kind to one of the class's font members. Here the context matters both
        /// before the switch and inside one group of kinds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Font GetContentLongTextFont(ContentKind a, RenderContext b)
		{
            // Inside this branch the result is either TitleFont15 or null. No kind is validated,
            // so an out-of-range kind returns null rather than throwing.
            if (ContextChecks.fFRIPu7DcVj(b))
            {
                // Both conditions must hold exactly: context 1048608 with kind 5. For example,
                // context 1048608 with kind 6 returns null.
                if (b == (RenderContext)1048608 && a == (ContentKind)005)
                {
                    return TitleFont15;
                }

                return null;
            }

            // Kinds fall into fixed groups. For example, kind 3 gives TitleFont07, kind 5 gives
            // TitleFont14, kind 20 gives TitleFont04, kind 30 gives TitleFont13, and kind 40 gives
            // TitleFont03.
            switch (a)
            {
                case (ContentKind)000:
                case (ContentKind)001:
                case (ContentKind)002:
                case (ContentKind)003:
                case (ContentKind)004:
                case (ContentKind)006:
                case (ContentKind)007:
                case (ContentKind)008:
                case (ContentKind)009:
                case (ContentKind)010:
                case (ContentKind)011:
                case (ContentKind)012:
                case (ContentKind)013:
                case (ContentKind)014:
                case (ContentKind)015:
                case (ContentKind)016:
                case (ContentKind)017:
                case (ContentKind)018:
                    {
                        return TitleFont07;
                    }
                // Kind 5 is kept out of the first group so it can get its own font, TitleFont14.
                case (ContentKind)005:
                    {
                        return TitleFont14;
                    }
                case (ContentKind)019:
                case (ContentKind)020:
                case (ContentKind)021:
                case (ContentKind)022:
                case (ContentKind)023:
                case (ContentKind)034:
                case (ContentKind)041:
                case (ContentKind)043:
                case (ContentKind)045:
                case (ContentKind)046:
                case (ContentKind)047:
                case (ContentKind)048:
                case (ContentKind)049:
                case (ContentKind)050:
                case (ContentKind)051:
                case (ContentKind)061:
                case (ContentKind)062:
                case (ContentKind)063:
                    {
                        return TitleFont04;
                    }
                case (ContentKind)024:
                case (ContentKind)025:
                case (ContentKind)026:
                case (ContentKind)027:
                case (ContentKind)028:
                case (ContentKind)029:
                case (ContentKind)030:
                case (ContentKind)031:
                case (ContentKind)032:
                case (ContentKind)038:
                    {
                        return TitleFont13;
                    }
                case (ContentKind)033:
                case (ContentKind)035:
                case (ContentKind)036:
                case (ContentKind)037:
                case (ContentKind)039:
                case (ContentKind)040:
                case (ContentKind)042:
                case (ContentKind)044:
                    {
                        return TitleFont03;
                    }
                // These three kinds always get BhfrBuMilg4, whatever the context.
                case (ContentKind)054:
                case (ContentKind)056:
                case (ContentKind)057:
                    {
                        return BhfrBuMilg4;
                    }
                // The result for these kinds also depends on the context. For example, kind 52
                // with context 4100 returns TitleFont11, while kind 52 with any other context
                // returns BhfrBuMilg4.
                case (ContentKind)052:
                case (ContentKind)053:
                case (ContentKind)055:
                case (ContentKind)058:
                case (ContentKind)059:
                case (ContentKind)060:
                    {
                        // This inner switch has no default case. Any context not listed falls
                        // through to the return after it.
                        switch (b)
                        {
                            case (RenderContext)4098:
                            case (RenderContext)4100:
                            case (RenderContext)4104:
                                {
                                    return TitleFont11;
                                }
                        }

                        return BhfrBuMilg4;
                    }
                default:
                    {
                        // Kinds 0 through 63 all have a case above, so only values outside that
                        // range reach this point.
                        throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
                    }
            }
		}
        /// <summary>
        /// Unlike GetContentLongTextFont, this override does no context check and no switch itself.
        /// It calls DefineFonts, passes a and b unchanged to Klm87It7OV25HkVLNZo8kfBOrJQq, and
        /// returns whatever that gives back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Font GetContentLongTextNewFont(ContentKind a, RenderContext b)
        {
            // DefineFonts runs on every call before the lookup. Keep that order if the lookup is
            // changed.
            DefineFonts();
            return Klm87It7OV25HkVLNZo8kfBOrJQq(a,b);
        }
        #endregion
    }

	#endregion
}
