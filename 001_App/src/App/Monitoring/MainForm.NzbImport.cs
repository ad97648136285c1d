/*
 * Lets the user pick files or a folder and feeds them to the player, and turns an imported file
 * into a wrapped temporary document shown in a tab page. File and folder choices go through the
 * shared dialogs to QueueFile or, for folders, to a worker thread that walks the tree while the
 * static cancelRequested flag stops it. ImportNzbFile reads and re-encodes a file, adds a header
 * and footer, writes it to the temp folder and shows it. CreatePage records the preview and page
 * it opens for a path in currentNzb and audioPanelHost, so later imports reuse that preview while
 * its page is still parented.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using App.Player.Contracts;
using ImagePreview.Controls;
using Playlist;
using Resources;
using SearchBar;
using DockingPages;
using ImageButtons;

namespace App.Monitoring
{
	public partial class MainForm : Form, MenuHosts.IMenuHost, IPlayerHost, NzbPlayerInterfaces.IActionHost
	{
		/// <summary>
		/// Starts the dialog in the remembered NZB folder or open-file folder, chosen by
		/// useNzbFolder, if that folder exists; otherwise it uses the download folder, but only
		/// when no initial directory is set yet. After OK it saves the chosen folder back into the
		/// matching setting and queues every selected file. Any exception is shown in a message
		/// box.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PickNzbFiles(string filter, bool useNzbFolder)
		{
			try
			{
				this.fileDialog.Filter = filter;
				if (useNzbFolder && !string.IsNullOrEmpty(this.settings.NZB_Folder) && Directory.Exists(this.settings.NZB_Folder))
				{
					this.fileDialog.InitialDirectory = this.settings.NZB_Folder;
				}
				else if (!useNzbFolder && !string.IsNullOrEmpty(this.settings.Open_File_Folder) && Directory.Exists(this.settings.Open_File_Folder))
				{
					this.fileDialog.InitialDirectory = this.settings.Open_File_Folder;
				}
				else if (this.fileDialog.InitialDirectory == "")
				{
					this.fileDialog.InitialDirectory = this.settings.DL_Folder;
				}
				this.fileDialog.RestoreDirectory = true;
				if (this.fileDialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				if (useNzbFolder)
				{
					this.settings.NZB_Folder = Path.GetDirectoryName(this.fileDialog.FileName);
				}
				else
				{
					this.settings.Open_File_Folder = Path.GetDirectoryName(this.fileDialog.FileName);
				}
				// The first QueueFile call passes append false and each later one true, so three
				// selected files give false, true, true.
				bool append = false;
				string[] fileNames = this.fileDialog.FileNames;
				for (int i = 0; i < fileNames.Length; i++)
				{
					this.QueueFile(fileNames[i], true, append, AddOptions.None);
					append = true;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, AppInfo.AppSettings.AppName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Returns the chosen path, or null on cancel or on an exception. InitialDirectory is not
		/// set here, so it keeps whatever earlier calls left.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string ShowFileDialog(string filter, string fileName)
		{
			try
			{
				this.fileDialog.Filter = filter;
				this.fileDialog.RestoreDirectory = true;
				if (this.fileDialog.ShowDialog() == DialogResult.OK)
				{
					return this.fileDialog.FileName;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, AppInfo.AppSettings.AppName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return null;
		}

		/// <summary>
		/// On first use, when SelectedPath is empty, it preselects the first subfolder of the
		/// download folder, or the download folder itself if it has none.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BrowseFolderForScan()
		{
			try
			{
				if (this.folderDialog2.SelectedPath == "")
				{
					DirectoryInfo directoryInfo = new DirectoryInfo(this.settings.DL_Folder);
					if (directoryInfo.GetDirectories().GetLength(0) > 0)
					{
						this.folderDialog2.SelectedPath = directoryInfo.GetDirectories()[0].FullName;
					}
					else
					{
						this.folderDialog2.SelectedPath = this.settings.DL_Folder;
					}
				}
				if (this.folderDialog2.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				// Setting the static flag asks any running scan to stop. If the scan is still
				// alive after one second, the method returns without starting a new one.
				MainForm.cancelRequested = true;
				if (this.scanThread != null && this.scanThread.IsAlive)
				{
					MainForm.cancelRequested = true;
					this.scanThread.Join(1000);
					if (this.scanThread.IsAlive)
					{
						return;
					}
				}
				// Stops and empties the player and the download panel, then scans the chosen path
				// on a new foreground thread. The folder is added to the history, and the returned
				// list is stored in settings.
				this.player.Stop();
				this.player.Clear2();
				this.downloadPanel.ClearEntries();
				this.scanThread = new Thread(new ParameterizedThreadStart(this.ScanDirectoryTree));
				this.scanThread.IsBackground = false;
				this.scanThread.Start(this.folderDialog2.SelectedPath);
				this.settings.main_MRU_Folders = this.folderHistory.AddFolder(this.folderDialog2.SelectedPath);
			}
			catch (Exception ex)
			{
				this.ShowWarning(AppInfo.AppSettings.AppName, ex.Message);
			}
		}

		/// <summary>
		/// Walks the tree breadth-first, using the list as a queue: index marks the folder being
		/// expanded and new subfolders are appended to the end. The cancel flag is reset on entry
		/// and checked before every entry. Each file whose name does not end with a
		/// resource-defined suffix goes to ProcessFileRequest.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ScanDirectoryTree(object rootFolder)
		{
			try
			{
				try
				{
					MainForm.cancelRequested = false;
					int index = 0;
					List<string> folders = new List<string>();
					MainForm.FileAddHandler addFile = new MainForm.FileAddHandler(this.ProcessFileRequest);
					folders.Add((string)rootFolder);
					for (; !MainForm.cancelRequested && index < folders.Count; index++)
					{
						foreach (string folder in Directory.GetDirectories(folders[index]))
						{
							if (MainForm.cancelRequested)
							{
								// Returning here still runs the finally block, and because the
								// flag is set it reports the scan as cancelled.
								return;
							}
							folders.Add(folder);
							// The fraction is index over the current queue length, for example 2 /
							// 10 = 0.2. The queue grows as subfolders are found, so the value can
							// fall.
							this.UpdateStatus(string.Format(this.LoadingFolderFormat(), (float)index / (float)folders.Count, folder), BalloonIcon.IconKind.Info, true);
						}
						foreach (string file in Directory.GetFiles(folders[index]))
						{
							if (MainForm.cancelRequested)
							{
								return;
							}
							if (!file.EndsWith(Resources2.ResourceStrings.GetString2(53198)))
							{
								addFile(file, true, false, AddOptions.None, null, 0L);
							}
						}
					}
				}
				catch (ThreadAbortException)
				{
					// An abort counts as a cancellation, which selects the message shown in the
					// finally block.
					MainForm.cancelRequested = true;
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, LocalizedStrings.GetLocalizedText46(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			finally
			{
				if (!MainForm.cancelRequested)
				{
					this.UpdateStatus(string.Format(this.LoadedFilesFormat(), this.player.GetItemCount()), BalloonIcon.IconKind.Info, true);
				}
				else
				{
					this.UpdateStatus(LocalizedStrings.GetScanCancelledText(), BalloonIcon.IconKind.Info, true);
				}
			}
		}

		/// <summary>
		/// Called off the UI thread, it re-posts itself with BeginInvoke and returns. If
		/// PlaylistManager.suspended is set, it clears the flag and opens the path in the player
		/// instead of importing it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ImportNzbFile(string path)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new MainForm.InvokeHandler(this.ImportNzbFile), new object[]
				{
					path
				});
				return;
			}
			try
			{
				if (PlaylistManager.suspended)
				{
					PlaylistManager.suspended = false;
					this.OpenFileInPlayer(path);
					return;
				}
				string text = null;
				// FileShare.ReadWrite lets the file be read while another handle still has it open
				// for writing.
				using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				{
					using (TextReader textReader = new StreamReader(fileStream, Encoding.GetEncoding(1252), false))
					{
						text = textReader.ReadToEnd();
					}
				}
				Regex regex = new Regex(Resources2.ResourceStrings.GetString2(94592));
				text = regex.Replace(text, Resources2.ResourceStrings.GetString2(94682));
				regex = new Regex(Resources2.ResourceStrings.GetString2(94756));
				text = regex.Replace(text, Resources2.ResourceStrings.GetString2(52476));
				// Strips leading blank lines. start moves two characters past each separator found
				// while the text before that point is only whitespace. A separator at position 0
				// ends the loop at once, so nothing is removed in that case.
				int start = 0;
				int lineEnd = text.IndexOf(Resources2.ResourceStrings.GetString2(47092));
				while (lineEnd > 0 && text.Substring(0, lineEnd + 2).Trim().Length == 0)
				{
					start = lineEnd + 2;
					lineEnd = text.IndexOf(Resources2.ResourceStrings.GetString2(47092), start);
				}
				if (start > 0)
				{
					text = text.Remove(0, start);
				}
				// The conversion is picked from markers found in the text. Every branch takes the
				// Windows-1252 bytes of the text. The first two branches produce UTF-8, and the
				// third converts from code page 437 to a named encoding.
				byte[] bytes;
				if (text.Contains(Resources2.ResourceStrings.GetString2(94792)))
				{
					bytes = Encoding.Convert(Encoding.GetEncoding(Resources2.ResourceStrings.GetString2(94802)), Encoding.UTF8, Encoding.GetEncoding(1252).GetBytes(text));
				}
				else if (text.Contains(Resources2.ResourceStrings.GetString2(94816)) && text.Contains(Resources2.ResourceStrings.GetString2(94822)) && !text.Contains(Resources2.ResourceStrings.GetString2(94828)))
				{
					bytes = Encoding.Convert(Encoding.GetEncoding(1252), Encoding.UTF8, Encoding.GetEncoding(1252).GetBytes(text));
				}
				else
				{
					bytes = Encoding.Convert(Encoding.GetEncoding(437), Encoding.GetEncoding(Resources2.ResourceStrings.GetString2(94802)), Encoding.GetEncoding(1252).GetBytes(text));
				}
				// The header template gets the file name, then four placeholders get one of two
				// value sets. Which set depends on whether the path ends with a resource-defined
				// extension, compared without regard to case.
				string header = AppInfo.AppSettings.TempPatterns.Replace(Resources2.ResourceStrings.GetString2(94834), Path.GetFileName(path));
				if (path.EndsWith(Resources2.ResourceStrings.GetString2(55138), StringComparison.InvariantCultureIgnoreCase))
				{
					header = header.Replace(Resources2.ResourceStrings.GetString2(94856), Resources2.ResourceStrings.GetString2(94900));
					header = header.Replace(Resources2.ResourceStrings.GetString2(94912), Resources2.ResourceStrings.GetString2(94944));
					header = header.Replace(Resources2.ResourceStrings.GetString2(94956), Resources2.ResourceStrings.GetString2(94988));
					header = header.Replace(Resources2.ResourceStrings.GetString2(95006), Resources2.ResourceStrings.GetString2(95040));
				}
				else
				{
					header = header.Replace(Resources2.ResourceStrings.GetString2(94856), Resources2.ResourceStrings.GetString2(94944));
					header = header.Replace(Resources2.ResourceStrings.GetString2(94912), Resources2.ResourceStrings.GetString2(94900));
					header = header.Replace(Resources2.ResourceStrings.GetString2(94956), Resources2.ResourceStrings.GetString2(95058));
					header = header.Replace(Resources2.ResourceStrings.GetString2(95006), Resources2.ResourceStrings.GetString2(95076));
				}
				byte[] headerBytes = Encoding.UTF8.GetBytes(header);
				byte[] footerBytes = Encoding.UTF8.GetBytes(AppInfo.AppSettings.DefaultLimit);
				// The output name is the temp folder plus the source file name plus a suffix.
				// FileMode.Create overwrites an earlier import of the same file, and the buffer is
				// sized to the whole output.
				string outputFile = Path.Combine(Path.GetTempPath(), Path.GetFileName(path)) + Resources2.ResourceStrings.GetString2(95094);
				using (FileStream outputStream = new FileStream(outputFile, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite, headerBytes.Length + bytes.Length + footerBytes.Length, FileOptions.SequentialScan))
				{
					outputStream.Write(headerBytes, 0, headerBytes.Length);
					outputStream.Write(bytes, 0, bytes.Length);
					outputStream.Write(footerBytes, 0, footerBytes.Length);
				}
				// The existing preview is reused only while its page still has a parent. Otherwise
				// a new page is opened, and CreatePage records that page as the new target.
				if (this.currentNzb != null && this.audioPanelHost != null && this.audioPanelHost.Parent != null)
				{
					this.currentNzb.Navigate(outputFile);
					this.InvalidatePage(this.audioPanelHost, true);
				}
				else
				{
					this.AddPageForPath(outputFile);
				}
			}
			catch (Exception ex)
			{
				// Import errors go to the status balloon rather than a message box.
				this.ShowStatus(string.Format(Resources2.ResourceStrings.GetString2(95106), path, ex.Message), BalloonIcon.IconKind.Error);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddEmptyPage()
		{
			this.CreatePage(null, null, null, null, true, null);
		}

		/// <summary>
		/// CreatePage subscribes this to each preview's ImageLoaded event, so a preview can open a
		/// further page, passing on the sender and callback.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddPageWithCallback(object sender, ItemCallback callback)
		{
			this.CreatePage(sender, callback, null, null, true, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddPageForPath(string filePath)
		{
			this.CreatePage(null, null, null, null, false, filePath);
		}

		/// <summary>
		/// Builds a tab page with an action button and a preview wrapped in a SearchBox that fills
		/// the page. It wires the preview events, adds the page to the tab control found from
		/// playerPage and binds it. Content is chosen in order: filePath, then html, then url, then
		/// the default resource text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreatePage(object sender, ItemCallback callback, string html, string url = null, bool enableSearch = true, string filePath = null)
		{
			Page2 page = new Page2();
			page.Name = string.Empty;
			page.Text = Resources2.ResourceStrings.GetString2(95162);
			page.Tag = Resources2.ResourceStrings.GetString2(93664);
			this.AddActionButton(page, true);
			ImagePreviewBox preview = new ImagePreviewBox();
			if (callback != null)
			{
				// The callback is attached before any handlers are wired and before content loads.
				callback.Attach(preview);
			}
			SearchBox searchBox = new SearchBox(preview, enableSearch);
			preview.ImageLoaded += this.AddPageWithCallback;
			preview.DocumentTitleChanged += new EventHandler(this.UpdateTabTitle);
			preview.PlaybackRequested += new ImagePreviewBox.PlaybackHandler(this.OnPlaybackRequested);
			preview.Completed += new ImagePreviewBox.CompletedHandler(this.OnPreviewCompleted);
			page.Controls.Add(searchBox);
			page.Enter += new EventHandler(searchBox.FocusBrowser);
			searchBox.Dock = DockStyle.Fill;
			this.downloadQueue.FindTabControl(this.playerPage).Pages.Add(page);
			this.BindPage(page);
			if (!string.IsNullOrEmpty(filePath))
			{
				// Only pages opened for a file path become the target that ImportNzbFile reuses.
				this.currentNzb = preview;
				this.audioPanelHost = page;
				preview.Navigate(filePath);
			}
			else if (!string.IsNullOrEmpty(html))
			{
				preview.LoadHtml(html);
			}
			else if (!string.IsNullOrEmpty(url))
			{
				preview.Navigate(url);
			}
			else
			{
				preview.LoadUrl(AppInfo.AppSettings.ResourceText);
			}
			// Disposal and visibility changes are handed to the search box for cleanup of its
			// browser.
			page.Disposed += new EventHandler(searchBox.DisposeBrowser);
			page.VisibleChanged += new EventHandler(searchBox.DisposeHiddenChild);
		}

		/// <summary>
		/// The button's Tag holds its page so the handler can tell which page was pressed.
		/// detachable selects DetachPage over ClosePage, and CreatePage passes true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddActionButton(Page2 page, bool detachable)
		{
			ActionButton button = new ActionButton();
			button.Type = ItemKind.Button;
			if (detachable)
			{
				button.Pressed += new EventHandler(this.DetachPage);
			}
			else
			{
				button.Pressed += new EventHandler(this.ClosePage);
			}
			button.Tag = page;
			page.Buttons.Add(button);
		}
	}
}
