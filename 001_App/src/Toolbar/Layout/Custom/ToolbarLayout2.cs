/*
 * Builds the visual tree for a toolbar layout: a self-sizing bar container wrapped in a docked bar
 * and flanked by two spacers, stacked above a content host, all under a background renderer.
 * Settings are read from TPy0FHPLK7h of the object Flc013haJPY returns, partly through
 * GetLayoutInfo. The static helpers only cast their object arguments and forward the call, so an
 * argument of the wrong runtime type throws InvalidCastException.
 */
using BackgroundProperties;
using BackgroundRendering;
using a6F21UffmKbsDlenasSr;
using cU9HKvUSGXRAnWCaYxb;
using Diagnostics2;
using Host.Controls;
using ie3mpe5dsrYZy4nH08x;
using InclSp5TbsVEIkyjvv3;
using ixiZRRWIHRK92gTawc9;
using LayoutPanels;
using N2mvopuVQuT8XcF0TB2;
using QhZPATASdIjWEGIgNCZ;
using Toolbar.Layout;
using z0Hlu5uvhNJxLDRpYvV;

namespace Toolbar.Layout.Custom
{
    internal class ToolbarLayout2 : ToolbarLayoutBase
    {
        public override bool yPTWebP2sll()
        {
            return true;
        }

        public override void ClickSelectedItem()
        {
            // With no selected key there is nothing to look up, so the call does nothing.
            if (Flc013haJPY().ibl0q4RO8w4 == null)
            {
                return;
            }
            IButtonControl item = vCA0s2EKowM[Flc013haJPY().ibl0q4RO8w4];
            // Only a checked button is clicked; an unchecked one is left alone.
            if (item.GetChecked())
            {
                item.PerformClick();
            }
        }

        protected override void BuildLayout()
        {
            // The container sizes itself to its items; its minimum height comes from
            // BarMinimumHeight and its minimum item size from the BarSettings returned by
            // GetLayoutInfo for the same host.
            Amn0sSxKDgV = new BarContainer((IMetricsProvider)Flc013haJPY().THo0FkvlN0c.J8I0rmaFFrw, BarSizeMode.AutoSize, Flc013haJPY().TPy0FHPLK7h.ItemSizing, Flc013haJPY().TPy0FHPLK7h.ItemAlignment, Flc013haJPY().TPy0FHPLK7h.BarMultiline, ((BarSettings)GetLayoutInfo(Flc013haJPY())).ItemMinimumSize, Flc013haJPY().TPy0FHPLK7h.ItemMaximumSize, GetBarMinimumHeight(Flc013haJPY().TPy0FHPLK7h), ((BarSettings)GetLayoutInfo(Flc013haJPY())).QPgsAvkA0fH, true);

            wyS0s8mk3bu = new zprC2Cff7yEmIn7oLFwY.wuTNDZffsReRHeITRNAM(Flc013haJPY().THo0FkvlN0c.J8I0rmaFFrw, BarDockPosition.All, BarSizeMode.AutoSize, ((BarSettings)GetLayoutInfo(Flc013haJPY())).BarOrientation, ((BarSettings)GetLayoutInfo(Flc013haJPY())).ItemAlignment, GetBarAnimation(GetLayoutInfo(Flc013haJPY())));
            wyS0s8mk3bu.Add(Amn0sSxKDgV);

            JcL0siDtMqY = new DockLayoutPanel();
            // The wrapped bar is docked at the top of the inner panel, and the spacers added next
            // go to its left and right edges.
            InsertItem(JcL0siDtMqY, wyS0s8mk3bu, ArrangeMode.Top);

            firstItem = new SpacerItem(0);
            lastItem = new SpacerItem(0);
            JcL0siDtMqY.AddWithDock(firstItem, ArrangeMode.Left);
            InsertItem(JcL0siDtMqY, lastItem, ArrangeMode.Right);

            dockBar = new DockLayoutPanel();
            dockBar.AddWithDock(JcL0siDtMqY, ArrangeMode.Top);
            // The inner panel sits at the top and the content host fills the space left below it.
            dockBar.AddWithDock(new ContentHost(Flc013haJPY()), ArrangeMode.Fill);

            CNK0sYw2SHw = new BackgroundPaintRenderer((IBackgroundStyle)Flc013haJPY().a8S0FW6sC0T.Back);
            AddChild(CNK0sYw2SHw, dockBar);
            // After this, PYs0sjaUZjw and CNK0sYw2SHw refer to the same renderer, which is the
            // root of the tree built above.
            PYs0sjaUZjw = CNK0sYw2SHw;

            // The base build runs last, once every field here has been assigned.
            base.BuildLayout();
        }

        public ToolbarLayout2()
        {
            // The base constructor has already called Startup2.Log by this point, so constructing
            // this class calls it twice.
            InitializeLibrary();
        }

        internal static object GetLayoutInfo(object host)
        {
            return ((GW3Q4Pu7muSAsrebDPe.HostControl)host).TPy0FHPLK7h;
        }

        internal static int GetBarMinimumHeight(object settings)
        {
            return ((BarSettings)settings).BarMinimumHeight;
        }

        internal static bool GetBarAnimation(object settings)
        {
            return ((BarSettings)settings).BarAnimation;
        }

        internal static void InsertItem(object panel, object item, ArrangeMode mode)
        {
            ((DockLayoutPanel)panel).AddWithDock((Hosting2.HostControl)item, mode);
        }

        internal static void AddChild(object parent, object child)
        {
            ((Hosting2.HostControl)parent).Add((Hosting2.HostControl)child);
        }

        internal static void InitializeLibrary()
        {
            Startup2.Log();
        }
    }
}
