namespace GridListItems
{
    using System.Drawing;
    using Cells2;

    /// <summary>
    /// One row of a grid: its cells, tag and colour, and the table model that holds it.
    /// </summary>
    public class ListItem
    {
        private readonly CellCollection cells;
        private TableModel owner;
        private int index = -1;
        private object tag;
        private Color rowColor = Color.Empty;

        public ListItem()
        {
            cells = new CellCollection(this);
        }

        public ListItem(string[] texts) : this()
        {
            foreach (string text in texts)
            {
                cells.Add(new GridCell(text));
            }
        }

        public CellCollection Cells
        {
            get { return cells; }
        }

        public CellCollection kGIsS8lCMoG
        {
            get { return cells; }
        }

        public TableModel Owner
        {
            get { return owner; }
        }

        public int Index
        {
            get { return index; }
        }

        public int GetIndex()
        {
            return index;
        }

        internal void SetOwner(TableModel owner, int index)
        {
            this.owner = owner;
            this.index = index;
        }

        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        /// <summary>The row's own colour (one per job) and the colour that marks its state.</summary>
        public Color HighlightColor { get; set; } = Color.Empty;

        public Color StateColor { get; set; } = Color.Empty;

        public Color RowColor
        {
            get { return rowColor; }
            set
            {
                rowColor = value;
                if (owner != null && owner.View != null && index >= 0)
                    owner.View.InvalidateRow(index);
            }
        }
    }
}
