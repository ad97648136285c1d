/*
 * Answers back-image queries for ribbon backgrounds: no image, zoom scaling and middle-center
 * alignment for every defined BackStyle. Each method first returns its empty value for a disabled
 * context, then rejects undefined BackStyle values with ArgumentOutOfRangeException.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RibbonRendering
{
    public partial class BackgroundStyleProvider : Rendering4.ColorTableBase
    {
        public override Image GetBackImage(ElementKinds.BackStyle backImage, Styling4.RenderContext context)
        {
            // The disabled check runs before validation, so an undefined backImage with a disabled
            // context returns null instead of throwing.
            if (IsContextDisabled(context))
            {
                return null;
            }
            if (!Enum.IsDefined(typeof(ElementKinds.BackStyle), backImage))
            {
                throw new ArgumentOutOfRangeException(nameof(backImage));
            }
            // Defined values also yield null, so callers get no image from either path.
            return null;
        }

        public override ImageStyles.ImageStyle2 GetBackImageStyle(ElementKinds.BackStyle backImage, Styling4.RenderContext context)
        {
            if (Utilities.ContextChecks.IsDisabled(context))
            {
                // None is returned instead of Zoom, and no exception is thrown, whatever backImage
                // holds.
                return ImageStyles.ImageStyle2.None;
            }
            if (!Enum.IsDefined(typeof(ElementKinds.BackStyle), backImage))
            {
                throw new ArgumentOutOfRangeException(nameof(backImage));
            }
            return ImageStyles.ImageStyle2.Zoom;
        }

        public override Alignment.BorderImageAlign GetBackImageAlign(ElementKinds.BackStyle backImage, Styling4.RenderContext context)
        {
            if (Utilities.ContextChecks.IsDisabled(context))
            {
                return Alignment.BorderImageAlign.None;
            }
            if (!Enum.IsDefined(typeof(ElementKinds.BackStyle), backImage))
            {
                throw new ArgumentOutOfRangeException(nameof(backImage));
            }
            // Enabled contexts get MiddleCenter for every defined BackStyle.
            return Alignment.BorderImageAlign.MiddleCenter;
        }
    }
}
