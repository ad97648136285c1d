/*
 * Handles clicks on a grid of download entries and chooses which queued job runs next.
 * DownloadNext scans the list under syncLock for the first queued job that may start. Clicks
 * either open a job or show a context menu whose items are enabled according to the selected
 * entries' flags. Opening the menu stores the selection in cellRenderer.Tag, and the delete and
 * refresh handlers read it back from there, so the menu must be shown before they run. Refresh
 * stops and aborts the chosen jobs and then passes them to StartDownloads, which flags them
 * Deleting and cancels them asynchronously.
 */
using App.Download.Contracts;
using App.Grid.Controls;
using Catalog;
using WindowModes;
using GridListItems;
using NzbPlayerInterfaces;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace App.Tasks.Views
{
	public partial class DownloadListControl : CellGridView, IDownloadQueue
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JobDispatcher DownloadNext()
		{
			// While busy, no job is handed out at all.
			if (IsBusy)
			{
				return null;
			}
			// Holding syncLock keeps the delete and refresh handlers here, which take the same
			// lock, from removing rows during the scan.
			global::System.Threading.Monitor.Enter(syncLock);
			try
			{
				// i counts the non-queued rows passed so far, so it stays 0 only while every
				// earlier row was queued.
				int i = 0;
				global::System.Collections.IEnumerator enumerator = ItemList.Items.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						ListItem listItem = (ListItem)enumerator.Current;
						FileEntry entry = (FileEntry)listItem.Tag;
						if (!entry.Job.HasFlag(StateFlags.DownloadFlags.Queued))
						{
							i++;
							continue;
						}
						// Entries still Parsing are always skipped. A queued entry that is also
						// Downloading is skipped only while i is 0. For example, with rows
						// [queued+downloading, queued], the second is returned. With [finished,
						// queued+downloading], the second row is returned because i is 1.
						if ((i == 0 && entry.Job.HasFlag(StateFlags.DownloadFlags.Downloading)) || entry.State == FileEntry.EntryState.Parsing)
						{
							continue;
						}
						// The chosen job's row is refreshed before the job is returned to the
						// caller.
						UpdateItemStatus(entry.Job);
						return entry.Job;
					}
				}
				finally
				{
					global::System.IDisposable disposable = enumerator as global::System.IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				return null;
			}
			finally
			{
				global::System.Threading.Monitor.Exit(syncLock);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateDownloadStatus(JobDispatcher job)
		{
			// Calls from other threads are posted to the UI thread, and this call returns without
			// waiting for the label update.
			if (InvokeRequired)
			{
				BeginInvoke(new ItemSelectedHandler(UpdateDownloadStatus), new object[1]
				{
					job
				});
			}
			else
			{
				UpdateStatusLabel(job);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			JobDispatcher job = null;
			// Only a left double-click acts, and it uses only the first selected row.
			if (e.Button == global::System.Windows.Forms.MouseButtons.Left && SelectedItems.GetLength(0) > 0)
			{
				job = ((FileEntry)SelectedItems[0].Tag).Job;
				bool flag = job.HasFlag(StateFlags.DownloadFlags.Downloading);
				UpdateItemStatus(job);
				// Outside embedded mode, a job that is not downloading is played. In embedded mode
				// it is opened from its folder only if it is active.
				if (!flag && ((IActionHost)TopLevelControl).GetGuiMode() != GuiMode.EmbeddedInIe)
				{
					PlayDocument(job);
					return;
				}
				if (!flag && ((IActionHost)TopLevelControl).GetGuiMode() == GuiMode.EmbeddedInIe && job.GetActive())
				{
					try
					{
						Serializer.Open(job.FolderPath);
					}
					catch (global::System.Exception ex)
					{
						// The error box shows the resource text, the exception message and the
						// folder path.
						global::System.Windows.Forms.MessageBox.Show(Conversions.ToString(Resources2.ResourceStrings.GetString2(41116)) + ex.Message + job.FolderPath, ex.Message, global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Hand);
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMouseClick(MouseEventArgs e)
		{
			// The selection is synced before the polling check, so it is updated even when the
			// click is then ignored.
			SyncSelection(this);
			if (IsPolling())
			{
				// While polling, every click only shows the wait notice.
				ShowNotice(SharedUiState.DialogText.WaitMessage, pollIntervalTicks);
				return;
			}
			if (e.Button != global::System.Windows.Forms.MouseButtons.Right)
			{
				base.OnMouseClick(e);
				return;
			}
			// A right-click gathers the FileEntry of every selected row for the menu.
			FileEntry[] array = new FileEntry[SelectedItems.Length];
			for (int i = 0; i < SelectedItems.Length; i++)
			{
				array[i] = (FileEntry)SelectedItems[i].Tag;
			}
			ShowContextMenu(array, e.X, e.Y);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowContextMenu(FileEntry[] entries, int x, int y)
		{
			// This array is what OnDeleteClicked and OnRefreshTick later read back from
			// cellRenderer.Tag.
			cellRenderer.Tag = entries;
			editButton.Visible = true;
			// These items depend only on whether the list has rows, not on the selection.
			bool hasItems = ItemList.Items.Count > 0;
			dateTextBox.Enabled = hasItems;
			moveUpMenuItem.Enabled = hasItems;
			deleteCommand.Enabled = hasItems;
			firstNameTextBox.Enabled = hasItems;
			// The branches are tested in order, so a single entry that is both Queued and
			// Downloading gets the Queued settings.
			if (entries.Length == 0)
			{
				deleteMenuItem.Enabled = false;
				copyMenuItem.Enabled = false;
				primaryTextBox.Enabled = false;
				clearMenuItem.Enabled = false;
				resumeMenuItem.Enabled = false;
				pauseItem.Enabled = false;
				editButton.Visible = false;
			}
			else if (entries.Length == 1 && entries[0].Job.HasFlag(StateFlags.DownloadFlags.Queued))
			{
				deleteMenuItem.Enabled = entries[0].Job.GetActive();
				copyMenuItem.Enabled = true;
				primaryTextBox.Enabled = false;
				resumeMenuItem.Enabled = true;
				pauseItem.Enabled = false;
			}
			else if (entries.Length == 1 && entries[0].Job.HasFlag(StateFlags.DownloadFlags.Downloading))
			{
				deleteMenuItem.Enabled = entries[0].Job.GetActive();
				copyMenuItem.Enabled = false;
				primaryTextBox.Enabled = false;
				resumeMenuItem.Enabled = true;
				pauseItem.Enabled = true;
			}
			else if (entries.Length == 1 && IsFinished(entries[0].Job))
			{
				deleteMenuItem.Enabled = true;
				pauseItem.Enabled = true;
				copyMenuItem.Enabled = false;
				primaryTextBox.Enabled = true;
				clearMenuItem.Enabled = true;
				resumeMenuItem.Enabled = false;
			}
			else if (entries.Length == 1)
			{
				pauseItem.Enabled = true;
				deleteMenuItem.Enabled = true;
				copyMenuItem.Enabled = true;
				primaryTextBox.Enabled = false;
				clearMenuItem.Enabled = true;
				resumeMenuItem.Enabled = false;
			}
			else if (entries.Length > 1)
			{
				copyMenuItem.Enabled = true;
				resumeMenuItem.Enabled = true;
				clearMenuItem.Enabled = true;
				pauseItem.Enabled = false;
				deleteMenuItem.Enabled = false;
				primaryTextBox.Enabled = true;
				editButton.Visible = false;
			}
			// The overlay is hidden in embedded mode and shown otherwise. It is left untouched
			// when there is no top-level control.
			if (TopLevelControl != null)
			{
				if (((IActionHost)TopLevelControl).GetGuiMode() == GuiMode.EmbeddedInIe)
				{
					overlayPanel.Visible = false;
				}
				else
				{
					overlayPanel.Visible = true;
				}
			}
			// The click point is in control coordinates, so it is converted to screen coordinates
			// for the popup.
			cellRenderer.Popup(PointToScreen(new Point(x, y)));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDeleteClicked(object sender, EventArgs e)
		{
			global::System.Threading.Monitor.Enter(syncLock);
			try
			{
				FileEntry[] array = (FileEntry[])cellRenderer.Tag;
				int num = 0;
				// Deletion goes ahead unless the user answers No, and No is the default button. An
				// empty array skips the dialog, and the loop then does nothing.
				if (array.Length < 1 || global::System.Windows.Forms.MessageBox.Show(Conversions.ToString(Resources2.ResourceStrings.GetString2(41189)) + "\r\n" + Conversions.ToString(Resources2.ResourceStrings.GetString2(41245)), global::Resources.LocalizedStrings.ResourceText19(), global::System.Windows.Forms.MessageBoxButtons.YesNo, global::System.Windows.Forms.MessageBoxIcon.Question, global::System.Windows.Forms.MessageBoxDefaultButton.Button2) != global::System.Windows.Forms.DialogResult.No)
				{
					while (num < array.Length)
					{
						// Each job is stopped, flagged Cancelled and aborted before its row is
						// removed. Clearing the row's Tag and the entry's list item then breaks
						// the link in both directions.
						StopPlayback(array[num].Job);
						array[num].Job.AddFlags(StateFlags.DownloadFlags.Cancelled);
						array[num].Job.Abort();
						if (array[num].GetListItem() != null)
						{
							ItemList.Items.Remove(array[num].GetListItem());
							array[num].GetListItem().Tag = null;
						}
						array[num].SetListItem(null);
						num++;
					}
				}
			}
			finally
			{
				global::System.Threading.Monitor.Exit(syncLock);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void StartDownload(FileEntry entry)
		{
			StartDownloads(new FileEntry[1]
			{
				entry
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void StartDownloads(FileEntry[] entries)
		{
			ItemCompletedHandler completedHandler = null;
			for (int i = 0; i < entries.Length; i++)
			{
				// Rows still attached are detached first. Entries coming from ProcessItems have
				// already been detached.
				if (entries[i].GetListItem() != null)
				{
					((ListItem)entries[i].GetListItem()).Tag = null;
					ItemList.Items.Remove(entries[i].GetListItem());
				}
				completedHandler = new ItemCompletedHandler(NotifyDownloadDeleting);
				// NotifyDownloadDeleting runs asynchronously through the delegate's BeginInvoke
				// and is not awaited.
				completedHandler.BeginInvoke(entries[i].Job, null, null);
				// Cancelled is applied through ApplyFlags only when the job is neither Stopped nor
				// Paused.
				if (!entries[i].Job.HasFlag(StateFlags.DownloadFlags.Stopped))
				{
					if (!entries[i].Job.HasFlag(StateFlags.DownloadFlags.Paused))
					{
						ApplyFlags(entries[i].Job, StateFlags.DownloadFlags.Cancelled);
					}
				}
				entries[i].Job.AddFlags(StateFlags.DownloadFlags.Deleting);
				// After the Deleting flag is set, CancelItemDownload also runs asynchronously, so
				// its order relative to the notification is not fixed.
				new ItemStartedHandler(CancelItemDownload).BeginInvoke(entries[i].Job, null, null);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnRefreshTick(object sender, EventArgs e)
		{
			// ConfirmAndRefresh takes syncLock again on the same thread. Monitor is re-entrant, so
			// this does not block.
			global::System.Threading.Monitor.Enter(syncLock);
			try
			{
				FileEntry[] entries = (FileEntry[])cellRenderer.Tag;
				ConfirmAndRefresh(entries);
			}
			finally
			{
				global::System.Threading.Monitor.Exit(syncLock);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ConfirmAndRefresh(FileEntry[] entries)
		{
			global::System.Threading.Monitor.Enter(syncLock);
			try
			{
				// Confirmation is asked only when at least one entry exists. An empty array goes
				// straight to ProcessItems.
				if (entries.Length >= 1)
				{
					if (global::System.Windows.Forms.MessageBox.Show(Conversions.ToString(Resources2.ResourceStrings.GetString2(86695)) + "\r\n" + Conversions.ToString(Resources2.ResourceStrings.GetString2(86761)), Conversions.ToString(Resources2.ResourceStrings.GetString2(86886)), global::System.Windows.Forms.MessageBoxButtons.YesNo, global::System.Windows.Forms.MessageBoxIcon.Question, global::System.Windows.Forms.MessageBoxDefaultButton.Button2) == global::System.Windows.Forms.DialogResult.No)
					{
						return;
					}
				}
				// ProcessItems is posted to the message queue, so it runs after this method has
				// released the lock.
				BeginInvoke(new Action<FileEntry[]>(ProcessItems), new object[1]
				{
					entries
				});
			}
			finally
			{
				global::System.Threading.Monitor.Exit(syncLock);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ProcessItems(FileEntry[] entries)
		{
			// Pending messages are pumped before the lock is taken.
			global::System.Windows.Forms.Application.DoEvents();
			global::System.Threading.Monitor.Enter(syncLock);
			try
			{
				for (int i = 0; i < entries.Length; i++)
				{
					StopPlayback(entries[i].Job);
					entries[i].Job.AddFlags(StateFlags.DownloadFlags.Cancelled);
					entries[i].Job.Abort();
					ItemList.Items.Remove(entries[i].GetListItem());
					if (TopLevelControl != null)
					{
						// The job is released from the host only when a top-level control exists.
						ReleaseJob((IActionHost)TopLevelControl, entries[i].Job);
					}
					((ListItem)entries[i].GetListItem()).Tag = null;
					entries[i].SetListItem(null);
				}
				// By this point every entry's list item is null, so StartDownloads only notifies,
				// flags and cancels each one.
				StartDownloads(entries);
			}
			finally
			{
				global::System.Threading.Monitor.Exit(syncLock);
			}
		}
	}
}
