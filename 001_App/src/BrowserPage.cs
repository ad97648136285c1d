using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dragging;
using DockingPages;
using ItemLookup;

/// <summary>
/// A cell of the docking workspace: a tab strip over the selected page of its pages. A click on a tab
/// selects that page; the close glyph at the right of the strip asks the workspace to close the selected
/// page, which then is removed or hidden as Button.CloseButtonAction says.
/// </summary>
public class BrowserPage : Control
{
    private const int StripHeight = 22;
    private const int CloseWidth = 18;

    private readonly PageCollection pages = new PageCollection();
    private readonly ButtonSpec button = new ButtonSpec();
    private readonly TabBarSettings tabBar = new TabBarSettings();
    private Page2 selectedPage;

    public event EventHandler SelectedPageChanged;

    public event CancelEventHandler PageClosing;

    public event EventHandler RefreshRequested;

    public BrowserPage()
    {
        SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        pages.Inserted += OnPageInserted;
        pages.Removed += OnPageRemoved;
        StarSize = string.Empty;
    }

    public BrowserPage(string name) : this()
    {
        Name = name;
    }

    public PageCollection Pages
    {
        get { return pages; }
    }

    public ButtonSpec Button
    {
        get { return button; }
    }

    public TabBarSettings TabBar
    {
        get { return tabBar; }
    }

    public TabBarSettings Bar
    {
        get { return tabBar; }
    }

    public Component Palette { get; set; }

    public PageOptions Options { get; } = new PageOptions();

    public string StarSize { get; set; }

    /// <summary>
    /// The workspace the cell is laid out in.
    /// </summary>
    public DockingWorkspace.ControlOptions Workspace { get; internal set; }

