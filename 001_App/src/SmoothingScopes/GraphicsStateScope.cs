using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SmoothingScopes
{
    /// <summary>Draws anti-aliased inside the scope; Dispose puts the Graphics' smoothing mode back.</summary>
    public class GraphicsStateScope : IDisposable
    {
        private readonly Graphics graphics;
        private readonly SmoothingMode previous;

        public GraphicsStateScope()
        {
        }

        public GraphicsStateScope(Graphics graphics)
        {
            this.graphics = graphics;
            if (graphics != null)
            {
                previous = graphics.SmoothingMode;
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
            }
        }

        public void Dispose()
        {
            if (graphics != null)
                graphics.SmoothingMode = previous;
        }
    }
}
