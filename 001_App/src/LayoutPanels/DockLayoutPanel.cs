/*
 * Arranges child HostControls by docking each one against an edge of a shrinking rectangle, with
 * Fill children taking whatever area is left. GetPreferredSize and Layout both walk the children
 * in the order Reverse() yields, handling edge-docked items first and Fill items second. Both
 * reuse one LayoutContext, setting its bounds before each child measures or lays out and restoring
 * them at the end. Each child's side is read from dockMap and remapped through Orientation; Layout
 * also mirrors it for right-to-left controls. When auto-size is on, UpdateCorners tracks which
 * outer corners are still uncovered and hands them to header children.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hosting2;
using Resources2;
using Utilities;

namespace LayoutPanels
{
    public class DockLayoutPanel : PanelBase
    {
        /// <summary>
        /// Rotation or mirroring applied to every stored dock side and to Padding before sizes and
        /// slots are worked out.
        /// </summary>
        private BarOrientation orientation;
        /// <summary>
        /// Dock side per child; entries are created on first lookup and the whole map is rebuilt
        /// from the current children on each GetPreferredSize call.
        /// </summary>
        private DockMap dockMap;
        /// <summary>
        /// Area left for Fill children by the most recent Layout, after AdjustDisplayRectangle has
        /// been applied to it.
        /// </summary>
        private Rectangle lastLayoutRect;
        private CornerStyle anchor;
        /// <summary>
        /// When true, GetPreferredSize also measures invisible children; Layout places only visible
        /// ones either way.
        /// </summary>
        private bool showHidden;
        /// <summary>
        /// Gates UpdateCorners: while false, no header corners are assigned or tracked.
        /// </summary>
        private bool autoSize;
        /// <summary>
        /// When true, GetEffectiveDock keeps Left and Right as given even for right-to-left
        /// controls.
        /// </summary>
        private bool reverseLayout;
        private Padding padding;
        private object tag;

        public override string ToString()
        {
            // Joins two resource strings with the panel name and the number of entries in dockMap.
            return string.Concat(new object[]
            {
                ResourceStrings.GetString2(277012),
                Name,
                ResourceStrings.GetString2(52476),
                dockMap.Count.ToString()
            });
        }

        public bool IsReverseLayout()
        {
            return reverseLayout;
        }

        public void SetReverseLayout(bool value)
        {
            reverseLayout = value;
        }

        public BarOrientation Orientation
        {
            get { return orientation; }
            set { orientation = value; }
        }

        public Padding Padding
        {
            get { return padding; }
            set { padding = value; }
        }

        public CornerStyle GetAnchor()
        {
            return anchor;
        }

        public void SetAnchor(CornerStyle value)
        {
            anchor = value;
        }

        public bool GetAutoSize()
        {
            return autoSize;
        }

        public void SetAutoSize(bool value)
        {
            autoSize = value;
        }

        public bool GetShowHidden()
        {
            return showHidden;
        }

        public void SetShowHidden(bool value)
        {
            showHidden = value;
        }

        public Rectangle GetLastLayoutRect()
        {
            return lastLayoutRect;
        }

        public ArrangeMode GetDockSide(HostControl control)
        {
            // Reading has a side effect: a child with no entry is recorded as Top docked, so any
            // lookup also registers the control.
            if (!dockMap.ContainsKey(control))
            {
                dockMap.Add(control, ArrangeMode.Top);
            }
            return dockMap[control];
        }

        public void SetDockSide(HostControl control, ArrangeMode dock)
        {
            // Inserts or overwrites, so after repeated calls only the last side given for a
            // control is kept.
            if (dockMap.ContainsKey(control))
            {
                dockMap[control] = dock;
            }
            else
            {
                dockMap.Add(control, dock);
            }
        }

        public void AddWithDock(HostControl control, ArrangeMode dock)
        {
            // Add puts the control among the panel's children; its side is then recorded in
            // dockMap.
            Add(control);
            SetDockSide(control, dock);
        }

        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        /// <summary>
        /// Sums the sizes of edge-docked children along their stacking axis, adds the first visible
        /// Fill child, then takes the larger of that total and the widest or tallest single edge
        /// item, and adds padding.
        /// </summary>
        public override Size GetPreferredSize(LayoutContext context)
        {
            // Collects only controls met in this pass, so swapping it in at the end drops entries
            // for controls that are no longer children.
            DockMap newMap = new DockMap();
            Rectangle originalBounds = context.GetBounds();
            Rectangle remaining = context.GetBounds();
            Size size = Size.Empty;
            Size largest = Size.Empty;
            CornerStyle left = CornerStyle.All;
            CornerStyle right = CornerStyle.All;
            CornerStyle top = CornerStyle.All;
            CornerStyle bottom = CornerStyle.All;
            CornerStyle fill = CornerStyle.All;

            foreach (HostControl control in Reverse())
            {
                ArrangeMode dock = GetDockSide(control);
                newMap.Add(control, dock);

                // Hidden children are skipped unless showHidden is set; Fill children get their
                // newMap entry here but are measured in the second loop, after edge items have
                // shrunk remaining.
                if (!control.Visible && !GetShowHidden() || dock == ArrangeMode.Fill)
                {
                    continue;
                }

                UpdateCorners(control, context, ref left, ref right, ref top, ref bottom, ref fill);
                // Each child measures against what earlier items left, so later items see a
                // smaller rectangle.
                context.SetBounds(remaining);
                Size itemSize = control.GetPreferredSize(context);

                // Stacked extents add up in size, while the cross-axis extent only raises largest,
                // because a Top or Bottom item spans the full width rather than sitting beside the
                // others.
                switch (GetDockForOrientation(dock))
                {
                    case ArrangeMode.Top:
                        size.Height += itemSize.Height;
                        remaining.Y += itemSize.Height;
                        remaining.Height -= itemSize.Height;
                        if (largest.Width < itemSize.Width)
                        {
                            largest.Width = itemSize.Width;
                        }
                        break;

                    // Bottom items shrink remaining from its bottom edge, so its Y stays where it
                    // is.
                    case ArrangeMode.Bottom:
                        size.Height += itemSize.Height;
                        remaining.Height -= itemSize.Height;
                        if (largest.Width < itemSize.Width)
                        {
                            largest.Width = itemSize.Width;
                        }
                        break;

                    case ArrangeMode.Left:
                        size.Width += itemSize.Width;
                        remaining.X += itemSize.Width;
                        remaining.Width -= itemSize.Width;
                        if (largest.Height < itemSize.Height)
                        {
                            largest.Height = itemSize.Height;
                        }
                        break;

                    case ArrangeMode.Right:
                        size.Width += itemSize.Width;
                        remaining.Width -= itemSize.Width;
                        if (largest.Height < itemSize.Height)
                        {
                            largest.Height = itemSize.Height;
                        }
                        break;
                }
            }

            // Only the first visible Fill child counts: the break ends the loop after it, and its
            // size is added on both axes on top of the edge totals.
            foreach (HostControl control in Reverse())
            {
                if (!control.Visible && !GetShowHidden())
                {
                    continue;
                }
                if (GetDockSide(control) != ArrangeMode.Fill)
                {
                    continue;
                }

                UpdateCorners(control, context, ref left, ref right, ref top, ref bottom, ref fill);
                context.SetBounds(remaining);
                Size fillSize = control.GetPreferredSize(context);
                size.Width += fillSize.Width;
                size.Height += fillSize.Height;
                break;
            }

            // GetDockSide may have added entries to the old map during the loops; those are
            // discarded here along with entries for removed controls.
            dockMap = newMap;
            context.SetBounds(originalBounds);
            // For a Top item of 100x20, a Left item of 30x50 and a Fill of 40x40: size is 70x60
            // and largest is 100x50, giving 100x60 before padding.
            size.Width = Math.Max(size.Width, largest.Width);
            size.Height = Math.Max(size.Height, largest.Height);

            // Rotated orientations turn the panel a quarter turn, so horizontal padding adds to
            // height and vertical padding to width.
            switch (Orientation)
            {
                case BarOrientation.Normal:
                case BarOrientation.Flipped:
                    size.Width += Padding.Horizontal;
                    size.Height += Padding.Vertical;
                    break;

                case BarOrientation.RotatedLeft:
                case BarOrientation.RotatedRight:
                    size.Width += Padding.Vertical;
                    size.Height += Padding.Horizontal;
                    break;
            }

            // Subclasses can alter the final result through this hook; here it returns the size
            // unchanged.
            return AdjustPreferredSize(size);
        }

        /// <summary>
        /// Places edge-docked children one by one inside the padded client area, each taking a
        /// strip off the remaining rectangle, then gives every Fill child what is left.
        /// </summary>
        public override void Layout(LayoutContext context)
        {
            ClientRectangle = context.GetBounds();
            Rectangle bounds = ClientRectangle;

            // With Padding Left 2, Top 3, Right 4, Bottom 5, Normal shifts by (2,3) and shrinks by
            // 6x8; RotatedLeft shifts by (3,4) and shrinks by 8x6.
            switch (Orientation)
            {
                case BarOrientation.Normal:
                    bounds.X += Padding.Left;
                    bounds.Y += Padding.Top;
                    bounds.Width -= Padding.Horizontal;
                    bounds.Height -= Padding.Vertical;
                    break;

                case BarOrientation.Flipped:
                    bounds.X += Padding.Right;
                    bounds.Y += Padding.Bottom;
                    bounds.Width -= Padding.Horizontal;
                    bounds.Height -= Padding.Vertical;
                    break;

                case BarOrientation.RotatedLeft:
                    bounds.X += Padding.Top;
                    bounds.Y += Padding.Right;
                    bounds.Width -= Padding.Vertical;
                    bounds.Height -= Padding.Horizontal;
                    break;

                case BarOrientation.RotatedRight:
                    bounds.X += Padding.Bottom;
                    bounds.Y += Padding.Left;
                    bounds.Width -= Padding.Vertical;
                    bounds.Height -= Padding.Horizontal;
                    break;
            }

            CornerStyle left = CornerStyle.All;
            CornerStyle right = CornerStyle.All;
            CornerStyle top = CornerStyle.All;
            CornerStyle bottom = CornerStyle.All;
            CornerStyle fill = CornerStyle.All;

            foreach (HostControl control in Reverse())
            {
                // Unlike GetPreferredSize, showHidden is not consulted here.
                if (!control.Visible)
                {
                    continue;
                }
                if (GetDockSide(control) == ArrangeMode.Fill)
                {
                    continue;
                }

                UpdateCorners(control, context, ref left, ref right, ref top, ref bottom, ref fill);
                // The child measures against the remaining bounds, then the context is reset to
                // its slot just before control.Layout reads it.
                context.SetBounds(bounds);
                Size itemSize = control.GetPreferredSize(context);
                // The stored side is first turned for Orientation and then mirrored for
                // right-to-left, so it can differ from the side used when measuring.
                ArrangeMode dock = GetEffectiveDock(GetDockForOrientation(GetDockSide(control)), context.GetControl());

                switch (dock)
                {
                    case ArrangeMode.Top:
                        context.SetBounds(new Rectangle(bounds.X, bounds.Y, bounds.Width, itemSize.Height));
                        bounds.Height -= itemSize.Height;
                        bounds.Y += itemSize.Height;
                        break;

                    case ArrangeMode.Bottom:
                        // The slot's top is taken from the bottom edge before bounds shrinks, so
                        // it sits flush against earlier Bottom items.
                        context.SetBounds(new Rectangle(bounds.X, bounds.Bottom - itemSize.Height, bounds.Width, itemSize.Height));
                        bounds.Height -= itemSize.Height;
                        break;

                    case ArrangeMode.Left:
                        context.SetBounds(new Rectangle(bounds.X, bounds.Y, itemSize.Width, bounds.Height));
                        bounds.Width -= itemSize.Width;
                        bounds.X += itemSize.Width;
                        break;

                    case ArrangeMode.Right:
                        context.SetBounds(new Rectangle(bounds.Right - itemSize.Width, bounds.Y, itemSize.Width, bounds.Height));
                        bounds.Width -= itemSize.Width;
                        break;
                }

                control.Layout(context);
            }

            // Subclasses may reshape the Fill area through this hook; the result is also what
            // lastLayoutRect records.
            bounds = AdjustDisplayRectangle(bounds, context.GetControl());

            // There is no break here, so every visible Fill child gets the same rectangle and they
            // overlap.
            foreach (HostControl control in Reverse())
            {
                if (!control.Visible)
                {
                    continue;
                }
                if (GetDockSide(control) != ArrangeMode.Fill)
                {
                    continue;
                }

                UpdateCorners(control, context, ref left, ref right, ref top, ref bottom, ref fill);
                context.SetBounds(bounds);
                control.Layout(context);
            }

            // Puts the shared context back to the panel's own rectangle for whoever called Layout.
            context.SetBounds(ClientRectangle);
            lastLayoutRect = bounds;
        }

        /// <summary>
        /// Identity here; a subclass override can change the preferred size GetPreferredSize
        /// returns.
        /// </summary>
        protected virtual Size AdjustPreferredSize(Size size)
        {
            return size;
        }

        /// <summary>
        /// Identity here; a subclass override can change the area given to Fill children.
        /// </summary>
        protected virtual Rectangle AdjustDisplayRectangle(Rectangle rectangle, Control control)
        {
            return rectangle;
        }

        /// <summary>
        /// Swaps Left and Right when the given control passes ContextChecks.IsValid and is
        /// right-to-left, unless reverse layout is set; Top, Bottom and Fill pass through.
        /// </summary>
        protected ArrangeMode GetEffectiveDock(ArrangeMode dock, Control control)
        {
            if (IsReverseLayout())
            {
                return dock;
            }

            if (ContextChecks.IsValid(control) && control.RightToLeft == RightToLeft.Yes)
            {
                switch (dock)
                {
                    case ArrangeMode.Right:
                        return ArrangeMode.Left;
                    case ArrangeMode.Left:
                        return ArrangeMode.Right;
                }
            }

            return dock;
        }

        /// <summary>
        /// Flipped mirrors both axes (Top becomes Bottom, Left becomes Right); RotatedLeft turns
        /// Top to Left and Left to Bottom, and RotatedRight turns the other way. Fill and Normal
        /// pass through unchanged.
        /// </summary>
        protected ArrangeMode GetDockForOrientation(ArrangeMode dock)
        {
            switch (Orientation)
            {
                case BarOrientation.Flipped:
                    switch (dock)
                    {
                        case ArrangeMode.Top:
                            return ArrangeMode.Bottom;
                        case ArrangeMode.Left:
                            return ArrangeMode.Right;
                        case ArrangeMode.Right:
                            return ArrangeMode.Left;
                        case ArrangeMode.Bottom:
                            return ArrangeMode.Top;
                    }
                    break;

                case BarOrientation.RotatedLeft:
                    switch (dock)
                    {
                        case ArrangeMode.Top:
                            return ArrangeMode.Left;
                        case ArrangeMode.Left:
                            return ArrangeMode.Bottom;
                        case ArrangeMode.Right:
                            return ArrangeMode.Top;
                        case ArrangeMode.Bottom:
                            return ArrangeMode.Right;
                    }
                    break;

                case BarOrientation.RotatedRight:
                    switch (dock)
                    {
                        case ArrangeMode.Top:
                            return ArrangeMode.Right;
                        case ArrangeMode.Left:
                            return ArrangeMode.Top;
                        case ArrangeMode.Right:
                            return ArrangeMode.Bottom;
                        case ArrangeMode.Bottom:
                            return ArrangeMode.Left;
                    }
                    break;
            }

            return dock;
        }

        /// <summary>
        /// The five ref values start as All and lose an edge bit each time a docked item covers
        /// that edge, so later items and the Fill child receive only corners that no earlier item
        /// has taken. It uses the RTL-adjusted side but not the orientation mapping.
        /// </summary>
        private void UpdateCorners(HostControl control, LayoutContext context, ref CornerStyle left, ref CornerStyle right, ref CornerStyle top, ref CornerStyle bottom, ref CornerStyle fill)
        {
            if (!GetAutoSize())
            {
                return;
            }

            // Only HeaderContainer children receive corners; other edge items still clear bits
            // from the running values.
            HeaderContainer header = control as HeaderContainer;
            ArrangeMode dock = GetEffectiveDock(GetDockSide(control), context.GetControl());

            switch (dock)
            {
                case ArrangeMode.Fill:
                    if (header != null)
                    {
                        header.SetCorners(ContextChecks.RotateCorners(fill, header.Orientation));
                        return;
                    }

                    // For a nested DockLayoutPanel, only its direct HeaderContainer children get
                    // the fill corners; deeper descendants are left as they are.
                    DockLayoutPanel panel = control as DockLayoutPanel;
                    if (panel == null)
                    {
                        return;
                    }

                    foreach (HostControl child in panel)
                    {
                        HeaderContainer childHeader = child as HeaderContainer;
                        if (childHeader != null)
                        {
                            childHeader.SetCorners(ContextChecks.RotateCorners(fill, childHeader.Orientation));
                        }
                    }
                    return;

                case ArrangeMode.Top:
                    if (header != null)
                    {
                        header.SetCorners(ContextChecks.RotateCorners(top, header.Orientation));
                    }
                    // After a Top item, no later Left, Right, Top or Fill item keeps a top corner;
                    // for example, fill goes from All to only its bottom corners once a Top and
                    // then a Left and a Right item are handled.
                    left &= ~CornerStyle.Top;
                    right &= ~CornerStyle.Top;
                    top &= ~CornerStyle.Top;
                    fill &= ~CornerStyle.Top;
                    return;

                case ArrangeMode.Bottom:
                    if (header != null)
                    {
                        header.SetCorners(ContextChecks.RotateCorners(bottom, header.Orientation));
                    }
                    left &= ~CornerStyle.Bottom;
                    right &= ~CornerStyle.Bottom;
                    bottom &= ~CornerStyle.Bottom;
                    fill &= ~CornerStyle.Bottom;
                    return;

                case ArrangeMode.Left:
                    if (header != null)
                    {
                        header.SetCorners(ContextChecks.RotateCorners(left, header.Orientation));
                    }
                    top &= ~CornerStyle.Left;
                    bottom &= ~CornerStyle.Left;
                    left &= ~CornerStyle.Left;
                    fill &= ~CornerStyle.Left;
                    return;

                case ArrangeMode.Right:
                    if (header != null)
                    {
                        header.SetCorners(ContextChecks.RotateCorners(right, header.Orientation));
                    }
                    top &= ~CornerStyle.Right;
                    bottom &= ~CornerStyle.Right;
                    right &= ~CornerStyle.Right;
                    fill &= ~CornerStyle.Right;
                    return;
            }
        }
    }
}
