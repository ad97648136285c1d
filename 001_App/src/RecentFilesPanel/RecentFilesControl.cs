/*
 * Shows recently added file entries, with header buttons for tile or detail view and a right-click
 * menu to open a file, open its folder or clear the list. AddEntry queues entries in a buffer and
 * bumps a counter shown in the status display. The refresh timer's tick then moves the buffered
 * entries into the list view in one batch. RefreshItems removes listed entries tagged with a given
 * owner, moving to the UI thread first when needed. One lock object guards the buffer, the counter
 * and the status text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using MouseInput;
using MPlayer.Properties;

namespace RecentFilesPanel {
    public class RecentFilesControl : UserControl {
        public delegate void RefreshItemsHandler(RefreshArgs args);

        private object syncRoot = new object();

        private bool isUpdating;
        private ElementStateSet statusDisplay;
        /// <summary>
        /// Counts entries passed to AddEntry, including ones still waiting in pendingItems, minus
        /// those RefreshItems removes; ClearItems resets it to zero.
        /// </summary>
        private long itemCount;
        private Timer refreshTimer;
        private List<EventSource> pendingItems = new List<EventSource>();
        private IContainer components;
        private ListViewControl listView;
        private HeaderPanel headerPanel;
        private ToggleButtonItem tilesButton;
        private ToggleButtonItem detailsButton;
        private PopupMenuHost popupMenu;
        private CommandButton clearCommand;
        private ColumnItem columnItem1;
        private LabelItem labelItem1;
        private ClockStripItem clockItem;
        private ItemGroup itemGroup;
        private ColumnItem columnItem2;
        private LabelItem labelItem2;
        private ColumnItem openColumn;
        private CommandItem openItem;
        private ColumnItem clearColumn;
        private CommandItem clearItem;
        private ColumnItem columnItem3;
        private CommandItem extraItem;
        private CommandButton openCommand;
        private SeparatorItem separatorItem;
        private CommandButton openFolderCommand;
        private CommandItem openFolderItem;

        /// <summary>
        /// Copies and empties the buffer under the lock, then updates the list view outside it, so
        /// AddEntry callers wait only for the swap. A tick with no new entries redraws nothing.
        /// </summary>
        private void OnRefreshTimerTick(object sender, EventArgs e) {
            EventSource[] _mediaInfoToAppend;
            lock(syncRoot) {
                _mediaInfoToAppend = pendingItems.ToArray();
                pendingItems.Clear();
            }
            if(_mediaInfoToAppend.Length > 0) {
                listView.RefreshView();
                listView.Items.AddRange(_mediaInfoToAppend);
                listView.Redraw();
            }
        }

        public string Caption {
            get { return listView.Caption; }
            set { listView.Caption = value; }
        }

        public void AddEntry(string path, EntryTag tag) {
            lock(syncRoot) {
                var _mediaInfo = new EventSource(path);

                _mediaInfo.Tag = tag;
                pendingItems.Add(_mediaInfo);
                // Formats string 8300 with the current time and the incremented count; the third
                // call shows 3.
                statusDisplay.Text = string.Format(StringTable.Get(8300), MessageText.GetCurrentTime(), ++itemCount);
            }
        }

        public void RefreshItems(RefreshArgs args) {
            if(InvokeRequired) {
                // Re-posts the same call and args to the control's UI thread and returns; the
                // queued call does the work.
                BeginInvoke(new RefreshItemsHandler(RefreshItems), new object[] { args });
                return;
            }
            lock(syncRoot) {
                if(itemCount == 0)
                    return;
                listView.RefreshView();
                int _index = 0;
                // The index advances only when an item is kept, because a removal shifts the next
                // item into the same slot. With A (owner args) and B (other owner), A is removed
                // at index 0, B moves to 0 and is kept, and the loop ends at index 1.
                while(_index < listView.Items.Count) {
                    if(listView.Items[_index].Tag == null) {
                        _index++;
                        continue;
                    }
                    // A non-null tag is cast to EntryTag, which throws for any other type; the
                    // owner is compared by reference.
                    if(((EntryTag) listView.Items[_index].Tag).Owner != args) {
                        _index++;
                        continue;
                    }
                    listView.Items.Remove(listView.Items[_index]);
                    --itemCount;
                }
                listView.Redraw();
                if(itemCount <= 0)
                    statusDisplay.Text = MessageText.GetCurrentTime();
                else
                    statusDisplay.Text = string.Format(StringTable.Get(8300), MessageText.GetCurrentTime(), itemCount);
            }
        }

        public void ClearItems() {
            lock(syncRoot) {
                listView.Items.Clear();
                itemCount = 0;

                {
                    statusDisplay.Text = MessageText.GetCurrentTime();
                }
            }
        }

        public void RefreshLayout() {
            listView.RefreshView();
        }

        public void RedrawItems() {
            listView.Redraw();
        }

        public ElementStateSet StatusDisplay {
            get {
                return statusDisplay;
            }
            // Accepts a value only while the field is null, and each accepted set subscribes
            // OnItemActivated to the download manager's ItemActivated event; later sets are
            // ignored.
            set {
                if(statusDisplay == null)
                    statusDisplay = value;
                else
                    return;
                Captions2.DownloadManager.Instance.ItemActivated += OnItemActivated;
            }
        }

        private void OnItemActivated(object sender, ItemEventArgs e) {
            if(e.Item == statusDisplay)
                listView.Focus();
        }

        #region EventHandler
        private void OnTilesButtonClick(object sender, EventArgs e) {
            listView.ViewIndex = 0;
            listView.ItemLayout = ItemLayoutMode.Grid;
            listView.View = ListViewMode.Tiles;
            listView.Focus();
        }

        private void OnDetailsButtonClick(object sender, EventArgs e) {
            listView.View = ListViewMode.Details;
            listView.Focus();
        }

        private void OnListViewMouseClick(object sender, MouseEventArgs e) {
            // A right-click on empty space disables the open commands, as no entry is the menu's
            // target.
            if(e.Button == MouseButtons.Right)
                lock(syncRoot) {
                    openCommand.Enabled = openFolderCommand.Enabled = false;
                    popupMenu.Show(PointToScreen(e.Location));
                }
        }

        private void OnListViewItemMouseClick(object sender, MouseInputEventArgs e) {
            if(e.Button == MouseButtons.Right)
                lock(syncRoot) {
                    // Stores the clicked entry as the menu target; the open and open-folder
                    // handlers read its path from here.
                    popupMenu.Tag = e.Sender;
                    openCommand.Enabled = openFolderCommand.Enabled = true;
                    popupMenu.Show(PointToScreen(e.Location));
                }
        }

        private void OnClearExecute(object sender, EventArgs e) {
            ClearItems();
        }

        private void OnOpenExecute(object sender, EventArgs e) {
            // Requires a selection, but opens the right-clicked entry held in popupMenu.Tag; start
            // failures are swallowed.
            if(listView.SelectedItems.Count > 0)
                try {
                    Process.Start((string) ((EventSource) popupMenu.Tag).Path);
                }
                catch(Exception) {}
        }

        private void OnItemDoubleClick(object sender, MouseInputEventArgs e) {
            try {
                Process.Start((string) e.Sender.Path);
            }
            catch(Exception) {}
        }

        private void OnOpenFolderExecute(object sender, EventArgs e) {
            string _path = string.Empty;
            try {
                // Unlike the open command, a failure here is reported in an error box.
                if(listView.SelectedItems.Count > 0)
                    FileLocator.Open((string) ((EventSource) popupMenu.Tag).Path);
            }
            catch(Exception _exception) {
                MessageBox.Show(string.Format(StringTable.Get(8322), _exception.Message, _path), _exception.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region IDisposable member
        /// <summary>
        /// Disposes components only on explicit disposal, then lets the base class clean up.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing)
                if(components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }
        #endregion IDisposable member

        /// <summary>
        /// The header docks Top at 38 pixels and the list fills the rest: 746 minus 38 leaves the
        /// list's 708. Adding listView first puts it at the front, so the header docks first and
        /// the list fills below.
        /// </summary>
        private void InitializeComponent() {
            headerPanel = new HeaderPanel();
            detailsButton = new ToggleButtonItem();
            tilesButton = new ToggleButtonItem();
            listView = new ListViewControl();
            popupMenu = new PopupMenuHost();
            openColumn = new ColumnItem();
            openItem = new CommandItem();
            openCommand = new CommandButton();
            openFolderItem = new CommandItem();
            openFolderCommand = new CommandButton();
            separatorItem = new SeparatorItem();
            clearColumn = new ColumnItem();
            clearItem = new CommandItem();
            clearCommand = new CommandButton();
            columnItem1 = new ColumnItem();
            labelItem1 = new LabelItem();
            clockItem = new ClockStripItem();
            itemGroup = new ItemGroup();
            columnItem2 = new ColumnItem();
            labelItem2 = new LabelItem();
            columnItem3 = new ColumnItem();
            extraItem = new CommandItem();
            ((ISupportInitialize) headerPanel).BeginInit();
            headerPanel.SuspendLayout();
            RefreshLayout();
            headerPanel.Controls.Add(detailsButton);
            headerPanel.Controls.Add(tilesButton);
            headerPanel.Dock = DockStyle.Top;
            headerPanel.Location = new Point(0, 0);
            headerPanel.Name = StringTable.Get(8346);
            headerPanel.PanelBackStyle = PaletteBackStyle.InputControlStandalone;
            headerPanel.Size = new Size(1200, 38);
            headerPanel.TabIndex = 1;
            detailsButton.ButtonStyle = ItemHandle.LowProfile;
            detailsButton.Location = new Point(38, 0);
            detailsButton.Margin = new Padding(0);
            detailsButton.Name = StringTable.Get(8376);
            detailsButton.Size = new Size(38, 38);
            detailsButton.TabIndex = 34;
            detailsButton.TabStop = false;
            detailsButton.Values.Image = Resources.DetailsIcon;
            detailsButton.Values.Text = "";
            detailsButton.Click += OnDetailsButtonClick;
            tilesButton.ButtonStyle = ItemHandle.LowProfile;
            tilesButton.Location = new Point(0, 0);
            tilesButton.Margin = new Padding(0);
            tilesButton.Name = StringTable.Get(8400);
            tilesButton.Size = new Size(38, 38);
            tilesButton.TabIndex = 33;
            tilesButton.TabStop = false;
            tilesButton.Values.Image = Resources.TilesIcon;
            tilesButton.Values.Text = "";
            tilesButton.Click += OnTilesButtonClick;
            listView.BackgroundImageLayout = ImageLayout.Center;
            listView.BorderStyle = BorderStyle.None;
            listView.ItemFont = new Font(StringTable.Get(8422), 8.25f);
            listView.Dock = DockStyle.Fill;
            listView.TitleFont = new Font(StringTable.Get(8422), 8.25f, FontStyle.Bold);
            listView.Location = new Point(0, 38);
            listView.Name = StringTable.Get(8466);
            listView.FilterText = "";
            listView.ItemLimit = 100;
            listView.Size = new Size(1200, 708);
            listView.TabIndex = 0;
            popupMenu.Items.AddRange(new ToolbarItem[] { openColumn, separatorItem, clearColumn });
            openColumn.ImageColumn = false;
            openColumn.Items.AddRange(new ToolbarItem[] { openItem, openFolderItem });
            openColumn.StandardStyle = false;
            openItem.KryptonCommand = openCommand;
            openItem.Text = StringTable.Get(8498);
            openCommand.Text = StringTable.Get(8498);
            openCommand.Execute += OnOpenExecute;
            openFolderItem.KryptonCommand = openFolderCommand;
            openFolderItem.Text = StringTable.Get(8512);
            openFolderCommand.Text = StringTable.Get(8512);
            openFolderCommand.Execute += OnOpenFolderExecute;
            clearColumn.ImageColumn = false;
            clearColumn.Items.AddRange(new ToolbarItem[] { clearItem });
            clearItem.KryptonCommand = clearCommand;
            clearItem.Text = StringTable.Get(8546);
            clearCommand.Text = StringTable.Get(8546);
            clearCommand.Execute += OnClearExecute;
            labelItem1.Text = StringTable.Get(8562);
            labelItem2.Text = StringTable.Get(8562);
            extraItem.Text = StringTable.Get(8588);
            AutoScaleDimensions = new SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Controls.Add(listView);
            Controls.Add(headerPanel);
            Name = StringTable.Get(8610);
            Size = new Size(1200, 746);
            ((ISupportInitialize) headerPanel).EndInit();
            headerPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
