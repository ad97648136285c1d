using System.Windows.Forms;

namespace Chrome
{
    /// <summary>
    /// The ToolStrip renderer the palette renderer hands out: a professional renderer over the palette's
    /// ToolStrip colour table; RoundedEdges (the base's) is set from the table's UseRoundedEdges.
    /// </summary>
    public class RoundedToolStripRenderer : ToolStripProfessionalRenderer
    {
        public RoundedToolStripRenderer(PaletteColorTables.ColorTableBase colorTable)
            : base(colorTable)
        {
        }
    }
}
