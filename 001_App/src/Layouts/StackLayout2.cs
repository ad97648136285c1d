/*
 * Stacks each visible child one after another along mOrientation, either vertically or
 * horizontally, inside the rectangle that the layout context supplies. Layout takes that rectangle
 * as its own ClientRectangle. For each visible child it then asks for the preferred size and gives
 * the context a slice of that length that spans the full cross dimension. It then lets the child
 * lay itself out. After the loop, the original rectangle is handed back to the context.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Layouts
{
    /// <summary>
    /// Lays out its visible child controls within its client area.
    /// </summary>
    public class StackLayout2 : PanelBase
    {
        private Orientation mOrientation;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
return string.Concat(Resources2.ResourceStrings.GetString2(276456), eBq0y6nH1qM);}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Layout(LayoutContext a)
        {
            if (a == null) {
                throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
            }

            Rectangle r = a.YHbqDUvIfyB();

            SetChildBounds(this, r);

            // offset adds up the main-axis sizes of visible children only. For example, vertical
            // children with heights 20 and 30 get Y offsets of 0 and 20.
            int offset = 0;
            foreach (Hosting2.HostControl r2 in this) {
                if (r2.Visible) {
                    Size s = r2.GetPreferredSize(a);

                    if (mOrientation == Orientation.Vertical) {
                        a.cjlqD3LeZFS(new Rectangle(ClientRectangle.X, ClientRectangle.Y + offset, ClientRectangle.Width, s.Height));
                        offset += s.Height;
                    }
                    else
                    {
                        a.cjlqD3LeZFS(new Rectangle(ClientRectangle.X + offset, ClientRectangle.Y, s.Width, ClientRectangle.Height));
                        offset += s.Width;
                    }

                    // Each child's Layout runs with the context after that child's slice has been
                    // passed in through cjlqD3LeZFS.
                    r2.Layout(a);
                }
            }

            ApplyLayoutBounds(a, r);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetChildBounds(object a, System.Drawing.Rectangle b)
        {
((Hosting2.HostControl)a).ClientRectangle = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyLayoutBounds(object a, System.Drawing.Rectangle b)
        {
((LayoutContext)a).cjlqD3LeZFS(b);
        }
    }
}
