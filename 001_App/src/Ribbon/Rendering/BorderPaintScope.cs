using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Hit;

namespace Ribbon.Rendering
{
    /// <summary>Sets the smoothing a palette's graphics hint asks for; Dispose puts the old mode back.</summary>
    public class BorderPaintScope : IDisposable
    {
        private readonly Graphics graphics;
        private readonly SmoothingMode previous;

        public BorderPaintScope(Graphics graphics, GraphicsHint hint)
        {
            this.graphics = graphics;
            if (graphics != null)
            {
                previous = graphics.SmoothingMode;
                graphics.SmoothingMode = hint == GraphicsHint.AntiAlias || hint == GraphicsHint.PreferAntiAlias ? SmoothingMode.AntiAlias : SmoothingMode.Default;
            }
        }

        public void Dispose()
        {
            if (graphics != null)
                graphics.SmoothingMode = previous;
        }
    }
}
