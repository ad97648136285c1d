/*
 * Keeps a grid of download jobs in step with their state: each job is tied to one row through a
 * FileEntry tag, which the job holds as its session and the row holds as its Tag. Calls from other
 * threads are moved onto the UI thread, with AddNZB waiting for the result and UpdateProgress not
 * waiting, and RefreshItemDisplay then compares job values with the copies last shown in the tag,
 * so most cells are rewritten only when they change. When a job's checked bytes drop below the
 * bytes it needs, the row is marked damaged once, and if the settings ask, the job is reported and
 * the queue moves on. The second part holds the twelve grid columns, the lock that guards row
 * changes, and small entry points the main window uses to pause, resume, remove or restatus jobs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using App.Download.Contracts;
using App.Grid.Controls;
using App.Monitoring;
using Catalog;
using Resources;
using GridListItems;
using NzbPlayerInterfaces;
using DownloadItem = Catalog.JobDispatcher;
using ItemTag = App.Tasks.Views.FileEntry;

namespace App.Tasks.Views
{
    public partial class DownloadListControl : CellGridView, IDownloadQueue
    {
        private void RefreshItemDisplay(DownloadItem a, long b, long c)
        {
            // A job without a session, or a session whose row has been removed (RemoveJob clears
            // it), has nothing to draw, so the call returns.
            if (a.GetSession() == null || a.GetSession().GetListItem() == null)
                return;
            ItemTag tag = a.GetSession();
            ListItem listItem = a.GetSession().GetListItem();
            // Keeps the tag pointing at this job, so later code that reads tag.Item, such as the
            // ReportFailure calls, acts on the current job.
            tag.Item = a;

            // Cell 0's icon follows a fixed precedence: bypass proxy, then streamable, then
            // verifying, then encrypted, then compressed, then no cache. Only the first state that
            // holds is considered, and its image and tooltip are set only when that state's Shown
            // flag differs from the job.
            if (a.GetBypassProxy())
            {
                if (tag.ShownBypassProxy != a.GetBypassProxy())
                {
                    tag.ShownBypassProxy = a.GetBypassProxy();
                    listItem.Cells.GetCell(0).Image = (Image)GetProxyIcon();
                    // The tooltip here shows the job's user agent, not a resource string as in the
                    // other branches.
                    listItem.Cells.GetCell(0).ToolTipText = a.GetUserAgent();
                }
            }
            else if (a.Streamable)
            {
                if (tag.ShownStreamable != a.Streamable)
                {
                    tag.ShownStreamable = a.Streamable;
                    listItem.Cells.GetCell(0).Image = MPlayer.Properties.Resources.StreamIcon();
                    listItem.Cells.GetCell(0).ToolTipText = Resources2.ResourceStrings.GetString2(106156);
                }
            }
            else if (IsVerifying(a))
            {
                if (tag.ShownRecheck != a.GetNeedsRecheck())
                {
                    tag.ShownRecheck = a.GetNeedsRecheck();
                    listItem.Cells.GetCell(0).Image = (Image)GetRecheckIcon();
                    listItem.Cells.GetCell(0).ToolTipText = Resources2.ResourceStrings.GetString2(106180);
                }
            }
            else if (a.Encrypted)
            {
                if (tag.ShownEncrypted != a.Encrypted)
                {
                    tag.ShownEncrypted = a.Encrypted;
                    listItem.Cells.GetCell(0).Image = MPlayer.Properties.Resources.LockIcon();
                    listItem.Cells.GetCell(0).ToolTipText = Resources2.ResourceStrings.GetString2(106208);
                }
            }
            else if (a.Compressed)
            {
                if (tag.ShownCompressed != a.Compressed)
                {
                    tag.ShownCompressed = a.Compressed;
                    listItem.Cells.GetCell(0).Image = (Image)GetCompressedIcon();
                    listItem.Cells.GetCell(0).ToolTipText = Resources2.ResourceStrings.GetString2(106230);
                }
            }
            else if (a.GetNoCache() && tag.ShownNoCache != a.GetNoCache())
            {
                tag.ShownNoCache = a.GetNoCache();
                listItem.Cells.GetCell(0).Image = MPlayer.Properties.Resources.NoCacheIcon();
                listItem.Cells.GetCell(0).ToolTipText = Resources2.ResourceStrings.GetString2(106254);
            }

            if (tag.ShownName != a.Name)
            {
                tag.ShownName = a.Name;
                listItem.Cells.GetCell(1).Text = tag.ShownName;
            }
            // Size and block size are recomputed together. BlockSize is an integer quotient of
            // bytes by block count. For example, 1,000,000 bytes over 4 blocks gives 250,000. A
            // zero block count leaves BlockSize unchanged, so it cannot divide by zero.
            if (tag.ShownSize != a.GetByteCount())
            {
                tag.ShownSize = a.GetByteCount();
                if (a.GetSize() > 0L)
                    tag.BlockSize = a.GetByteCount() / a.GetSize();
                // 1.048576E+06 is 1024 × 1024, so bytes are shown in mebibytes. For example,
                // 5,242,880 bytes prints as 5 with the sizeUnit suffix. Cells 3, 7 and 10 use the
                // same scaling.
                listItem.Cells.GetCell(2).Text = string.Format(Resources2.ResourceStrings.GetString2(106326), tag.ShownSize / 1.048576E+06f, sizeUnit);
            }
            if (tag.ShownDone != a.GetDoneBytes())
            {
                tag.ShownDone = a.GetDoneBytes();
                listItem.Cells.GetCell(3).Text = string.Format(Resources2.ResourceStrings.GetString2(106326), tag.ShownDone / 1.048576E+06f, sizeUnit);
            }
            // This block must run before the checked-bytes block below, because that block
            // compares against tag.TargetBytes, and this block is where that value is refreshed
            // during the same call.
            if (tag.TargetBytes != GetTargetBytes(a))
            {
                tag.TargetBytes = GetTargetBytes(a);
                listItem.Cells.GetCell(10).Text = string.Format(Resources2.ResourceStrings.GetString2(106326), tag.TargetBytes / 1.048576E+06f, sizeUnit);
                // A row enters the Damaged state only once, so the warning colour, tooltips and
                // the pause with DownloadNext run a single time per item, even if both the target
                // and checked counts change. The job's own checked count is read, as the tag's is
                // refreshed only below.
                if (GetCheckedBytes(a) < tag.TargetBytes && tag.ShownState != ItemTag.DisplayState.Damaged)
                {
                    tag.ShownState = ItemTag.DisplayState.Damaged;
                    listItem.Cells.GetCell(11).Text = GetHealthText();
                    string damagedText = LocalizedStrings.GetDamagedText();
                    listItem.Cells.GetCell(11).ToolTipText = damagedText;
                    listItem.Cells.GetCell(1).ToolTipText = damagedText;
                    listItem.StateColor = GetWarningColor();
                    // The pause only happens when the setting is on and the job lacks
                    // IgnoreCorruption. If either check fails, the row still turns damaged and
                    // keeps downloading.
                    if (downloadSettings.DL_PauseOnCorruption && !a.HasFlag(StateFlags.DownloadFlags.IgnoreCorruption))
                    {
                        ReportFailure(tag.Item);
                        a.SetMessage(string.Format(LocalizedStrings.GetPausedOnCorruptionFormat(), a.Name), BalloonIcon.IconKind.Error);
                        DownloadNext();
                    }
                }
            }
            // This path handles the same damage check when the checked count changes instead of
            // the target count. It too leaves a job flagged IgnoreCorruption running, and reports
            // through AddFailureMessage.
            if (tag.CheckedBytes != GetCheckedBytes(a))
            {
                tag.CheckedBytes = GetCheckedBytes(a);
                // Compares against the TargetBytes stored above. With a target of 1,000 and 200
                // missing bytes, the checked count is 800, so the row turns damaged. If the first
                // block already set Damaged during this call, nothing here repeats.
                if (tag.CheckedBytes < tag.TargetBytes && tag.ShownState != ItemTag.DisplayState.Damaged)
                {
                    tag.ShownState = ItemTag.DisplayState.Damaged;
                    listItem.Cells.GetCell(11).Text = GetHealthText();
                    string damagedTooltip = (string)GetDamagedTooltip();
                    listItem.Cells.GetCell(11).ToolTipText = damagedTooltip;
                    listItem.Cells.GetCell(1).ToolTipText = damagedTooltip;
                    listItem.StateColor = Color.IndianRed;
                    if (downloadSettings.DL_PauseOnCorruption && !a.HasFlag(StateFlags.DownloadFlags.IgnoreCorruption))
                    {
                        ReportFailure(tag.Item);
                        AddFailureMessage(a, string.Format(LocalizedStrings.GetPausedOnCorruptionFormat(), GetDisplayName(a)), BalloonIcon.IconKind.Error);
                        DownloadNext();
                    }
                }
            }

            listItem.Cells.GetCell(4).Text = (string)FormatSpeed(a.Counters.CurrentSpeed.GetValue(), speedFormat);
            if (a.GetSize() > 0L)
            {
                // Percent is finished blocks over total blocks, truncated to an int. For example,
                // 3 of 4 gives 75. This is skipped when the size is 0, which would otherwise
                // divide by zero.
                int percent = (int)((float)a.FinishedCount / (float)a.GetSize() * 100f);
                if (tag.Percent != percent)
                {
                    tag.Percent = percent;
                    SetCellValue(listItem.Cells.GetCell(5), tag.Percent);
                }
            }
            // When BlockSize is known, the remaining bytes are total bytes minus BlockSize ×
            // finished blocks. With 250,000 × 3 of 1,000,000 bytes, 250,000 remain. Without a
            // block size it falls back to total minus done bytes. The test uses the block formula
            // in both cases, so the fallback value is written again whenever the two formulas
            // disagree.
            if (tag.Remaining != a.GetByteCount() - tag.BlockSize * GetBlockCount(a))
            {
                if (tag.BlockSize > 0L)
                    tag.Remaining = a.GetByteCount() - tag.BlockSize * GetBlockCount(a);
                else
                    tag.Remaining = a.GetByteCount() - a.GetDoneBytes();
                listItem.Cells.GetCell(7).Text = string.Format(Resources2.ResourceStrings.GetString2(106326), tag.Remaining / 1.048576E+06f, sizeUnit);
            }

            float speed = a.Counters.CurrentSpeed.GetValue();
            float averageSpeed = GetAverageSpeed(a.Counters.AverageSpeed);
            // LastEtaUpdate throttles the ETA cell so it is not reformatted on every progress
            // call. The test reads the Seconds component of the gap, not its total.
            TimeSpan elapsed = DateTime.Now.Subtract(tag.LastEtaUpdate);
            if (elapsed.Seconds >= 1)
            {
                tag.LastEtaUpdate = DateTime.Now;
                if (speed > 0f)
                {
                    // An active job divides the remaining bytes by the current speed. Otherwise
                    // the unfinished block count is divided by the average speed. Each quotient is
                    // checked against TimeSpan.MaxValue before TimeSpan.FromSeconds is called,
                    // because FromSeconds throws OverflowException beyond that. If neither case
                    // applies, the previous Eta is shown again.
                    if (a.HasFlag(StateFlags.DownloadFlags.Active) && tag.Remaining / speed < TimeSpan.MaxValue.TotalSeconds)
                        tag.Eta = TimeSpan.FromSeconds(tag.Remaining / speed);
                    else if (averageSpeed > 0f && (tag.Item.GetSize() - tag.Item.FinishedCount) / averageSpeed < TimeSpan.MaxValue.TotalSeconds)
                        tag.Eta = TimeSpan.FromSeconds((tag.Item.GetSize() - tag.Item.FinishedCount) / averageSpeed);
                    // Only the Hours, Minutes and Seconds components are formatted, so an ETA of a
                    // day or more loses its days in this cell.
                    listItem.Cells.GetCell(8).Text = string.Format(Resources2.ResourceStrings.GetString2(106354), tag.Eta.Hours, tag.Eta.Minutes, tag.Eta.Seconds);
                }
                else
                    listItem.Cells.GetCell(8).Text = "";
            }
            // Cell 9 shows the job's state code and is rewritten only when that code changes.
            if (tag.ShownStateCode != a.GetStateCode())
            {
                tag.ShownStateCode = a.GetStateCode();
                listItem.Cells.GetCell(9).Text = string.Format(Resources2.ResourceStrings.GetString2(106398), tag.ShownStateCode);
            }
        }

        /// <summary>
        /// Updates the status cell (6) only when the job's Status text differs from the StatusText
        /// cached on the session. It is static and reads nothing from the control, so it works for
        /// any job whose row still exists.
        /// </summary>
        private static void UpdateStatusLabel(DownloadItem a)
        {
            if (a.GetSession() == null || a.GetSession().GetListItem() == null)
                return;
            if (a.GetSession().StatusText == a.Status.ToString())
                return;
            a.GetSession().StatusText = a.Status.ToString();
            var statusCell = a.GetSession().GetListItem().Cells.GetCell(6);
            // The displayed text is the Status value cast to DownloadFlags, so the name shown is
            // that enum member's name, not the raw Status string cached above.
            string statusText = (string)GetStatusDisplay(a);
            statusCell.ToolTipText = statusText;
            statusCell.Text = statusText;
        }

        /// <summary>
        /// Adds one row for a new job. Off the UI thread, the call is handed over with a
        /// synchronous Invoke, so the caller returns only after the row exists.
        /// </summary>
        public void AddNZB(DownloadItem a)
        {
            if (NeedsInvoke(this))
            {
                Invoke(new AddItemHandler(AddNZB), a);
                return;
            }
            ItemTag tag = new ItemTag(a, "");
            lock (syncLock)
            {
                // The twelve strings match the twelve columns built in the constructor. Only name,
                // state code (9) and state suffix (11) are filled here; RefreshItemDisplay fills
                // the rest below.
                ListItem listItem = new ListItem(new string[]
                {
                    "",
                    a.Name,
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    "",
                    string.Format(Resources2.ResourceStrings.GetString2(106398), a.GetStateCode()),
                    "",
                    a.GetStateCode() > 0 ? (string)GetStateSuffix() : ""
                });
                // Re-entering syncLock on the same thread is allowed, because C# monitors are
                // reentrant.
                lock (syncLock)
                {
                    listItem.HighlightColor = a.highlightColor;
                    listItem.Cells.GetCell(1).ToolTipText = (string)GetDisplayName(a);
                    AddRow(itemGrid.Rows, listItem);
                    // The order matters: the tag must know its row, and the job its tag, before
                    // RefreshItemDisplay runs. That method returns early if either link is
                    // missing.
                    tag.SetListItem(listItem);
                    AttachTag(listItem, tag);
                    RegisterItem(a, tag);
                    LayoutRows(itemGrid.Rows.Count, 0);
                    RefreshItemDisplay(a, 0L, 0L);
                    OnItemAdded(a);
                }
            }
        }

        /// <summary>
        /// Progress callback from the download side. Off the UI thread it is queued with
        /// BeginInvoke and returns at once. Any exception thrown while posting or refreshing is
        /// caught and discarded here.
        /// </summary>
        public void UpdateProgress(DownloadItem a, long b, long c)
        {
            try
            {
                if (NeedsInvoke(this))
                    PostInvoke(this, new TransferSpeedHandler(UpdateProgress), new object[] { a, b, c });
                else
                    RefreshItemDisplay(a, b, c);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Forwards the end of the queue to the window hosting the list. A list not yet placed in a
        /// window does nothing, and the host must implement IActionHost, or the cast throws.
        /// </summary>
        public void QueuProcessingComplete()
        {
            if (this.TopLevelControl == null)
                return;
            NotifyQueueComplete((IActionHost)this.TopLevelControl);
        }
    }
}

namespace App.Tasks.Views
{
    using System.ComponentModel;
    using ContextMenuModel;
    using ContextMenuItems;
    using MenuGroups;
    using NzbPlayerInterfaces;
    using SizeFormatting;

    /// <summary>
    /// The fields, constructor and small helpers of the download list: the grid it shows the
    /// queue in, its context menu (built by InitializeComponent) and what the main window calls.
    /// </summary>
    public partial class DownloadListControl
    {
        /// <summary>
        /// Signature AddNZB uses to re-invoke itself on the UI thread.
        /// </summary>
        private delegate void AddItemHandler(DownloadItem nzb);

        private IContainer components;
        /// <summary>
        /// Held while rows are added, removed or walked, so that AddNZB, RemoveJob and the loops
        /// below do not see the row collection change mid-way.
        /// </summary>
        private readonly object syncLock = new object();
        private ProviderMenu cellRenderer;
        private ProviderGroup refreshButton, browseButton, editButton, saveButton, cancelButton, addButton, moveUpButton, moveDownButton, applyButton;
        private ActionItem creatorLabel, pauseMenuItem, ageLabel, modifiedLabel, pathLabel, overlayPanel, stateLabel, createdLabel, reloadItem, nameLabel, headerLabel, middleNameLabel, commentLabel, detailLabel, countLabel, totalLabel, removeLabel, noteLabel, groupLabel;
        private ActionCommand resumeMenuItem, copyMenuItem, primaryTextBox, clearMenuItem, noteTextBox, pauseItem, deleteMenuItem, emailTextBox, deleteCommand, firstNameTextBox, moveUpMenuItem, dateTextBox, nameTextBox, ownerTextBox;
        private ComboBoxControl filterComboBox, statusComboBox, categoryComboBox, typeComboBox, countryComboBox, regionComboBox, languageComboBox, themeComboBox, sortComboBox;
        private ListItem dragItem;
        private ListItem pageBackup;
        private Rectangle bounds = Rectangle.Empty;
        private Point oj8PSIlsyoW;
        private Configuration2.AppSettings downloadSettings;
        private string sizeUnit = "";
        /// <summary>
        /// Unit passed to FormatSpeed for the speed cell.
        /// </summary>
        private SizeFormatting.ByteSizeFormatter.SizeUnit speedFormat = SizeFormatting.ByteSizeFormatter.SizeUnit.KB;
        private long pollIntervalTicks;
        /// <summary>
        /// IsPolling is true only until this time. DateTime.MinValue makes it false until something
        /// sets it.
        /// </summary>
        private DateTime pollUntil = DateTime.MinValue;
        private int overlayWidth, overlayHeight;
        /// <summary>
        /// Equals the number of columns the constructor creates and the number of cells AddNZB puts
        /// in a row.
        /// </summary>
        private int refreshColumns = 12;
        internal bool IsBusy;

        public DownloadListControl()
        {
            InitializeComponent();
            // Settings are read once here. The corruption-pause check in RefreshItemDisplay uses
            // this copy.
            downloadSettings = Configuration2.AppSettings.Load();
            AllowDrop = true;
            MultiSelect = true;
            // The main window sets no model on the list: the list makes its own, with one column
            // per cell of a row (icon, name, size, done, speed, percent, status, remaining, ETA,
            // state, target, health).
            TableModel = new TableModel();
            string[] captions = { "", (string)GetName(), (string)GetSize(), "", "", "", "", "", "", "", "", "" };
            for (int i = 0; i < captions.Length; i++)
                TableModel.Columns.Add(new GridColumns.CollectionItem { Text = captions[i] });
        }

        public DownloadListControl(IContainer container) : this()
        {
            // Registering with the container lets the container dispose the list along with its
            // other components.
            container.Add(this);
        }

        /// <summary>The grid model the rows live in; the pieces name it four ways.</summary>
        private TableModel itemGrid { get { return TableModel; } }
        private TableModel ItemList { get { return TableModel; } }
        private TableModel dataSource { get { return TableModel; } }
        private TableModel playList { get { return TableModel; } }

        /// <summary>
        /// The main window's speed limiter opens a new interval: the live byte counters are
        /// folded into the totals and the rows redrawn.
        /// </summary>
        public void ResumeWorkers() { ResetByteCounters(); }

        /// <summary>The main window's pause button: every unfinished job is paused.</summary>
        public void StopAll() { PauseDownloads(); }

        /// <summary>The main window's resume button: every paused job continues.</summary>
        public void StartAll() { ResumePausedItems(); }

        /// <summary>
        /// Calls ReportFailure for every row whose tag has a job that is not finished. Rows without
        /// a tag or job are skipped.
        /// </summary>
        public void PauseDownloads()
        {
            lock (syncLock)
            {
                foreach (ListItem row in itemGrid.Items)
                    if (row.Tag != null && ((FileEntry)row.Tag).Job != null && !((FileEntry)row.Tag).Job.IsFinished())
                        ReportFailure(((FileEntry)row.Tag).Job);
            }
        }

        /// <summary>
        /// Unlinks a job from the grid. Clearing both the row's Tag and the session's list item
        /// makes later RefreshItemDisplay and UpdateStatusLabel calls for this job return early. A
        /// job with no session or no row does nothing.
        /// </summary>
        public void RemoveJob(DownloadItem job)
        {
            lock (syncLock)
            {
                FileEntry entry = job.GetSession();
                if (entry == null || entry.GetListItem() == null)
                    return;
                itemGrid.Items.Remove(entry.GetListItem());
                entry.GetListItem().Tag = null;
                entry.SetListItem(null);
            }
        }

        /// <summary>The main window's status changed: every row's status cell is brought up to date.</summary>
        public void OnStatusChanged(string status)
        {
            lock (syncLock)
            {
                // The status argument is not used; each job's own state drives its row.
                foreach (ListItem row in itemGrid.Items)
                    if (row.Tag != null && ((FileEntry)row.Tag).Job != null)
                        UpdateDownloadStatus(((FileEntry)row.Tag).Job);
            }
        }

        private void OnPauseCommand(object sender, EventArgs e) { HandlePauseClick(sender, e); }

        private void OnNotSupported(object sender, EventArgs e) { }

        private void OnSecondaryCommand(object sender, EventArgs e) { }

        private new void OnMouseUp(object sender, MouseEventArgs e) { OnDragDropMouseUp(sender, e); }

        /// <summary>
        /// True when the caller is not on the thread that created the control, in which case AddNZB
        /// and UpdateProgress must marshal.
        /// </summary>
        private static bool NeedsInvoke(Control c) { return c.InvokeRequired; }

        private static void PostInvoke(Control c, Delegate d, object[] args) { c.BeginInvoke(d, args); }

        private static void NotifyQueueComplete(IActionHost host) { host.QueueProcessingComplete(); }

        private static void ReleaseJob(IActionHost host, DownloadItem job) { host.NZBDOwnloadDeleted(job); }

        private static void AddRow(App.Grid.Rows.RowCollection rows, ListItem item) { rows.Add(item); }

        private static void AttachTag(ListItem item, FileEntry tag) { item.Tag = tag; }

        private static void RegisterItem(DownloadItem job, FileEntry tag) { job.SetSession(tag); }

        /// <summary>
        /// The arguments are ignored; the whole control is repainted.
        /// </summary>
        private void LayoutRows(int count, int first) { Invalidate(); }

        private void OnItemAdded(DownloadItem job) { UpdateStatusLabel(job); }

        private static object GetStateSuffix() { return Resources2.ResourceStrings.GetString2(106420); }

        private static object GetDisplayName(DownloadItem job) { return job.Name; }

        private static object GetItemName(DownloadItem job) { return job.Name; }

        private static object GetProxyIcon() { return MPlayer.Properties.Resources.StreamIcon(); }

        private static object GetRecheckIcon() { return MPlayer.Properties.Resources.StreamIcon(); }

        private static object GetCompressedIcon() { return MPlayer.Properties.Resources.StreamIcon(); }

        private static bool IsVerifying(DownloadItem job) { return job.HasFlag(StateFlags.DownloadFlags.Verifying); }

        private static bool IsFinished(DownloadItem job) { return job.IsFinished(); }

        /// <summary>Bytes the job must have to be whole, and the bytes it has that checked good.</summary>
        private static long GetTargetBytes(DownloadItem job) { return job.GetByteCount(); }

        /// <summary>
        /// Checked bytes are total bytes minus missing bytes. They fall below the target (the
        /// total) as soon as anything is missing.
        /// </summary>
        private static long GetCheckedBytes(DownloadItem job) { return job.GetByteCount() - job.GetMissingBytes(); }

        /// <summary>
        /// The finished block count, which the Remaining formula multiplies by BlockSize.
        /// </summary>
        private static long GetBlockCount(DownloadItem job) { return job.FinishedCount; }

        private static string GetHealthText() { return Resources2.ResourceStrings.GetString2(106436); }

        private static object GetDamagedTooltip() { return LocalizedStrings.GetDamagedText(); }

        private static Color GetWarningColor() { return Color.IndianRed; }

        private static void AddFailureMessage(DownloadItem job, string text, BalloonIcon.IconKind kind) { job.SetMessage(text, kind); }

        private static object FormatSpeed(float value, ByteSizeFormatter.SizeUnit unit) { return ByteSizeFormatter.FormatSpeed(value, unit, true); }

        /// <summary>
        /// Stores the number and its text together. For example, 75 becomes Value 75 and Text
        /// "75%".
        /// </summary>
        private static void SetCellValue(Cells2.GridCell cell, int value) { cell.Value = value; cell.Text = value + "%"; }

        private static float GetAverageSpeed(TransferCounters.ChunkBuffer counter) { return counter.GetValue(); }

        /// <summary>
        /// The status is cast to DownloadFlags, so its name comes from that enum.
        /// </summary>
        private static object GetStatusDisplay(DownloadItem job) { return ((StateFlags.DownloadFlags)job.Status).ToString(); }

        private static void SyncSelection(DownloadListControl list) { list.Focus(); }

        private bool IsPolling() { return DateTime.Now < pollUntil; }

        private static void ShowNotice(string text, long ticks) { }

        private static void ApplyFlags(DownloadItem job, StateFlags.DownloadFlags flags) { job.AddFlags(flags); }

        private void DetachDownload(DownloadItem job) { job.SetSession(null); }

        private static bool IsEmptyPath(string path) { return string.IsNullOrEmpty(path); }

        private static void BeginRedraw(TableModel model) { }

        /// <summary>
        /// Only the row index is used; the whole row is invalidated, and only when the model is
        /// attached to a view.
        /// </summary>
        private static void RedrawRange(TableModel model, int row, int first, int count, int columns)
        {
            if (model.View != null) model.View.InvalidateRow(row);
        }

        private static int GetColumnCount(ListItem row) { return row.Cells.Count; }

        private static ListItem GetListItem(FileEntry entry) { return entry.GetListItem(); }

        private static string GetMessageCaption() { return LocalizedStrings.ResourceText19(); }

        private static string GetPauseText() { return LocalizedStrings.Pause; }

        private static void SetCommandText(object command, object text) { ((ActionCommand)command).Text = (string)text; }

        private static void SetItemFlag(object item, bool value) { ((MenuEntries.ListEntry)item).Visible = value; }

        private static object GetCommandText() { return LocalizedStrings.ResourceText39(); }

        private void SetOverlayBounds(int x, int y, int width, int height) { Invalidate(); }

        private int IndexOfItem(ListItem item) { return item.Index; }

        /// <summary>
        /// Maps a point to a grid cell. Returns null when the point lies outside every row or every
        /// column, so callers must check for null.
        /// </summary>
        private Cells2.GridCell GetCellAt(Point p)
        {
            int row = RowIndexAt(p.X, p.Y);
            int column = ColumnIndexAt(p.X, p.Y);
            if (row < 0 || column < 0)
                return null;
            return TableModel[row, column];
        }
    }
}
