/*
 * Runs a page layout that places a splitter-controlled separator beside the navigator's pages
 * panel. CreateControlKey builds the button dock panel and the SplitterController, takes its
 * border from the navigator's normal or disabled state, and attaches it to the pages panel.
 * SubscribeToPages hooks the splitter's click, and ReleaseResources2 unhooks it and releases the
 * controls. Each layout pass and page change points the splitter at the selected page's host,
 * while RefreshStates updates its enabled flag and border. The splitter field stays null until
 * CreateControlKey runs, and every other override here dereferences it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Container.Controls;
using LayoutPanels;
using OutlookPageViews;
using OutlookSummaryViews;
using PageNavigation;
using Rendering.Borders;

namespace Splitters
{
    internal class SplitterAdapter : PageLayoutBase
    {
        private SplitterController splitter;

        #region implementation
        /// <summary>
        /// Taken from the control hosted in the splitter's container.
        /// </summary>
        public override Control SeparatorControl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((ControlContainer)splitter.GetContainer()).GetHostedControl();
            }
        }

        /// <summary>
        /// The hosted control's own client area, so the bounds are in that control's coordinates.
        /// </summary>
        public override Rectangle SeparatorMoveBox
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((Control)((ControlContainer)splitter.GetContainer()).GetHostedControl()).ClientRectangle;
            }
        }

        /// <summary>
        /// Constant false, so this layout always reports its separator as movable.
        /// </summary>
        public override bool IsFixed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void LayoutPanels()
        {
            // Both checks guard the dictionary lookup. With no selection, or a selected page that
            // has no host, only the base layout runs.
            if (GetNavigator().SelectedPage != null && ButtonsByPage.ContainsKey(GetNavigator().SelectedPage))
            {
                PageHost host = ButtonsByPage[GetNavigator().SelectedPage];
                // A hidden host leaves the splitter's earlier target bounds in place.
                if (host.Visible)
                {
                    Rectangle bounds = host.ClientRectangle;
                    splitter.SetTargetBounds(bounds);
                }
            }
            base.LayoutPanels();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RefreshStates()
        {
            BorderStyle2 border;
            bool enabled = GetNavigator().Enabled;
            // The enabled flag always comes from the navigator, but the border comes from the
            // selected page when there is one. For example, a disabled navigator with an enabled
            // selected page gives a disabled splitter drawn with the page's normal border.
            if (GetNavigator().SelectedPage == null)
            {
                if (GetNavigator().Enabled)
                {
                    border = ((ContentHostCast)GetNavigator().StateNormal).Border;
                }
                else
                {
                    border = ((ContentHostCast)GetNavigator().StateDisabled).Border;
                }
            }
            else if (GetNavigator().SelectedPage.Enabled)
            {
                border = ((ContentHostCast)GetNavigator().SelectedPage.StateNormal).Border;
            }
            else
            {
                border = ((ContentHostCast)GetNavigator().SelectedPage.StateDisabled).Border;
            }
            splitter.Enabled = enabled;
            splitter.SetBorder(border);
            base.RefreshStates();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ContainsPoint(Point point)
        {
            if (base.ContainsPoint(point))
            {
                return true;
            }
            Rectangle bounds = splitter.ClientRectangle;
            // The point arrives in navigator coordinates. Outside the splitter's client rectangle,
            // no buttons or panels are tested.
            if (!bounds.Contains(point))
            {
                return false;
            }
            Control owner = PageButtons.OwningControl;
            // Converting through screen coordinates lets the point be compared with the client
            // rectangles of controls owned by the button panel.
            point = owner.PointToClient(GetNavigator().PointToScreen(point));
            foreach (var button in PageButtons)
            {
                // Only FullPageView buttons count as hits. Other button types under the point are
                // ignored.
                if (button is FullPageView && button.ClientRectangle.Contains(point))
                {
                    return true;
                }
            }
            foreach (var panel in Panels)
            {
                if (panel is SummaryPageView && panel.ClientRectangle.Contains(point))
                {
                    return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ReleaseResources2()
        {
            // Undoes the subscription made in SubscribeToPages before the controls are released
            // and the base cleanup runs.
            splitter.SplitterClick -= new System.EventHandler(OnSplitterClick);
            splitter.ReleaseControls(GetNavigator(), GetNavigator().PagesPanel);
            base.ReleaseResources2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override Hosting2.HostControl CreateControlKey()
        {
            // Built before the controller because the controller takes this panel as an argument.
            PageButtons = new DockLayoutPanel();
            PageButtons.SetShowHidden(true);
            BorderStyle2 border;
            if (GetNavigator().Enabled)
            {
                border = ((ContentHostCast)GetNavigator().StateNormal).Border;
            }
            else
            {
                border = ((ContentHostCast)GetNavigator().StateDisabled).Border;
            }
            // The vertical flag comes from the navigator's bar orientation. Docking, size mode and
            // alignment are fixed here, and SetVertical later updates only the orientation.
            splitter = new SplitterController(this, GetNavigator(), PageButtons, border, null, BarDockPosition.Top, BarSizeMode.Fixed, BarOrientation.Top, ItemAlignment.Near, false, ((Column2)GetNavigator().Bar).Orientation == Orientation.Vertical, GetRenderer());
            splitter.Attach((Control)GetNavigator().PagesPanel);
            return splitter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override SummaryPageView CreatePageItem(Page2 page, BarOrientation orientation, ArrangeMode mode)
        {
            // Each new item is also docked into Panels, which ContainsPoint scans for
            // SummaryPageView hits.
            SummaryPageView item = base.CreatePageItem(page, orientation, mode);
            Panels.AddWithDock(item, mode);
            return item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SubscribeToPages()
        {
            splitter.SplitterClick += new System.EventHandler(OnSplitterClick);
            base.SubscribeToPages();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPageChanged(Page2 page)
        {
            PageHost selected = null;
            // Hosts are matched by reference against the navigator's current selection, not the
            // page argument. If nothing matches, the target bounds stay unchanged.
            foreach (PageHost host in ButtonsByPage.Values)
            {
                if (GetNavigator().SelectedPage != (object)host.Page)
                {
                    continue;
                }
                selected = host;
                break;
            }
            if (selected != null)
            {
                splitter.SetTargetBounds(selected.ClientRectangle);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            string propertyName = e.PropertyName;
            // Only a property whose name matches this resource string makes the splitter re-read
            // the bar orientation. A null name skips the check, and the base handler runs in every
            // case.
            if (propertyName != null && propertyName == Resources2.ResourceStrings.GetString2(233856))
            {
                splitter.SetVertical(GetNavigator().Bar.Orientation == Orientation.Vertical);
            }
            base.OnPropertyChanged(sender, e);
        }
        #endregion

        #region interface handlers
        /// <summary>
        /// Clicking the splitter activates the navigator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSplitterClick(object sender, System.EventArgs e)
        {
            ((BaseInputControl)GetNavigator()).SetActive(true);
        }
        #endregion
    }
}
