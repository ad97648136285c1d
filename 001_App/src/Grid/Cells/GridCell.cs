/*
 * Holds a grid column, a row position, a ColumnPropertyChange value and a tag object for one cell.
 * Column and row can be reassigned from inside the assembly, while state and tag keep the values
 * given to the constructor.
 */
using GridColumns;
using ColumnChanges;

#pragma warning disable 1591
namespace Grid.Cells
{
    public partial class GridCell
    {
        private CollectionItem column;

        private int rowIndex;

        private object tag;

        private ColumnPropertyChange state;

        /// <summary>
        /// Chains to the full constructor with row index -1, so a cell built this way returns -1
        /// from GetRowIndex until SetRowIndex is called.
        /// </summary>
        public GridCell(CollectionItem column, ColumnPropertyChange state, object tag) : this(column, -1, state, tag)
        {
        }

        public GridCell(CollectionItem column, int rowIndex, ColumnPropertyChange state, object tag)
        {
            this.column = column;
            this.rowIndex = rowIndex;
            this.state = state;
            this.tag = tag;
        }

        public CollectionItem Column
        {
            get
            {
                return column;
            }
        }

        internal void SetColumn(CollectionItem column)
        {
            this.column = column;
        }

        public int GetRowIndex()
        {
            return rowIndex;
        }

        internal void SetRowIndex(int rowIndex)
        {
            this.rowIndex = rowIndex;
        }

        public ColumnPropertyChange GetState()
        {
            return state;
        }

        public object GetTag()
        {
            return tag;
        }
    }
}
