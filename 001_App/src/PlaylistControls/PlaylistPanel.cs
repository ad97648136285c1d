using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Rendering2;
using App.Shell;
using Catalog;
using ContextMenuModel;
using Downloads;
using ElementKinds;
using Eventing;
using ContextMenuItems;
using DockingPages;
using ImageButtons;
using MenuGroups;
using SharedUiState;
using MouseInputs;
using MenuEntries;
using Resources;
using ButtonPanels;
using ItemListViews;

namespace PlaylistControls
{
    public class PlaylistPanel : UserControl
    {
        private object syncRoot;

        private bool isLoaded;

        private Page2 statusLabel;

        private long entryCount;

        private Timer refreshTimer;

        private List<CellData> pendingItems;

        private IContainer components;

        private ItemListView itemListView;

        private ButtonPanel buttonPanel;

        private ActionButton listViewButton;

        private ActionButton detailsViewButton;

        private ProviderMenu contextMenu;

        private ActionCommand clearCommand;

        private ProviderGroup optionsGroup;

        private LabelItem headerLabel;

        private BodyPanel bodyPanel;

        private SplitPanel splitPanel;

        private ProviderGroup footerGroup;

        private LabelItem footerLabel;

        private ProviderGroup fileActionsGroup;

        private ActionItem openFileItem;

        private ProviderGroup clearGroup;

        private ActionItem clearItem;

        private ProviderGroup spareGroup;

        private ActionItem spareItem;

        private ActionCommand openFileCommand;

        private ComboBoxControl menuComboBox;

        private ActionCommand openFolderCommand;

        private ActionItem openFolderItem;

