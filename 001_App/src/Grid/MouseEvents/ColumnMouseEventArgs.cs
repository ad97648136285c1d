/*
 * Mouse event data tied to one grid column: the column, the owning CellGridView, an index and
 * bounds, added to the usual MouseEventArgs fields. None of these values can be changed after
 * construction.
 */
using System.Drawing;
using System.Windows.Forms;
using App.Grid.Controls;
using GridColumns;

#pragma warning disable 1591
namespace Grid.MouseEvents
{
    public class ColumnMouseEventArgs : MouseEventArgs
    {
        private CollectionItem column;

        private CellGridView header;

        private int index;

        private Rectangle bounds;

        /// <summary>
        /// Builds args without real mouse input: button None, zero clicks and delta, and position
        /// (-1, -1).
        /// </summary>
        public ColumnMouseEventArgs(CollectionItem column, CellGridView header, int index, Rectangle bounds)
            : base(MouseButtons.None, 0, -1, -1, 0)
        {
            this.column = column;
            this.header = header;
            this.index = index;
            this.bounds = bounds;
        }

        /// <summary>
        /// Copies button, clicks, position and delta from mea. Its properties are read while the
        /// base constructor is called, so a null mea throws before any field is set.
        /// </summary>
        public ColumnMouseEventArgs(CollectionItem column, CellGridView header, int index, Rectangle bounds, MouseEventArgs mea)
            : base(mea.Button, mea.Clicks, mea.X, mea.Y, mea.Delta)
        {
            this.column = column;
            this.header = header;
            this.index = index;
            this.bounds = bounds;
        }

        public CollectionItem Column
        {
            get
            {
                return column;
            }
        }

        public CellGridView GetHeader()
        {
            return header;
        }

        public int GetIndex()
        {
            return index;
        }

        public Rectangle GetBounds()
        {
            return bounds;
        }
    }
}
