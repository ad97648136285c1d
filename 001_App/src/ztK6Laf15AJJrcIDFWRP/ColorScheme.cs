using System.Drawing;
using Chrome;

namespace ztK6Laf15AJJrcIDFWRP
{
    /// <summary>
    /// The ToolStrip colour table of a palette built from the palette's scheme colours: menus, tool and
    /// status strips take their colours from it.
    /// </summary>
    public class ColorScheme : RQTy7400eDCq2DemdLU.ColorTableBase
    {
        private readonly Color[] colors;
        private readonly Color[] palette;
        private readonly BackDrawMode roundedEdges;

        public ColorScheme(Color[] colors, Color[] palette, BackDrawMode roundedEdges, Rendering4.ColorTableBase owner)
            : base(owner)
        {
            this.colors = colors;
            this.palette = palette;
            this.roundedEdges = roundedEdges;
        }

        /// <summary>The scheme colours the table was made from.</summary>
        public Color[] Colors
        {
            get { return colors; }
        }

        public override BackDrawMode UseRoundedEdges
        {
            get { return roundedEdges; }
        }
    }
}
