using System.Drawing;

namespace PaletteComponents
{
    /// <summary>
    /// The images of one button spec kind: normal, hot tracking and checked (pressed).
    /// </summary>
    public class PaletteButtonImages
    {
        public Image Image { get; set; }

        public Image ImageTracking { get; set; }

        public Image ImageChecked { get; set; }
    }
}
