/*
 * Holds a string with the font, size, StringFormat and rendering hint it was measured with. Only
 * Font can be changed after construction. Dispose releases the font only when ownsFont is set, and
 * a shared Empty instance stands for no measured text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TextMeasuring
{
    public partial class MeasuredText : PageCounts, IDisposable
    {
        private static MeasuredText empty;
        /// <summary>
        /// When true, Dispose disposes the font and clears the reference; when false the font is
        /// left alone and stays referenced.
        /// </summary>
        private bool ownsFont;
        private string text;
        private Size size;
        private Font font;
        private StringFormat stringFormat;
        private System.Drawing.Text.TextRenderingHint renderingHint;

        public void Dispose()
        {
            if (font != null)
            {
                if (ownsFont)
                {
                    font.Dispose();
                    font = null;
                }
            }
        }

        public string Text
        {
            get
            {
                return text;
            }
        }

        public Font Font
        {
            get
            {
                return font;
            }
            // Swaps the reference only: the old font is not disposed and ownsFont keeps its value.
            set
            {
                font = value;
            }
        }

        public Size Size
        {
            get
            {
                return size;
            }
        }

        public StringFormat StringFormat
        {
            get
            {
                return stringFormat;
            }
        }

        public bool IsEmpty
        {
            get
            {
                // Emptiness depends on size alone, so text measured at 0x0 counts as empty even
                // when Text is not.
                return size == System.Drawing.Size.Empty;
            }
        }

        internal static MeasuredText Empty
        {
            get
            {
                if (empty == null)
                    empty = new MeasuredText(string.Empty, null, Size.Empty, StringFormat.GenericDefault, System.Drawing.Text.TextRenderingHint.SystemDefault, false);
                return empty;
            }
        }
    }
}
