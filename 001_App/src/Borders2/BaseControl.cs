using System.Drawing;
using Hosting2;
using LayoutContexts;

namespace Borders2
{
    /// <summary>A view element with no children of its own (a glyph, a button face, a swatch).</summary>
    public abstract class BaseControl : HostControl
    {
        public override Size GetPreferredSize(LayoutContext context)
        {
            return Size.Empty;
        }

        public override void Layout(LayoutContext context)
        {
            ClientRectangle = context.GetBounds();
        }
    }
}
