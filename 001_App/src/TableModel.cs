using System.Drawing;
using App.Grid.Controls;
using App.Grid.Rows;
using Cells2;
using GridListItems;
using Grids;
using Styles2;
using GridColumns;

/// <summary>
/// The model a grid shows: its columns, its rows and their cells, and the selected rows. A column
/// supplies the renderer that handles input on its cells and the editor that edits them.
/// </summary>
public class TableModel
{
    private readonly TableColumns.ColumnCollection columns;
    private readonly RowCollection rows;
    private readonly TableSelection.ColumnCollection selections;
    private CellGridView view;
    private int rowHeight = 20;
    private int headerHeight = 22;

    public TableModel()
    {
        columns = new TableColumns.ColumnCollection(this);
        rows = new RowCollection(this);
        selections = new TableSelection.ColumnCollection(this);
    }

    public TableColumns.ColumnCollection Columns
    {
        get { return columns; }
    }

    public RowCollection Rows
    {
        get { return rows; }
    }

    public RowCollection Items
    {
        get { return rows; }
    }

    public RowCollection vXvsjxpPZ0y
    {
        get { return rows; }
    }

    public TableSelection.ColumnCollection Selections
    {
        get { return selections; }
    }

    public CellGridView View
    {
        get { return view; }
        internal set { view = value; }
    }

    public int RowHeight
    {
        get { return rowHeight; }
        set { rowHeight = value; }
    }

    public int HeaderHeight
    {
        get { return headerHeight; }
        set { headerHeight = value; }
    }

    public Cells2.GridCell this[int row, int column]
    {
        get
        {
            ListItem item = rows.GetItem(row);
            return item == null ? null : item.Cells.GetCell(column);
        }
    }

    public Cells2.GridCell GetCell(CellAddress address)
    {
        return this[address.GetRow(), address.Column];
    }

    public Cells2.GridCell CrxsjNpjKUP(CellAddress address)
    {
        return GetCell(address);
    }

    public global::GridCell GetColumnCell(int column)
    {
        CollectionItem item = columns.GetColumn(column);
        return item == null ? null : item.Renderer;
    }

    public global::GridCell In7sYUVq3Pm(int column)
    {
        return GetColumnCell(column);
    }

    public global::GridCell GetItemAt(int column)
    {
        return GetColumnCell(column);
    }

    public IDrawingSurface GetEditor(int column)
    {
        CollectionItem item = columns.GetColumn(column);
        return item == null ? null : item.Editor;
    }

    /// <summary>
    /// The left edge of a column, counting only the visible columns before it.
    /// </summary>
    public int GetColumnLeft(int column)
    {
        int left = 0;
        for (int i = 0; i < column && i < columns.Count; i++)
        {
            if (columns.GetColumn(i).Visible)
                left += columns.GetColumn(i).Width;
        }
        return left;
    }

    /// <summary>
    /// A column's header in model coordinates (the header's top left is 0, 0).
    /// </summary>
    public Rectangle GetHeaderBounds(int column)
    {
        CollectionItem item = columns.GetColumn(column);
        if (item == null || !item.Visible)
            return Rectangle.Empty;
        return new Rectangle(GetColumnLeft(column), 0, item.Width, headerHeight);
    }

    public int ContentWidth
    {
        get { return GetColumnLeft(columns.Count); }
    }

    public int NextVisibleColumn(int column)
    {
        for (int i = column + 1; i < columns.Count; i++)
        {
            if (columns.GetColumn(i).Visible)
                return i;
        }
        return -1;
    }

    public int PreviousVisibleColumn(int column)
    {
        for (int i = column - 1; i >= 0; i--)
        {
            if (columns.GetColumn(i).Visible)
                return i;
        }
        return -1;
    }

    internal void OnRowsChanged()
    {
        if (view != null)
            view.OnModelChanged();
    }

    internal void OnColumnsChanged()
    {
        if (view != null)
            view.OnModelChanged();
    }

    internal void OnColumnChanged(object sender, Grid.Cells.GridCell e)
    {
        if (view != null)
        {
            CollectionItem column = (CollectionItem)sender;
            view.OnColumnPropertyChanged(new Grid.Cells.GridCell(column, columns.IndexOf(column), e.GetState(), e.GetTag()));
        }
    }
}
