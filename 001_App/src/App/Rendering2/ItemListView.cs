using System;
using System.Drawing;
using System.Windows.Forms;
using Data.Selection;
using MouseInputs;
using srn090MMrf9NVm5FlLO;
using zvaF7ZfP2xrdJmffuFol;

namespace App.Rendering2
{
    /// <summary>
    /// A list of entries (CellData) drawn one row each: in List view the entry's text, in Details view
    /// a header row (Title) above the entry's text and its path. A mouse press selects the row under
    /// the mouse; a click on a row raises ItemClick (a click on empty space raises MouseClick), a
    /// double click on a row raises ItemDoubleClick. BeginUpdate/EndUpdate hold the redraw.
    /// </summary>
    public class ItemListView : Control
    {
        private readonly ItemCollection<CellData> items = new ItemCollection<CellData>();
        private readonly ItemCollection<CellData> selectedItems = new ItemCollection<CellData>();
        private int updateDepth;
        private int topIndex;
        private string title = string.Empty;
        private string caption = string.Empty;
        private Font itemFont;
        private Font headerFont;
        private BorderStyle listBorderStyle = BorderStyle.FixedSingle;
        private PartState view = PartState.Details;

        public event EventHandler<MouseInfo> ItemClick;

        public event EventHandler<MouseInfo> ItemDoubleClick;

        public ItemListView()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            items.Inserted += OnItemsChanged;
            items.Removed += OnItemRemoved;
        }

        public ItemCollection<CellData> Items
        {
            get { return items; }
        }

        public ItemCollection<CellData> SelectedItems
        {
            get { return selectedItems; }
        }

        /// <summary>
        /// The text of the header row in Details view.
        /// </summary>
        public string Title
        {
            get { return title; }
            set
            {
                title = value ?? string.Empty;
                Redraw();
            }
        }

        /// <summary>
        /// The text shown in the middle of the list while it holds no entry.
        /// </summary>
        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value ?? string.Empty;
                Redraw();
            }
        }

        /// <summary>
        /// The width of the text column in Details view; the path column takes the rest.
        /// </summary>
        public long ColumnWidth { get; set; }

        public Font ItemFont
        {
            get { return itemFont ?? Font; }
            set
            {
                itemFont = value;
                Redraw();
            }
        }

        public Font HeaderFont
        {
            get { return headerFont ?? ItemFont; }
            set
            {
                headerFont = value;
                Redraw();
            }
        }

        public BorderStyle ListBorderStyle
        {
            get { return listBorderStyle; }
            set
            {
                listBorderStyle = value;
                Redraw();
            }
        }

        public PartState View
        {
            get { return view; }
            set
            {
                view = value;
                Redraw();
            }
        }

        public int LayoutIndex { get; set; }

        public ItemCheckState LayoutMode { get; set; }

        public void BeginUpdate()
        {
            updateDepth++;
        }

        public void EndUpdate()
        {
            if (updateDepth > 0)
                updateDepth--;
            Redraw();
        }

        private int RowHeight
        {
            get { return ItemFont.Height + 4; }
        }

        private int HeaderHeight
        {
            get { return view == PartState.Details ? HeaderFont.Height + 6 : 0; }
        }

        /// <summary>
        /// The entry whose row holds the point, or null.
        /// </summary>
        public CellData GetItemAt(Point point)
        {
            if (point.Y < HeaderHeight)
                return null;
            int index = topIndex + (point.Y - HeaderHeight) / RowHeight;
            if (index < 0 || index >= items.Count)
                return null;
            return items[index];
        }

        private void Redraw()
        {
            if (updateDepth == 0)
                Invalidate();
        }

        private void OnItemsChanged(object sender, ItemEventArgs<CellData> e)
        {
            Redraw();
        }

        private void OnItemRemoved(object sender, ItemEventArgs<CellData> e)
        {
            selectedItems.Remove(e.GetItem());
            if (topIndex > 0 && topIndex >= items.Count)
                topIndex = Math.Max(0, items.Count - 1);
            Redraw();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (CanFocus)
                Focus();
            CellData item = GetItemAt(e.Location);
            selectedItems.Clear();
            if (item != null)
                selectedItems.Add(item);
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            CellData item = GetItemAt(e.Location);
            if (item == null)
            {
                base.OnMouseClick(e);
                return;
            }
            ItemClick?.Invoke(this, new MouseInfo(item, e.Clicks, e.Location, e.Button));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            CellData item = GetItemAt(e.Location);
            if (item == null)
            {
                base.OnMouseDoubleClick(e);
                return;
            }
            ItemDoubleClick?.Invoke(this, new MouseInfo(item, e.Clicks, e.Location, e.Button));
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            int rows = Math.Max(1, (Height - HeaderHeight) / RowHeight);
            int top = topIndex - Math.Sign(e.Delta) * 3;
            topIndex = Math.Max(0, Math.Min(top, items.Count - rows));
            Invalidate();
            base.OnMouseWheel(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle client = ClientRectangle;
            int textWidth = (int)Math.Max(ColumnWidth, client.Width / 3);
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix;
            int y = 0;
            if (view == PartState.Details)
            {
                Rectangle header = new Rectangle(0, 0, client.Width, HeaderHeight);
                g.FillRectangle(SystemBrushes.Control, header);
                g.DrawLine(SystemPens.ControlDark, 0, header.Bottom - 1, client.Width, header.Bottom - 1);
                TextRenderer.DrawText(g, title, HeaderFont, new Rectangle(4, 0, textWidth - 4, header.Height), SystemColors.ControlText, flags);
                y = header.Bottom;
            }
            if (items.Count == 0 && caption.Length > 0)
            {
                TextRenderer.DrawText(g, caption, ItemFont, client, SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }
            for (int i = topIndex; i < items.Count && y < client.Height; i++)
            {
                CellData item = items[i];
                Rectangle row = new Rectangle(0, y, client.Width, RowHeight);
                bool selected = selectedItems.Contains(item);
                Color fore = !item.Enabled ? SystemColors.GrayText : ForeColor;
                if (selected)
                {
                    g.FillRectangle(Focused ? SystemBrushes.Highlight : SystemBrushes.Control, row);
                    if (Focused && item.Enabled)
                        fore = SystemColors.HighlightText;
                }
                if (view == PartState.Details)
                {
                    TextRenderer.DrawText(g, item.Text, ItemFont, new Rectangle(4, y, textWidth - 8, RowHeight), fore, flags);
                    TextRenderer.DrawText(g, item.FilePath, ItemFont, new Rectangle(textWidth, y, client.Width - textWidth - 4, RowHeight), selected && Focused ? fore : SystemColors.GrayText, flags | TextFormatFlags.PathEllipsis);
                }
                else
                {
                    TextRenderer.DrawText(g, item.Text, ItemFont, new Rectangle(4, y, client.Width - 8, RowHeight), fore, flags);
                }
                y += RowHeight;
            }
            if (listBorderStyle != BorderStyle.None)
                ControlPaint.DrawBorder(g, client, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            Invalidate();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            Invalidate();
            base.OnLostFocus(e);
        }
    }
}
