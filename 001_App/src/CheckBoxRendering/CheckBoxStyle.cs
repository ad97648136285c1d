using System.Drawing;

namespace CheckBoxRendering
{
    /// <summary>
    /// The images a check box draws with, one per check state and mouse state; a state left null uses
    /// the shared image, and with neither the palette draws the box.
    /// </summary>
    public class CheckBoxStyle
    {
        /// <summary>The image shared by every state without its own.</summary>
        public Image MUPrUGUXcKq { get; set; }

        /// <summary>Checked, normal.</summary>
        public Image xUWrUQ6XfV5 { get; set; }

        /// <summary>Checked, hot.</summary>
        public Image YqvrUfSSjEf { get; set; }

        /// <summary>Checked, pressed.</summary>
        public Image msLrUL5GCFY { get; set; }

        /// <summary>Checked, disabled.</summary>
        public Image VaTrU65D6x8 { get; set; }

        /// <summary>Indeterminate, normal.</summary>
        public Image uVgrUUFDTqw { get; set; }

        /// <summary>Indeterminate, hot.</summary>
        public Image Db1rUAt1Aol { get; set; }

        /// <summary>Indeterminate, pressed.</summary>
        public Image esGr3Hi0fKw { get; set; }

        /// <summary>Indeterminate, disabled.</summary>
        public Image iUbrUE0jlgE { get; set; }

        /// <summary>Unchecked, normal.</summary>
        public Image Nu8rUunoj7R { get; set; }

        /// <summary>Unchecked, hot.</summary>
        public Image gVPrUihtir3 { get; set; }

        /// <summary>Unchecked, pressed.</summary>
        public Image cqyrUj38pOA { get; set; }

        /// <summary>Unchecked, disabled.</summary>
        public Image RmJrUhRS2hm { get; set; }
    }
}