    public Page2 SelectedPage
    {
        get { return selectedPage; }
        set
        {
            if (value != null && !pages.Contains(value))
                return;
            if (selectedPage == value)
                return;
            selectedPage = value;
            PerformLayout();
            Invalidate();
            SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public Page2 Page
    {
        get { return selectedPage; }
    }

    public Page2 ibl0q4RO8w4
    {
        get { return SelectedPage; }
        set { SelectedPage = value; }
    }

    /// <summary>
    /// Whether the cell takes part in the layout: it has a page that shows.
    /// </summary>
    public bool HasVisiblePages
    {
        get { return pages.GetVisibleCount() > 0; }
    }

    private void OnPageInserted(object sender, Data.Selection.ItemEventArgs<Page2> e)
    {
        Page2 page = e.GetItem();
        page.OwnerControl = this;
        page.Visible = false;
        Controls.Add(page);
        if (selectedPage == null && page.LookVisible)
            SelectedPage = page;
        else
            PerformLayout();
        if (Workspace != null)
            Workspace.OnPageAdded(this, page);
        Invalidate();
    }

    private void OnPageRemoved(object sender, Data.Selection.ItemEventArgs<Page2> e)
    {
        Page2 page = e.GetItem();
        if (page.OwnerControl == this)
            page.OwnerControl = null;
        Controls.Remove(page);
        foreach (ImageButtons.ActionButton pageButton in page.Buttons)
            Controls.Remove(pageButton);
        if (selectedPage == page)
        {
            selectedPage = null;
            Page2 next = NextVisiblePage(e.GetIndex());
            if (next != null)
                SelectedPage = next;
            else
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }
        PerformLayout();
        Invalidate();
        if (Workspace != null)
            Workspace.PerformLayout();
    }

    private Page2 NextVisiblePage(int index)
    {
        for (int i = Math.Min(index, pages.Count - 1); i >= 0; i--)
        {
            if (pages[i].LookVisible)
                return pages[i];
        }
        for (int i = index; i < pages.Count; i++)
        {
            if (pages[i].LookVisible)
                return pages[i];
        }
        return null;
    }

    /// <summary>
    /// Closes the selected page the way the close button does: removes it, or hides it.
    /// </summary>
    public void CloseSelectedPage()
    {
        Page2 page = selectedPage;
        if (page == null || !page.Closable)
            return;
        if (Workspace != null && !Workspace.OnPageCloseRequest(this, page))
            return;
        CancelEventArgs e = new CancelEventArgs();
        PageClosing?.Invoke(page, e);
        if (e.Cancel)
            return;
        if (button.CloseButtonAction == CloseAction.CloseCurrent)
        {
            pages.Remove(page);
        }
        else
        {
            page.LookVisible = false;
            SelectedPage = NextVisiblePage(pages.IndexOf(page));
        }
    }

    private int StripTop
    {
        get { return tabBar.Visible ? StripHeight : 0; }
    }

    private Rectangle CloseRect
    {
        get { return new Rectangle(Width - CloseWidth, 0, CloseWidth, StripHeight); }
    }

    /// <summary>
    /// The tab of a page on the strip, or an empty rectangle for a hidden page.
    /// </summary>
    public Rectangle GetTabRect(Page2 page)
    {
        int x = 0;
        foreach (Page2 p in pages)
        {
            if (!p.LookVisible)
                continue;
            int width = TextRenderer.MeasureText(p.Text, Font).Width + 12;
            if (p == page)
                return new Rectangle(x, 0, width, StripHeight);
            x += width;
        }
        return Rectangle.Empty;
    }

    /// <summary>
    /// The strip's place for a button spec of the cell (the new-tab button): after the tabs, one strip-high square
    /// each, in the order of ButtonSpecs; an empty rectangle for a hidden one.
    /// </summary>
    public Rectangle GetSpecRect(SortOrder2 spec)
    {
        int x = 0;
        foreach (Page2 p in pages)
        {
            if (p.LookVisible)
                x += GetTabRect(p).Width;
        }
        foreach (SortOrder2 s in button.ButtonSpecs)
        {
            if (!s.Visible)
                continue;
            if (s == spec)
                return new Rectangle(x, 0, StripHeight, StripHeight);
            x += StripHeight;
        }
        return Rectangle.Empty;
    }

    protected override void OnLayout(LayoutEventArgs e)
    {
        base.OnLayout(e);
        Rectangle area = new Rectangle(0, StripTop, Width, Math.Max(0, Height - StripTop));
        foreach (Page2 page in pages)
        {
            bool show = page == selectedPage && page.LookVisible;
            if (show)
                page.Bounds = area;
            page.Visible = show;
            // The page's own buttons (close or detach) stand at the right of the strip while it is selected.
            int right = Width - (button.CloseButtonDisplay != ButtonDisplayMode.Hidden ? CloseWidth : 0);
            foreach (ImageButtons.ActionButton pageButton in page.Buttons)
            {
                if (pageButton.Parent != this)
                    Controls.Add(pageButton);
                pageButton.Visible = show && tabBar.Visible;
                if (pageButton.Visible)
                {
                    right -= StripHeight;
                    pageButton.Bounds = new Rectangle(right, 0, StripHeight, StripHeight);
                }
            }
        }
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
        if (e.Button != MouseButtons.Left || e.Y >= StripTop)
            return;
        if (button.CloseButtonDisplay != ButtonDisplayMode.Hidden && CloseRect.Contains(e.Location))
        {
            CloseSelectedPage();
            return;
        }
        foreach (SortOrder2 spec in button.ButtonSpecs)
        {
            if (GetSpecRect(spec).Contains(e.Location))
            {
                spec.PerformClick();
                return;
            }
        }
        foreach (Page2 page in pages)
        {
            if (GetTabRect(page).Contains(e.Location))
            {
                SelectedPage = page;
                if (e.Clicks == 2 && Workspace != null)
                    Workspace.OnPagesSelected(page);
                return;
            }
        }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        if (!tabBar.Visible)
            return;
        Graphics g = e.Graphics;
        g.FillRectangle(SystemBrushes.Control, 0, 0, Width, StripHeight);
        foreach (Page2 page in pages)
        {
            Rectangle tab = GetTabRect(page);
            if (tab.IsEmpty)
                continue;
            if (page == selectedPage)
                g.FillRectangle(SystemBrushes.Window, tab);
            ControlPaint.DrawBorder(g, tab, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            TextRenderer.DrawText(g, page.Text, Font, tab, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
        foreach (SortOrder2 spec in button.ButtonSpecs)
        {
            Rectangle r = GetSpecRect(spec);
            if (r.IsEmpty)
                continue;
            if (spec.Image != null)
                g.DrawImage(spec.Image, r.X + (r.Width - spec.Image.Width) / 2, r.Y + (r.Height - spec.Image.Height) / 2, spec.Image.Width, spec.Image.Height);
            ControlPaint.DrawBorder(g, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
        if (button.CloseButtonDisplay != ButtonDisplayMode.Hidden && selectedPage != null)
        {
            Rectangle r = CloseRect;
            r.Inflate(-5, -6);
            using (Pen p = new Pen(ForeColor, 1.5f))
            {
                g.DrawLine(p, r.Left, r.Top, r.Right, r.Bottom);
                g.DrawLine(p, r.Left, r.Bottom, r.Right, r.Top);
            }
        }
    }
}