        /// <summary>
        /// The list of archive files: rows queued by AddEntry appear on the refresh timer's tick;
        /// a right click opens the Open / Open folder / Clear menu, a double click opens the file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlaylistPanel()
        {
            syncRoot = new object();
            pendingItems = new List<CellData>();
            components = new System.ComponentModel.Container();
            InitializeComponent();
            refreshTimer = new Timer(components);
            refreshTimer.Tick += new EventHandler(OnRefreshTimerTick);
            refreshTimer.Enabled = true;
            itemListView.MouseClick += new MouseEventHandler(OnListMouseClick);
            itemListView.ItemClick += OnItemMouseClick;
            itemListView.ItemDoubleClick += OnItemDoubleClick;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRefreshTimerTick(object sender, EventArgs e)
        {
            CellData[] pending;
            // The queue is swapped out under the lock and the list is filled outside it, so
            // AddEntry callers never wait on the list redraw.
            lock (syncRoot)
            {
                pending = pendingItems.ToArray();
                pendingItems.Clear();
            }
            // Ticks that find nothing queued return here, so no BeginUpdate/EndUpdate pair is
            // spent on an empty batch.
            if (pending.Length <= 0)
            {
                return;
            }
            itemListView.BeginUpdate();
            itemListView.Items.AddRange(pending);
            itemListView.EndUpdate();
        }

        public string Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return itemListView.Title; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { itemListView.Title = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddEntry(string path, DownloadItem item)
        {
            // The row is only queued here and shows up on the next timer tick, but the count and
            // status text change at once. The count can therefore run ahead of the visible rows
            // for up to one tick.
            lock (syncRoot)
            {
                CellData entry = new CellData(path);
                entry.Tag = item;
                pendingItems.Add(entry);
                // The counter is raised before formatting, so the first entry shows 1, not 0.
                statusLabel.Text = string.Format(Resources2.ResourceStrings.GetString2(41094),
                                                 LocalizedStrings.GetPlaylistText(), ++entryCount);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveEntry(JobDispatcher dispatcher)
        {
            // Calls from other threads are posted to the UI thread and return at once, so the
            // removal happens later and out of order with the caller.
            if (InvokeRequired)
            {
                object[] args = new object[1] { dispatcher };
                BeginInvoke(new RemoveEntryCallback(RemoveEntry), args);
                return;
            }
            lock (syncRoot)
            {
                // When the count is zero the list is not scanned. Rows that are still queued and
                // not yet shown are never looked at by this method.
                if (entryCount == 0)
                {
                    return;
                }
                itemListView.BeginUpdate();
                for (int num = 0; num < itemListView.Items.Count; num++)
                {
                    object tag = itemListView.Items[num].Tag;
                    // Rows are matched by reference on the tag's dispatcher, so every row whose
                    // item points at this dispatcher is removed, not just the first one. Rows
                    // without a tag are skipped.
                    if (tag != null && (object)((DownloadItem)tag).dispatcher == (object)dispatcher)
                    {
                        itemListView.Items.Remove(itemListView.Items[num]);
                        // Removing shifts the following rows down by one, so the index is stepped
                        // back to look at the row that moved into this slot.
                        num--;
                        entryCount--;
                    }
                }
                itemListView.EndUpdate();
                // When the count reaches zero the number is left out and only the plain playlist
                // text is shown, the same text ClearEntries sets.
                if (entryCount > 0)
                {
                    statusLabel.Text = string.Format(Resources2.ResourceStrings.GetString2(41094),
                                                     LocalizedStrings.GetPlaylistText(), entryCount);
                }
                else
                {
                    statusLabel.Text = LocalizedStrings.GetPlaylistText();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearEntries()
        {
            lock (syncRoot)
            {
                // Only shown rows are cleared. Rows still queued in pendingItems appear on the
                // next tick even though the count was reset to zero.
                itemListView.Items.Clear();
                entryCount = 0L;
                statusLabel.Text = LocalizedStrings.GetPlaylistText();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BeginListUpdate()
        {
            itemListView.BeginUpdate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EndListUpdate()
        {
            itemListView.EndUpdate();
        }

        public Page2 StatusLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return statusLabel; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Only the first non-null assignment is taken. Later sets are ignored, so the
                // page-changed handler is attached only once.
                if (statusLabel == null)
                {
                    statusLabel = value;
                    DialogText.Instance.GetNavigator().PageTabChanged += new EventHandler<PageTabEventArgs>(OnSelectedPageChanged);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSelectedPageChanged(object sender, PageTabEventArgs e)
        {
            // The list takes focus only when the selected tab is the status page itself, compared
            // by reference.
            if ((object)e.GetPage() == (object)statusLabel)
            {
                itemListView.Focus();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnListViewButtonClick(object sender, EventArgs e)
        {
            // List mode also resets LayoutIndex and LayoutMode, while the details button changes
            // only the View.
            itemListView.LayoutIndex = 0;
            itemListView.LayoutMode = ItemCheckState.Checked;
            itemListView.View = PartState.List;
            itemListView.Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDetailsViewButtonClick(object sender, EventArgs e)
        {
            itemListView.View = PartState.Details;
            itemListView.Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnListMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            lock (syncRoot)
            {
                // A click on empty list space opens the menu with the file actions disabled,
                // because there is no row for contextMenu.Tag to point at.
                openFileCommand.Enabled = (openFolderCommand.Enabled = false);
                contextMenu.Popup(PointToScreen(e.Location));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnItemMouseClick(object sender, MouseInfo e)
        {
            if (e.GetButtons() != MouseButtons.Right)
            {
                return;
            }
            lock (syncRoot)
            {
                // The clicked row is kept in the menu's Tag. The open-file and open-folder
                // handlers read their path from it, not from the selection.
                contextMenu.Tag = e.GetOwner();
                openFileCommand.Enabled = (openFolderCommand.Enabled = true);
                contextMenu.Popup(PointToScreen(e.Location));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnClearExecute(object sender, EventArgs e)
        {
            ClearEntries();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnOpenFileExecute(object sender, EventArgs e)
        {
            // The selection is checked only as a guard. The file that opens is the one stored in
            // contextMenu.Tag when the menu was shown.
            if (itemListView.SelectedItems.Count > 0)
            {
                try
                {
                    // Failures to launch are ignored, so a missing file or a missing association
                    // does nothing.
                    Process.Start(((CellData)contextMenu.Tag).FilePath);
                }
                catch (Exception)
                { }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnItemDoubleClick(object sender, MouseInfo e)
        {
            try
            {
                Process.Start(e.GetOwner().FilePath);
            }
            catch (Exception)
            { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnOpenFolderExecute(object sender, EventArgs e)
        {
            string detail = string.Empty;
            try
            {
                if (itemListView.SelectedItems.Count > 0)
                {
                    ShellLauncher.RevealFileInExplorer(((CellData)contextMenu.Tag).FilePath);
                }
            }
            catch (Exception ex)
            {
                // The detail argument is always the empty string here. Only the exception message
                // fills the text.
                MessageBox.Show(string.Format(Resources2.ResourceStrings.GetString2(41116), ex.Message, detail), ex.Message,
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            buttonPanel = new ButtonPanel();
            detailsViewButton = new ActionButton();
            listViewButton = new ActionButton();
            itemListView = new ItemListView();
            contextMenu = new ProviderMenu();
            fileActionsGroup = new ProviderGroup();
            openFileItem = new ActionItem();
            openFileCommand = new ActionCommand();
            openFolderItem = new ActionItem();
            openFolderCommand = new ActionCommand();
            menuComboBox = new ComboBoxControl();
            clearGroup = new ProviderGroup();
            clearItem = new ActionItem();
            clearCommand = new ActionCommand();
            optionsGroup = new ProviderGroup();
            headerLabel = new LabelItem();
            bodyPanel = new BodyPanel();
            splitPanel = new SplitPanel();
            footerGroup = new ProviderGroup();
            footerLabel = new LabelItem();
            spareGroup = new ProviderGroup();
            spareItem = new ActionItem();
            ((System.ComponentModel.ISupportInitialize)buttonPanel).BeginInit();
            buttonPanel.SuspendLayout();
            this.SuspendLayout();
            buttonPanel.Controls.Add(detailsViewButton);
            buttonPanel.Controls.Add(listViewButton);
            buttonPanel.Dock = System.Windows.Forms.DockStyle.Top;
            buttonPanel.Location = new System.Drawing.Point(0, 0);
            buttonPanel.Name = Resources2.ResourceStrings.GetString2(41140);
            buttonPanel.PanelBackStyle = BackStyle.PanelAlternate;
            buttonPanel.Size = new System.Drawing.Size(1200, 38);
            buttonPanel.TabIndex = 1;
            detailsViewButton.ButtonStyle = PageState.LowProfile;
            detailsViewButton.Location = new System.Drawing.Point(38, 0);
            detailsViewButton.Margin = new System.Windows.Forms.Padding(0);
            detailsViewButton.Name = Resources2.ResourceStrings.GetString2(41170);
            detailsViewButton.Size = new System.Drawing.Size(38, 38);
            detailsViewButton.TabIndex = 34;
            detailsViewButton.TabStop = false;
            detailsViewButton.Values.Image = MPlayer.Properties.Resources.GetDetailsViewImage();
            detailsViewButton.Values.Text = "";
            detailsViewButton.Click += new System.EventHandler(OnDetailsViewButtonClick);
            listViewButton.ButtonStyle = PageState.LowProfile;
            listViewButton.Location = new System.Drawing.Point(0, 0);
            listViewButton.Margin = new System.Windows.Forms.Padding(0);
            listViewButton.Name = Resources2.ResourceStrings.GetString2(41194);
            listViewButton.Size = new System.Drawing.Size(38, 38);
            listViewButton.TabIndex = 33;
            listViewButton.TabStop = false;
            listViewButton.Values.Image = MPlayer.Properties.Resources.GetListViewImage();
            listViewButton.Values.Text = "";
            listViewButton.Click += new System.EventHandler(OnListViewButtonClick);
            itemListView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            itemListView.ListBorderStyle = System.Windows.Forms.BorderStyle.None;
            itemListView.ItemFont = new System.Drawing.Font(Resources2.ResourceStrings.GetString2(41216), 8.25F);
            itemListView.Dock = System.Windows.Forms.DockStyle.Fill;
            itemListView.HeaderFont = new System.Drawing.Font(Resources2.ResourceStrings.GetString2(41216), 8.25F, System.Drawing.FontStyle.Bold);
            itemListView.Location = new System.Drawing.Point(0, 38);
            itemListView.Name = Resources2.ResourceStrings.GetString2(41260);
            itemListView.Caption = "";
            itemListView.ColumnWidth = 100L;
            itemListView.Size = new System.Drawing.Size(1200, 708);
            itemListView.TabIndex = 0;
            contextMenu.Items.AddRange(new ListEntry[] {
                    fileActionsGroup,
                    menuComboBox,
                    clearGroup});
            fileActionsGroup.ImageColumn = false;
            fileActionsGroup.Items.AddRange(new ListEntry[] {
                    openFileItem,
                    openFolderItem});
            fileActionsGroup.StandardStyle = false;
            openFileItem.KryptonCommand = openFileCommand;
            openFileItem.Text = Resources2.ResourceStrings.GetString2(41292);
            openFileCommand.Text = Resources2.ResourceStrings.GetString2(41292);
            openFileCommand.Execute += new System.EventHandler(OnOpenFileExecute);
            openFolderItem.KryptonCommand = openFolderCommand;
            openFolderItem.Text = Resources2.ResourceStrings.GetString2(41306);
            openFolderCommand.Text = Resources2.ResourceStrings.GetString2(41306);
            openFolderCommand.Execute += new System.EventHandler(OnOpenFolderExecute);
            clearGroup.ImageColumn = false;
            clearGroup.Items.AddRange(new ListEntry[] {
                    clearItem});
            clearItem.KryptonCommand = clearCommand;
            clearItem.Text = Resources2.ResourceStrings.GetString2(41340);
            clearCommand.Text = Resources2.ResourceStrings.GetString2(41340);
            clearCommand.Execute += new System.EventHandler(OnClearExecute);
            headerLabel.Text = Resources2.ResourceStrings.GetString2(41356);
            footerLabel.Text = Resources2.ResourceStrings.GetString2(41356);
            spareItem.Text = Resources2.ResourceStrings.GetString2(41382);
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(itemListView);
            this.Controls.Add(buttonPanel);
            this.Name = Resources2.ResourceStrings.GetString2(41404);
            this.Size = new System.Drawing.Size(1200, 746);
            ((System.ComponentModel.ISupportInitialize)buttonPanel).EndInit();
            buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public delegate void RemoveEntryCallback(JobDispatcher dispatcher);
    }
}
