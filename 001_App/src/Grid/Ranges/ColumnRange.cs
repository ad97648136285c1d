/*
 * Groups a TableModel, a grid column and a start and end index for a run of cells, each exposed
 * only through a read accessor.
 */
using GridColumns;

#pragma warning disable 1591
namespace Grid.Ranges
{
    public class ColumnRange
    {
        private TableModel range;

        private CollectionItem column;

        private int startIndex;

        private int endIndex;

        public TableModel GetRange()
        {
            return range;
        }

        public CollectionItem Column
        {
            get
            {
                return column;
            }
        }

        public int GetStartIndex()
        {
            return startIndex;
        }

        public int GetEndIndex()
        {
            return endIndex;
        }
    }
}
