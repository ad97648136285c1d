namespace DockingWorkspace
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using BindingSource = DockingSequences.BindingSource;
    using DockingPages;

    /// <summary>
    /// The docking workspace: Root is a split sequence whose children (cells, which hold pages, and
    /// further sequences) share the workspace's area, side by side or one above the other as each
    /// sequence's Orientation says. Cells without a page that shows take no space. The workspace reports
    /// pages added, tabs selected and cells joining it.
    /// </summary>
    public class ControlOptions : Control, ISupportInitialize
    {
        private readonly BindingSource root = new BindingSource(Orientation.Horizontal);
        private readonly Panel header = new Panel();
        private readonly HashSet<BrowserPage> knownCells = new HashSet<BrowserPage>();
        private BrowserPage selectedPage;
        private bool initializing;

        public event EventHandler<PageTabEventArgs> PageTabChanged;

        public event EventHandler<PageAddedEventArgs> PageAdded;

        public event EventHandler<PageEventArgs> PageLoaded;

        /// <summary>
        /// Raised before the selected page of a cell is closed; setting Cancel keeps it.
        /// </summary>
        public event EventHandler<ClickEvents.PageClickEventArgs> PageCloseRequest;

        /// <summary>
        /// Raised when a page's tab is double-clicked, with that page as the selection.
        /// </summary>
        public event EventHandler<PageSelection.PageSelectionEventArgs> PagesSelected;

        public ControlOptions()
        {
            root.Owner = this;
            root.Changed += OnSequenceChanged;
            header.Visible = false;
        }

        public BindingSource Root
        {
            get { return root; }
        }

        public Control Header
        {
            get { return header; }
        }

        public bool UseTheme { get; set; }

        public ElementKinds.BackStyle ContainerBackStyle { get; set; }

        public ViewMode ViewMode { get; set; }

        public Component Palette { get; set; }

        public MenuPoint PaletteMode { get; set; }

        /// <summary>The docking manager of the workspace.</summary>
        public FolderIndex FolderIndex { get; set; }

        /// <summary>
        /// The active cell.
        /// </summary>
        public BrowserPage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                selectedPage = value;
                if (value != null && value.SelectedPage != null)
                    value.SelectedPage.Focus();
            }
        }

        /// <summary>
        /// The cell that holds a page, or null.
        /// </summary>
        public BrowserPage this[Page2 page]
        {
            get { return FindPage(page); }
        }

        public BrowserPage FindPage(Page2 page)
        {
            if (page == null)
                return null;
            foreach (BrowserPage cell in GetCells())
            {
                if (cell.Pages.Contains(page))
                    return cell;
            }
            return null;
        }

        /// <summary>
        /// The page with a unique name, in any cell, or null.
        /// </summary>
        public Page2 FindPage(string uniqueName)
        {
            foreach (BrowserPage cell in GetCells())
            {
                foreach (Page2 page in cell.Pages)
                {
                    if (page.UniqueName == uniqueName)
                        return page;
                }
            }
            return null;
        }

        public BrowserPage FindOwner(Page2 page)
        {
            return FindPage(page);
        }

        public BrowserPage GetContainer(Page2 page)
        {
            return FindPage(page);
        }

        public BrowserPage FindTabControl(Page2 page)
        {
            return FindPage(page);
        }

        public BrowserPage ME8qpiGvgGx(Page2 page)
        {
            return FindPage(page);
        }

        /// <summary>
        /// Takes a page out of the cell that holds it.
        /// </summary>
        public void RemovePage(Page2 page)
        {
            BrowserPage cell = FindPage(page);
            if (cell != null)
                cell.Pages.Remove(page);
        }

        /// <summary>
        /// Lays the cells out again.
        /// </summary>
        public void sqmHvarjJ5Y()
        {
            PerformLayout();
        }

        /// <summary>
        /// Every cell in the sequence tree, in order.
        /// </summary>
        public List<BrowserPage> GetCells()
        {
            List<BrowserPage> cells = new List<BrowserPage>();
            Collect(root, cells);
            return cells;
        }

        private static void Collect(BindingSource sequence, List<BrowserPage> cells)
        {
            foreach (Component child in sequence.Children)
            {
                BrowserPage cell = child as BrowserPage;
                if (cell != null)
                    cells.Add(cell);
                BindingSource inner = child as BindingSource;
                if (inner != null)
                    Collect(inner, cells);
            }
        }

        private void OnSequenceChanged(object sender, EventArgs e)
        {
            PerformLayout();
        }

        internal void OnPageAdded(BrowserPage cell, Page2 page)
        {
            PageAdded?.Invoke(this, new PageAddedEventArgs(page, cell));
            PerformLayout();
        }

        internal bool OnPageCloseRequest(BrowserPage cell, Page2 page)
        {
            Point screen = Control.MousePosition;
            ClickEvents.PageClickEventArgs e = new ClickEvents.PageClickEventArgs(cell.PointToClient(screen), screen, cell, new Page2[] { page });
            PageCloseRequest?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void OnPagesSelected(Page2 page)
        {
            PagesSelected?.Invoke(this, new PageSelection.PageSelectionEventArgs(true, new Page2[] { page }));
        }

        private void OnCellSelectedPageChanged(object sender, EventArgs e)
        {
            BrowserPage cell = (BrowserPage)sender;
            selectedPage = cell;
            PageTabChanged?.Invoke(this, new PageTabEventArgs(cell.SelectedPage));
        }

        /// <summary>
        /// Adds the cells of the tree as child controls (a cell seen for the first time raises PageLoaded),
        /// drops cells that left the tree, and shares out the area.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (initializing)
                return;
            List<BrowserPage> cells = GetCells();
            foreach (BrowserPage cell in cells)
            {
                if (knownCells.Add(cell))
                {
                    cell.Workspace = this;
                    cell.SelectedPageChanged += OnCellSelectedPageChanged;
                    Controls.Add(cell);
                    PageLoaded?.Invoke(this, new PageEventArgs(cell));
                }
            }
            foreach (BrowserPage cell in new List<BrowserPage>(knownCells))
            {
                if (!cells.Contains(cell))
                {
                    knownCells.Remove(cell);
                    cell.SelectedPageChanged -= OnCellSelectedPageChanged;
                    cell.Workspace = null;
                    Controls.Remove(cell);
                }
            }
            HookSequences(root);
            Rectangle area = ClientRectangle;
            if (header.Visible)
            {
                header.Bounds = new Rectangle(0, 0, Width, 24);
                area = new Rectangle(0, 24, Width, Math.Max(0, Height - 24));
            }
            Arrange(root, area);
        }

        private void HookSequences(BindingSource sequence)
        {
            foreach (Component child in sequence.Children)
            {
                BindingSource inner = child as BindingSource;
                if (inner != null)
                {
                    inner.Changed -= OnSequenceChanged;
                    inner.Changed += OnSequenceChanged;
                    HookSequences(inner);
                }
            }
        }

        private static bool Shows(Component child)
        {
            BrowserPage cell = child as BrowserPage;
            if (cell != null)
                return cell.HasVisiblePages;
            BindingSource sequence = child as BindingSource;
            if (sequence != null)
            {
                foreach (Component inner in sequence.Children)
                {
                    if (Shows(inner))
                        return true;
                }
            }
            return false;
        }

        private static void Arrange(BindingSource sequence, Rectangle area)
        {
            List<Component> shown = new List<Component>();
            foreach (Component child in sequence.Children)
            {
                if (Shows(child))
                    shown.Add(child);
                else
                    Hide(child);
            }
            if (shown.Count == 0)
                return;
            bool across = sequence.Orientation == Orientation.Horizontal;
            int total = across ? area.Width : area.Height;
            int offset = 0;
            for (int i = 0; i < shown.Count; i++)
            {
                int size = i == shown.Count - 1 ? total - offset : total / shown.Count;
                Rectangle r = across
                    ? new Rectangle(area.X + offset, area.Y, size, area.Height)
                    : new Rectangle(area.X, area.Y + offset, area.Width, size);
                offset += size;
                BrowserPage cell = shown[i] as BrowserPage;
                if (cell != null)
                {
                    cell.Bounds = r;
                    cell.Visible = true;
                }
                else
                {
                    Arrange((BindingSource)shown[i], r);
                }
            }
        }

        private static void Hide(Component child)
        {
            BrowserPage cell = child as BrowserPage;
            if (cell != null)
            {
                cell.Visible = false;
                return;
            }
            BindingSource sequence = child as BindingSource;
            if (sequence != null)
            {
                foreach (Component inner in sequence.Children)
                    Hide(inner);
            }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            PerformLayout();
        }
    }
}
