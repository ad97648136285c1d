/*
 * Event and timer handlers that connect the download engine, the player and the form's UI.
 * Handlers raised on worker threads marshal themselves onto the UI thread first, then update the
 * progress bar and controls, or show a password dialog whose answer goes back through the event
 * args or the job. While a password dialog is open, the download queue is paused. Play requests
 * either go to ProcessFileRequest or are copied, dequeued and requeued as a local file. The
 * PasswordChanged accessors update the shared handler field without locks.
 */
using System;
using SharedUiState;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

using App.Player.Contracts;
using Catalog;
using PlaylistItems;
using ItemPicker;
using Playlist;
using Resources;
using Resources2;
using StateFlags;
using UnrarWrapper;
using Win32Interop;
using App.Tasks.Views;

namespace App.Monitoring
{
	public partial class MainForm : Form, MenuHosts.IMenuHost, IPlayerHost, NzbPlayerInterfaces.IActionHost
	{
		private void UpdateStatus()
		{
			if (this.InvokeRequired)
			{
				// BeginInvoke does not block the worker thread. Controls are re-enabled only once
				// the connection reports Idle.
				base.BeginInvoke(new Action(this.UpdateStatus));
				return;
			}
			try
			{
				if (this.downloadManager != null && this.downloadManager.GetConnection().Status == ConnectionStatus.Idle)
				{
					this.EnableControls(true);
					this.RefreshState2();
				}
			}
			catch (Exception)
			{
			}
		}

		private void ReportProgress(PlaylistItem item)
		{
			if (base.InvokeRequired)
			{
				// Posts the call asynchronously so the reporting thread never waits on the UI.
				base.BeginInvoke(new Action<PlaylistItem>(this.ReportProgress), new object[]
				{
					item
				});
				return;
			}
			this.UpdateProgress(item);
		}

		private void UpdateProgress(PlaylistItem item)
		{
			// Progress is scaled to 0–1000. For example, 250 of 1000 bytes gives 250. The value -1
			// is sent when the total length is unknown, the size is zero (which also avoids
			// dividing by zero) or the source is extracting.
			if (item.GetTotalLength() != -1L && item.Size > 0L && (item.Source == null || !item.GetSource().Dispatcher.HasFlag(DownloadFlags.Extracting)))
			{
				this.progressBar.SetProgress((int)(1000f * ((float)item.BytesLoaded / (float)item.Size)));
			}
			else
			{
				this.progressBar.SetProgress(-1);
			}
		}

		private void ApplyConnection(object sender, StreamRequestEventArgs args)
		{
			try
			{
				// A stream URL is played only when it is non-empty and the player already holds
				// items.
				if (!string.IsNullOrEmpty(args.Url) && this.player != null && this.player.GetItemCount() > 0)
				{
					this.player.PlayUrl(args.Url, args.HeaderName, args.HeaderValue);
				}
			}
			catch (Exception)
			{
			}
		}

		private void SetItemDescription(object sender, DescriptionEventArgs args)
		{
			try
			{
				if (this.InvokeRequired)
				{
					// Invoke is synchronous, so the raising thread waits until the description has
					// been written.
					base.Invoke(new Action<object, DescriptionEventArgs>(this.SetItemDescription), new object[]
					{
						sender,
						args
					});
				}
				else
				{
					((IItemDescription)this.folderDialog.CurrentItem).Description = args.Description;
				}
			}
			catch
			{
			}
		}

