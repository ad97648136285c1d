using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace App.Rendering2
{
    /// <summary>
    /// Drawing helpers of the item renderers: rounded rectangles and fitting an image into a box.
    /// </summary>
    public static class GraphicsHelper
    {
        /// <summary>
        /// The outline of a rectangle whose corners are arcs of the given radius.
        /// </summary>
        internal static GraphicsPath GetRoundedRectanglePath(Rectangle bounds, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            int diameter = Math.Max(1, Math.Min(2 * radius, Math.Min(bounds.Width, bounds.Height)));
            path.AddArc(bounds.Left, bounds.Top, diameter, diameter, 180, 90);
            path.AddArc(bounds.Right - diameter, bounds.Top, diameter, diameter, 270, 90);
            path.AddArc(bounds.Right - diameter, bounds.Bottom - diameter, diameter, diameter, 0, 90);
            path.AddArc(bounds.Left, bounds.Bottom - diameter, diameter, diameter, 90, 90);
            path.CloseFigure();
            return path;
        }

        public static void FillRoundedRectangle(Graphics graphics, Brush brush, Rectangle bounds, int radius)
        {
            using (GraphicsPath path = GetRoundedRectanglePath(bounds, radius))
                graphics.FillPath(brush, path);
        }

        /// <summary>
        /// The bounds of the image scaled down (never up) to fit the box, keeping its aspect ratio,
        /// centred in the box.
        /// </summary>
        public static Rectangle GetSizedImageBounds(Image image, Rectangle box)
        {
            float scale = Math.Min(1f, Math.Min((float)box.Width / image.Width, (float)box.Height / image.Height));
            int width = (int)(image.Width * scale);
            int height = (int)(image.Height * scale);
            return new Rectangle(box.Left + (box.Width - width) / 2, box.Top + (box.Height - height) / 2, width, height);
        }
    }
}
