using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TabRenderingHelpers
{
    /// <summary>Narrows a Graphics' clip to a rectangle or path; Dispose puts the old clip back.</summary>
    public class ClipScope : IDisposable
    {
        private readonly Graphics graphics;
        private readonly Region previous;

        public ClipScope(Graphics graphics, Rectangle bounds)
        {
            this.graphics = graphics;
            if (graphics != null)
            {
                previous = graphics.Clip;
                graphics.SetClip(bounds, CombineMode.Intersect);
            }
        }

        public ClipScope(Graphics graphics, GraphicsPath path)
        {
            this.graphics = graphics;
            if (graphics != null)
            {
                previous = graphics.Clip;
                graphics.SetClip(path, CombineMode.Intersect);
            }
        }

        public void Dispose()
        {
            if (graphics != null && previous != null)
            {
                graphics.Clip = previous;
                previous.Dispose();
            }
        }
    }
}
