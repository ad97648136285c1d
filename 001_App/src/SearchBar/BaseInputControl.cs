using System.Windows.Forms;
using PaletteInterfaces;

namespace SearchBar
{
    /// <summary>A toolkit input control that paints through a palette.</summary>
    public class BaseInputControl : Control
    {
        public BaseRenderer Palette { get; set; }

        public MenuPoint PaletteMode { get; set; }
    }
}
