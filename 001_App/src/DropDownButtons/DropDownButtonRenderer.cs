/*
 * Picks the drop-down arrow image for a render style. GetDropDownButtonImage reads the slot of the
 * instance's ButtonImageSet that the style selects, falls back to the set's audqHZ4QHwb image, and
 * last asks the renderer held as the RenderArgs Target. The static helpers take object and cast,
 * so a wrong runtime type throws InvalidCastException.
 */
using System.Drawing;
using PaletteInterfaces;
using Diagnostics2;
using Eventing;
using je5jQXxIQkQmi1h94R1;
using Styling4;
namespace DropDownButtons
{
    public partial class DropDownButtonRenderer : RenderArgs
    {
        #region DropArrow

        #region GetDropDownButtonImage

        public override Image GetDropDownButtonImage(RenderContext style)
        {
            Image image = null;
            // Only these four styles pick a slot, and any other style leaves image null and goes
            // straight to the fallbacks. Example: OfficeXP with a null Normal tries audqHZ4QHwb,
            // then the Target renderer.
            switch (style)
            {
                case RenderContext.Office2000:
                    image = buttonImages.Disabled;
                    break;
                case RenderContext.OfficeXP:
                    image = buttonImages.Normal;
                    break;
                case RenderContext.VisualStudio2005:
                    image = (Image)ReadImageValue(buttonImages);
                    break;
                case RenderContext.VisualStudio2010:
                    image = buttonImages.FXxqHUo8yCj;
                    break;
            }
            if (image == null)
                image = buttonImages.audqHZ4QHwb;
            // The last resort delegates with the same style and returns its result as is, even
            // null. Target must be a non-null BaseRenderer here, or the cast or the call throws.
            if (image == null)
                image = ((BaseRenderer)GetRendererTarget(this)).GetDropDownButtonImage(style);
            return image;
        }
        #endregion

        #endregion

        #region ToolbarFormat

    #region Public Construcors

        /// <summary>
        /// The chained constructor runs in full before EnsureInitialized is called.
        /// </summary>
        public DropDownButtonRenderer(ButtonImageSet images)
            : this((BaseRenderer)null, images)
        {
            EnsureInitialized();
        }

    #endregion

        internal static void EnsureInitialized()
        {
            Startup2.Log();
        }
        internal static object ReadImageValue(object images)
        {
            return ((ButtonImageSet)images).pqkqHEVqr4K;
        }
        internal static object GetRendererTarget(object args)
        {
            return ((RenderArgs)args).Target;
        }
        #region Member Variables

        private ButtonImageSet buttonImages;
        #endregion
    #endregion
    }

}
