using System.Drawing;
using System.Windows.Forms;

namespace PaletteColorTables
{
    /// <summary>
    /// The ToolStrip colour table a palette hands out through its ColorTable property (menus, tool and
    /// status strips drawn by a ToolStripProfessionalRenderer).
    /// </summary>
    public class ColorTableBase : ProfessionalColorTable
    {
        private readonly Rendering4.ColorTableBase palette;

        public ColorTableBase()
        {
        }

        public ColorTableBase(Rendering4.ColorTableBase palette)
        {
            this.palette = palette;
        }

        /// <summary>The palette this table belongs to.</summary>
        public Rendering4.ColorTableBase Palette
        {
            get { return palette; }
        }

        /// <summary>Whether menus and strips draw rounded edges.</summary>
        public virtual Chrome.BackDrawMode UseRoundedEdges
        {
            get { return Chrome.BackDrawMode.True; }
        }

        /// <summary>The text colour of menu items.</summary>
        public virtual Color MenuItemText
        {
            get { return SystemColors.MenuText; }
        }

        public virtual Color MenuStripText
        {
            get { return SystemColors.MenuText; }
        }

        public virtual Color ToolStripText
        {
            get { return SystemColors.ControlText; }
        }

        public virtual Color StatusStripText
        {
            get { return SystemColors.ControlText; }
        }

        /// <summary>The font of menus.</summary>
        public virtual Font MenuStripFont
        {
            get { return SystemFonts.MenuFont; }
        }

        public virtual Font ToolStripFont
        {
            get { return SystemFonts.MenuFont; }
        }

        public virtual Font StatusStripFont
        {
            get { return SystemFonts.StatusFont; }
        }
    }
}
