using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Data.Selection;
using MetadataProperties;
using MouseInputs;
using ToolkitCollections;
using ItemDrawFlags;
using ItemListViews;

namespace App.Rendering2
{
    /// <summary>
    /// A list of entries (CellData) drawn one row each by its renderer: in List view the entry's text,
    /// in Details view a header row of columns (the first titled Title: the entry's text; then its path)
    /// above one cell per column. A mouse press selects the row under the mouse; a click on a row raises
    /// ItemClick (a click on empty space raises MouseClick), a double click on a row raises
    /// ItemDoubleClick. BeginUpdate/EndUpdate hold the redraw.
    /// </summary>
    public class ItemListView : Control
    {
        private readonly ItemCollection<CellData> items = new ItemCollection<CellData>();
        private readonly ItemCollection<CellData> selectedItems = new ItemCollection<CellData>();
        private readonly ItemsProvider columns = new ItemsProvider();
        private SchemeColorTables.ColorScheme colors = SchemeColorTables.ColorScheme.CreateDefault();
        private ItemRendererBase renderer;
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
            columns.Add(new ListItem(MetadataProperty.Name, 200));
            columns.Add(new ListItem(MetadataProperty.FilePath, 600));
            Renderer = new ItemRendererBase();
        }

        /// <summary>
        /// Draws the header and the rows; setting it hands the renderer this list as its owner.
        /// </summary>
        public ItemRendererBase Renderer
        {
            get { return renderer; }
            set
            {
                renderer = value;
                renderer.owner = this;
                Redraw();
            }
        }

        /// <summary>
        /// The columns of the Details view.
        /// </summary>
        public ItemsProvider Columns
        {
            get { return columns; }
        }

        public SchemeColorTables.ColorScheme Colors
        {
            get { return colors; }
            set
            {
                colors = value;
                Redraw();
            }
        }

        /// <summary>
        /// The colours the renderers read under this name: the same scheme as Colors.
        /// </summary>
        public SchemeColorTables.ColorScheme Palette
        {
            get { return colors; }
        }

        /// <summary>
        /// The sort order shown on the sort column's header: NONE, ASCENDING or DESCENDING.
        /// </summary>
        public ItemCheckState SortOrder { get; set; }

        public int SortColumn { get; set; }

        public bool ShowCheckBoxes { get; set; }

        public bool ShowFileIcons { get; set; }

        public Image RatingImage { get; set; }

        public Image EmptyRatingImage { get; set; }

        public Size ThumbnailSize { get; set; } = new Size(96, 96);

