/*
 * Carries what a painter needs for one column header: the Graphics and clip rectangle passed to
 * the PaintEventArgs base, plus the column, the owning CellGridView, an index, a ColumnHeaderStyle
 * and bounds. Code inside the assembly can refill most of these through the internal setters, but
 * anyone can set the selected flag.
 */
using System.Drawing;
using System.Windows.Forms;
using App.Grid.Controls;
using GridColumns;

#pragma warning disable 1591
namespace Grid.HeaderPainting
{
    public partial class ColumnHeaderPaintEventArgs : PaintEventArgs
    {
        private CollectionItem column;

        private CellGridView header;

        private int index;

        private ColumnHeaderStyle headerStyle;

        private Rectangle bounds;

        /// <summary>
        /// Neither constructor takes this flag, so it starts false until SetSelected is called.
        /// </summary>
        private bool selected;

        public ColumnHeaderPaintEventArgs(Graphics graphics, CollectionItem column, CellGridView header, int index, ColumnHeaderStyle headerStyle, Rectangle bounds) : base(graphics, bounds)
        {
            this.column = column;
            this.header = header;
            this.index = index;
            this.headerStyle = headerStyle;
            this.bounds = bounds;
        }

        /// <summary>
        /// Chains with a null column and view, index -1 and ColumnHeaderStyle.None, so only the
        /// graphics and bounds carry information.
        /// </summary>
        public ColumnHeaderPaintEventArgs(Graphics graphics, Rectangle bounds) : this(graphics, (CollectionItem)null, (CellGridView)null, -1, ColumnHeaderStyle.None, bounds)
        {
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

        public CellGridView GetHeader()
        {
            return header;
        }

        internal void SetHeader(CellGridView header)
        {
            this.header = header;
        }

        public int GetIndex()
        {
            return index;
        }

        internal void SetIndex(int index)
        {
            this.index = index;
        }

        public ColumnHeaderStyle HeaderStyle
        {
            get
            {
                return headerStyle;
            }
        }

        internal void SetHeaderStyle(ColumnHeaderStyle headerStyle)
        {
            this.headerStyle = headerStyle;
        }

        public Rectangle GetBounds()
        {
            return bounds;
        }

        /// <summary>
        /// Changes only the stored bounds. The ClipRectangle given to the PaintEventArgs base in
        /// the constructor keeps its original value.
        /// </summary>
        internal void SetBounds(Rectangle bounds)
        {
            this.bounds = bounds;
        }

        public bool GetSelected()
        {
            return selected;
        }

        public void SetSelected(bool selected)
        {
            this.selected = selected;
        }
    }
}
