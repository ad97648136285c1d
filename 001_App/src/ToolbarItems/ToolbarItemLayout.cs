/*
 * Builds a toolbar layout with button support: the host's content docks at the top, and a strip of
 * items fills the rest, framed by zero-width spacers. The whole tree sits inside a background
 * painter, which becomes the root control. Clicking the selected item goes through the button
 * table and acts only on a checked button.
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
using ControlBinding;
using Host.Controls;
using LayoutPanels;
using ItemStrips;

namespace ToolbarItems
{
    class ToolbarItemLayout : ToolBarHostBase
    {
        public override bool SupportsButtons()
        {
            return true;
        }

        public override void ClickSelectedItem()
        {
            if (GetHost().SelectedButtonKey == null)
                return;

            IButtonControl buttonItem = buttons[GetHost().SelectedButtonKey];
            // An unchecked selected button is left alone, so PerformClick only ever reaches a
            // checked one.
            if (!buttonItem.GetChecked())
                return;

            buttonItem.PerformClick();
        }

        protected override void ArrangeItems()
        {
            // Every size, alignment and padding value is read from the host's settings at the
            // moment ArrangeItems runs, so settings changed later only take effect on the next
            // arrangement.
            this.itemHost = new BarContainer(GetHost().Settings.ItemSizing, GetHost().Settings.ItemAlignment, GetHost().Settings.BarMultiline, GetHost().Settings.ItemMinimumSize, GetHost().Settings.ItemMaximumSize, GetHost().Settings.BarMinimumHeight, GetHost().Settings.BarPadding, true);

            this.itemStrip = new ItemStrip((IMetricsProvider)GetHost().Items.Owner, BarDockPosition.All, BarSizeMode.FitContent, GetHost().Settings.BarOrientation, GetHost().Settings.ItemAlignment, GetHost().Settings.BarAnimation);
            this.itemStrip.Add(this.itemHost);

            this.stripPanel = new DockLayoutPanel();
            this.stripPanel.AddWithDock(this.itemStrip, ArrangeMode.Fill);
            // Two spacers of width 0 dock on the left and right of the strip panel, leaving the
            // strip in the Fill area between them.
            this.firstItem = new SpacerItem(0);
            this.lastItem = new SpacerItem(0);
            this.stripPanel.AddWithDock(this.firstItem, ArrangeMode.Left);
            this.stripPanel.AddWithDock(this.lastItem, ArrangeMode.Right);

            this.dockBar = new DockLayoutPanel();
            this.dockBar.AddWithDock(this.stripPanel, ArrangeMode.Fill);
            this.dockBar.AddWithDock(new ContentHost(GetHost()), ArrangeMode.Top);

            backgroundRenderer = new BackgroundPaintRenderer((IBackgroundStyle)GetHost().Content.Back);
            backgroundRenderer.Add(this.dockBar);
            // The renderer wraps the whole dock bar, so it is the control exposed as the root.
            rootControl = backgroundRenderer;

            // Items are refreshed into the newly built tree before the base arrangement runs.
            RefreshItems();
            base.ArrangeItems();
        }
    }
}
