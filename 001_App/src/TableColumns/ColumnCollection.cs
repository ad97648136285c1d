namespace TableColumns
{
    using System.Collections;
    using GridColumns;

    /// <summary>
    /// The columns of a table model, in display order.
    /// </summary>
    public class ColumnCollection : CollectionBase
    {
        private readonly TableModel owner;

        public ColumnCollection(TableModel owner)
        {
            this.owner = owner;
        }

        public CollectionItem this[int index]
        {
            get { return GetColumn(index); }
        }

        public int Add(CollectionItem column)
        {
            return List.Add(column);
        }

        public void AddRange(CollectionItem[] columns)
        {
            foreach (CollectionItem column in columns)
                Add(column);
        }

        public CollectionItem GetColumn(int index)
        {
            if (index < 0 || index >= Count)
                return null;
            return (CollectionItem)List[index];
        }

        public CollectionItem imesYhwv7Ck(int index)
        {
            return GetColumn(index);
        }

        public int IndexOf(CollectionItem column)
        {
            return List.IndexOf(column);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((CollectionItem)value).Changed += owner.OnColumnChanged;
            owner.OnColumnsChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((CollectionItem)value).Changed -= owner.OnColumnChanged;
            owner.OnColumnsChanged();
        }
    }
}
