using System.Drawing;
using System.Windows.Forms;

namespace Widgets2
{
    /// <summary>
    /// Asks the palette (through a redirect) for the border of one element kind; the inherited source of a BorderStyle2.
    /// </summary>
    public class ContentStyleHolder : BorderStyles.SeparatorInfo
    {
        private Eventing.RenderArgs redirect;
        private ControlModel.BorderPart style;

        public ContentStyleHolder()
        {
        }

        public ContentStyleHolder(Eventing.RenderArgs redirect, ControlModel.BorderPart style)
        {
            this.redirect = redirect;
            this.style = style;
        }

        /// <summary>The element kind the palette is asked about.</summary>
        public ControlModel.BorderPart Style
        {
            get { return style; }
            set { style = value; }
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

        public void PugIQW6eqA7(Eventing.RenderArgs value)
        {
            Render(value);
        }

        public Chrome.BackDrawMode GetBorderDraw(Styling4.RenderContext p0)
        {
            return redirect == null ? default(Chrome.BackDrawMode) : redirect.GetBorderDraw(style, p0);
        }

        public BorderStyles.CornerStyle GetBorderDrawBorders(Styling4.RenderContext p0)
        {
            return redirect == null ? default(BorderStyles.CornerStyle) : redirect.GetBorderDrawBorders(style, p0);
        }

        public Hit.GraphicsHint GetBorderGraphicsHint(Styling4.RenderContext p0)
        {
            return redirect == null ? default(Hit.GraphicsHint) : redirect.GetBorderGraphicsHint(style, p0);
        }

        public Color GetBorderColor1(Styling4.RenderContext p0)
        {
            return redirect == null ? Color.Empty : redirect.GetBorderColor1(style, p0);
        }

        public Color GetBorderColor2(Styling4.RenderContext p0)
        {
            return redirect == null ? Color.Empty : redirect.GetBorderColor2(style, p0);
        }

        public Styles3.BackColorStyle GetBorderColorStyle(Styling4.RenderContext p0)
        {
            return redirect == null ? default(Styles3.BackColorStyle) : redirect.GetBorderColorStyle(style, p0);
        }

        public Alignment.BorderImageAlign GetBorderColorAlign(Styling4.RenderContext p0)
        {
            return redirect == null ? default(Alignment.BorderImageAlign) : redirect.GetBorderColorAlign(style, p0);
        }

        public float GetBorderColorAngle(Styling4.RenderContext p0)
        {
            return redirect == null ? -1f : redirect.GetBorderColorAngle(style, p0);
        }

        public int GetBorderWidth(Styling4.RenderContext p0)
        {
            return redirect == null ? -1 : redirect.GetBorderWidth(style, p0);
        }

        public int GetBorderRounding(Styling4.RenderContext p0)
        {
            return redirect == null ? -1 : redirect.GetBorderRounding(style, p0);
        }

        public Image GetBorderImage(Styling4.RenderContext p0)
        {
            return redirect == null ? null : redirect.GetBorderImage(style, p0);
        }

        public ImageStyles.ImageStyle2 GetBorderImageStyle(Styling4.RenderContext p0)
        {
            return redirect == null ? default(ImageStyles.ImageStyle2) : redirect.GetBorderImageStyle(style, p0);
        }

        public Alignment.BorderImageAlign GetBorderImageAlign(Styling4.RenderContext p0)
        {
            return redirect == null ? default(Alignment.BorderImageAlign) : redirect.GetBorderImageAlign(style, p0);
        }
    }
}
