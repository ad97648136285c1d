/*
 * Reports a mouse-down as eaten only when its point falls inside a stored rectangle.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Desktop.MouseFilters
{
    public class MouseDownRegionFilter : ContextMenu2
    {
        private Rectangle region;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool DoesMouseDownGetEaten(Message m, Point pt)
        {
            // Right and bottom edges count as outside, per Rectangle.Contains.
            return this.region.Contains(new Point(pt.X, pt.Y));
        }
    }
}
