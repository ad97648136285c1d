/*
 * Wraps a stacked-panel view with a header view and routes most view operations through that
 * header as well as the base view. CreateRequest builds a dock layout panel, a layout engine and
 * the header, and it returns the host that the header creates. Hit tests, drag request and
 * response mapping, and property changes go to the header first and then to the base. Detach,
 * refresh and reset release or detach the header before the base runs. Static helpers take object
 * arguments and cast them to concrete types.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using LayoutPanels;
using Rendering.Borders;

namespace Docking.Layout
{
    internal class StackedPanelControl : ViewBase
    {
        /// <summary>
        /// Assigned only in CreateRequest and null until then. UpdateLayout, AttachItem and
        /// ResetState check it for null, while the other overrides use it directly.
        /// </summary>
        private HeaderViewBase header;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override BalloonLabel ResolveItem(Hosting2.HostControl a)
        {
            // The base lookup has priority, and the header is asked only when the base finds
            // nothing. When both could resolve the same control, the base item is returned.
            BalloonLabel item = base.ResolveItem(a);
            if (item == null)
            {
                item = header.ResolveItem(a);
            }
            return item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnDetach()
        {
            // The header is released before the base detaches.
            header.Release();
            base.OnDetach();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Refresh()
        {
            // ResetState detaches the header if it exists, and the header is then released before
            // the base refresh runs.
            ResetState();
            header.Release();
            base.Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateLayout(Page2 a)
        {
            if (header != null)
            {
                header.Release();
            }
            base.UpdateLayout(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AttachItem(Page2 a)
        {
            // The extra steps run only when the given page is the host's owner handle. The state
            // is reset, the header is released and the host is made active. The base attach runs
            // in every case.
            if (header != null && a == GetOwnerHandle(GetHost()))
            {
                ResetState();
                ReleaseController(header);
                GetHost().SetActive(true);
            }
            base.AttachItem(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ResetState()
        {
            if (header != null)
            {
                DetachController(header);
            }
            base.ResetState();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Point GetLocation()
        {
            return GetControllerLocation(header);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool HitTest(Point a)
        {
            // A hit on the header returns true immediately. The base hit test is used only when
            // the header misses.
            if (ControllerHitTest(header, a))
            {
                return true;
            }
            return base.HitTest(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override HitInfo MapRequest(DragInfo a)
        {
            // The header transforms the drag info first, so the base maps the header's output
            // rather than the original argument.
            a = header.MapRequest(a);
            return base.MapRequest(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetRequestContext(DragInfo a, Page2 b)
        {
            // Same order as MapRequest, done through the static helper: the header maps the drag
            // info before the base stores the context.
            a = ControllerMapRequest(header, a);
            base.SetRequestContext(a, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override HitInfo MapResponse(DragInfo a)
        {
            // The header maps the response before the base does, matching the request side.
            a = header.MapResponse(a);
            return base.MapResponse(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ApplyResponse(DragInfo a, Page2 b)
        {
            // The header maps the response before the base applies it.
            a = ControllerMapResponse(header, a);
            base.ApplyResponse(a, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void HandlePropertyChanged(object a, PropertyChangedEventArgs b)
        {
            // The header sees the change before the base handler does.
            NotifyControllerPropertyChanged(header, b);
            base.HandlePropertyChanged(a, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override Hosting2.HostControl CreateRequest()
        {
            // The base call runs for its side effects only, and its return value is discarded. The
            // host returned at the end comes from the header.
            base.CreateRequest();
            layoutPanel = new DockLayoutPanel();
            BorderStyle2 border;
            // When the host is enabled, the border comes from its owner. Otherwise it comes from
            // its content. Both are cast to ContentHostCast.
            if (GetHost().Enabled)
            {
                border = ((ContentHostCast)GetHostOwner(GetHost())).BorderStyle;
            }
            else
            {
                border = ((ContentHostCast)GetHostContent(GetHost())).BorderStyle;
            }
            // The bar is fixed at top, auto-sized, horizontal and near-aligned. The vertical flag
            // is true only when the model's StackOrientation equals Orientation.Vertical, so
            // Horizontal yields false.
            layoutEngine = new LayoutEngine(GetHost(), layoutPanel, border, null, BarDockPosition.Top, BarSizeMode.Auto, BarOrientation.Horizontal, ItemAlignment.Near, IsStackAnimated(GetHost().Model), ((DocumentModel)GetHostTag(GetHost())).StackOrientation == System.Windows.Forms.Orientation.Vertical, GetBackground());
            layoutEngine.ApplySettings(GetHost().LayoutSettings);
            // The header must be built after the layout engine because CreateHost takes the
            // engine.
            header = new HeaderViewBase(GetHost(), GetHeaderContext(), GetBackground());
            Hosting2.HostControl host = header.CreateHost(layoutEngine);
            // contentHost is docked into the new layout panel with the default arrange mode.
            AddItemToList(layoutPanel, contentHost, ArrangeMode.Default);
            return host;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DisposeController()
        {
            // The header is closed before the base disposes its controller.
            header.Close();
            base.DisposeController();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InitializeLayout()
        {
            // The order is engine arrange, then header layout, then base layout.
            layoutEngine.Arrange(GetHost(), GetHost().LayoutSettings);
            header.InitializeLayout();
            base.InitializeLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOwnerHandle(object a)
        {
            // These helpers cast their object parameters directly, so an argument of the wrong
            // type throws InvalidCastException.
            return ((HostControl)a).OwnerHandle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseController(object a)
        {
            ((HeaderViewBase)a).Release();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DetachController(object a)
        {
            ((HeaderViewBase)a).Detach();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetControllerLocation(object a)
        {
            return ((HeaderViewBase)a).GetLocation();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ControllerHitTest(object a, Point b)
        {
            return ((HeaderViewBase)a).HitTest(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DragInfo ControllerMapRequest(object a, DragInfo b)
        {
            return ((HeaderViewBase)a).MapRequest(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DragInfo ControllerMapResponse(object a, DragInfo b)
        {
            return ((HeaderViewBase)a).MapResponse(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NotifyControllerPropertyChanged(object a, object b)
        {
            ((HeaderViewBase)a).HandlePropertyChanged((PropertyChangedEventArgs)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHostContent(object a)
        {
            return ((HostControl)a).Content;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHostOwner(object a)
        {
            return ((HostControl)a).Owner;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsStackAnimated(object a)
        {
            return ((DocumentModel)a).StackAnimation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHostTag(object a)
        {
            // Reads the host's Model property, which CreateRequest casts to DocumentModel.
            return ((HostControl)a).Model;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddItemToList(object a, object b, ArrangeMode c)
        {
            ((DockLayoutPanel)a).AddWithDock((Hosting2.HostControl)b, c);
        }
    }
}
