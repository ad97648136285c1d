/*
 * A control that sizes itself from its content metrics plus a border width and takes the rectangle
 * its layout context gives it. GetPreferredSize combines two sizes read from mBorder with mPaint's
 * border width for the current State. Layout stores the rectangle from a.YHbqDUvIfyB() as
 * ClientRectangle and passes it back to the context through cjlqD3LeZFS. The internal static
 * helpers make the same reads and writes through object parameters, casting them to LayoutContext
 * or Hosting2.HostControl.
 */
using System.Drawing;
using Rendering.Borders;
using LayoutContexts;
using PaintContexts;

namespace Borders2
{
    public class BorderButton : BaseControl
    {
        private IVisualState mButton;
        private ContentMetrics mBorder;
        private BorderStyle2 mPaint;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString() {
return string.Concat(Resources2.ResourceStrings.GetString2(276496), eBq0y6nH1qM);}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Size GetPreferredSize(LayoutContext a)
        {
            // Width comes from QU4qBin6YRm and height from jHeqBYEkCnO, and only the width grows
            // by the border. For example, a 40-wide, 20-high content with a border width of 4
            // gives 44 by 20.
            Size s = mBorder.QU4qBin6YRm();
            Size p = new Size(s.Width, mBorder.jHeqBYEkCnO().Height);
            p.Width += mPaint.GetBorderWidth(State);
            return p;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Layout(LayoutContext a)
        {
            ClientRectangle = a.YHbqDUvIfyB();
            a.cjlqD3LeZFS(ClientRectangle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void RenderBefore(PaintContext a)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Rectangle GetLayoutBounds(object a)
        {
return ((LayoutContext)a).YHbqDUvIfyB();
        }

        /// <summary>
        /// Throws InvalidCastException if a is not a Hosting2.HostControl, and the other helpers
        /// cast their argument in the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetChildBounds(object a, System.Drawing.Rectangle b)
        {
((Hosting2.HostControl)a).ClientRectangle = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Rectangle GetChildBounds(object a)
        {
return ((Hosting2.HostControl)a).ClientRectangle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyLayoutBounds(object a, System.Drawing.Rectangle b)
        {
((LayoutContext)a).cjlqD3LeZFS(b);
        }

    }
}
