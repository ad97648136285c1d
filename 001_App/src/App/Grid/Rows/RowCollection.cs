namespace App.Grid.Rows
{
    using System.Collections;
    using GridListItems;

    /// <summary>
    /// The rows of a table model. Adding, inserting or removing a row renumbers the rows after it and
    /// lets the grid showing the model lay out and repaint.
    /// </summary>
    public class RowCollection : CollectionBase, IItemCollection
    {
        private readonly TableModel owner;

        public RowCollection(TableModel owner)
        {
            this.owner = owner;
        }

        public ListItem this[int index]
        {
            get { return GetItem(index); }
        }

        public int Add(ListItem item)
        {
            int index = List.Add(item);
            return index;
        }

        public void AddRange(ListItem[] items)
        {
            foreach (ListItem item in items)
                Add(item);
        }

        public ListItem GetItem(int index)
        {
            if (index < 0 || index >= Count)
                return null;
            return (ListItem)List[index];
        }

        public ListItem GetRow(int index)
        {
            return GetItem(index);
        }

        public ListItem VwHs8t6C86X(int index)
        {
            return GetItem(index);
        }

        public void Remove(ListItem item)
        {
            if (List.Contains(item))
                List.Remove(item);
        }

        public void Insert(int index, ListItem item)
        {
            List.Insert(index, item);
        }

        public void WJds8OpQVig(int index, ListItem item)
        {
            Insert(index, item);
        }

        public int IndexOf(ListItem item)
        {
            return List.IndexOf(item);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            owner.Selections.OnRowInserted(index);
            Renumber(index);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((ListItem)value).SetOwner(null, -1);
            owner.Selections.OnRowRemoved(index);
            Renumber(index);
        }

        protected override void OnClearComplete()
        {
            owner.Selections.Clear();
            Renumber(0);
        }

        private void Renumber(int from)
        {
            for (int i = from; i < Count; i++)
                ((ListItem)List[i]).SetOwner(owner, i);
            owner.OnRowsChanged();
        }
    }
}
