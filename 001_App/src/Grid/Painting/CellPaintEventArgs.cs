/*
 * Gathers what a painter needs for one cell: the Graphics and clip rectangle of PaintEventArgs, a
 * Cells2.GridCell style, the owning CellGridView, index and column positions, the selected,
 * focused, hot, pressed and enabled flags, and bounds. Almost every value has an internal setter,
 * so code in the assembly can refill the same args. Visible is the only value with a public
 * setter, so a handler can mark the cell as hidden.
 */
using System.Drawing;
using System.Windows.Forms;
using App.Grid.Controls;

#pragma warning disable 1591
namespace Grid.Painting
{
    public partial class CellPaintEventArgs : PaintEventArgs
    {
        private Cells2.GridCell style;

        private CellGridView header;

        private int index;

        private int column;

        private bool selected;

        private bool focused;

        private bool hot;

        private bool pressed;

        private bool enabled;

        private Rectangle bounds;

        /// <summary>
        /// This is not a constructor argument, so every instance starts with true.
        /// </summary>
        private bool visible;

        public CellPaintEventArgs(Graphics graphics, Cells2.GridCell style, CellGridView header, int index, int column, bool selected, bool focused, bool hot, bool pressed, bool enabled, Rectangle bounds) : base(graphics, bounds)
        {
            this.style = style;
            this.header = header;
            this.index = index;
            this.column = column;
            this.selected = selected;
            this.focused = focused;
            this.hot = hot;
            this.pressed = pressed;
            this.enabled = enabled;
            this.bounds = bounds;
            this.visible = true;
        }

        /// <summary>
        /// Defaults to a null style and view, index and column -1, and every state flag false
        /// except enabled, which is true.
        /// </summary>
        public CellPaintEventArgs(Graphics graphics, Rectangle bounds) : this(graphics, (Cells2.GridCell)null, (CellGridView)null, -1, -1, false, false, false, false, true, bounds)
        {
        }

        public Cells2.GridCell GetStyle()
        {
            return style;
        }

        internal void SetStyle(Cells2.GridCell style)
        {
            this.style = style;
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

        /// <summary>
        /// Read-only from outside. Inside the assembly it changes through SetColumn, and
        /// GetCellPosition picks up the new value.
        /// </summary>
        public int Column
        {
            get
            {
                return column;
            }
        }

        internal void SetColumn(int column)
        {
            this.column = column;
        }

        public bool GetSelected()
        {
            return selected;
        }

        internal void SetSelected(bool selected)
        {
            this.selected = selected;
        }

        public bool GetFocused()
        {
            return focused;
        }

        internal void SetFocused(bool focused)
        {
            this.focused = focused;
        }

        public bool GetHot()
        {
            return hot;
        }

        internal void SetHot(bool hot)
        {
            this.hot = hot;
        }

        public bool GetPressed()
        {
            return pressed;
        }

        internal void SetPressed(bool pressed)
        {
            this.pressed = pressed;
        }

        public bool Enabled
        {
            get
            {
                return enabled;
            }
        }

        internal void SetEnabled(bool enabled)
        {
            this.enabled = enabled;
        }

        public Rectangle GetBounds()
        {
            return bounds;
        }

        /// <summary>
        /// Updates only the stored bounds. The ClipRectangle on the base keeps the rectangle passed
        /// to the constructor.
        /// </summary>
        internal void SetBounds(Rectangle bounds)
        {
            this.bounds = bounds;
        }

        /// <summary>
        /// Builds a new Styles2.CellAddress on each call from the current index and column, so
        /// earlier SetIndex or SetColumn calls are reflected; with index 4 and column 2 it passes
        /// (4, 2).
        /// </summary>
        public Styles2.CellAddress GetCellPosition()
        {
            return new Styles2.CellAddress(GetIndex(), Column);
        }

        public bool GetVisible()
        {
            return visible;
        }

        public void SetVisible(bool visible)
        {
            this.visible = visible;
        }
    }
}
