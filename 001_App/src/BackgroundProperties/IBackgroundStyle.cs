/*
 * Declares the getters a renderer queries to paint a background: draw mode, graphics hint, a
 * two-color fill with style, alignment and angle, and an image with its own style and alignment.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

namespace BackgroundProperties
{
    public interface IBackgroundStyle
    {
        /// <summary>
        /// Every getter takes the render context, so an implementation can answer differently for
        /// each context it is asked about.
        /// </summary>
        Chrome.BackDrawMode GetBackDraw(Styling4.RenderContext p0);

        Hit.GraphicsHint GetBackGraphicsHint(Styling4.RenderContext p0);

        System.Drawing.Color GetBackColor1(Styling4.RenderContext p0);

        System.Drawing.Color GetBackColor2(Styling4.RenderContext p0);

        Styles3.BackColorStyle GetBackColorStyle(Styling4.RenderContext p0);

        Alignment.BorderImageAlign GetBackColorAlign(Styling4.RenderContext p0);

        float GetBackColorAngle(Styling4.RenderContext p0);

        Image GetBackImage(Styling4.RenderContext p0);

        ImageStyles.ImageStyle2 GetBackImageStyle(Styling4.RenderContext p0);

        Alignment.BorderImageAlign GetBackImageAlign(Styling4.RenderContext p0);
    }
}
