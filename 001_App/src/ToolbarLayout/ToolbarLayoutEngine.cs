/*
 * Lays out a bar without button support, where the item strip is grouped with a header container
 * that carries the host's header background and separator. ArrangeItems builds the tree:
 * spacer-framed strip panel, item group, a panel holding the group and header, then a background
 * painter as root. ApplyBarLayout runs the base layout and then moves the group to the side named
 * by the bar orientation, also switching item alignment.
 */
using System.Linq;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using Microsoft.VisualBasic;
using System.Runtime;
using System.Web;

using System.Management;
using System.Net.NetworkInformation;

using System.Web.Mail;


using BackgroundProperties;
using BackgroundRendering;
using LayoutPanels;
using Toolbar.Layout;
using ItemStrips;

namespace ToolbarLayout
{
    class ToolbarLayoutEngine : ToolbarLayoutBase
    {
        /// <summary>
        /// Set by ArrangeItems and re-docked by ApplyBarLayout, which needs it to outlive the
        /// arrangement call.
        /// </summary>
        private ItemGroup itemGroup;

        public override bool SupportsButtons()
        {
            return false;
        }

        protected override void ArrangeItems()
        {
            // The header always gets a Top orientation here, whatever the bar orientation is.
            headerContainer = new HeaderContainer((IBackgroundStyle)GetHost().Content.HeaderGroup.Back, (SeparatorInfo)GetHost().Content.HeaderGroup.Separator, BarOrientation.Top);
            headerContainer.Add(headerContent);

            // The item host is an ItemSettings sized with BarSizeMode.Fill, and the same object is
            // passed to the PanelItem below.
            ItemSettings settings = new ItemSettings((IMetricsProvider)GetHost().Items.Owner, BarSizeMode.Fill, GetHost().Settings.ItemSizing, GetHost().Settings.ItemAlignment, GetHost().Settings.BarMultiline, GetHost().Settings.ItemMinimumSize, GetHost().Settings.ItemMaximumSize, GetHost().Settings.BarMinimumHeight, GetHost().Settings.BarPadding, true);
            itemHost = settings;

            itemStrip = new ItemStrip(GetHost().Items.Owner, BarDockPosition.All, BarSizeMode.Fill, GetHost().Settings.BarOrientation, GetHost().Settings.ItemAlignment, GetHost().Settings.BarAnimation);
            itemStrip.Add(itemHost);

            stripPanel = new DockLayoutPanel();
            stripPanel.AddWithDock(itemStrip, ArrangeMode.Fill);
            firstItem = new SpacerItem(0);
            lastItem = new SpacerItem(0);
            stripPanel.AddWithDock(firstItem, ArrangeMode.Left);
            stripPanel.AddWithDock(lastItem, ArrangeMode.Right);

            itemGroup = new ItemGroup(headerContainer);
            itemGroup.Add(stripPanel);

            // At first the group docks at the top and the header fills the rest; ApplyBarLayout
            // later moves the group's dock side.
            dockBar = new PanelItem(headerContainer, itemGroup, settings);
            dockBar.AddWithDock(itemGroup, ArrangeMode.Top);
            dockBar.AddWithDock(headerContainer, ArrangeMode.Fill);

            backgroundRenderer = new BackgroundPaintRenderer((IBackgroundStyle)GetHost().Content.Back);
            backgroundRenderer.Add(dockBar);
            rootControl = backgroundRenderer;

            base.ArrangeItems();
        }

        protected override void ApplyBarLayout()
        {
            // The base layout comes first, so the dock side and alignment set below are applied
            // after it.
            base.ApplyBarLayout();

            // Top and Left align items Far, while Bottom and Right align them Near; for example,
            // Bottom docks the group at the bottom with items Near. For any other value, the dock
            // side and alignment are left unchanged.
            switch (GetHost().Settings.BarOrientation)
            {
                case BarOrientation.Top:
                    dockBar.SetDockSide(itemGroup, ArrangeMode.Top);
                    itemStrip.SetItemAlignment(ItemAlignment.Far);
                    break;
                case BarOrientation.Bottom:
                    dockBar.SetDockSide(itemGroup, ArrangeMode.Bottom);
                    itemStrip.SetItemAlignment(ItemAlignment.Near);
                    break;
                case BarOrientation.Left:
                    dockBar.SetDockSide(itemGroup, ArrangeMode.Left);
                    itemStrip.SetItemAlignment(ItemAlignment.Far);
                    break;
                case BarOrientation.Right:
                    dockBar.SetDockSide(itemGroup, ArrangeMode.Right);
                    itemStrip.SetItemAlignment(ItemAlignment.Near);
                    break;
            }

            // The orientation is copied to the group after the switch, whichever case matched.
            itemGroup.Orientation = GetHost().Settings.BarOrientation;
        }
    }
}
