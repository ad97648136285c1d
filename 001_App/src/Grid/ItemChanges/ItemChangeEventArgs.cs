/*
 * Describes a change to a ListItem for event handlers, pairing the item with an optional
 * Cells2.GridCell, column and row positions, an index and a PaintParts value. Each shorter
 * constructor passes its values on to the six-argument one, and after construction only the index
 * can be changed, through the internal SetIndex.
 */
using System;
using GridListItems;
using x6jeiRYySZiufiwR3Vr;

#pragma warning disable 1591
namespace Grid.ItemChanges
{
    public class ItemChangeEventArgs : EventArgs
    {
        private ListItem item;

        private int index;

        private Cells2.GridCell header;

        private int row;

        private int column;

        private PaintParts data;

        /// <summary>
        /// Used when only the item and PaintParts matter; index, column and row become -1 and the
        /// cell is null.
        /// </summary>
        public ItemChangeEventArgs(ListItem item, PaintParts data) : this(item, -1, (Cells2.GridCell)null, -1, -1, data)
        {
        }

        /// <summary>
        /// Index becomes -1 and data becomes default(PaintParts).
        /// </summary>
        public ItemChangeEventArgs(ListItem item, Cells2.GridCell header, int column, int row) : this(item, -1, header, column, row, default(PaintParts))
        {
        }

        public ItemChangeEventArgs(ListItem item, int index, Cells2.GridCell header, int column, int row, PaintParts data)
        {
            this.item = item;
            this.index = index;
            this.header = header;
            this.column = column;
            this.row = row;
            this.data = data;
        }

        public ListItem GetItem()
        {
            return item;
        }

        public int GetIndex()
        {
            return index;
        }

        internal void SetIndex(int index)
        {
            this.index = index;
        }

        public Cells2.GridCell GetHeader()
        {
            return header;
        }

        public int GetColumn()
        {
            return column;
        }

        public int GetRow()
        {
            return row;
        }

        public PaintParts GetData()
        {
            return data;
        }
    }
}
