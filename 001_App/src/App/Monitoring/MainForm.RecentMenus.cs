/*
 * Fills the three recent-item dropdowns (filesMenu, filesMenu2, foldersMenu) from the path arrays
 * in settings, and handles clicks on their entries. File entries and the three "clear" entries
 * share one click handler, which tells them apart by comparing Tag against fixed resource strings.
 * Folder entries start a directory scan on a new thread. The history objects return the updated
 * array from Add, Remove or Clear, and that array is written back to settings. The Refresh*
 * methods at the end re-run themselves on the UI thread through Invoke before doing their work.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using CbFlt3Net;
using MenuHosts;
using App.Player.Contracts;
using NzbPlayerInterfaces;

namespace App.Monitoring
{
	public partial class MainForm : Form, IMenuHost, IPlayerHost, IActionHost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RebuildNzbMenu(object sender, EventArgs e)
		{
			// A null or empty list returns before Clear, so the menu keeps its previous items and
			// its Enabled state.
			if (settings.main_MRU_NZBs == null || settings.main_MRU_NZBs.Length == 0)
			{
				return;
			}
			filesMenu.DropDownItems.Clear();
			int num = 0;
			for (int i = 0; i < settings.main_MRU_NZBs.Length; i++)
			{
				try
				{
					// Only paths that still exist on disk get an entry. The catch skips just the
					// failing path, and num counts the entries actually added.
					if (File.Exists(settings.main_MRU_NZBs[i]))
					{
						ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
						// The label is shortened with TruncatePath(…, 75). The full path stays in
						// Tag, and the click handler reads it from there.
						toolStripMenuItem.Text = PathHelpers.FileChecker.TruncatePath(settings.main_MRU_NZBs[i], 75);
						toolStripMenuItem.Tag = settings.main_MRU_NZBs[i];
						toolStripMenuItem.Click += OnRecentItemClicked;
						filesMenu.DropDownItems.Add(toolStripMenuItem);
						num++;
					}
				}
				catch
				{
				}
			}
			// If no stored path exists, the menu is left cleared and disabled, with no separator
			// and no clear entry.
			if (num == 0)
			{
				filesMenu.Enabled = false;
				return;
			}
			filesMenu.DropDownItems.Add(new ToolStripSeparator());
			ToolStripMenuItem clearItem = new ToolStripMenuItem();
			clearItem.Text = Resources.LocalizedStrings.ManagerResourceString01();
			// This tag is the sentinel that OnRecentItemClicked matches to clear the NZB history.
			clearItem.Tag = Resources2.ResourceStrings.GetString2(95770);
			clearItem.Click += OnRecentItemClicked;
			filesMenu.DropDownItems.Add(clearItem);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnRecentItemClicked(object sender, EventArgs e)
		{
			ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
			// The three sentinel tags are tested before the path handling, so they take priority
			// over anything else in Tag.
			string tag = toolStripMenuItem.Tag.ToString();
			if (tag == Resources2.ResourceStrings.GetString2(95796))
			{
				settings.main_MRU_Files = fileHistory.Clear();
				return;
			}
			if (tag == Resources2.ResourceStrings.GetString2(95826))
			{
				settings.main_MRU_Folders = folderHistory.Clear();
				return;
			}
			if (tag == Resources2.ResourceStrings.GetString2(95770))
			{
				settings.main_MRU_NZBs = nzbHistory.Clear();
				return;
			}
			// A tag whose suffix matches this resource string goes into the NZB history. Any other
			// tag goes into the file history. Both kinds are then passed to QueueFile.
			if (SameText(GetFileSuffix(tag), Resources2.ResourceStrings.GetString2(53198)))
			{
				settings.main_MRU_NZBs = nzbHistory.Add(tag);
			}
			else
			{
				settings.main_MRU_Files = fileHistory.Add(tag);
			}
			QueueFile(tag, true, false, AddOptions.None);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFolderItemClicked(object sender, EventArgs e)
		{
			// The cancel flag is set before any check, so even an empty or missing path signals a
			// running scan to stop.
			cancelRequested = true;
			ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
			try
			{
				string text = toolStripMenuItem.Tag.ToString();
				if (string.IsNullOrEmpty(text))
				{
					return;
				}
				// A folder that no longer exists is removed from the history, and a message names
				// it.
				if (!Directory.Exists(text))
				{
					settings.main_MRU_Folders = folderHistory.Remove(text);
					MessageBox.Show(string.Format(Resources.LocalizedStrings.ManagerResourceObject06(), text), (string)GetErrorCaption(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				if (scanThread != null && scanThread.IsAlive)
				{
					cancelRequested = true;
					// The method waits at most one second for the old scan. If that scan is still
					// alive, it returns without starting a new one.
					scanThread.Join(1000);
					if (scanThread.IsAlive)
					{
						return;
					}
				}
				// Playback and the download list are reset before the new scan starts, so entries
				// from the previous folder do not mix with the new ones.
				player.StopPlayback();
				ResetPlayer(player);
				downloadPanel.ClearEntries();
				scanThread = new Thread(new ParameterizedThreadStart(ScanDirectoryTree));
				// The scan runs as a foreground thread, so the process stays alive until the scan
				// ends. The folder path is passed as the thread parameter.
				scanThread.IsBackground = false;
				scanThread.Start(text);
				// The folder is added to the history only after the thread has started, so a
				// failed start leaves the history unchanged.
				settings.main_MRU_Folders = folderHistory.Add(text);
			}
			catch (Exception ex)
			{
				ShowWarning((string)GetErrorCaption(), ex.Message);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RebuildFilesMenu(object sender, EventArgs e)
		{
			if (settings.main_MRU_Files == null || settings.main_MRU_Files.Length == 0)
			{
				return;
			}
			filesMenu2.DropDownItems.Clear();
			int num = 0;
			for (int i = 0; i < settings.main_MRU_Files.Length; i++)
			{
				try
				{
					if (File.Exists(settings.main_MRU_Files[i]))
					{
						ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
						toolStripMenuItem.Text = PathHelpers.FileChecker.TruncatePath(settings.main_MRU_Files[i], 75);
						toolStripMenuItem.Tag = settings.main_MRU_Files[i];
						toolStripMenuItem.Click += OnRecentItemClicked;
						filesMenu2.DropDownItems.Add(toolStripMenuItem);
						num++;
					}
				}
				catch
				{
				}
			}
			if (num == 0)
			{
				filesMenu2.Enabled = false;
				return;
			}
			filesMenu2.DropDownItems.Add(new ToolStripSeparator());
			ToolStripMenuItem clearItem = new ToolStripMenuItem();
			clearItem.Text = Resources.LocalizedStrings.ManagerResourceString01();
			clearItem.Tag = Resources2.ResourceStrings.GetString2(95796);
			clearItem.Click += OnRecentItemClicked;
			filesMenu2.DropDownItems.Add(clearItem);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RebuildFoldersMenu(object sender, EventArgs e)
		{
			if (settings.main_MRU_Folders == null || settings.main_MRU_Folders.Length == 0)
			{
				return;
			}
			int num = 0;
			foldersMenu.DropDownItems.Clear();
			for (int i = 0; i < settings.main_MRU_Folders.Length; i++)
			{
				try
				{
					// Folders are checked with Directory.Exists, and their entries use
					// OnFolderItemClicked. The clear entry still goes through OnRecentItemClicked.
					if (Directory.Exists(settings.main_MRU_Folders[i]))
					{
						ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
						toolStripMenuItem.Text = PathHelpers.FileChecker.TruncatePath(settings.main_MRU_Folders[i], 75);
						toolStripMenuItem.Tag = settings.main_MRU_Folders[i];
						toolStripMenuItem.Click += OnFolderItemClicked;
						foldersMenu.DropDownItems.Add(toolStripMenuItem);
						num++;
					}
				}
				catch
				{
				}
			}
			if (num == 0)
			{
				foldersMenu.Enabled = false;
				return;
			}
			foldersMenu.DropDownItems.Add(new ToolStripSeparator());
			ToolStripMenuItem clearItem = new ToolStripMenuItem();
			clearItem.Text = Resources.LocalizedStrings.ManagerResourceString01();
			clearItem.Tag = Resources2.ResourceStrings.GetString2(95826);
			clearItem.Click += OnRecentItemClicked;
			foldersMenu.DropDownItems.Add(clearItem);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ResetCurrentTrack()
		{
			player.Resume();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnMouseForward(object sender, MouseEventArgs e)
		{
			ForwardMouseEvent(browserControl.viewer, sender, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HideContextMenu(object sender, EventArgs e)
		{
			contextMenu.Visible = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnMenuClosed(object sender, EventArgs e)
		{
			SetMenuOpen(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnPanelCollapsed(object sender, EventArgs e)
		{
			SetPanelExpanded(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Rectangle GetParentScreenBounds()
		{
			// The result is the parent's Bounds rectangle passed through the parent's own
			// RectangleToScreen.
			return anchorControl.Parent.RectangleToScreen(anchorControl.Parent.Bounds);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnRefreshRequested(object sender, EventArgs e)
		{
			StopPlayback2();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnReloadRequested(object sender, EventArgs e)
		{
			PausePlayback();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateNowPlayingText(object sender, EventArgs e)
		{
			try
			{
				// Any exception here is swallowed, including one from a missing current item.
				PlaylistItems.PlaylistItem item = player.GetCurrentItem();
				AudioTags.TrackInfo info = item.GetTrackInfo();
				if (info == null)
				{
					return;
				}
				// Nothing is shown when both title and artist are null or empty. If only one is
				// missing, it becomes an empty string.
				if (string.IsNullOrEmpty(info.Title) && string.IsNullOrEmpty(info.Artist))
				{
					return;
				}
				string title = (info.Title == null) ? "" : info.Title;
				string artist = (info.Artist == null) ? "" : info.Artist;
				// Artist is format argument {0} and title is {1}.
				string text = string.Format(Resources2.ResourceStrings.GetString2(95860), artist, title);
				QueueFile(text);
				BindPage(playerPage);
			}
			catch
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RefreshOnUiThread()
		{
			// Invoke is synchronous, so a worker thread that calls this method blocks until the UI
			// thread has finished RefreshView.
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(RefreshOnUiThread));
				return;
			}
			RefreshView(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RefreshControlState()
		{
			// This uses the same marshal-then-return pattern, so UpdateControlState(true) runs
			// only on the UI thread.
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(RefreshControlState));
				return;
			}
			UpdateControlState(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RefreshLayout()
		{
			// AddSelectedPage(true) likewise runs only on the UI thread.
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(RefreshLayout));
				return;
			}
			AddSelectedPage(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RefreshStatusBar()
		{
			// UpdateStatusBar(true) likewise runs only on the UI thread.
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(RefreshStatusBar));
				return;
			}
			UpdateStatusBar(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RefreshProgressDisplay()
		{
			// ReattachCurrentPage(true) likewise runs only on the UI thread, with the calling
			// thread blocked until it returns.
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(RefreshProgressDisplay));
				return;
			}
			ReattachCurrentPage(true);
		}
	}
}
