using System.Drawing;
using System.Windows.Forms;

namespace LayoutContexts
{
    /// <summary>The context an element is laid out with (see LayoutProvider).</summary>
    public class LayoutContext : LayoutProvider
    {
        public LayoutContext(Control control, Drawing2.GlyphRenderer renderer)
            : base(control, null, control == null ? Rectangle.Empty : control.ClientRectangle, renderer)
        {
        }

        public LayoutContext(Control control, Graphics graphics, Rectangle bounds, Drawing2.GlyphRenderer renderer)
            : base(control, graphics, bounds, renderer)
        {
        }
    }
}
