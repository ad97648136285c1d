using System;
using System.Drawing;
using System.Drawing.Text;

namespace TextHintScopes
{
    /// <summary>Sets a text rendering hint on a Graphics and puts the old one back on Dispose.</summary>
    public class GraphicsScope : IDisposable
    {
        private readonly Graphics graphics;
        private readonly TextRenderingHint previous;

        public GraphicsScope()
        {
        }

        public GraphicsScope(Graphics graphics)
            : this(graphics, TextRenderingHint.AntiAlias)
        {
        }

        public GraphicsScope(Graphics graphics, TextRenderingHint hint)
        {
            this.graphics = graphics;
            if (graphics != null)
            {
                previous = graphics.TextRenderingHint;
                graphics.TextRenderingHint = hint;
            }
        }

        public void Dispose()
        {
            if (graphics != null)
                graphics.TextRenderingHint = previous;
        }
    }
}
