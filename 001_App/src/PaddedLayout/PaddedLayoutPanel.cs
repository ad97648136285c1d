/*
 * Sizes and lays out a bar panel that wraps its children in two layers of padding. The first layer
 * is a metric padding, fetched from a metrics provider for the panel's part kind and state. The
 * second is the panel's own padding. Both layers follow the orientation: for Left and Right, the
 * padding's horizontal and vertical sums go to width and height, and for Top and Bottom they swap.
 * GetPreferredSize grows the base size by these sums, while Layout reads its bounds from the
 * layout context, shrinks the client rectangle by the same paddings, centers each visible child
 * and restores the context bounds at the end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PaddedLayout
{
    public partial class PaddedLayoutPanel : H3x8FtzqpCN25mBWUQI.PanelBase
    {
        /// <summary>
        /// The panel's own padding, applied inside the metric padding in both sizing and layout.
        /// </summary>
        Padding padding;
        /// <summary>
        /// Source of the metric padding; while it is null, only the own padding is applied.
        /// </summary>
        QhZPATASdIjWEGIgNCZ.IMetricsProvider metricsProvider;
        /// <summary>
        /// Picks which metric padding to request; the default value of the dock position turns
        /// metric padding off.
        /// </summary>
        InclSp5TbsVEIkyjvv3.BarDockPosition partKind;
        /// <summary>
        /// Decides how padding edges map onto the panel's width and height.
        /// </summary>
        TextDrawing.BarOrientation orientation;
        /// <summary>
        /// Chains with no metrics provider, the default part kind and no host, so only the own
        /// padding applies until those are supplied.
        /// </summary>
        public PaddedLayoutPanel() : this(null, default(InclSp5TbsVEIkyjvv3.BarDockPosition), default(TextDrawing.BarOrientation), null)
        {
        }
        public PaddedLayoutPanel(Hosting2.HostControl host) : this(null, default(InclSp5TbsVEIkyjvv3.BarDockPosition), default(TextDrawing.BarOrientation), host)
        {
        }
        public PaddedLayoutPanel(QhZPATASdIjWEGIgNCZ.IMetricsProvider metricsProvider, InclSp5TbsVEIkyjvv3.BarDockPosition partKind, TextDrawing.BarOrientation orientation) : this(metricsProvider, partKind, orientation, null)
        {
        }
        public override string ToString()
        {
            // Prefixes Name with a resource string to give a readable description.
            return string.Concat(Resources2.ResourceStrings.GetString2(277146), Name);
        }
        public InclSp5TbsVEIkyjvv3.BarDockPosition GetPartKind()
        {
            return partKind;
        }
        public void SetPartKind(InclSp5TbsVEIkyjvv3.BarDockPosition value)
        {
            partKind = value;
        }
        public TextDrawing.BarOrientation Orientation
        {
            get { return orientation; }
            set { orientation = value; }
        }
        public override Size GetPreferredSize(LayoutContexts.LayoutContext context)
        {
            if (context == null) throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
            Size result = base.GetPreferredSize(context);
            // Metric padding is added only when both a provider and a non-default part kind are
            // present.
            if (metricsProvider != null && partKind != default)
            {
                var metricPadding = metricsProvider.GetMetricPadding(ElementState, partKind);
                // For example, metric padding Left 2, Right 3, Top 1, Bottom 0 gives Horizontal 5
                // and Vertical 1, so a 100x20 base becomes 105x21 for Left or Right and 101x25 for
                // Top or Bottom.
                switch (Orientation)
                {
                    case TextDrawing.BarOrientation.Left:
                    case TextDrawing.BarOrientation.Right:
                    {
                        result.Width += metricPadding.Horizontal;
                        result.Height += metricPadding.Vertical;
                        break;
                    }
                    case TextDrawing.BarOrientation.Top:
                    case TextDrawing.BarOrientation.Bottom:
                    {
                        result.Width += metricPadding.Vertical;
                        result.Height += metricPadding.Horizontal;
                        break;
                    }
                }
            }

            // The own padding is added on top of any metric padding, so the two sums accumulate.
            switch (Orientation)
            {
                case TextDrawing.BarOrientation.Left:
                case TextDrawing.BarOrientation.Right:
                {
                    result.Width += padding.Horizontal;
                    result.Height += padding.Vertical;
                    break;
                }
                case TextDrawing.BarOrientation.Top:
                case TextDrawing.BarOrientation.Bottom:
                {
                    result.Width += padding.Vertical;
                    result.Height += padding.Horizontal;
                    break;
                }
            }

            return result;
        }
        public override void Layout(LayoutContexts.LayoutContext context)
        {
            if (context == null) throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
            // bounds is kept so the context can be restored at the end, because the child loop
            // overwrites the context's bounds.
            Rectangle bounds = GetLayoutBounds(context);
            ClientRectangle = bounds;
            if (metricsProvider != null && partKind != default)
            {
                var metricPadding = metricsProvider.GetMetricPadding(GetElementState(this), partKind);
                switch (Orientation)
                {
                    case TextDrawing.BarOrientation.Left:
                    {
                        // Left inset: the origin moves by the left and top edges, and the size
                        // shrinks by both sums.
                        ClientRectangle = new Rectangle(GetClientLocation(this).X + metricPadding.Left, ClientLocation.Y + metricPadding.Top, ClientWidth - metricPadding.Horizontal, ClientHeight - metricPadding.Vertical);
                        break;
                    }
                    case TextDrawing.BarOrientation.Right:
                    {
                        // Right mirrors Left: the origin moves by the right and bottom edges
                        // instead.
                        ClientRectangle = new Rectangle(GetClientLocation(this).X + metricPadding.Right, ClientLocation.Y + metricPadding.Bottom, ClientWidth - metricPadding.Horizontal, ClientHeight - metricPadding.Vertical);
                        break;
                    }
                    case TextDrawing.BarOrientation.Top:
                    {
                        // Top rotates the edges: the top edge moves X, the right edge moves Y, and
                        // the vertical sum shrinks the width.
                        ClientRectangle = new Rectangle(ClientLocation.X + metricPadding.Top, ClientLocation.Y + metricPadding.Right, GetClientWidth(this) - metricPadding.Vertical, GetClientHeight(this) - metricPadding.Horizontal);
                        break;
                    }
                    case TextDrawing.BarOrientation.Bottom:
                    {
                        // Bottom rotates the other way: the bottom edge moves X and the left edge
                        // moves Y.
                        ClientRectangle = new Rectangle(GetClientLocation(this).X + metricPadding.Bottom, ClientLocation.Y + metricPadding.Left, GetClientWidth(this) - metricPadding.Vertical, GetClientHeight(this) - metricPadding.Horizontal);
                        break;
                    }
                }
            }

            // Second inset, applied to the rectangle that the metric padding already reduced, with
            // the same per-orientation edge mapping.
            switch (Orientation)
            {
                case TextDrawing.BarOrientation.Left:
                {
                    ClientRectangle = new Rectangle(ClientLocation.X + padding.Left, GetClientLocation(this).Y + padding.Top, ClientWidth - padding.Horizontal, ClientHeight - padding.Vertical);
                    break;
                }
                case TextDrawing.BarOrientation.Right:
                {
                    ClientRectangle = new Rectangle(GetClientLocation(this).X + padding.Right, ClientLocation.Y + padding.Bottom, GetClientWidth(this) - padding.Horizontal, ClientHeight - padding.Vertical);
                    break;
                }
                case TextDrawing.BarOrientation.Top:
                {
                    SetClientRectangle(this, new Rectangle(GetClientLocation(this).X + padding.Top, ClientLocation.Y + padding.Right, ClientWidth - padding.Vertical, ClientHeight - padding.Horizontal));
                    break;
                }
                case TextDrawing.BarOrientation.Bottom:
                {
                    ClientRectangle = new Rectangle(GetClientLocation(this).X + padding.Bottom, ClientLocation.Y + padding.Left, GetClientWidth(this) - padding.Vertical, ClientHeight - padding.Horizontal);
                    break;
                }
            }

            foreach (var child in this)
            {
                if (child.Visible)
                {
                    var childMinimumSize = child.GetPreferredSize(context);
                    // Clamping to the client size keeps the centering offsets below from going
                    // negative when the client size itself is not negative.
                    if (childMinimumSize.Width > ClientWidth) childMinimumSize.Width = GetClientWidth(this);
                    if (childMinimumSize.Height > GetClientHeight(this)) childMinimumSize.Height = ClientHeight;

                    {
                        // Integer division centers the child: client width 101 and child width 40
                        // give x = 30, which leaves the odd pixel on the right.
                        int x = (GetClientWidth(this) - childMinimumSize.Width) / 2;
                        int y = (ClientHeight - childMinimumSize.Height) / 2;
                        // The child's rectangle is passed through the context, not set on the
                        // child; a child laid out like this panel reads its bounds from the
                        // context when Layout runs.
                        context.SetBounds(new Rectangle(ClientRectangle.X + x, ClientRectangle.Y + y, childMinimumSize.Width, childMinimumSize.Height));
                    }

                    // Has to come after SetBounds so the child sees its own centered rectangle
                    // rather than the panel's.
                    LayoutChild(child, context);
                }
            }

            // Puts back the bounds read at the start, so the caller's context is unchanged once
            // layout finishes.
            SetContextBounds(context, bounds);
        }
        /// <summary>
        /// The helpers from here on each cast their object arguments to the control or context type
        /// and forward one call; any other type throws InvalidCastException.
        /// </summary>
        internal static Rectangle GetLayoutBounds(object a)
        {
            return ((LayoutContexts.LayoutContext) a).GetBounds();
        }
        internal static Styling4.RenderContext GetElementState(object a)
        {
            return ((Hosting2.HostControl) a).ElementState;
        }
        internal static Point GetClientLocation(object a)
        {
            return ((Hosting2.HostControl) a).ClientLocation;
        }
        internal static int GetClientWidth(object a)
        {
            return ((Hosting2.HostControl) a).ClientWidth;
        }
        internal static int GetClientHeight(object a)
        {
            return ((Hosting2.HostControl) a).ClientHeight;
        }
        internal static void SetClientRectangle(object a, Rectangle b)
        {
            ((Hosting2.HostControl) a).ClientRectangle = b;
        }
        /// <summary>
        /// Asks a, as a host control, for its preferred size under context b.
        /// </summary>
        internal static Size GetPreferredSizeOf(object a, object b)
        {
            return ((Hosting2.HostControl) a).GetPreferredSize((LayoutContexts.LayoutContext) b);
        }
        internal static void LayoutChild(object a, object b)
        {
            ((Hosting2.HostControl) a).Layout((LayoutContexts.LayoutContext) b);
        }
        internal static void SetContextBounds(object a, Rectangle b)
        {
            ((LayoutContexts.LayoutContext) a).SetBounds(b);
        }
    }
}
