using ContentModel2;
using ControlModel;
using Drawing;
using ElementKinds;
using Eventing;
using Rendering.Borders;

namespace PaletteComponents
{
    /// <summary>
    /// The overrides of one element kind in one state on the palette component: background, border and
    /// content, each falling back through the redirect to the palette below when a value is not set.
    /// </summary>
    public class PaletteState : StyledPanel
    {
        public PaletteState(RenderArgs redirect, BackStyle backStyle, BorderPart borderPart, ContentKind contentKind)
            : base(redirect, backStyle, borderPart, contentKind, null)
        {
        }

        /// <summary>The border overrides (the same object as BorderStyle).</summary>
        public BorderStyle2 Border
        {
            get { return BorderStyle; }
        }
    }
}