		private void OpenDatabaseFile(object sender, PasswordRequestEventArgs args)
		{
			try
			{
				if (this.InvokeRequired)
				{
					// Invoke blocks, so the raiser can read Password and Continue from args only
					// after the dialog has closed.
					base.Invoke(new Action<object, PasswordRequestEventArgs>(this.OpenDatabaseFile), new object[]
					{
						sender,
						args
					});
				}
				else
				{
					RarArchive archive = (RarArchive)sender;
					string text;
					if (archive != null && !string.IsNullOrEmpty(archive.FileName))
					{
						// The prompt names the archive file when one is known and otherwise uses
						// the generic text.
						text = string.Format(LocalizedStrings.DefaultResourceObject07(), Path.GetFileName(archive.FileName));
					}
					else
					{
						text = LocalizedStrings.GetText62();
					}
					ItemPickerDialog dialog = new ItemPickerDialog(text, LocalizedStrings.ManagerResourceString12(), this.GetStoredPasswords(), this.settings.mainStorePwds, true);
					// The queue is paused and the dispatcher flagged AwaitingPassword for as long
					// as the dialog is open. Only the OK path removes that flag.
					this.PauseQueue(true, true);
					args.Dispatcher.AddFlags(DownloadFlags.AwaitingPassword);
					if (dialog.ShowDialog(this) == DialogResult.Cancel)
					{
						args.Continue = false;
						// On Cancel the archive is not continued, and the dispatcher's session is
						// handed back to StartDownloads.
						this.downloader.StartDownloads(new FileEntry[]
						{
							args.Dispatcher.GetSession()
						});
					}
					else
					{
						args.Dispatcher.RemoveFlags(DownloadFlags.AwaitingPassword);
						args.Password = dialog.ItemText;
						args.Continue = true;
					}
					// The remember choice is saved whether the user confirmed or cancelled.
					this.settings.mainStorePwds = dialog.RememberChoice;
				}
			}
			catch
			{
				// Any failure tells the caller not to continue.
				args.Continue = false;
			}
		}

		public void SetPassword(JobDispatcher job)
		{
			if (base.InvokeRequired)
			{
				base.Invoke(new Action<JobDispatcher>(this.SetPassword), new object[]
				{
					job
				});
				return;
			}
			try
			{
				// Held while the dialog is open, so other code locking the same object waits.
				lock (DialogText.SyncRoot)
				{
					ItemPickerDialog dialog = new ItemPickerDialog(string.Format(LocalizedStrings.GetLocalizedText34(), job.Title), LocalizedStrings.GetPasswordCaption(), this.GetStoredPasswords(), this.settings.mainStorePwds, false);
					if (!string.IsNullOrEmpty(job.proxyAddress))
					{
						// A non-empty proxyAddress pre-fills the dialog text.
						dialog.ItemText = job.proxyAddress;
					}
					this.PauseQueue(true, true);
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						// The password reaches the job only when the user confirms.
						job.ApplyPassword(dialog.ItemText);
					}
					this.settings.mainStorePwds = dialog.RememberChoice;
				}
			}
			catch
			{
			}
		}

		public event MainForm.PasswordChangedHandler PasswordChanged
		{
			add
			{
				PasswordChangedHandler previous;
				PasswordChangedHandler current = this.changedHandler;
				PasswordChangedHandler combined;
				// The add accessor combines the handlers from a snapshot and publishes the result
				// with CompareExchange. If another thread replaced the field in between, it
				// retries with the new value.
				for (;;)
				{
					previous = current;
					combined = (MainForm.PasswordChangedHandler)Delegate.Combine(previous, value);
					current = Interlocked.CompareExchange<MainForm.PasswordChangedHandler>(ref this.changedHandler, combined, previous);
					if ((object)current == (object)previous)
					{
						break;
					}
				}
			}
			remove
			{
				PasswordChangedHandler previous;
				PasswordChangedHandler current = this.changedHandler;
				PasswordChangedHandler reduced;
				for (;;)
				{
					// The remove accessor uses the same compare-and-retry loop, built on
					// Delegate.Remove.
					previous = current;
					reduced = (MainForm.PasswordChangedHandler)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange<MainForm.PasswordChangedHandler>(ref this.changedHandler, reduced, previous);
					if ((object)current == (object)previous)
					{
						break;
					}
				}
			}
		}

