using System;
using System.Drawing;
using System.Drawing.Text;

namespace TextDrawing
{
    /// <summary>
    /// A measured text ready to draw: the text, its font, the size it measured and the string format
    /// and hint it was measured with. Dispose releases the format.
    /// </summary>
    public class DisposableResource : IDisposable
    {
        /// <summary>No text to draw.</summary>
        public static readonly DisposableResource Empty = new DisposableResource();

        private readonly StringFormat format;
        private readonly bool empty;

        private DisposableResource()
        {
            empty = true;
            Text = string.Empty;
        }

        public DisposableResource(string text, Font font, SizeF size, StringFormat format, TextRenderingHint hint, bool showEllipsis)
        {
            Text = text;
            Font = font;
            Size = size;
            this.format = format;
            Hint = hint;
            ShowEllipsis = showEllipsis;
        }

        public string Text { get; private set; }

        public Font Font { get; set; }

        public SizeF Size { get; private set; }

        public TextRenderingHint Hint { get; private set; }

        public bool ShowEllipsis { get; private set; }

        public bool IsEmpty()
        {
            return empty;
        }

        public StringFormat GetStringFormat()
        {
            return format;
        }

        public void Dispose()
        {
            if (format != null)
                format.Dispose();
        }
    }
}
