namespace TableSelection
{
    using System;
    using System.Collections.Generic;
    using GridListItems;
    using Styles2;

    /// <summary>
    /// The selected rows of a table model. SelectCell replaces the selection with one row and makes it
    /// the anchor; ExtendSelection selects every row from the anchor to the given one.
    /// </summary>
    public class ColumnCollection : ColumnCollection.IOverlay
    {
        /// <summary>
        /// A selection that the grid sets from the focused cell: replaced by one cell, or extended to it.
        /// </summary>
        public interface IOverlay
        {
            void SelectCell(CellAddress address);

            void ExtendSelection(CellAddress address);
        }

        private readonly TableModel owner;
        private readonly List<int> rows = new List<int>();
        private CellAddress anchor = CellAddress.Empty;

        public event EventHandler SelectionChanged;

        /// <summary>The column the grid is sorted by.</summary>
        public int axlsjhcRgca { get; set; }

        public ColumnCollection(TableModel owner)
        {
            this.owner = owner;
        }

        public void SelectCell(CellAddress address)
        {
            rows.Clear();
            anchor = address;
            if (!address.IsEmpty)
                rows.Add(address.GetRow());
            OnChanged();
        }

        public void ExtendSelection(CellAddress address)
        {
            if (anchor.IsEmpty)
            {
                SelectCell(address);
                return;
            }
            rows.Clear();
            int from = Math.Min(anchor.GetRow(), address.GetRow());
            int to = Math.Max(anchor.GetRow(), address.GetRow());
            for (int i = from; i <= to; i++)
                rows.Add(i);
            OnChanged();
        }

        public void Clear()
        {
            rows.Clear();
            anchor = CellAddress.Empty;
            OnChanged();
        }

        /// <summary>
        /// Keeps the selection on the same rows when a row is inserted before them.
        /// </summary>
        internal void OnRowInserted(int index)
        {
            for (int i = 0; i < rows.Count; i++)
            {
                if (rows[i] >= index)
                    rows[i]++;
            }
        }

        /// <summary>
        /// Drops a removed row from the selection and keeps it on the rows after it.
        /// </summary>
        internal void OnRowRemoved(int index)
        {
            bool changed = rows.Remove(index);
            for (int i = 0; i < rows.Count; i++)
            {
                if (rows[i] > index)
                    rows[i]--;
            }
            if (anchor.GetRow() == index)
                anchor = CellAddress.Empty;
            else if (anchor.GetRow() > index)
                anchor = new CellAddress(anchor.GetRow() - 1, anchor.Column);
            if (changed)
                OnChanged();
        }

        public bool IsRowSelected(int row)
        {
            return rows.Contains(row);
        }

        public int[] SelectedIndices
        {
            get
            {
                int[] sorted = rows.ToArray();
                Array.Sort(sorted);
                return sorted;
            }
        }

        public ListItem[] SelectedItems
        {
            get
            {
                List<ListItem> items = new List<ListItem>();
                foreach (int row in SelectedIndices)
                {
                    ListItem item = owner.Rows.GetItem(row);
                    if (item != null)
                        items.Add(item);
                }
                return items.ToArray();
            }
        }

        private void OnChanged()
        {
            if (owner.View != null)
                owner.View.Invalidate();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
