/*
 * Sizes and arranges child elements inside two insets: its own padding, then metric padding from
 * the renderer. Both insets are rotated by Orientation, so for Left and Right the horizontal and
 * vertical totals swap. GetPreferredSize adds both insets to the inherited preferred size. Layout
 * shrinks the client rectangle by each inset in turn, then centres each visible child, clamped to
 * that area. It sets the shared context's bounds before each child lays out and restores the
 * original bounds at the end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ui.Layout
{
    public partial class OrientedPanel : IArrangedElement
    {
        private Padding padding;
        private ElementRenderer renderer;
        private ElementRole role;
        private BorderSide orientation;

        /// <summary>
        /// With a null renderer, the metric-padding steps in GetPreferredSize and Layout are
        /// skipped, so only padding applies.
        /// </summary>
        public OrientedPanel()
            : this(null, default(ElementRole), BorderSide.Top, null)
        {
        }

        public OrientedPanel(ControlList owner)
            : this(null, default(ElementRole), BorderSide.Top, owner)
        {
        }

        public OrientedPanel(ElementRenderer renderer, ElementRole role, BorderSide orientation)
            : this(renderer, role, orientation, null)
        {
        }

        public override string ToString()
        {
            return StringTable.Get(243798) + Name;
        }

        /// <summary>
        /// Hides the inherited ElementState and returns role; base.ElementState, which is passed to
        /// GetMetricPadding, is a separate value.
        /// </summary>
        public new ElementRole ElementState
        {
            get
            {
                return role;
            }
            set
            {
                role = value;
            }
        }

        public BorderSide Orientation
        {
            get
            {
                return orientation;
            }
            set
            {
                orientation = value;
            }
        }

        public override Size GetPreferredSize(ILayoutContext context)
        {
            if (context == null)
                throw new ArgumentNullException(StringTable.Get(219538));

            Size size = default(Size);
            Padding metrics = default(Padding);

            // Example: with padding Horizontal 6 and Vertical 8, Orientation Left, no metrics and
            // a base size of 40x20, the result is (8+40) x (6+20) = 48x26.
            switch (Orientation)
            {
            case BorderSide.Top:
            case BorderSide.Bottom:
                size.Width += padding.Horizontal;
                size.Height += padding.Vertical;
                break;
            case BorderSide.Left:
            case BorderSide.Right:
                size.Width += padding.Vertical;
                size.Height += padding.Horizontal;
                break;
            }

            // A role of 0, the default, also skips the renderer metrics.
            if (renderer != null && role != 0)
            {
                metrics = renderer.GetMetricPadding(base.ElementState, role);

                switch (Orientation)
                {
                case BorderSide.Top:
                case BorderSide.Bottom:
                    size.Width += metrics.Horizontal;
                    size.Height += metrics.Vertical;
                    break;
                case BorderSide.Left:
                case BorderSide.Right:
                    size.Width += metrics.Vertical;
                    size.Height += metrics.Horizontal;
                    break;
                }
            }

            // The inherited preferred size is added last, so both insets wrap whatever the base
            // reports.
            Size baseSize = base.GetPreferredSize(context);
            size = new Size(size.Width + baseSize.Width, size.Height + baseSize.Height);
            
            return size;
        }

        public override void Layout(ILayoutContext context)
        {
            if (context == null)
                throw new ArgumentNullException(StringTable.Get(219538));

            // Saved so the context can be restored at the end, because the children's SetBounds
            // calls change it.
            Rectangle bounds = context.GetBounds();
            ClientRectangle = bounds;

            // Each orientation rotates which padding sides give the leading offsets. Example:
            // Left=2, Top=3, Right=4, Bottom=5, bounds (0,0,100,50), Orientation Left gives (3, 4,
            // 100-8, 50-6) = (3,4,92,44).
            switch (Orientation)
            {
            case BorderSide.Top:
                ClientRectangle = new Rectangle(ClientLocation.X + padding.Left, ClientLocation.Y + padding.Top, ClientWidth - padding.Horizontal, ClientHeight - padding.Vertical);
                break;
            case BorderSide.Bottom:
                ClientRectangle = new Rectangle(ClientLocation.X + padding.Right, ClientLocation.Y + padding.Bottom, ClientWidth - padding.Horizontal, ClientHeight - padding.Vertical);
                break;
            case BorderSide.Left:
                ClientRectangle = new Rectangle(ClientLocation.X + padding.Top, ClientLocation.Y + padding.Right, ClientWidth - padding.Vertical, ClientHeight - padding.Horizontal);
                break;
            case BorderSide.Right:
                ClientRectangle = new Rectangle(ClientLocation.X + padding.Bottom, ClientLocation.Y + padding.Left, ClientWidth - padding.Vertical, ClientHeight - padding.Horizontal);
                break;
            }

            // The second inset, rotated the same way, starts from the client values that the
            // padding step left behind.
            if (renderer != null && role != 0)
            {
                Padding metricPadding = renderer.GetMetricPadding(base.ElementState, role);
                switch (Orientation)
                {
                case BorderSide.Top:
                    ClientRectangle = new Rectangle(ClientLocation.X + metricPadding.Left, ClientLocation.Y + metricPadding.Top, ClientWidth - metricPadding.Horizontal, ClientHeight - metricPadding.Vertical);
                    break;
                case BorderSide.Bottom:
                    ClientRectangle = new Rectangle(ClientLocation.X + metricPadding.Right, ClientLocation.Y + metricPadding.Bottom, ClientWidth - metricPadding.Horizontal, ClientHeight - metricPadding.Vertical);
                    break;
                case BorderSide.Left:
                    ClientRectangle = new Rectangle(ClientLocation.X + metricPadding.Top, ClientLocation.Y + metricPadding.Right, ClientWidth - metricPadding.Vertical, ClientHeight - metricPadding.Horizontal);
                    break;
                case BorderSide.Right:
                    ClientRectangle = new Rectangle(ClientLocation.X + metricPadding.Bottom, ClientLocation.Y + metricPadding.Left, ClientWidth - metricPadding.Vertical, ClientHeight - metricPadding.Horizontal);
                    break;
                }
            }

            foreach (ControlList child in this)
            {
                if (!child.Visible)
                {
                    continue;
                }

                Size preferred = child.GetPreferredSize(context);
                // Clamping keeps each child within the client area, so the centring offsets below
                // are not negative while the client size is not negative.
                if (preferred.Width > ClientWidth)
                {
                    preferred.Width = ClientWidth;
                }

                if (preferred.Height > ClientHeight)
                {
                    preferred.Height = ClientHeight;
                }

                // Uses integer division: with a client width of 91 and a child 40 wide, x = 25,
                // leaving 26 free pixels on the right.
                int x = (ClientWidth - preferred.Width) / 2;
                int y = (ClientHeight - preferred.Height) / 2;
                // Each child lays out against the bounds set on the shared context, so this call
                // must come before child.Layout.
                context.SetBounds(new Rectangle(ClientRectangle.X + x, ClientRectangle.Y + y, preferred.Width, preferred.Height));

                child.Layout(context);
            }

            // Puts back the bounds read at entry, so the caller sees them unchanged after the
            // children's calls.
            context.SetBounds(bounds);
        }
    }
}
