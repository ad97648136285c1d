using System.Drawing;

namespace Diagnostics2
{
    /// <summary>
    /// The images a radio button draws with, one per checked/unchecked state; a state left null uses
    /// DefaultImage, and with neither the palette draws the button.
    /// </summary>
    public class RadioButtonImageSet
    {
        public Image DefaultImage { get; set; }

        public Image UncheckedDisabledImage { get; set; }

        public Image UncheckedNormalImage { get; set; }

        public Image UncheckedHotImage { get; set; }

        public Image UncheckedPressedImage { get; set; }

        public Image CheckedDisabledImage { get; set; }

        public Image CheckedNormalImage { get; set; }

        public Image CheckedHotImage { get; set; }

        public Image CheckedPressedImage { get; set; }
    }
}
