using System;
using System.Drawing;
using System.Windows.Forms;
using App.Download.Contracts;
using App.Grid.Controls;
using App.Monitoring;
using Catalog;
using Resources;

namespace App.Tasks.Views
{
    public partial class DownloadListControl : CellGridView, IDownloadQueue
    {
        private void RefreshItemDisplay(DownloadItem a, long b, long c)
        {
            // Items without a session or list row have not been added to the grid yet, so there is
            // nothing to draw.
            if (a.GetSession() == null || a.GetSession().GetListItem() == null)
                return;
            ItemTag tag = a.GetSession();
            ListItem listItem = a.GetSession().GetListItem();
            tag.Item = a;

            // Only one status icon is shown, picked in this priority order. The Shown* fields on
            // the tag keep the cell from being rewritten when nothing has changed.
            if (a.GetBypassProxy())
            {
                if (tag.ShownBypassProxy != a.GetBypassProxy())
                {
                    tag.ShownBypassProxy = a.GetBypassProxy();
                    listItem.Cells.GetCell(0).Image = (Image)GetProxyIcon();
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
            if (tag.ShownSize != a.GetByteCount())
            {
                tag.ShownSize = a.GetByteCount();
                // BlockSize is derived only when GetSize() is positive, so a zero size never
                // divides. For example, a byte count of 1,048,576 over a size of 256 gives 4,096,
                // and Remaining later uses that as bytes per block.
                if (a.GetSize() > 0L)
                    tag.BlockSize = a.GetByteCount() / a.GetSize();
                // Byte counts are divided by 1,048,576 to show mebibytes. For example, 5,242,880
                // bytes displays as 5.
                listItem.Cells.GetCell(2).Text = string.Format(Resources2.ResourceStrings.GetString2(106326), tag.ShownSize / 1.048576E+06f, sizeUnit);
            }
            if (tag.ShownDone != a.GetDoneBytes())
            {
                tag.ShownDone = a.GetDoneBytes();
                listItem.Cells.GetCell(3).Text = string.Format(Resources2.ResourceStrings.GetString2(106326), tag.ShownDone / 1.048576E+06f, sizeUnit);
            }
            if (tag.TargetBytes != GetTargetBytes(a))
            {
                tag.TargetBytes = GetTargetBytes(a);
                listItem.Cells.GetCell(10).Text = string.Format(Resources2.ResourceStrings.GetString2(106326), tag.TargetBytes / 1.048576E+06f, sizeUnit);
                // A row enters the Damaged state only once, so the warning colour, tooltips and
                // the pause with DownloadNext run a single time per item, even if both the target
                // and checked counts change.
                if (tag.CheckedBytes < tag.TargetBytes && tag.State != ItemTag.DisplayState.Damaged)
                {
                    tag.State = ItemTag.DisplayState.Damaged;
                    listItem.Cells.GetCell(11).Text = GetHealthText();
                    string damagedText = LocalizedStrings.GetDamagedText();
                    listItem.Cells.GetCell(11).ToolTipText = damagedText;
                    listItem.Cells.GetCell(1).ToolTipText = damagedText;
                    listItem.StateColor = GetWarningColor();
                    if (downloadSettings.DL_PauseOnCorruption && !a.HasFlag(StateFlags.DownloadFlags.IgnoreCorruption))
                    {
                        ReportFailure(tag.Item);
                        a.SetMessage(string.Format(LocalizedStrings.GetPausedOnCorruptionFormat(), a.Name), BalloonIcon.IconType.Error);
                        DownloadNext();
                    }
                }
            }
            // This path handles the same damage check when the checked count changes instead of
            // the target count. It ignores the IgnoreCorruption flag and reports through
            // AddFailureMessage.
            if (tag.CheckedBytes != GetCheckedBytes(a))
            {
                tag.CheckedBytes = GetCheckedBytes(a);
                if (tag.CheckedBytes < tag.TargetBytes && tag.State != ItemTag.DisplayState.Damaged)
                {
                    tag.State = ItemTag.DisplayState.Damaged;
                    listItem.Cells.GetCell(11).Text = GetHealthText();
                    string damagedTooltip = (string)GetDamagedTooltip();
                    listItem.Cells.GetCell(11).ToolTipText = damagedTooltip;
                    listItem.Cells.GetCell(1).ToolTipText = damagedTooltip;
                    listItem.StateColor = Color.IndianRed;
                    if (downloadSettings.DL_PauseOnCorruption)
                    {
                        ReportFailure(tag.Item);
                        AddFailureMessage(a, string.Format(LocalizedStrings.GetPausedOnCorruptionFormat(), GetDisplayName(a)), BalloonIcon.IconType.Error);
                        DownloadNext();
                    }
                }
            }

            listItem.Cells.GetCell(4).Text = (string)FormatSpeed(a.Counters.CurrentSpeed.GetValue(), MainForm.SpeedFormat);
            if (a.GetSize() > 0L)
            {
                // The percentage is truncated toward zero, so 999 of 1,000 bytes shows as 99.
                int percent = (int)((float)a.TotalBytes / (float)a.GetSize() * 100f);
                if (tag.Percent != percent)
                {
                    tag.Percent = percent;
                    SetCellValue(listItem.Cells.GetCell(5), tag.Percent);
                }
            }
            if (tag.Remaining != a.GetByteCount() - tag.BlockSize * GetBlockCount(a))
            {
                // With a known BlockSize, Remaining is the byte count minus BlockSize times the
                // block count; with none, it falls back to the byte count minus the done bytes.
                if (tag.BlockSize > 0L)
                    tag.Remaining = a.GetByteCount() - tag.BlockSize * GetBlockCount(a);
                else
                    tag.Remaining = a.GetByteCount() - a.GetDoneBytes();
                listItem.Cells.GetCell(7).Text = string.Format(Resources2.ResourceStrings.GetString2(106326), tag.Remaining / 1.048576E+06f, sizeUnit);
            }

            float speed = a.Counters.CurrentSpeed.GetValue();
            float averageSpeed = GetAverageSpeed(a.Counters.AverageSpeed);
            // Only the Seconds component of the elapsed time is tested, not TotalSeconds, so the
            // ETA cell is recalculated when that component is at least 1.
            TimeSpan elapsed = DateTime.Now.Subtract(tag.LastEtaUpdate);
            if (elapsed.Seconds >= 1)
            {
                tag.LastEtaUpdate = DateTime.Now;
                if (speed > 0f)
                {
                    // The ETA uses the current speed only while the job is Active and the quotient
                    // fits in a TimeSpan; otherwise it falls back to the average speed over the
                    // bytes not yet received. If neither branch applies, the previous Eta is shown
                    // again.
                    if (a.HasFlag(StateFlags.DownloadFlags.Active) && tag.Remaining / speed < TimeSpan.MaxValue.TotalSeconds)
                        tag.Eta = TimeSpan.FromSeconds(tag.Remaining / speed);
                    else if (averageSpeed > 0f && (tag.Item.GetSize() - tag.Item.TotalBytes) / averageSpeed < TimeSpan.MaxValue.TotalSeconds)
                        tag.Eta = TimeSpan.FromSeconds((tag.Item.GetSize() - tag.Item.TotalBytes) / averageSpeed);
                    listItem.Cells.GetCell(8).Text = string.Format(Resources2.ResourceStrings.GetString2(106354), tag.Eta.Hours, tag.Eta.Minutes, tag.Eta.Seconds);
                }
                else
                    listItem.Cells.GetCell(8).Text = "";
            }
            if (tag.ShownStateCode != a.GetStateCode())
            {
                tag.ShownStateCode = a.GetStateCode();
                listItem.Cells.GetCell(9).Text = string.Format(Resources2.ResourceStrings.GetString2(106398), tag.ShownStateCode);
            }
        }

        private static void UpdateStatusLabel(DownloadItem a)
        {
            if (a.GetSession() == null || a.GetSession().GetListItem() == null)
                return;
            // The status cell is rewritten only when the status string differs from the one stored
            // on the session.
            if (a.GetSession().StatusText == a.Status.ToString())
                return;
            a.GetSession().StatusText = a.Status.ToString();
            var statusCell = a.GetSession().GetListItem().Cells.GetCell(6);
            string statusText = (string)GetStatusDisplay(a);
            statusCell.ToolTipText = statusText;
            statusCell.Text = statusText;
        }

        public void AddNZB(DownloadItem a)
        {
            // Grid rows must be created on the UI thread, so calls from other threads are
            // marshalled there synchronously.
            if (NeedsInvoke(this))
            {
                Invoke(new AddItemHandler(AddNZB), a);
                return;
            }
            ItemTag tag = new ItemTag(a, "");
            lock (syncLock)
            {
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
                lock (syncLock)
                {
                    listItem.HighlightColor = a.highlightColor;
                    listItem.Cells.GetCell(1).ToolTipText = (string)GetDisplayName(a);
                    AddRow(itemGrid.Rows, listItem);
                    tag.SetListItem(listItem);
                    AttachTag(listItem, tag);
                    RegisterItem(a, tag);
                    LayoutRows(itemGrid.Rows.Count, 0);
                    // The first refresh runs only after the tag is linked to the row and
                    // registered, because RefreshItemDisplay returns early when the session has no
                    // list item.
                    RefreshItemDisplay(a, 0L, 0L);
                    OnItemAdded(a);
                }
            }
        }

        public void UpdateProgress(DownloadItem a, long b, long c)
        {
            try
            {
                // Progress updates from worker threads are posted to the UI thread instead of
                // waiting on it. Exceptions are swallowed so that one progress report cannot stop
                // the caller.
                if (NeedsInvoke(this))
                    PostInvoke(this, new TransferSpeedHandler(UpdateProgress), new object[] { a, b, c });
                else
                    RefreshItemDisplay(a, b, c);
            }
            catch (Exception)
            {
            }
        }

        public void QueuProcessingComplete()
        {
            // Without a top-level control there is no action host to notify, so nothing is
            // reported.
            if (this.TopLevelControl == null)
                return;
            NotifyQueueComplete((IActionHost)this.TopLevelControl);
        }
    }
}
