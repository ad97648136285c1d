/*
 * A Windows Forms control that draws rows from one TableModel under column headers from another,
 * and tracks the focused cell, the last pressed cell, the scroll position and the sort state
 * itself. The geometry is derived step by step: PseudoClientRect drops the one-pixel border,
 * VisibleRect drops any visible scroll bar, and HeaderRect and CellDataRect split that area.
 * RowRect, GetCellBounds and the hit tests (RowIndexAt, ColumnIndexAt, CellAt, HitTestRegion)
 * build on these together with TopIndex and the horizontal scroll value. Setting either model or
 * moving a scroll bar leads to a full repaint, and OnPaint draws the headers and the rows from
 * TopIndex down using the same geometry. A mouse press becomes a focused, selected cell through
 * FocusedCell and the model's selection object. The public events keep their handlers in private
 * delegate fields, most of them through compare-exchange loops so that a concurrent add and remove
 * cannot lose a handler.
 */
namespace App.Grid.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using SelectionEvents;
    using StateEvents;
    using StatusEvents;

    public partial class CellGridView : Control, ISupportInitialize
    {
        /// <summary>
        /// Opening keeps its handlers in the CellMouseLeaveHandler field. Each accessor reads the
        /// field, builds the combined or reduced delegate, and lets Interlocked.CompareExchange
        /// store it only if the field still holds that snapshot. If another thread changed the
        /// field in the meantime, the loop rebuilds from the value it saw and tries again, so
        /// neither change is lost. Delegates are immutable, so the snapshot cannot change under the
        /// loop.
        /// </summary>
        public event StateChangedEventHandler Opening
        {
            add
            {
                StateChangedEventHandler a = this.CellMouseLeaveHandler;
                // r is the snapshot the exchange compares against, and c is built from r rather
                // than from the live field.
                StateChangedEventHandler r = a;
                StateChangedEventHandler c = (StateChangedEventHandler) Delegate.Combine(r, value);
                while (true)
                {
                    a = Interlocked.CompareExchange<StateChangedEventHandler>(ref this.CellMouseLeaveHandler, c, r);
                    // CompareExchange returns the field's prior value; when that equals r, c was
                    // stored and the add is done.
                    if (a == r)
                    {
                        return;
                    }
                    // The exchange failed, so the value it returned becomes the new snapshot and
                    // the delegate is rebuilt from it.
                    r = a;
                    c = (StateChangedEventHandler) Delegate.Combine(r, value);
                }
            }
            remove
            {
                StateChangedEventHandler a = this.CellMouseLeaveHandler;
                StateChangedEventHandler r = a;
                // Delegate.Remove returns null once the last handler is gone, which leaves the
                // field null as before any add. Removing a handler that was never added returns r
                // unchanged, so the exchange writes back the same list.
                StateChangedEventHandler c = (StateChangedEventHandler) Delegate.Remove(r, value);
                while (true)
                {
                    a = Interlocked.CompareExchange<StateChangedEventHandler>(ref this.CellMouseLeaveHandler, c, r);
                    if (a == r)
                    {
                        return;
                    }
                    r = a;
                    c = (StateChangedEventHandler) Delegate.Remove(r, value);
                }
            }
        }

        /// <summary>
        /// Opened stores into CellMouseDownHandler with the same retry written as a do-while. b is
        /// the snapshot, and the loop ends when the exchange reports that the field still held b.
        /// </summary>
        public event StateChangedEventHandler Opened
        {
            add
            {
                StateChangedEventHandler a;
                StateChangedEventHandler b;
                a = this.CellMouseDownHandler;
                do
                {
                    b = a;
                    StateChangedEventHandler c = (StateChangedEventHandler) Delegate.Combine(b, value);
                    a = Interlocked.CompareExchange<StateChangedEventHandler>(ref this.CellMouseDownHandler, c, b);
                }
                while (a != b);
            }
            remove
            {
                StateChangedEventHandler a;
                StateChangedEventHandler b;
                a = this.CellMouseDownHandler;
                do
                {
                    b = a;
                    StateChangedEventHandler c = (StateChangedEventHandler) Delegate.Remove(b, value);
                    a = Interlocked.CompareExchange<StateChangedEventHandler>(ref this.CellMouseDownHandler, c, b);
                }
                while (a != b);
            }
        }

        /// <summary>
        /// Closing stores into CellMouseUpHandler. Here the delegate is rebuilt at the top of every
        /// pass from a, which after a failed exchange holds the field's newest value.
        /// </summary>
        public event StateChangedEventHandler Closing
        {
            add
            {
                StateChangedEventHandler a = this.CellMouseUpHandler;
                while (true)
                {
                    StateChangedEventHandler r = a;
                    StateChangedEventHandler c = (StateChangedEventHandler) Delegate.Combine(r, value);
                    a = Interlocked.CompareExchange<StateChangedEventHandler>(ref this.CellMouseUpHandler, c, r);
                    if (a == r)
                    {
                        return;
                    }
                }
            }
            remove
            {
                StateChangedEventHandler a = this.CellMouseUpHandler;
                while (true)
                {
                    StateChangedEventHandler r = a;
                    StateChangedEventHandler c = (StateChangedEventHandler) Delegate.Remove(r, value);
                    a = Interlocked.CompareExchange<StateChangedEventHandler>(ref this.CellMouseUpHandler, c, r);
                    if (a == r)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Closed stores into CellMouseMoveHandler, using the same loop as Opening.
        /// </summary>
        public event StateChangedEventHandler Closed
        {
            add
            {
                StateChangedEventHandler a = this.CellMouseMoveHandler;
                StateChangedEventHandler r = a;
                StateChangedEventHandler c = (StateChangedEventHandler) Delegate.Combine(r, value);
                while (true)
                {
                    a = Interlocked.CompareExchange<StateChangedEventHandler>(ref this.CellMouseMoveHandler, c, r);
                    if (a == r)
                    {
                        return;
                    }
                    r = a;
                    c = (StateChangedEventHandler) Delegate.Combine(r, value);
                }
            }
            remove
            {
                StateChangedEventHandler a = this.CellMouseMoveHandler;
                StateChangedEventHandler r = a;
                StateChangedEventHandler c = (StateChangedEventHandler) Delegate.Remove(r, value);
                while (true)
                {
                    a = Interlocked.CompareExchange<StateChangedEventHandler>(ref this.CellMouseMoveHandler, c, r);
                    if (a == r)
                    {
                        return;
                    }
                    r = a;
                    c = (StateChangedEventHandler) Delegate.Remove(r, value);
                }
            }
        }

        /// <summary>
        /// Loading stores into cellMouseHover, using the same loop as Opening.
        /// </summary>
        public event StateChangedEventHandler Loading
        {
            add
            {
                StateChangedEventHandler a = this.cellMouseHover;
                StateChangedEventHandler r = a;
                StateChangedEventHandler c = (StateChangedEventHandler) Delegate.Combine(r, value);
                while (true)
                {
                    a = Interlocked.CompareExchange<StateChangedEventHandler>(ref this.cellMouseHover, c, r);
                    if (a == r)
                    {
                        return;
                    }
                    r = a;
                    c = (StateChangedEventHandler) Delegate.Combine(r, value);
                }
            }
            remove
            {
                StateChangedEventHandler a = this.cellMouseHover;
                StateChangedEventHandler r = a;
                StateChangedEventHandler c = (StateChangedEventHandler) Delegate.Remove(r, value);
                while (true)
                {
                    a = Interlocked.CompareExchange<StateChangedEventHandler>(ref this.cellMouseHover, c, r);
                    if (a == r)
                    {
                        return;
                    }
                    r = a;
                    c = (StateChangedEventHandler) Delegate.Remove(r, value);
                }
            }
        }

        /// <summary>
        /// Loaded stores into cellClick, using the same loop as Opening.
        /// </summary>
        public event StateChangedEventHandler Loaded
        {
            add
            {
                StateChangedEventHandler a = this.cellClick;
                StateChangedEventHandler r = a;
                StateChangedEventHandler c = (StateChangedEventHandler) Delegate.Combine(r, value);
                while (true)
                {
                    a = Interlocked.CompareExchange<StateChangedEventHandler>(ref this.cellClick, c, r);
                    if (a == r)
                    {
                        return;
                    }
                    r = a;
                    c = (StateChangedEventHandler) Delegate.Combine(r, value);
                }
            }
            remove
            {
                StateChangedEventHandler a = this.cellClick;
                StateChangedEventHandler r = a;
                StateChangedEventHandler c = (StateChangedEventHandler) Delegate.Remove(r, value);
                while (true)
                {
                    a = Interlocked.CompareExchange<StateChangedEventHandler>(ref this.cellClick, c, r);
                    if (a == r)
                    {
                        return;
                    }
                    r = a;
                    c = (StateChangedEventHandler) Delegate.Remove(r, value);
                }
            }
        }

        /// <summary>
        /// Saving stores into T3CPYo1QVES, using the do-while loop of Opened.
        /// </summary>
        public event StateChangedEventHandler Saving
        {
            add
            {
                StateChangedEventHandler a;
                StateChangedEventHandler b;
                a = this.T3CPYo1QVES;
                do
                {
                    b = a;
                    StateChangedEventHandler c = (StateChangedEventHandler) Delegate.Combine(b, value);
                    a = Interlocked.CompareExchange<StateChangedEventHandler>(ref this.T3CPYo1QVES, c, b);
                }
                while (a != b);
            }
            remove
            {
                StateChangedEventHandler a;
                StateChangedEventHandler b;
                a = this.T3CPYo1QVES;
                do
                {
                    b = a;
                    StateChangedEventHandler c = (StateChangedEventHandler) Delegate.Remove(b, value);
                    a = Interlocked.CompareExchange<StateChangedEventHandler>(ref this.T3CPYo1QVES, c, b);
                }
                while (a != b);
            }
        }

        /// <summary>
        /// ItemChanged stores into itemHandler with the same compare-exchange loop, typed as
        /// SelectionChangedEventHandler.
        /// </summary>
        public event SelectionChangedEventHandler ItemChanged
        {
            add
            {
                SelectionChangedEventHandler a = this.itemHandler;
                SelectionChangedEventHandler r = a;
                SelectionChangedEventHandler c = (SelectionChangedEventHandler) Delegate.Combine(r, value);
                while (true)
                {
                    a = Interlocked.CompareExchange<SelectionChangedEventHandler>(ref this.itemHandler, c, r);
                    if (a == r)
                    {
                        return;
                    }
                    r = a;
                    c = (SelectionChangedEventHandler) Delegate.Combine(r, value);
                }
            }
            remove
            {
                SelectionChangedEventHandler a = this.itemHandler;
                SelectionChangedEventHandler r = a;
                SelectionChangedEventHandler c = (SelectionChangedEventHandler) Delegate.Remove(r, value);
                while (true)
                {
                    a = Interlocked.CompareExchange<SelectionChangedEventHandler>(ref this.itemHandler, c, r);
                    if (a == r)
                    {
                        return;
                    }
                    r = a;
                    c = (SelectionChangedEventHandler) Delegate.Remove(r, value);
                }
            }
        }

        /// <summary>
        /// Notified stores into notifyHandler with the same compare-exchange loop, typed as
        /// StatusChangedHandler.
        /// </summary>
        public event StatusChangedHandler Notified
        {
            add
            {
                StatusChangedHandler a = this.notifyHandler;
                StatusChangedHandler r = a;
                StatusChangedHandler c = (StatusChangedHandler) Delegate.Combine(r, value);
                while (true)
                {
                    a = Interlocked.CompareExchange<StatusChangedHandler>(ref this.notifyHandler, c, r);
                    if (a == r)
                    {
                        return;
                    }
                    r = a;
                    c = (StatusChangedHandler) Delegate.Combine(r, value);
                }
            }
            remove
            {
                StatusChangedHandler a = this.notifyHandler;
                StatusChangedHandler r = a;
                StatusChangedHandler c = (StatusChangedHandler) Delegate.Remove(r, value);
                while (true)
                {
                    a = Interlocked.CompareExchange<StatusChangedHandler>(ref this.notifyHandler, c, r);
                    if (a == r)
                    {
                        return;
                    }
                    r = a;
                    c = (StatusChangedHandler) Delegate.Remove(r, value);
                }
            }
        }
    }

    /// <summary>
    /// The core of the grid: its models, focused and editing cell, scroll bars, geometry and hit testing.
    /// Rows have one height; the header runs along the top; the vertical scroll bar moves in whole rows.
    /// </summary>
    public partial class CellGridView
    {
        /// <summary>
        /// These are the backing delegates for the events, and a null field means no handler is
        /// attached. The public event names do not match these field names, so follow each accessor
        /// to find the field it writes.
        /// </summary>
        private StateChangedEventHandler CellMouseLeaveHandler;
        private StateChangedEventHandler CellMouseDownHandler;
        private StateChangedEventHandler CellMouseUpHandler;
        private StateChangedEventHandler CellMouseMoveHandler;
        private StateChangedEventHandler CellMouseEnterHandler;
        private StateChangedEventHandler cellMouseHover;
        private StateChangedEventHandler cellClick;
        private StateChangedEventHandler T3CPYo1QVES;
        private DataReceivedHandler CellKeyDownHandler;
        private DataReceivedHandler CellKeyUpHandler;
        private SelectionChangedEventHandler itemHandler;
        private StatusChangedHandler notifyHandler;
        private Notifications2.ChangeHandler columnChangedHandler;
        private Callbacks2.EventCallback headerMouseEnter;
        private Callbacks2.EventCallback closed;
        private Callbacks2.EventCallback focused;
        private Callbacks2.EventCallback headerMouseUp;
        private Callbacks2.EventCallback clicked;
        private Callbacks2.EventCallback resized;
        private Callbacks2.EventCallback scrolled;
        private Callbacks2.EventCallback validated;
        private LoadEventHandler MHjPebeW8Sa;
        private Notifications2.ChangeHandler y05PekpZmkf;
        private Notifications2.ChangeHandler YgAPey0rbUD;
        private NotifyEventHandler C53PeKZ8vsZ;
        private NotifyEventHandler L8vPeCMUvRg;
        private ValueChangedHandler MtXPeWPUqsk;
        private ValueChangedHandler ab0PeXfK60e;
        private EventHandler RFpPeBZWQt2;
        private ProgressEventHandler yBTPeNeqGDZ;
        private EventHandler startedHandler;
        private EventHandler stoppedHandler;
        private ItemEventDelegates.ItemEventHandler itemAddedHandler;
        private ItemEventDelegates.ItemEventHandler itemRemovedHandler;
        private Handlers2.SelectionEventHandler validatingHandler;
        private Handlers2.SelectionEventHandler validatedHandler;
        private Handlers2.SelectionEventHandler closingHandler;
        private LoadEventHandler paintingHandler;
        private LoadEventHandler resizingHandler;

        /// <summary>
        /// Both models are TableModel instances. columnModel supplies the columns, the header
        /// height and the content width; tableModel supplies the rows, the row height and the
        /// selections.
        /// </summary>
        private TableModel columnModel;
        private TableModel tableModel;
        private IMouseListener headerRenderer;
        /// <summary>
        /// Cell addresses start as Empty, meaning no cell. The FocusedCell setter, the TableModel
        /// setter and OnModelChanged put focusedCell back to Empty when it falls outside the grid.
        /// </summary>
        private Styles2.CellAddress focusedCell = Styles2.CellAddress.Empty;
        private Styles2.CellAddress editingCell = Styles2.CellAddress.Empty;
        private Styles2.CellAddress hitInfo = Styles2.CellAddress.Empty;
        private Styles2.CellAddress lastMouseCell = Styles2.CellAddress.Empty;
        private Grids.IDrawingSurface activeEditor;
        private HScrollBar horizontalScrollBar;
        private VScrollBar verticalScrollBar;
        private ToolTipState toolTip;
        private int redrawSuspendCount;
        private bool initializing;
        /// <summary>
        /// In these column indexes, -1 means no column. pressedColumn receives ColumnIndexAt's -1
        /// when a header press lands past the last column.
        /// </summary>
        private int resizingColumnIndex = -1;
        private int resizingColumnWidth = -1;
        private int pressedColumn = -1;
        private int hotColumn = -1;
        /// <summary>
        /// sortIndex and sortOrder record the last Sort call, and Sort reads them back to decide
        /// whether to flip the order.
        /// </summary>
        private int sortIndex = -1;
        private SortOrder sortOrder = SortOrder.None;
        private bool multiSelect;
        /// <summary>
        /// eventsEnabled works together with initializing: EventsEnabled requires eventsEnabled to
        /// be true and no initialization to be in progress.
        /// </summary>
        private bool eventsEnabled = true;
        private Keys customEditKey = Keys.F5;
        private App.Grid.Editing.EditStartAction editStartAction = App.Grid.Editing.EditStartAction.DoubleClick;
        private string toolTipText;

        /// <summary>The grid's look as the designer sets it; OnPaint reads these.</summary>
        public Color AlternatingRowColor { get; set; } = Color.Empty;
        /// <summary>
        /// These defaults take effect until the properties are set. With GridLines at None, OnPaint
        /// draws no grid lines at all.
        /// </summary>
        public BorderStyle BorderStyle { get; set; } = BorderStyle.FixedSingle;
        public bool EnableToolTips { get; set; }
        public bool FullRowSelect { get; set; }
        public Color GridColor { get; set; } = SystemColors.Control;
        public XPTable.Models.GridLines GridLines { get; set; } = XPTable.Models.GridLines.None;
        public XPTable.Models.GridLineStyle GridLineStyle { get; set; } = XPTable.Models.GridLineStyle.Solid;
        public Font HeaderFont { get; set; }
        public ColumnHeaderStyle HeaderStyle { get; set; } = ColumnHeaderStyle.Clickable;
        public string NoItemsText { get; set; } = "";
        public Color SelectionBackColor { get; set; } = SystemColors.Highlight;
        public Color SelectionForeColor { get; set; } = SystemColors.HighlightText;
        public XPTable.Models.SelectionStyle SelectionStyle { get; set; } = XPTable.Models.SelectionStyle.ListView;
        public Color UnfocusedSelectionBackColor { get; set; } = SystemColors.Control;
        public Color UnfocusedSelectionForeColor { get; set; } = SystemColors.ControlText;

        public CellGridView()
        {
            // UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer have OnPaint draw the
            // whole control into a buffer, and ResizeRedraw repaints everything on resize.
            // Selectable and TabStop let the grid take focus, which it needs to receive keys and
            // to paint with the focused selection colors.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.UserPaint, true);
            TabStop = true;
            // Both scroll bars start hidden, so TopIndex and HorizontalOffset read 0 until they
            // are shown. Their ValueChanged handler repaints the grid whenever scrolling moves
            // them.
            horizontalScrollBar = new HScrollBar();
            horizontalScrollBar.Visible = false;
            horizontalScrollBar.ValueChanged += OnScrollBarValueChanged;
            verticalScrollBar = new VScrollBar();
            verticalScrollBar.Visible = false;
            verticalScrollBar.ValueChanged += OnScrollBarValueChanged;
            // The scroll bars are child controls. VisibleRect subtracts their size only while they
            // are visible.
            Controls.Add(horizontalScrollBar);
            Controls.Add(verticalScrollBar);
        }

        /// <summary>
        /// These three events combine directly into their fields, without the compare-exchange loop
        /// used by the events above.
        /// </summary>
        public event StateChangedEventHandler CellMouseEnter
        {
            add { CellMouseEnterHandler += value; }
            remove { CellMouseEnterHandler -= value; }
        }

        public event DataReceivedHandler CellKeyDown
        {
            add { CellKeyDownHandler += value; }
            remove { CellKeyDownHandler -= value; }
        }

        public event DataReceivedHandler CellKeyUp
        {
            add { CellKeyUpHandler += value; }
            remove { CellKeyUpHandler -= value; }
        }

        /// <summary>
        /// The model of rows, cells and selection.
        /// </summary>
        public TableModel TableModel
        {
            get { return tableModel; }
            set
            {
                // The old model is detached only if it still points at this view, so a model
                // already handed to another view keeps that link.
                if (tableModel != null && tableModel.View == this)
                    tableModel.View = null;
                tableModel = value;
                if (tableModel != null)
                    tableModel.View = this;
                // The focus is cleared outright because its row and column refer to the old model.
                // OnModelChanged then recomputes the scroll bars and repaints.
                focusedCell = Styles2.CellAddress.Empty;
                OnModelChanged();
            }
        }

        public TableModel Table
        {
            get { return TableModel; }
            set { TableModel = value; }
        }

        /// <summary>
        /// The model of columns.
        /// </summary>
        public TableModel ColumnModel
        {
            get { return columnModel; }
            set
            {
                // Unlike TableModel, the column model claims View only when it has none, and the
                // previous column model is not detached. The focused cell survives only if it is
                // still valid, which OnModelChanged checks.
                columnModel = value;
                if (columnModel != null && columnModel.View == null)
                    columnModel.View = this;
                OnModelChanged();
            }
        }

        /// <summary>
        /// Model and O0kPpvCHba0 return the column model, while aUWPlNVcVs2 and Cells return the
        /// row model.
        /// </summary>
        public TableModel Model
        {
            get { return columnModel; }
        }

        public TableModel O0kPpvCHba0
        {
            get { return columnModel; }
        }

        public TableModel aUWPlNVcVs2
        {
            get { return tableModel; }
        }

        public TableModel Cells
        {
            get { return tableModel; }
        }

        public IMouseListener HeaderRenderer
        {
            get { return headerRenderer; }
            set { headerRenderer = value; }
        }

        /// <summary>
        /// The selected rows, in row order.
        /// </summary>
        public GridListItems.ListItem[] SelectedItems
        {
            // Without a row model a new empty array is returned, so callers can iterate without
            // checking for null.
            get { return tableModel == null ? new GridListItems.ListItem[0] : tableModel.Selections.SelectedItems; }
        }

        public bool MultiSelect
        {
            get { return multiSelect; }
            set { multiSelect = value; }
        }

        public Keys CustomEditKey
        {
            get { return customEditKey; }
            set { customEditKey = value; }
        }

        public App.Grid.Editing.EditStartAction EditStartAction
        {
            get { return editStartAction; }
            set { editStartAction = value; }
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; }
        }

        /// <summary>
        /// The focused cell; setting it scrolls it into view and repaints the old and the new row.
        /// </summary>
        public Styles2.CellAddress FocusedCell
        {
            get { return focusedCell; }
            set
            {
                // A non-empty address outside the grid is ignored silently, while Empty is
                // accepted and clears the focus.
                if (!IsValidCell(value) && value != Styles2.CellAddress.Empty)
                    return;
                if (focusedCell == value)
                    return;
                Styles2.CellAddress previous = focusedCell;
                focusedCell = value;
                // The old row is repainted so its focus rectangle disappears.
                if (!previous.IsEmpty)
                    InvalidateRow(previous.GetRow());
                if (!value.IsEmpty)
                {
                    // Scrolling comes first. If the bar moves, its ValueChanged handler repaints
                    // the whole control; the row invalidation covers the case where no scroll is
                    // needed.
                    EnsureVisible(value.GetRow());
                    InvalidateRow(value.GetRow());
                }
            }
        }

        public Styles2.CellAddress EditingCell
        {
            get { return editingCell; }
        }

        public Grids.IDrawingSurface CurrentEditor
        {
            get { return activeEditor; }
        }

        public Styles2.CellAddress LastMouseCell
        {
            get { return lastMouseCell; }
        }

        private Styles2.CellAddress JGUPepF30i3
        {
            get { return lastMouseCell; }
            set { lastMouseCell = value; }
        }

        private ScrollBar VerticalScrollBar
        {
            get { return verticalScrollBar; }
        }

        public int RowCount
        {
            // Without the matching model, each count is 0, so the geometry and loops here see an
            // empty grid instead of touching a null model.
            get { return tableModel == null ? 0 : tableModel.Rows.Count; }
        }

        public int ColumnCount
        {
            get { return columnModel == null ? 0 : columnModel.Columns.Count; }
        }

        public int RowHeight
        {
            // 20 pixels is the row height used when no row model is set.
            get { return tableModel == null ? 20 : tableModel.RowHeight; }
        }

        public int HeaderHeight
        {
            get { return columnModel == null ? 0 : columnModel.HeaderHeight; }
        }

        /// <summary>
        /// The number of rows that fit whole in the cell area.
        /// </summary>
        public int VisibleRowCount
        {
            get
            {
                // Only whole rows count: a 95-pixel cell area with 20-pixel rows gives 95 / 20 =
                // 4. A zero or negative row height, or an empty area, yields 0 instead of dividing
                // by zero.
                int height = CellDataRect.Height;
                return RowHeight <= 0 || height <= 0 ? 0 : height / RowHeight;
            }
        }

        public int TopIndex
        {
            // The vertical bar's value is a row index, not a pixel offset. While the bar is
            // hidden, row 0 is on top whatever value the bar last held.
            get { return verticalScrollBar.Visible ? verticalScrollBar.Value : 0; }
        }

        public bool VerticalScrollVisible
        {
            get { return verticalScrollBar.Visible; }
        }

        public int ContentHeight
        {
            // For example, a 24-pixel header and 10 rows of 20 pixels give 24 + 200 = 224 pixels.
            get { return HeaderHeight + RowCount * RowHeight; }
        }

        private bool IsLayoutReady
        {
            // True once the window handle exists and initializing is false.
            get { return IsHandleCreated && !initializing; }
        }

        public int GetBorderSize()
        {
            // The border inset is 1 pixel whatever BorderStyle says, so PseudoClientRect stays the
            // same even when no border is drawn.
            return 1;
        }

        private int GetHorizontalScrollBarHeight()
        {
            // These sizes come from system metrics, not from the scroll bar controls themselves.
            return SystemInformation.HorizontalScrollBarHeight;
        }

        private int GetVerticalScrollBarWidth()
        {
            return SystemInformation.VerticalScrollBarWidth;
        }

        /// <summary>
        /// The client area inside the border.
        /// </summary>
        public Rectangle PseudoClientRect
        {
            get
            {
                Rectangle r = ClientRectangle;
                // Inflating by negative amounts shrinks every side: a 200 by 100 client area
                // becomes (1, 1, 198, 98).
                r.Inflate(-GetBorderSize(), -GetBorderSize());
                return r;
            }
        }

        /// <summary>
        /// The client area inside the border, without the scroll bars.
        /// </summary>
        public Rectangle VisibleRect
        {
            get
            {
                Rectangle r = PseudoClientRect;
                // Only bars that are currently visible are subtracted, so the area grows back when
                // a bar is hidden.
                if (verticalScrollBar.Visible)
                    r.Width -= verticalScrollBar.Width;
                if (horizontalScrollBar.Visible)
                    r.Height -= horizontalScrollBar.Height;
                return r;
            }
        }

        public Rectangle HeaderRect
        {
            get
            {
                Rectangle r = VisibleRect;
                // The header spans the full visible width at the top of the visible area and does
                // not move with vertical scrolling.
                return new Rectangle(r.X, r.Y, r.Width, HeaderHeight);
            }
        }

        /// <summary>
        /// The area the rows are drawn in: the visible area below the header.
        /// </summary>
        public Rectangle CellDataRect
        {
            get
            {
                Rectangle r = VisibleRect;
                // Math.Max keeps the height at 0 when the header is taller than the visible area,
                // so VisibleRowCount and RowIndexAt see no rows instead of a negative area.
                return new Rectangle(r.X, r.Y + HeaderHeight, r.Width, Math.Max(0, r.Height - HeaderHeight));
            }
        }

        public Rectangle CellsArea
        {
            get { return CellDataRect; }
        }

        private int HorizontalOffset
        {
            // This offset is in pixels, unlike the vertical bar's row index.
            get { return horizontalScrollBar.Visible ? horizontalScrollBar.Value : 0; }
        }

        /// <summary>
        /// Moves a rectangle from model coordinates (header top left is 0, 0) to client coordinates.
        /// </summary>
        public Rectangle ToClientRect(Rectangle r)
        {
            // Empty passes through unchanged so callers can still test for Rectangle.Empty after
            // the shift.
            if (r == Rectangle.Empty)
                return r;
            // Only X takes the scroll offset. For example, model x 100 with VisibleRect.X 1 and 30
            // pixels scrolled lands at client x 71.
            return new Rectangle(r.X + VisibleRect.X - HorizontalOffset, r.Y + VisibleRect.Y, r.Width, r.Height);
        }

        public Rectangle RowRect(int row)
        {
            // Rows above TopIndex get negative offsets, and there is no range check here. With
            // CellDataRect.Y 25, TopIndex 3 and RowHeight 20, row 5 starts at 25 + 2 * 20 = 65.
            // The width is the columns' total content width, which may be wider or narrower than
            // the view.
            return new Rectangle(CellDataRect.X - HorizontalOffset, CellDataRect.Y + (row - TopIndex) * RowHeight,
                columnModel == null ? 0 : columnModel.ContentWidth, RowHeight);
        }

        public Rectangle GetRowBounds(int row)
        {
            // GetRowBounds is the range-checked form of RowRect: rows outside 0 to RowCount - 1
            // give Empty.
            if (row < 0 || row >= RowCount)
                return Rectangle.Empty;
            return RowRect(row);
        }

        public Rectangle GetCellBounds(int row, int column)
        {
            // IsValidCell fails when either model is null, so the column model is dereferenced
            // only when it exists. Hidden columns have no bounds.
            if (!IsValidCell(new Styles2.CellAddress(row, column)) || !columnModel.Columns.GetColumn(column).Visible)
                return Rectangle.Empty;
            Rectangle r = RowRect(row);
            // The left edge is the row's left, which already includes the horizontal scroll, plus
            // the column's offset from GetColumnLeft.
            return new Rectangle(r.X + columnModel.GetColumnLeft(column), r.Y, columnModel.Columns.GetColumn(column).Width, RowHeight);
        }

        public Rectangle GetCellBounds(Styles2.CellAddress address)
        {
            return GetCellBounds(address.GetRow(), address.Column);
        }

        private Rectangle Y4jPGS6fXDH(int row, int column)
        {
            return GetCellBounds(row, column);
        }

        public Rectangle GetColumnHeaderRect(int column)
        {
            if (columnModel == null)
                return Rectangle.Empty;
            // The model's header bounds are in model coordinates, and ToClientRect adds the border
            // inset and the horizontal scroll.
            return ToClientRect(columnModel.GetHeaderBounds(column));
        }

        public Rectangle ColumnHeaderRect(int column)
        {
            return GetColumnHeaderRect(column);
        }

        public Rectangle GetColumnRect(GridColumns.CollectionItem column)
        {
            if (columnModel == null)
                return Rectangle.Empty;
            Rectangle header = GetColumnHeaderRect(columnModel.Columns.IndexOf(column));
            if (header == Rectangle.Empty)
                return header;
            // The result keeps the header's x and width but runs VisibleRect.Height tall from the
            // header's top, so it also covers the column's cells.
            return new Rectangle(header.X, header.Y, header.Width, VisibleRect.Height);
        }

        public int ColumnIndexAt(int x, int y)
        {
            if (columnModel == null)
                return -1;
            // Client x is turned into model x by removing the border inset and adding back the
            // horizontal scroll; y plays no part. Hidden columns are skipped and add no width, but
            // visible ones keep their own index. With widths 50, hidden and 80, model x 70 gives
            // index 2, because 50 <= 70 < 130.
            int modelX = x - VisibleRect.X + HorizontalOffset;
            int left = 0;
            for (int i = 0; i < columnModel.Columns.Count; i++)
            {
                GridColumns.CollectionItem column = columnModel.Columns.GetColumn(i);
                if (!column.Visible)
                    continue;
                if (modelX >= left && modelX < left + column.Width)
                    return i;
                left += column.Width;
            }
            // A point past the last column's right edge, or a model with no visible columns, gives
            // -1.
            return -1;
        }

        public int RowIndexAt(int x, int y)
        {
            // Points outside the cell area, including the header, give -1.
            if (!CellDataRect.Contains(x, y) || RowHeight <= 0)
                return -1;
            // With TopIndex 10 and RowHeight 20, a point 45 pixels below the cell area's top gives
            // 10 + 45 / 20 = 12. Points below the last row return -1.
            int row = TopIndex + (y - CellDataRect.Y) / RowHeight;
            return row < RowCount ? row : -1;
        }

        public Styles2.CellAddress CellAt(int x, int y)
        {
            int row = RowIndexAt(x, y);
            int column = ColumnIndexAt(x, y);
            // A cell needs both a row and a column; otherwise the result is Empty.
            if (row == -1 || column == -1)
                return Styles2.CellAddress.Empty;
            return new Styles2.CellAddress(row, column);
        }

        public XPTable.Models.TableRegion HitTestRegion(int x, int y)
        {
            // The header is tested first. A point in neither rectangle but inside the border lies
            // where the scroll bars are and gives NoWhere, while the border strip itself gives
            // NonClientArea.
            if (HeaderRect.Contains(x, y))
                return XPTable.Models.TableRegion.ColumnHeader;
            if (CellDataRect.Contains(x, y))
                return XPTable.Models.TableRegion.Cells;
            if (!PseudoClientRect.Contains(x, y))
                return XPTable.Models.TableRegion.NonClientArea;
            return XPTable.Models.TableRegion.NoWhere;
        }

        public bool IsValidCell(Styles2.CellAddress address)
        {
            // Both models must exist, with the row in 0 to RowCount - 1 and the column in 0 to
            // ColumnCount - 1. Column visibility is not checked here.
            return tableModel != null && columnModel != null && address.GetRow() >= 0 && address.GetRow() < RowCount
                && address.Column >= 0 && address.Column < ColumnCount;
        }

        private bool pGAPG9tRNeF(Styles2.CellAddress address)
        {
            return IsValidCell(address);
        }

        public bool IsCellInRange(Styles2.CellAddress address)
        {
            return IsValidCell(address);
        }

        private static bool IsSameCell(Styles2.CellAddress a, Styles2.CellAddress b)
        {
            return a == b;
        }

        private static bool IsCellEditable(Cells2.GridCell cell)
        {
            // A null cell counts as neither editable nor enabled.
            return cell != null && cell.AllowEdit;
        }

        private static bool IsGridCellEnabled(Cells2.GridCell cell)
        {
            return cell != null && cell.Enabled;
        }

        private static bool venc74zCWCKowI0dYpp(Cells2.GridCell cell)
        {
            return IsGridCellEnabled(cell);
        }

        private static bool IsColumnActive(GridColumns.CollectionItem column)
        {
            // A column is active only when it is both visible and enabled; editability is a
            // separate flag, read by IsColumnReadyForEdit.
            return column.Visible && column.Enabled;
        }

        private static bool IsColumnReadyForEdit(GridColumns.CollectionItem column)
        {
            return column.Editable;
        }

        private bool ShouldCloseEditor(Styles2.CellAddress address)
        {
            // True only while a cell is being edited and address names a different one.
            return editingCell != Styles2.CellAddress.Empty && editingCell != address;
        }

        /// <summary>
        /// The next usable (valid and enabled) cell from start. Forward moves down or right; with
        /// checkOtherCellsInRow the search runs along the row (into the next rows when wrap is set),
        /// otherwise down or up the column (only when wrap is set). An empty start begins at the first cell.
        /// </summary>
        public Styles2.CellAddress FindNextCell(Styles2.CellAddress start, bool wrap, bool forward, bool includeFirst, bool checkOtherCellsInRow)
        {
            // An empty grid has no next cell.
            if (RowCount == 0 || ColumnCount == 0)
                return Styles2.CellAddress.Empty;
            int step = forward ? 1 : -1;
            int row = start.GetRow();
            int column = start.Column;
            // An empty start begins at the first cell going forward or the last cell going
            // backward, and that cell itself may be returned.
            if (start.IsEmpty)
            {
                row = forward ? 0 : RowCount - 1;
                column = forward ? 0 : ColumnCount - 1;
                includeFirst = true;
            }
            // A row below 0 becomes -1: row mode then finds nothing, while column mode with wrap
            // scans on from row -1 + step. A column outside the grid is pulled to the nearest
            // edge, so a start past the right edge searches from the last column.
            row = Math.Max(-1, Math.Min(row, RowCount - 1));
            column = Math.Max(0, Math.Min(column, ColumnCount - 1));
            if (checkOtherCellsInRow)
            {
                // first marks the start cell, which is skipped unless includeFirst is set.
                bool first = true;
                int r = row;
                while (r >= 0 && r < RowCount)
                {
                    // Example: with three columns, start (2, 2), forward and wrap, (2, 2) is
                    // skipped as the start. The column loop then ends at 3, the row moves to 3,
                    // and scanning restarts at column 0, so (3, 0) is tested next. Cells are
                    // accepted through IsCellEnabled.
                    for (int c = column; c >= 0 && c < ColumnCount; c += step)
                    {
                        if ((!first || includeFirst) && IsCellEnabled(new Styles2.CellAddress(r, c)))
                            return new Styles2.CellAddress(r, c);
                        first = false;
                    }
                    // Without wrap, only the rest of the start row is searched. With wrap, the
                    // search continues into the following or preceding rows but stops at the first
                    // or last row instead of starting over.
                    if (!wrap)
                        break;
                    r += step;
                    column = forward ? 0 : ColumnCount - 1;
                }
                return Styles2.CellAddress.Empty;
            }
            // In column mode the start cell counts only with includeFirst. Without wrap nothing
            // else is tried, so the result is that cell or Empty.
            if (row >= 0 && includeFirst && IsCellEnabled(new Styles2.CellAddress(row, column)))
                return new Styles2.CellAddress(row, column);
            if (!wrap)
                return Styles2.CellAddress.Empty;
            // With wrap the search walks the same column one row at a time toward the last or
            // first row, and stops at that edge without coming around.
            for (int r = row + step; r >= 0 && r < RowCount; r += step)
            {
                if (IsCellEnabled(new Styles2.CellAddress(r, column)))
                    return new Styles2.CellAddress(r, column);
            }
            return Styles2.CellAddress.Empty;
        }

        /// <summary>
        /// Scrolls so the row shows whole in the cell area.
        /// </summary>
        public void EnsureVisible(int row)
        {
            // Nothing scrolls while the vertical bar is hidden, or for a negative row.
            if (!verticalScrollBar.Visible || row < 0)
                return;
            // At least one row counts as visible, so even a cell area too short for a whole row
            // scrolls the target row to the top.
            int visible = Math.Max(1, VisibleRowCount);
            // With Value 10 and 5 whole rows, rows 10 to 14 show. Row 8 sets Value to 8; row 17
            // sets Value to 17 - 5 + 1 = 13, making it the bottom row, capped at the bar's
            // Maximum.
            if (row < verticalScrollBar.Value)
                verticalScrollBar.Value = row;
            else if (row >= verticalScrollBar.Value + visible)
                verticalScrollBar.Value = Math.Min(verticalScrollBar.Maximum, row - visible + 1);
        }

        internal void OnModelChanged()
        {
            // A focus left outside a smaller or replaced model is cleared before the scroll bars
            // are laid out again for the new row count.
            if (focusedCell != Styles2.CellAddress.Empty && !IsValidCell(focusedCell))
                focusedCell = Styles2.CellAddress.Empty;
            LayoutScrollBars();
            Invalidate();
        }

        private void OnScrollBarValueChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        private bool EventsEnabled()
        {
            // Events stay quiet during initialization even when eventsEnabled is set.
            return eventsEnabled && !initializing;
        }

        private bool t8gPlp1itbs()
        {
            return EventsEnabled();
        }

        private bool CanRaiseMouseEvents()
        {
            // Mouse handling needs the control enabled, events on, no initialization in progress,
            // and both models set.
            return Enabled && EventsEnabled() && tableModel != null && columnModel != null;
        }

        private void TrackMouse(int x, int y)
        {
            Styles2.CellAddress cell = CellAt(x, y);
            // Moving within the same cell returns early, so ResetHitInfo runs only when the mouse
            // crosses into another cell or off the cells, where hitInfo becomes Empty.
            if (cell == hitInfo)
                return;
            ResetHitInfo();
            hitInfo = cell;
        }

        /// <summary>
        /// The static helpers from here on each forward to one member, cast or constructor of the
        /// argument they receive.
        /// </summary>
        private static int GetMouseX(MouseEventArgs e)
        {
            return e.X;
        }

        private static int GetMouseY(MouseEventArgs e)
        {
            return e.Y;
        }

        private static Keys GetKeyData(KeyEventArgs e)
        {
            return e.KeyData;
        }

        private static int MinOf(int a, int b)
        {
            return Math.Min(a, b);
        }

        private static int GetScrollValue(ScrollBar bar)
        {
            return bar.Value;
        }

        private static int GetScrollLargeChange(ScrollBar bar)
        {
            return bar.LargeChange;
        }

        private static void SetMinimum(ScrollBar bar, int value)
        {
            bar.Minimum = value;
        }

        private static void SetMaximum(ScrollBar bar, int value)
        {
            bar.Maximum = value;
        }

        private static void SetSmallChange(ScrollBar bar, int value)
        {
            bar.SmallChange = value;
        }

        private static void SetScrollBarVisible(ScrollBar bar, bool value)
        {
            bar.Visible = value;
        }

        private static int GetClientWidth(Control control)
        {
            return control.ClientSize.Width;
        }

        private static int GetContentWidth(TableModel model)
        {
            return model.ContentWidth;
        }

        private static object GetSelections(TableModel model)
        {
            return model.Selections;
        }

        /// <summary>
        /// The selection object arrives as object and is cast; anything that does not implement
        /// that interface throws InvalidCastException here.
        /// </summary>
        private static void SetSelectedCell(object selections, Styles2.CellAddress address)
        {
            ((TableSelection.ColumnCollection.IOverlay)selections).SelectCell(address);
        }

        /// <summary>
        /// ExtendSelection serves the shift-click range selection in OnMouseDown.
        /// </summary>
        private static void SelectCellRange(object selections, Styles2.CellAddress address)
        {
            ((TableSelection.ColumnCollection.IOverlay)selections).ExtendSelection(address);
        }

        private static object GetRows(TableModel model)
        {
            return model.Rows;
        }

        private static object GetCells(object row)
        {
            return ((GridListItems.ListItem)row).Cells;
        }

        private static object GetColumns(TableModel model)
        {
            return model.Columns;
        }

        private static object ColumnAt(object columns, int index)
        {
            return ((TableColumns.ColumnCollection)columns).GetColumn(index);
        }

        private static void ApplyColumnState(object column, XPTable.Models.ColumnState state)
        {
            ((GridColumns.CollectionItem)column).SetState(state);
        }

        private static Styles2.CellAddress GetCellAt(TableModel model, int row, int column)
        {
            return new Styles2.CellAddress(row, column);
        }

        private static object d936kqc5CoyWDV4gTdaR(object model, int column)
        {
            return ((TableModel)model).In7sYUVq3Pm(column);
        }

        private static object nr5vO9KOQcGxyOG9Bw1(object model)
        {
            return ((TableModel)model).Rows;
        }

        private static object d0hjmIzPiTxfcSuNggI(object rows, int index)
        {
            return ((App.Grid.Rows.IItemCollection)rows).GetItem(index);
        }

        private static object a0vlcAKHrqJKh2oK6hf(object row)
        {
            return ((GridListItems.ListItem)row).Cells;
        }

        private static object vgZNGEc56lACVBvL6Xue(object cells, int column)
        {
            return ((Cells2.CellCollection)cells).GetCell(column);
        }

        private static object sSFFMdz6aQSevx6hc7D(object model, Styles2.CellAddress address)
        {
            return ((TableModel)model).GetCell(address);
        }

        private static int zDGylvc5vrSFcUjQGP2W(CellMouseEvents.CellMouseEventArgs e)
        {
            return e.Column;
        }

        private static object m62q2Xc50lOWqxnRU1sp(CellMouseEvents.CellMouseEventArgs e)
        {
            return e.GetGrid();
        }

        private static void AZml54c5DXaemXvrYYuu(object renderer, CellKeyEvents.CellKeyEventArgs e)
        {
            ((global::GridCell)renderer).OnKeyDown(e);
        }

        private static void FA30kxc5dFX2ZY7souHI(object renderer, CellMouseEvents.CellMouseEventArgs e)
        {
            ((global::GridCell)renderer).OnMouseEnter(e);
        }

        private static void OrCsy1c5x2SAShpwmFqM(object renderer, CellMouseEvents.CellMouseEventArgs e)
        {
            ((global::GridCell)renderer).OnMouseDown(e);
        }

        private static void stjEmvc590ZgUvZjJGFn(object renderer, CellMouseEvents.CellMouseEventArgs e)
        {
            ((global::GridCell)renderer).OnMouseMove(e);
        }

        /// <summary>
        /// Each of these two helpers casts the handler and invokes it, so the caller must pass a
        /// non-null handler.
        /// </summary>
        private static void Rhij5Ic5kgivn73bZq85(object handler, object sender, CellKeyEvents.CellKeyEventArgs e)
        {
            ((DataReceivedHandler)handler)(sender, e);
        }

        private static void ad9R43c5sYOvKofcwBUq(object handler, object sender, CellMouseEvents.CellMouseEventArgs e)
        {
            ((StateChangedEventHandler)handler)(sender, e);
        }

        private static void r2c2GYc52FOm2df1BM2k(CellGridView grid, CellKeyEvents.CellKeyEventArgs e)
        {
            grid.OnCellKeyUp(e);
        }

        /// <summary>
        /// JLaQAxc5bV05eGeyOXbD and S5QMDQc5aGmI2iq8I0f7 both lead to OnCellClick.
        /// </summary>
        private static void JLaQAxc5bV05eGeyOXbD(CellGridView grid, CellMouseEvents.CellMouseEventArgs e)
        {
            grid.OnCellClick(e);
        }

        private static void QWXksJc5m6hO3KEOKylr(CellGridView grid, CellMouseEvents.CellMouseEventArgs e)
        {
            grid.OnCellMouseUp(e);
        }

        private static void S5QMDQc5aGmI2iq8I0f7(CellGridView grid, CellMouseEvents.CellMouseEventArgs e)
        {
            grid.OnCellClick(e);
        }

        protected virtual void OnCellGotFocus(CellControlEvents.CellControlEventArgs e)
        {
            if (!EventsEnabled())
                return;
            // The column model supplies the renderer for the cell's column, which receives the
            // focus event; a column without one is skipped.
            global::GridCell renderer = columnModel.GetColumnCell(e.Column);
            if (renderer != null)
                renderer.OnGotFocus(e);
        }

        protected virtual void OnBeginEditing(CellEditEvents.CellEditingEventArgs e)
        {
            // When events are enabled and a handler is attached, the delegate in validatingHandler
            // receives the editing arguments.
            if (EventsEnabled() && validatingHandler != null)
                validatingHandler(this, e);
        }

        protected virtual void OnHeaderClick(int column, MouseEventArgs e)
        {
        }

        private int GetRowIndex(GridListItems.ListItem row)
        {
            // A null row maps to -1.
            return row == null ? -1 : row.Index;
        }

        private int GetColumnIndex(Cells2.GridCell cell)
        {
            // A cell's column is its position in its row's cell list; a cell with no row gives -1.
            return cell.Row == null ? -1 : cell.Row.Cells.IndexOf(cell);
        }

        /// <summary>
        /// Sorts the rows by the text of a column, flipping the order on each call for the same column.
        /// </summary>
        public void Sort(int column)
        {
            // A missing row model or an out-of-range column leaves the rows untouched.
            if (tableModel == null || column < 0 || column >= ColumnCount)
                return;
            // The order flips only when the same column was last sorted ascending. The first call
            // on a column sorts ascending, the next descending, the next ascending again, and a
            // different column starts ascending.
            SortOrder order = sortIndex == column && sortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            SetSortOrder(columnModel.Columns.GetColumn(column), order);
            // The rows are copied out first because the collection is cleared before they are
            // added back.
            System.Collections.Generic.List<GridListItems.ListItem> rows = new System.Collections.Generic.List<GridListItems.ListItem>();
            foreach (GridListItems.ListItem row in tableModel.Rows)
                rows.Add(row);
            // Cell text is compared with the current culture. A missing cell counts as null text,
            // and string.Compare puts null before any string, so those rows come first in
            // ascending order.
            System.Comparison<GridListItems.ListItem> compare = (a, b) =>
            {
                Cells2.GridCell x = a.Cells.GetCell(column);
                Cells2.GridCell y = b.Cells.GetCell(column);
                return string.Compare(x == null ? null : x.Text, y == null ? null : y.Text, StringComparison.CurrentCulture);
            };
            // List.Sort is not stable, so rows with equal text may change their relative order.
            // Descending order is the ascending result reversed.
            rows.Sort(compare);
            if (order == SortOrder.Descending)
                rows.Reverse();
            tableModel.Rows.Clear();
            foreach (GridListItems.ListItem row in rows)
                tableModel.Rows.Add(row);
        }

        private void SetSortOrder(GridColumns.CollectionItem column, SortOrder order)
        {
            // None resets the index to -1; any other order stores the column's position in the
            // column model.
            sortIndex = order == SortOrder.None ? -1 : columnModel.Columns.IndexOf(column);
            sortOrder = order;
        }

        private void FinishResizeLine(int x)
        {
            // Only the header strip is repainted, and false leaves the child scroll bars alone.
            Invalidate(HeaderRect, false);
        }

        private static void InvalidateRect(Control control, Rectangle r, bool children)
        {
            control.Invalidate(r, children);
        }

        private static bool CanSetRedraw(Control control)
        {
            // Reading Handle creates the window when it does not exist yet, so CanSetRedraw lets
            // callers check first.
            return control.IsHandleCreated;
        }

        private static IntPtr GetWindowHandle(Control control)
        {
            return control.Handle;
        }

        private static void RefreshControl(Control control)
        {
            control.Refresh();
        }

        private void RaiseKeyUp(CellGridView grid, KeyEventArgs e)
        {
            base.OnKeyUp(e);
        }

        private void RaiseLayout(CellGridView grid, LayoutEventArgs e)
        {
            base.OnLayout(e);
        }

        /// <summary>
        /// A left click in the cell area focuses and selects the cell under the mouse and raises the cell
        /// mouse-down event.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The base call comes first, so MouseDown subscribers hear every press even when the
            // grid ignores it below.
            base.OnMouseDown(e);
            if (!CanRaiseMouseEvents())
                return;
            // Taking focus switches OnPaint to the focused selection colors and lets the grid
            // receive keys.
            if (CanFocus)
                Focus();
            if (HitTestRegion(e.X, e.Y) == XPTable.Models.TableRegion.ColumnHeader)
            {
                // A header press records the column, or -1 past the last column, and returns
                // without touching the cell focus or selection.
                pressedColumn = ColumnIndexAt(e.X, e.Y);
                RaiseHeaderMouseDown(pressedColumn, e);
                return;
            }
            Styles2.CellAddress cell = CellAt(e.X, e.Y);
            // lastMouseCell is updated for every press that is not on the header, so a press on
            // empty space sets it to Empty.
            lastMouseCell = cell;
            if (!IsValidCell(cell))
                return;
            // The cell mouse-down event fires for any button on a valid cell, before the checks
            // below.
            RaiseCellMouseDown(cell, e);
            if (e.Button != MouseButtons.Left || !IsCellEnabled(cell))
                return;
            // Only a left press on a cell for which IsCellEnabled holds moves the focus and
            // selection. The focus is set first, which scrolls the cell into view.
            FocusedCell = cell;
            // Shift extends the selection only when MultiSelect is on; otherwise the press selects
            // this single cell.
            if ((ModifierKeys & Keys.Shift) == Keys.Shift && multiSelect)
                SelectCellRange(tableModel.Selections, cell);
            else
                SetSelectedCell(tableModel.Selections, cell);
        }

        /// <summary>
        /// Paints the header and the visible rows; selected rows are drawn highlighted.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // Clearing to BackColor repaints the whole surface, including the areas no row covers.
            g.Clear(BackColor);
            // The border is drawn in ControlDark for any style other than None, on the outer pixel
            // that PseudoClientRect leaves out.
            if (BorderStyle != BorderStyle.None)
                ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            if (columnModel == null)
                return;
            Font headerFont = HeaderFont ?? Font;
            // Selection colors depend on focus: the Selection pair while focused, the Unfocused
            // pair otherwise.
            Color selBack = base.Focused ? SelectionBackColor : UnfocusedSelectionBackColor;
            Color selFore = base.Focused ? SelectionForeColor : UnfocusedSelectionForeColor;
            using (Brush selectedBack = new SolidBrush(selBack))
            using (Pen grid = new Pen(GridColor))
            {
                // The cast maps GridLineStyle to DashStyle by numeric value.
                grid.DashStyle = (System.Drawing.Drawing2D.DashStyle)GridLineStyle;
                g.FillRectangle(SystemBrushes.Control, HeaderRect);
                for (int c = 0; c < ColumnCount; c++)
                {
                    Rectangle header = GetColumnHeaderRect(c);
                    // Columns whose header bounds come back empty are skipped.
                    if (header == Rectangle.Empty)
                        continue;
                    ControlPaint.DrawBorder3D(g, header, Border3DStyle.Etched);
                    TextRenderer.DrawText(g, columnModel.Columns.GetColumn(c).Text, headerFont, header, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
                // Without a row model only the header is drawn.
                if (tableModel == null)
                    return;
                // Clipping to the cell area keeps a partly visible row from drawing over the
                // header, the border or the scroll bars.
                g.SetClip(CellDataRect);
                // NoItemsText shows centered at the top of the cell area when there are no rows
                // and the text is not null or empty.
                if (RowCount == 0 && !string.IsNullOrEmpty(NoItemsText))
                    TextRenderer.DrawText(g, NoItemsText, Font, CellDataRect, SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.Top);
                // One row beyond the whole visible rows is drawn so a partly shown bottom row
                // appears, clipped: TopIndex 10 with 4 whole rows draws rows 10 to 14. With no
                // rows, last is -1 and the loop does not run.
                int last = Math.Min(RowCount - 1, TopIndex + VisibleRowCount);
                for (int r = TopIndex; r <= last; r++)
                {
                    GridListItems.ListItem row = tableModel.Rows.GetItem(r);
                    Rectangle rowBounds = RowRect(r);
                    // Background priority is the selection color, then the row's own RowColor,
                    // then AlternatingRowColor on odd row indexes; otherwise the cleared BackColor
                    // shows.
                    bool selected = tableModel.Selections.IsRowSelected(r);
                    if (selected)
                        g.FillRectangle(selectedBack, rowBounds);
                    else if (row.RowColor != Color.Empty)
                        using (Brush b = new SolidBrush(row.RowColor))
                            g.FillRectangle(b, rowBounds);
                    else if (AlternatingRowColor != Color.Empty && r % 2 == 1)
                        using (Brush b = new SolidBrush(AlternatingRowColor))
                            g.FillRectangle(b, rowBounds);
                    // Cells with no bounds, such as those in hidden columns, or with no cell
                    // object are skipped. Text on selected rows uses the selected fore color.
                    for (int c = 0; c < ColumnCount; c++)
                    {
                        Rectangle cellBounds = GetCellBounds(r, c);
                        Cells2.GridCell cell = row.Cells.GetCell(c);
                        if (cellBounds == Rectangle.Empty || cell == null)
                            continue;
                        TextRenderer.DrawText(g, cell.Text, Font, cellBounds, selected ? selFore : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                        // Column lines sit on each cell's last pixel column and row lines on each
                        // row's last pixel row, inside that cell's or row's own area.
                        if ((GridLines & XPTable.Models.GridLines.Columns) != 0)
                            g.DrawLine(grid, cellBounds.Right - 1, cellBounds.Top, cellBounds.Right - 1, cellBounds.Bottom - 1);
                    }
                    if ((GridLines & XPTable.Models.GridLines.Rows) != 0)
                        g.DrawLine(grid, rowBounds.Left, rowBounds.Bottom - 1, rowBounds.Right, rowBounds.Bottom - 1);
                    // The focus rectangle outlines the whole row of the focused cell, and only
                    // while the control has focus.
                    if (focusedCell.GetRow() == r && base.Focused)
                        ControlPaint.DrawFocusRectangle(g, rowBounds);
                }
                g.ResetClip();
            }
        }
    }
}
