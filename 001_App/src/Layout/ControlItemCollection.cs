/*
 * Presents an array of edge spacings as the indexed items of the base collection. Count, lookup,
 * orientation and container queries read the array, while insertion and gap updates change the
 * edge at an index through the static helpers.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Layout
{
    public partial class ControlItemCollection : IInitializable
    {
        private ItemModel.EdgeSpacing[] edges;

        /// <summary>
        /// Runs the longer constructor first, then calls InitializeLayout.
        /// </summary>
        public ControlItemCollection(Control owner, Eventing.RenderArgs renderArgs, ItemSource primarySource, ItemSource secondarySource, ItemModel.EdgeSpacing[] edgeSpacings, IMetricsProvider[] metrics, BarSizeMode[] sizeModes, BarDockPosition[] dockPositions, Rendering.RendererFactory rendererFactory, StyleOwner styleOwner) : this(owner, renderArgs, primarySource, secondarySource, edgeSpacings, metrics, sizeModes, sizeModes, dockPositions, rendererFactory, styleOwner)
        {
            InitializeLayout();
        }

        protected override int GetCount()
        {
            return edges.Length;
        }

        protected override int IndexOf(Hosting2.HostControl control)
        {
            for (int i = 0; i < edges.Length; i++)
            {
                // Compares by reference, so only the same instance matches, and -1 means it is
                // absent.
                if ((object)edges[i] == (object)control)
                {
                    return i;
                }
            }
            return -1;
        }

        protected override Hosting2.HostControl GetItem(int index)
        {
            return edges[index];
        }

        protected override BarOrientation GetOrientation(int index)
        {
            return GetContainerOrientation(edges[index]);
        }

        protected override AnchorSource GetContainerAt(int index)
        {
            ItemModel.EdgeSpacing edge = edges[index];
            using (IEnumerator<Hosting2.HostControl> enumerator = edge.GetEnumerator())
            {
                while (AdvanceEnumerator(enumerator))
                {
                    Hosting2.HostControl child = enumerator.Current;
                    // Stops at the first child whose result equals the default ArrangeMode. If
                    // that child is not an AnchorSource, the as-cast returns null rather than
                    // continuing the search.
                    if (CompareItems(edge, child) == default(ArrangeMode))
                    {
                        return (object)child as AnchorSource;
                    }
                }
            }
            return null;
        }

        protected override void InsertItem(int index, ArrangeMode mode, Hosting2.HostControl control, bool beforeGap)
        {
            ItemModel.EdgeSpacing edge = edges[index];
            // Appends by default. With beforeGap, children [A, Gap, B] give position 1, so the
            // control lands just ahead of the gap, and with no gap it still appends.
            int position = GetChildCount(edge);
            if (beforeGap)
            {
                for (int i = 0; i < position; i++)
                {
                    if (GetChild(edge, i) is GapItem)
                    {
                        position = i;
                        break;
                    }
                }
            }
            edge.Insert(position, control);
            InsertChild(edge, control, mode);
        }

        protected override void UpdateItem(int index, GapItem oldGap, GapItem newGap)
        {
            ItemModel.EdgeSpacing edge = edges[index];
            ApplyChildState(edge, oldGap, ArrangeMode.Removed);
            ApplyChildState(edge, newGap, ArrangeMode.Added);
        }
    }
}
