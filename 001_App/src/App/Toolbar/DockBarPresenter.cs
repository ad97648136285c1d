/*
 * Docks a toolbar's item strip to one side of its host and sizes two spacer items at the ends of
 * that strip. The side and the spacer sizes come from the host's BarSettings. ApplyBarLayout picks
 * the dock side and alignment for the current orientation, then applies both insets. A
 * property-change handler reruns all of this or only one inset, then asks the host to update its
 * layout. Small static helpers do the casts from object that these steps rely on.
 */
namespace App.Toolbar {
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using ysVNnPUjwGJsnPDQwBh;
    using ixiZRRWIHRK92gTawc9;
    using zprC2Cff7yEmIn7oLFwY;
    using cU9HKvUSGXRAnWCaYxb;
    using hu9BL0Wi7oGP3Y55oWN;
    using a6F21UffmKbsDlenasSr;
    using Resources2;
    using LayoutPanels;
    using TextDrawing;
    using zLaJa4udCkV9YbUKMw2;

    /// <summary>
    /// Subclasses share the dockBar, firstItem and lastItem fields, which must be set before any
    /// layout method runs, since every layout path dereferences them.
    /// </summary>
    internal abstract class DockBarPresenter : BarPresenterBase {
        protected DockLayoutPanel dockBar;
        /// <summary>
        /// Spacer placed before the items: its length along the bar is the first-item inset, and
        /// its other dimension stays 0.
        /// </summary>
        protected SpacerItem firstItem;
        protected SpacerItem lastItem;