        public Size ImageSize { get; set; } = new Size(16, 16);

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
                columns[0].Text = title;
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
        /// The least width of the text column in Details view.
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
            get { return renderer.GetPreferredSize(view).Height; }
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
            renderer.PrepareGraphics(g);
            int y = 0;
            if (view == PartState.Details)
            {
                // The first column is at least ColumnWidth wide; the last takes what is left.
                List<ListItem> shown = columns.GetDisplayedColumns();
                shown[0].Width = (int)Math.Max(ColumnWidth, client.Width / 3);
                shown[shown.Count - 1].Width = Math.Max(0, client.Width - (shown.Count > 1 ? shown[0].Width : 0));
                int x = 0;
                for (int i = 0; i < shown.Count; i++)
                {
                    DrawFlags flags = SortOrder != ItemCheckState.NONE && i == SortColumn ? DrawFlags.SELECTED : 0;
                    renderer.PaintTab(g, shown[i], flags, new Rectangle(x, 0, shown[i].Width, HeaderHeight));
                    x += shown[i].Width;
                }
                y = HeaderHeight;
            }
            if (items.Count == 0 && caption.Length > 0)
            {
                TextRenderer.DrawText(g, caption, ItemFont, client, SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }
            for (int i = topIndex; i < items.Count && y < client.Height; i++)
            {
                CellData item = items[i];
                item.Index = i;
                RenderFlags state = 0;
                if (selectedItems.Contains(item))
                    state |= RenderFlags.Selected | RenderFlags.Focused;
                if (!item.Enabled)
                    state |= RenderFlags.Disabled;
                renderer.PaintItem(g, item, state, new Rectangle(0, y, client.Width, RowHeight));
                y += RowHeight;
            }
            if (listBorderStyle != BorderStyle.None)
                ControlPaint.DrawBorder(g, client, colors.BorderColor, ButtonBorderStyle.Solid);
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

        /// <summary>
        /// A column of the Details view: the property its cells show, its header text and width.
        /// </summary>
        public class ListItem
        {
            public ListItem(MetadataProperty type, int width)
            {
                Id = Guid.NewGuid();
                Type = type;
                Width = width;
            }

            public Guid Id { get; private set; }

            public MetadataProperty Type { get; set; }

            public string Text { get; set; } = string.Empty;

            public int Width { get; set; }

            public bool Visible { get; set; } = true;
        }

        /// <summary>
        /// The columns of a list view, in order.
        /// </summary>
        public class ItemsProvider : List<ListItem>
        {
            public List<ListItem> GetDisplayedColumns()
            {
                return FindAll(column => column.Visible);
            }
        }

        /// <summary>
        /// Draws a list view's header and rows; subclasses give other looks. This base draws plain
        /// rows in the list's colours.
        /// </summary>
        public class ItemRendererBase
        {
            internal ItemListView owner;

            public ItemListView GetOwner()
            {
                return owner;
            }

            public ItemListView GetListView()
            {
                return owner;
            }

            public virtual void PrepareGraphics(Graphics graphics)
            {
            }

            /// <summary>
            /// The size of one row (or one thumbnail) in the given view.
            /// </summary>
            public virtual Size GetPreferredSize(PartState state)
            {
                return new Size(owner.ClientSize.Width, owner.ItemFont.Height + 4);
            }

            public virtual bool ShouldSkipThemeBackground()
            {
                return false;
            }

            /// <summary>
            /// Draws a column header.
            /// </summary>
            public virtual void PaintTab(Graphics graphics, ListItem item, DrawFlags flags, Rectangle bounds)
            {
                DrawListItem(graphics, item, flags, bounds);
            }

            public virtual void DrawListItem(Graphics graphics, ListItem item, DrawFlags flags, Rectangle bounds)
            {
                using (Brush brush = new SolidBrush(owner.colors.ControlBackColor))
                    graphics.FillRectangle(brush, bounds);
                using (Pen pen = new Pen(owner.colors.ColumnSeparatorColor))
                {
                    graphics.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
                    graphics.DrawLine(pen, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom);
                }
                Rectangle text = Rectangle.Inflate(bounds, -4, 0);
                TextRenderer.DrawText(graphics, item.Text, owner.HeaderFont, text, owner.colors.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
            }

            public virtual void DrawItemBackground(Graphics graphics, Rectangle bounds)
            {
                using (Brush brush = new SolidBrush(owner.colors.RowBackColor))
                    graphics.FillRectangle(brush, bounds);
            }

            public virtual void PaintSelectedBackground(Graphics graphics, Rectangle bounds)
            {
                using (Brush brush = new SolidBrush(owner.Focused ? owner.colors.SelectedBackColor : owner.colors.UnFocusedBackColor))
                    graphics.FillRectangle(brush, bounds);
            }

            /// <summary>
            /// Draws one row: in Details view a cell per column, else the entry's text.
            /// </summary>
            public virtual void PaintItem(Graphics graphics, CellData item, RenderFlags state, Rectangle bounds)
            {
                bool selected = (state & RenderFlags.Selected) != 0;
                if (selected)
                    PaintSelectedBackground(graphics, bounds);
                else
                    DrawItemBackground(graphics, bounds);
                Color fore = (state & RenderFlags.Disabled) != 0 ? owner.colors.DisabledForeColor
                    : selected && owner.Focused ? owner.colors.SelectedForeColor
                    : selected ? owner.colors.UnFocusedForeColor : owner.colors.CellForeColor;
                TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix;
                if (owner.View != PartState.Details)
                {
                    TextRenderer.DrawText(graphics, item.Text, owner.ItemFont, Rectangle.Inflate(bounds, -4, 0), fore, flags);
                    return;
                }
                int x = bounds.Left;
                foreach (ListItem column in owner.columns.GetDisplayedColumns())
                {
                    Rectangle cell = new Rectangle(x + 4, bounds.Top, column.Width - 8, bounds.Height);
                    TextRenderer.DrawText(graphics, item.GetPropertyText(column.Type), owner.ItemFont, cell, fore, flags);
                    x += column.Width;
                }
            }

            public virtual void PaintThumbnail(Graphics graphics, CellData item, Image image, Rectangle bounds)
            {
                if (image != null)
                    graphics.DrawImage(image, bounds);
            }

            public virtual void DrawCheckBox(Graphics graphics, CellData item, Rectangle bounds)
            {
                ControlPaint.DrawCheckBox(graphics, bounds, (item.Checked ? ButtonState.Checked : ButtonState.Normal) | (item.Enabled ? 0 : ButtonState.Inactive));
            }

            public virtual void DrawGlyph(Graphics graphics, CellData item, Rectangle bounds)
            {
                Image image = item.GetImage(ImageKind.Glyph);
                if (image != null)
                    graphics.DrawImage(image, bounds);
            }
        }
    }
}
