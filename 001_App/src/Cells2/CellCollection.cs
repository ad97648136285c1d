namespace Cells2
{
    using System.Collections;
    using GridListItems;

    /// <summary>
    /// The cells of one grid row, in column order.
    /// </summary>
    public class CellCollection : CollectionBase
    {
        private readonly ListItem owner;

        public CellCollection(ListItem owner)
        {
            this.owner = owner;
        }

        public GridCell this[int index]
        {
            get { return GetCell(index); }
        }

        public int Add(GridCell cell)
        {
            cell.SetRow(owner);
            return List.Add(cell);
        }

        public GridCell GetCell(int index)
        {
            if (index < 0 || index >= Count)
                return null;
            return (GridCell)List[index];
        }

        public GridCell SmDsu7QW1rp(int index)
        {
            return GetCell(index);
        }

        public int IndexOf(GridCell cell)
        {
            return List.IndexOf(cell);
        }
    }
}