		private void ShowPreferences()
		{
			// Preferences open only when credentials are missing, and settings reload only on OK.
			if (this.HasUsenetCredentials())
			{
				return;
			}
			MessageBox.Show(LocalizedStrings.GetMissingCredentialsText(), LocalizedStrings.GetAppTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			MPlayer.Preferences.Preferences preferences = new MPlayer.Preferences.Preferences(this.settings);
			if (preferences.ShowDialog(this) == DialogResult.OK)
			{
				this.ReloadSettings();
			}
		}

		internal void OnWorkerTick(object sender, EventArgs e)
		{
			if (this.player == null)
			{
				return;
			}
			// With no player or an empty playlist, the tick does nothing.
			if (this.player.GetItemCount() <= 0)
			{
				return;
			}
			if (this.player.GetPlaybackState() == PlaybackState.Stopped)
			{
				// Delegate BeginInvoke runs the player call off the timer's thread. A stopped
				// player is reset to its first item, and otherwise its state is refreshed.
				new MethodInvoker(this.player.ResetToFirst).BeginInvoke(null, null);
				return;
			}
			new MethodInvoker(this.player.UpdateState).BeginInvoke(null, null);
		}

		internal static void RegisterHotKeys()
		{
			// Finds a window by class name and posts a message to it only if one exists.
			IntPtr window = NativeMethods.FindWindow(ResourceStrings.GetString2(94540), null);
			if (window != IntPtr.Zero)
			{
				NativeMethods.PostMessageA(window, 256U, 84U, 0);
			}
		}

		private void OnPlayRequested(object sender, PlayRequestEventArgs args)
		{
			// Appends the requested file, starting at position 0.
			this.ProcessFileRequest(args.FilePath, true, false, AddOptions.Append, args.Entry, 0L);
		}

		private void OnItemMenuOpening(object sender, PlayRequestEventArgs args)
		{
			// Paths that do not match the pattern are handed on with the requested position.
			if (!Regex.IsMatch(args.FilePath, ResourceStrings.GetString2(94566), RegexOptions.IgnoreCase))
			{
				this.ProcessFileRequest(args.FilePath, true, true, AddOptions.Append, args.Entry, args.Position);
			}
			else if (args.Entry != null && args.Entry.Dispatcher.Entries.Count == 1 && args.Entry.GetCompletedParts() == args.Entry.TotalParts)
			{
				// A single-entry job whose parts have all completed is copied into the temp folder
				// (overwriting any existing copy), removed from the downloader and requeued as a
				// local file.
				try
				{
					// Path.GetTempPath ends with a separator, so plain concatenation forms a valid
					// path.
					string text = Path.GetTempPath() + Path.GetFileName(args.FilePath);
					File.Copy(args.FilePath, text, true);
					this.downloader.RemoveJob(args.Entry.Dispatcher);
					this.QueueFile(text, true, true, AddOptions.Append);
					// If the connection is idle, the next download starts straight away.
					if (this.downloadManager.GetConnection().Status == ConnectionStatus.Idle)
					{
						this.downloader.DownloadNext();
					}
				}
				catch (Exception)
				{
				}
			}
			else if (args.Verb == ResourceStrings.GetString2(48570))
			{
				this.downloadManager.GetConnection().OpenStream(args.FilePath);
			}
			// The request counts as handled unless the form is locked.
			args.Handled = !MainForm.IsLocked;
		}

		internal void OnOpenNzbClicked(object sender, EventArgs e)
		{
			// Shows the file picker with a fixed title and true as the second argument.
			this.PickNzbFiles(LocalizedStrings.GetText02(), true);
		}

		internal void OnRelay(object sender, EventArgs e)
		{
			// Forwards to the help handler unchanged.
			this.OnOpenHelpClicked(sender, e);
		}

		internal void OnOpenFileClicked(object sender, EventArgs e)
		{
			// Builds the picker title from the product version and both pattern lists.
			this.PickNzbFiles(string.Format(LocalizedStrings.GetText01(), AppInfo.AppSettings.ProductVersion, AppInfo.AppSettings.PrimaryPatterns, AppInfo.AppSettings.FlaggedPatterns), false);
		}

		internal void OnScanFolderClicked(object sender, EventArgs e)
		{
			this.BrowseFolderForScan();
		}
	}
}
