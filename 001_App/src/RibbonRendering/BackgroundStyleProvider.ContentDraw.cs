/*
 * Supplies fixed border-image and content-drawing settings as overrides of
 * Rendering4.ColorTableBase. Each method first tests the render context with a helper or an exact
 * value and returns an early result when it matches. Otherwise the border methods and
 * GetContentImageH reject an out-of-range enum index, and then each method returns a constant
 * picked only by the kind. No state is shared, so the methods can be called in any order.
 */
using System;
using System.Runtime.CompilerServices;

namespace RibbonRendering
{
    public partial class BackgroundStyleProvider : Rendering4.ColorTableBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ImageStyles.ImageStyle2 GetBorderImageStyle(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            // The context check comes before range validation, so when fFRIPu7DcVj matches, even
            // an out-of-range part returns 0 instead of throwing.
            if (Utilities.ContextChecks.fFRIPu7DcVj(b))
            {
                return 0;
            }
            int part = (int)a;
            // Valid parts are 0 through 68 inclusive, so -1 or 69 throws.
            if (part < 0 || part > 68)
            {
                throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
            // Every valid part gets the same style, 11.
            return (ImageStyles.ImageStyle2)11;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Alignment.BorderImageAlign GetBorderImageAlign(ControlModel.BorderPart a, Styling4.RenderContext b)
        {
            // This method uses kDEWwxJ6nc33dNIK8QyJ for the early-return check instead of
            // fFRIPu7DcVj.
            if (kDEWwxJ6nc33dNIK8QyJ(b))
            {
                return 0;
            }
            int part = (int)a;
            if (part < 0 || part > 68)
            {
                throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
            return (Alignment.BorderImageAlign)1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Chrome.BackDrawMode GetContentDraw(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            if (Utilities.ContextChecks.fFRIPu7DcVj(b))
            {
                return (Chrome.BackDrawMode)0;
            }
            return (Chrome.BackDrawMode)1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Chrome.BackDrawMode GetContentDrawFocus(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            // This exact context is tested first, so it returns 1 even where fFRIPu7DcVj would
            // also match.
            if (b == (Styling4.RenderContext)1048577)
            {
                return (Chrome.BackDrawMode)1;
            }
            if (Utilities.ContextChecks.fFRIPu7DcVj(b))
            {
                return (Chrome.BackDrawMode)0;
            }
            return (Chrome.BackDrawMode)2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Layout2.ShortTextResult GetContentImageH(ContentModel2.ContentKind a, Styling4.RenderContext b)
        {
            if (Utilities.ContextChecks.fFRIPu7DcVj(b))
            {
                return (Layout2.ShortTextResult)(-1);
            }
            int kind = (int)a;
            // Accepted content kinds are 0 through 63.
            if (kind < 0 || kind > 63)
            {
                throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
            if (kind == 23)
            {
                return (Layout2.ShortTextResult)2;
            }
            // Kind 30, for example, falls in 24–51 and returns 0, while kind 10 matches nothing
            // and returns 1.
            if (kind == 8 || kind == 9 || kind == 12 || kind == 15 || kind == 19 || kind == 21 || kind == 22 || (kind >= 24 && kind <= 51))
            {
                return (Layout2.ShortTextResult)0;
            }
            return (Layout2.ShortTextResult)1;
        }
    }
}
