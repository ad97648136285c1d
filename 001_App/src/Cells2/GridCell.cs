namespace Cells2
{
    using GridListItems;

    /// <summary>
    /// One data cell of a grid row: its text, value and tag, and whether it can be used and edited.
    /// </summary>
    public class GridCell
    {
        private string text;
        private object value;
        private object tag;
        private bool flag;
        private bool enabled = true;
        private bool allowEdit = true;
        private ListItem row;

        public GridCell()
        {
        }

        public GridCell(string text)
        {
            this.text = text;
        }

        public GridCell(string text, object value) : this(text)
        {
            this.value = value;
        }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                NotifyChanged();
            }
        }

        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                NotifyChanged();
            }
        }

        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        public bool Flag
        {
            get { return flag; }
            set { flag = value; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public bool AllowEdit
        {
            get { return allowEdit; }
            set { allowEdit = value; }
        }

        /// <summary>The icon drawn in the cell and the text shown when the pointer rests on it.</summary>
        public System.Drawing.Image Image { get; set; }

        public string ToolTipText { get; set; }

        public ListItem Row
        {
            get { return row; }
        }

        internal void SetRow(ListItem row)
        {
            this.row = row;
        }

        private void NotifyChanged()
        {
            if (row != null && row.Owner != null && row.Owner.View != null)
            {
                row.Owner.View.InvalidateRowCells(this);
            }
        }
    }
}
