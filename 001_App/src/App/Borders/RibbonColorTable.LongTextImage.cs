/*
 * Reports, for a content kind and render context, the long-text alignment, angle and image used by
 * this ribbon color table. Each method returns a fallback when the context check passes, without
 * validating kind; otherwise kind must be 0 to 63, and every valid kind gets the same fixed
 * result.
 */
namespace App.Borders {
    public partial class RibbonColorTable : Rendering4.ColorTableBase {
        /// <summary>
        /// Exclusive upper bound on a kind's integer value, so 63 is accepted and 64 throws.
        /// </summary>
        private const int LongTextKindCount = 64;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Alignment.BorderImageAlign GetContentLongTextColorAlign(ContentModel2.ContentKind kind, Styling4.RenderContext context) {
            // The check runs before the range test, so an out-of-range kind does not throw when it
            // passes.
            if (Utilities.ContextChecks.fFRIPu7DcVj(context)) {
                return Alignment.BorderImageAlign.Inherit;
            }
            if ((int)kind < 0 || (int)kind >= LongTextKindCount) {
                throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
            return Alignment.BorderImageAlign.Local;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override float GetContentLongTextColorAngle(ContentModel2.ContentKind kind, Styling4.RenderContext context) {
            if (Utilities.ContextChecks.fFRIPu7DcVj(context)) {
                // -1 replaces the angle here; any valid kind yields 90.
                return -1f;
            }
            if ((int)kind < 0 || (int)kind >= LongTextKindCount) {
                throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
            return 90f;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override System.Drawing.Image GetContentLongTextImage(ContentModel2.ContentKind kind, Styling4.RenderContext context) {
            if (Utilities.ContextChecks.fFRIPu7DcVj(context)) {
                return null;
            }
            if ((int)kind < 0 || (int)kind >= LongTextKindCount) {
                throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
            // A valid kind also yields null, so no path returns an image.
            return null;
        }
    }
}
