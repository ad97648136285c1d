/*
 * Lays the panel out inside the rectangle its layout context gives, builds stacks of backdrop
 * panels from colour sets, and passes model-change events from its drop-down container to a
 * handler taken from its row source. The handler is detached from the drop-down when the panel is
 * disposed.
 */
using System;
using System.Drawing;

using FdoGRFIWN4NCS0JUvT0;
using H3x8FtzqpCN25mBWUQI;
using LayoutPanels;
using NbPekFaGWCOV8wiISAg;
using LayoutContexts;
using Widgets.Backdrop;
using Widgets.StackLayout;
using Ui.Layout;
using a6F21UffmKbsDlenasSr;
using o49CJ9bS8KaBc8nE2EZ;

namespace GridControls
{
    public class GridPanel : PanelBase
    {
        #region Private

        private IRowSource rowSource;
        private DropDownContainer dropDown;
        private DockLayoutPanel firstPanel;
        private DockLayoutPanel secondPanel;

        /// <summary>
        /// Detaches onModelChanged before base disposal so the drop-down stops calling into a
        /// disposed panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            dropDown.j7t0J30P0sO -= new EventHandler<ModelEventArgs>(onModelChanged);
            base.Dispose(disposing);
        }

        public override string ToString()
        {
            return string.Concat(Resources2.ResourceStrings.GetString2(275446), eBq0y6nH1qM);
        }

        public override void Layout(LayoutContext a)
        {
            // Sets the client rectangle before base.Layout so the base pass uses the current
            // bounds.
            ClientRectangle = a.YHbqDUvIfyB();
            base.Layout(a);
        }

        #endregion

        #region Interfaces

        /// <summary>
        /// Adds one BackdropPanel per colour set, each sharing source, container, size and flag;
        /// three sets give backdrop, spacer, backdrop, spacer, backdrop.
        /// </summary>
        private StackPanel buildStack(IRowSource source, DropDownContainer container, Color[][] colorSets, int width, int height, bool flag)
        {
            var chunks = new StackPanel(true);
            chunks.SetStretchLast(false);
            for (int x = 0; x < colorSets.Length; x++)
            {
                // A 4-unit spacer goes only between backdrops, never before the first one.
                if (x > 0)
                {
                    chunks.Add(new SpacerItem(4));
                }
                BackdropPanel backdrop = new BackdropPanel(source, container, colorSets[x], width, height, flag);
                chunks.Add(backdrop);
            }
            return chunks;
        }

        private void onModelChanged(object sender, ModelEventArgs e)
        {
            // Sends this panel as sender with BoundsEventArgs(false).
            rowSource.pf8W5OshBMO().Invoke(this, new BoundsEventArgs(false));
        }

        #endregion
    }
}
