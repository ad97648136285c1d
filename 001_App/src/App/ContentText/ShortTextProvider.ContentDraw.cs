/*
 * Returns fixed rendering answers for short-text content: the border image style and alignment,
 * whether content is drawn normally and under focus, and the horizontal image position for each
 * content kind. Each method first checks whether the render context is an override state and, if
 * so, returns Inherit, so only the other contexts get a concrete answer. Out-of-range border parts
 * (outside 0–68) and content kinds (outside 0–63) throw ArgumentOutOfRangeException, but only
 * after that check, so in an override context they are never rejected.
 */
namespace App.ContentText
{
    public partial class ShortTextProvider : Rendering4.ColorTableBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ImageStyles.ImageStyle2 GetBorderImageStyle(ControlModel.BorderPart part, Styling4.RenderContext context)
        {
            if (Utilities.ContextChecks.IsOverrideState(context))
            {
                return ImageStyles.ImageStyle2.Inherit;
            }
            if ((int)part < 0 || (int)part > 68)
            {
                throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
            // Every in-range part gets Stretch; the part value only affects validation.
            return ImageStyles.ImageStyle2.Stretch;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Alignment.BorderImageAlign GetBorderImageAlign(ControlModel.BorderPart part, Styling4.RenderContext context)
        {
            if (Utilities.ContextChecks.IsOverrideState(context))
            {
                return Alignment.BorderImageAlign.Inherit;
            }
            if ((int)part < 0 || (int)part > 68)
            {
                throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
            return Alignment.BorderImageAlign.Local;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Chrome.BackDrawMode GetContentDraw(ContentModel2.ContentKind content, Styling4.RenderContext context) => Utilities.ContextChecks.IsOverrideState(context) ? Chrome.BackDrawMode.Inherit : Chrome.BackDrawMode.True;

        /// <summary>
        /// FocusOverride is tested before the general override check, so that context yields True
        /// instead of Inherit; other override states inherit, and ordinary contexts get False.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Chrome.BackDrawMode GetContentDrawFocus(ContentModel2.ContentKind content, Styling4.RenderContext context) => context == Styling4.RenderContext.FocusOverride ? Chrome.BackDrawMode.True : Utilities.ContextChecks.IsOverrideState(context) ? Chrome.BackDrawMode.Inherit : Chrome.BackDrawMode.False;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Layout2.ShortTextResult GetContentImageH(ContentModel2.ContentKind content, Styling4.RenderContext context)
        {
            // Uses IsOverrideContext here, while the other methods call
            // ContextChecks.IsOverrideState.
            if (IsOverrideContext(context))
            {
                return Layout2.ShortTextResult.Inherit;
            }
            int kind = (int)content;
            if (kind < 0 || kind > 63)
            {
                throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
            // For example, kind 30 lies in 24–51 and gives Near, while kind 10 falls through to
            // Center.
            if (kind == 8 || kind == 9 || kind == 12 || kind == 15 || kind == 19 || (kind >= 24 && kind <= 51))
            {
                return Layout2.ShortTextResult.Near;
            }
            return Layout2.ShortTextResult.Center;
        }
    }
}
