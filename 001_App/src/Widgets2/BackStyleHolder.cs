using System.Drawing;
using System.Windows.Forms;

namespace Widgets2
{
    /// <summary>
    /// Asks the palette (through a redirect) for the background of one element kind; the inherited source of a BackgroundStyle.
    /// </summary>
    public class BackStyleHolder : BackgroundProperties.IBackgroundStyle
    {
        private Eventing.RenderArgs redirect;
        private ElementKinds.BackStyle style;

        public BackStyleHolder()
        {
        }

        public BackStyleHolder(Eventing.RenderArgs redirect, ElementKinds.BackStyle style)
        {
            this.redirect = redirect;
            this.style = style;
        }

        /// <summary>The element kind the palette is asked about.</summary>
        public ElementKinds.BackStyle Style
        {
            get { return style; }
            set { style = value; }
        }

        public ElementKinds.BackStyle paaIQneAiiA()
        {
            return style;
        }

        /// <summary>Points the requests at another palette redirect.</summary>
        public void Render(Eventing.RenderArgs value)
        {
            redirect = value;
        }

        public void Paint(Eventing.RenderArgs value)
        {
            Render(value);
        }

        public void FPJIQV6SJxh(Eventing.RenderArgs value)
        {
            Render(value);
        }

        public Chrome.BackDrawMode GetBackDraw(Styling4.RenderContext p0)
        {
            return redirect == null ? default(Chrome.BackDrawMode) : redirect.GetBackDraw(style, p0);
        }

        public Hit.GraphicsHint GetBackGraphicsHint(Styling4.RenderContext p0)
        {
            return redirect == null ? default(Hit.GraphicsHint) : redirect.GetBackGraphicsHint(style, p0);
        }

        public System.Drawing.Color GetBackColor1(Styling4.RenderContext p0)
        {
            return redirect == null ? Color.Empty : redirect.GetBackColor1(style, p0);
        }

        public System.Drawing.Color GetBackColor2(Styling4.RenderContext p0)
        {
            return redirect == null ? Color.Empty : redirect.GetBackColor2(style, p0);
        }

        public Styles3.BackColorStyle GetBackColorStyle(Styling4.RenderContext p0)
        {
            return redirect == null ? default(Styles3.BackColorStyle) : redirect.GetBackColorStyle(style, p0);
        }

        public Alignment.BorderImageAlign GetBackColorAlign(Styling4.RenderContext p0)
        {
            return redirect == null ? default(Alignment.BorderImageAlign) : redirect.GetBackColorAlign(style, p0);
        }

        public float GetBackColorAngle(Styling4.RenderContext p0)
        {
            return redirect == null ? -1f : redirect.GetBackColorAngle(style, p0);
        }

        public Image GetBackImage(Styling4.RenderContext p0)
        {
            return redirect == null ? null : redirect.GetBackImage(style, p0);
        }

        public ImageStyles.ImageStyle2 GetBackImageStyle(Styling4.RenderContext p0)
        {
            return redirect == null ? default(ImageStyles.ImageStyle2) : redirect.GetBackImageStyle(style, p0);
        }

        public Alignment.BorderImageAlign GetBackImageAlign(Styling4.RenderContext p0)
        {
            return redirect == null ? default(Alignment.BorderImageAlign) : redirect.GetBackImageAlign(style, p0);
        }
    }
}
