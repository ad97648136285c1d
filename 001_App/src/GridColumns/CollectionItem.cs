namespace GridColumns
{
    using Grids;
    using ColumnChanges;

    /// <summary>
    /// One column of a grid: header text, width, whether it shows, can be used, edited and sorted, the
    /// renderer that handles its cells' input and the editor that edits them. A change raises Changed.
    /// </summary>
    public class CollectionItem
    {
        public static int DefaultSmallChange = 10;

        private string text;
        private int width = 75;
        private bool visible = true;
        private bool enabled = true;
        private bool editable = true;
        private bool sortable = true;
        private global::GridCell renderer;
        private IDrawingSurface editor;
        private XPTable.Models.ColumnState state = XPTable.Models.ColumnState.Normal;

        public event Notifications2.ChangeHandler Changed;

        public CollectionItem()
        {
        }

        public CollectionItem(string text) : this(text, 75)
        {
        }

        public CollectionItem(string text, int width)
        {
            this.text = text;
            this.width = width;
        }

        /// <summary>How the column's cells align their text, the header's tooltip, and a flag of the column.</summary>
        public XPTable.Models.ColumnAlignment Alignment { get; set; }

        public string ToolTipText { get; set; }

        public bool ULOWPCwMi14 { get; set; }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                OnChanged(ColumnPropertyChange.Text);
            }
        }

        public int Width
        {
            get { return width; }
            set
            {
                width = value;
                OnChanged(ColumnPropertyChange.Width);
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                OnChanged(ColumnPropertyChange.Visible);
            }
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                OnChanged(ColumnPropertyChange.Enabled);
            }
        }

        public bool Editable
        {
            get { return editable; }
            set { editable = value; }
        }

        public bool Sortable
        {
            get { return sortable; }
            set { sortable = value; }
        }

        public global::GridCell Renderer
        {
            get { return renderer; }
            set
            {
                renderer = value;
                OnChanged(ColumnPropertyChange.Renderer);
            }
        }

        public IDrawingSurface Editor
        {
            get { return editor; }
            set { editor = value; }
        }

        public XPTable.Models.ColumnState GetState()
        {
            return state;
        }

        public void SetState(XPTable.Models.ColumnState value)
        {
            state = value;
        }

        protected void OnChanged(ColumnPropertyChange change)
        {
            Changed?.Invoke(this, new Grid.Cells.GridCell(this, change, null));
        }
    }
}
