using System.Drawing;
using Chrome;

namespace CachedColorTables
{
    /// <summary>The ToolStrip colour table a palette builds once from its colour table and keeps until the system colours change.</summary>
    public class CachedColorTable : PaletteColorTables.ColorTableBase
    {
        private readonly Color[] colors;
        private readonly BackDrawMode roundedEdges;

        public CachedColorTable(Color[] colors, BackDrawMode roundedEdges, Rendering4.ColorTableBase owner)
            : base(owner)
        {
            this.colors = colors;
            this.roundedEdges = roundedEdges;
        }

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