        [MethodImpl(MethodImplOptions.NoInlining)] 
        public override BarLayoutState GetLayoutState() {
            // Only Bottom, Left and Right have their own cases; Top and any other orientation
            // value fall through to BarLayoutState.Top.
            switch (GetBarOrientation(GetBarSettings(GetHost()))) {
                case BarOrientation.Bottom: return BarLayoutState.Bottom;
                case BarOrientation.Left: return BarLayoutState.Left;
                case BarOrientation.Right: return BarLayoutState.Right;
            }
            return BarLayoutState.Top;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] 
        protected override void HandleSourcePropertyChanged(object sender, PropertyChangedEventArgs e) {
            string propertyName = e.PropertyName;
            // A change to this property reruns the whole bar layout, resets the item layout and
            // rebuilds the overflow menu, in that order, before the host updates.
            if (propertyName == ResourceStrings.GetString2(234484)) {
                RefreshLayout(this);
                ResetItemLayout();
                overflowMenu.Rebuild();
                GetHost().UpdateLayout(true);
            } else if (propertyName == ResourceStrings.GetString2(234516)) {
                ApplyFirstItemInset();
                GetHost().UpdateLayout(true);
            } else if (propertyName == ResourceStrings.GetString2(234554)) {
                ApplyLastItemInset();
                GetHost().UpdateLayout(true);
            } else {
                base.HandleSourcePropertyChanged(sender, e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)] 
        protected override void ApplyBarLayout() {
            // Top and Left dock the items panel on the near side with Near alignment, while Bottom
            // and Right use the far side with Far alignment. Left and Right give the panel a Right
            // orientation, for example a Left bar docks with ArrangeMode.Left and panel
            // orientation Right.
            switch (GetBarOrientation(GetBarSettings(GetHost()))) {
                case BarOrientation.Top:
                    dockBar.SetDockSide(itemsPanel, ArrangeMode.Top);
                    SetDockOrientation(itemsPanel, BarOrientation.Top);
                    itemStrip.SetAlignment(ItemAlignment.Near);
                    break;
                case BarOrientation.Bottom:
                    SetDockPosition(dockBar, itemsPanel, ArrangeMode.Bottom);
                    itemsPanel.Orientation = BarOrientation.Top;
                    itemStrip.SetAlignment(ItemAlignment.Far);
                    break;
                case BarOrientation.Left:
                    dockBar.SetDockSide(itemsPanel, ArrangeMode.Left);
                    SetDockOrientation(itemsPanel, BarOrientation.Right);
                    itemStrip.SetAlignment(ItemAlignment.Near);
                    break;
                case BarOrientation.Right:
                    SetDockPosition(dockBar, itemsPanel, ArrangeMode.Right);
                    itemsPanel.Orientation = BarOrientation.Right;
                    itemStrip.SetAlignment(ItemAlignment.Far);
                    break;
            }
            // After the switch, the overflow strip and item strip take the setting's orientation,
            // so any orientation value updates them even if no case above ran.
            overflowStrip.Orientation = GetHost().Settings.BarOrientation;
            SetBarOrientation(itemStrip, GetBarOrientation(GetHost().Settings));
            // Insets are applied last because they depend on the orientation that has just been
            // set.
            ApplyFirstItemInset();
            ApplyLastItemInset();
        }

        [MethodImpl(MethodImplOptions.NoInlining)] 
        protected void ApplyFirstItemInset() {
            // Horizontal bars turn the inset into a width and vertical bars into a height. For
            // example, an inset of 6 gives Size(6, 0) on a Top bar and Size(0, 6) on a Left bar.
            switch (GetBarOrientation(GetHost().Settings)) {
                case BarOrientation.Top:
                case BarOrientation.Bottom:
                    firstItem.SetSize(new Size(GetFirstItemInset(GetHost().Settings), 0));
                    break;
                case BarOrientation.Left:
                case BarOrientation.Right:
                    SetItemSize(firstItem, new Size(0, ((BarSettings) GetBarSettings(GetHost())).BarFirstItemInset));
                    break;
                default:
                    // Any other orientation value returns before docking, leaving the spacer's
                    // size and dock side unchanged.
                    return;
            }
            // Docking the spacer on the items panel's Left side puts it ahead of the items.
            SetDockPosition(itemsPanel, firstItem, ArrangeMode.Left);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] 
        protected void ApplyLastItemInset() {
            // Same steps as ApplyFirstItemInset, but using BarLastItemInset and docking on the
            // Right side so the spacer follows the items.
            switch (GetHost().Settings.BarOrientation) {
                case BarOrientation.Top:
                case BarOrientation.Bottom:
                    lastItem.SetSize(new Size(GetLastItemInset(GetHost().Settings), 0));
                    break;
                case BarOrientation.Left:
                case BarOrientation.Right:
                    lastItem.SetSize(new Size(0, GetHost().Settings.BarLastItemInset));
                    break;
                default:
                    return;
            }
            itemsPanel.SetDockSide(lastItem, ArrangeMode.Right);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] 
        protected DockBarPresenter() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBarSettings(object host) {
            return ((GW3Q4Pu7muSAsrebDPe.HostControl) host).Settings;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static BarOrientation GetBarOrientation(object settings) {
            return ((BarSettings) settings).BarOrientation;
        }

        /// <summary>
        /// Lets code holding only an object run ApplyBarLayout. It throws if that object is not a
        /// DockBarPresenter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshLayout(object presenter) {
            ((DockBarPresenter) presenter).ApplyBarLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDockOrientation(object panel, BarOrientation orientation) {
            ((DockLayoutPanel) panel).Orientation = orientation;
        }

        /// <summary>
        /// The control must be a Hosting2.HostControl and the panel a DockLayoutPanel, or the casts
        /// throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDockPosition(object panel, object control, ArrangeMode mode) {
            ((DockLayoutPanel) panel).SetDockSide((Hosting2.HostControl) control, mode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarOrientation(object strip, BarOrientation orientation) {
            ((ItemStrip) strip).Orientation = orientation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFirstItemInset(object settings) {
            return ((BarSettings) settings).BarFirstItemInset;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemSize(object item, Size size) {
            ((SpacerItem) item).SetSize(size);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLastItemInset(object settings) {
            return ((BarSettings) settings).BarLastItemInset;
        }
    }
}
