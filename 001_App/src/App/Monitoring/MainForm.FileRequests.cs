/*
 * Handles requests to open files and the page and window actions around them on the main form.
 * Most requests end in ProcessFileRequest, which checks the path and its folder, finds an
 * extension key (reading the file's content when there is no extension) and sends the file to the
 * importer, the player or the download panel. Archive files reach the panel later, through
 * BeginInvoke and OpenFileAsync. The initialRefreshDone field makes the first media or info file
 * trigger a single refresh. DetachPage, ClosePage and UpdateTabTitle act on Page2 tabs, and
 * BrowseForFile and RestoreWindow wrap the file dialog and bringing the window back.
 */
using System;
using EngineInstallation;
using WindowModes;
using System.IO;
using System.Windows.Forms;
using App.Player.Contracts;
using Downloads;
using ImagePreview.Controls;
using DockingPages;
using ImageButtons;
using ToolkitCollections;
using PlaylistItems;

namespace App.Monitoring
{
    public partial class MainForm : Form, MenuHosts.IMenuHost, IPlayerHost, NzbPlayerInterfaces.IActionHost
    {
        /// <summary>
        /// Takes the page from the clicked ActionButton and removes it from its owner when
        /// FindOwner finds one. The page is then shown in a new window even when it had no owner.
        /// </summary>
        private void DetachPage(object sender, EventArgs e)
        {
            Page2 page = (Page2)((ActionButton)sender).TargetPage;
            BrowserPage owner = this.downloadQueue.FindOwner(page);
            if (owner != null)
            {
                owner.Pages.Remove(page);
            }
            this.ShowInNewWindow(page);
        }

        /// <summary>
        /// Finds the owner through the queue's indexer rather than FindOwner. A page with no owner
        /// is left untouched, and nothing else is shown.
        /// </summary>
        private void ClosePage(object sender, EventArgs e)
        {
            Page2 page = (Page2)((ActionButton)sender).TargetPage;
            BrowserPage owner = (BrowserPage)this.downloadQueue[page];
            if (owner != null)
            {
                ((ItemCollection<Page2>)owner.Pages).Remove(page);
            }
        }

        /// <summary>
        /// The preview may sit directly in a Page2 or one container deeper. Any other nesting
        /// throws. The checks compare exact types, so a subclass of Page2 does not match.
        /// </summary>
        private void UpdateTabTitle(object sender, EventArgs e)
        {
            ImagePreviewBox preview = (ImagePreviewBox)sender;
            Page2 page;
            if (preview.Parent.GetType() == typeof(Page2))
            {
                page = (Page2)preview.Parent;
            }
            else
            {
                if (preview.Parent.Parent.GetType() != typeof(Page2))
                {
                    throw new InvalidOperationException();
                }
                page = (Page2)preview.Parent.Parent;
            }
            // The tab text and the tooltip body both take the preview's caption.
            page.Text = (page.ToolTipBody = preview.Caption);
        }

        /// <summary>
        /// Always returns null after the import.
        /// </summary>
        private string HandleFilePath(string path)
        {
            this.ImportNzbFile(path);
            return null;
        }

        private string BrowseForFile(string initialDirectory)
        {
            try
            {
                // Reset clears the state left by the previous use of the shared dialog before the
                // options are set again.
                this.fileDialog.Reset();
                this.fileDialog.Filter = Resources2.ResourceStrings.GetString2(95192) + AppInfo.AppSettings.ExtraPatterns + Resources2.ResourceStrings.GetString2(95272);
                // A folder that doesn't exist is skipped, and the dialog then uses its default
                // location.
                if (Directory.Exists(initialDirectory))
                {
                    this.fileDialog.InitialDirectory = initialDirectory;
                }
                this.fileDialog.DereferenceLinks = true;
                this.fileDialog.Title = Resources2.ResourceStrings.GetString2(95316);
                this.fileDialog.Multiselect = false;
                if (this.fileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Returns the chosen file. Cancel, or any exception (shown in a message box),
                    // gives null.
                    return this.fileDialog.FileName;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, AppInfo.AppSettings.AppName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return null;
        }

        private void OpenFileAsync(string path, DownloadItem download)
        {
            // Runs on the UI thread through BeginInvoke from the archive branch. The controls are
            // refreshed first whenever the panel is not ready.
            if (!this.IsPanelReady())
            {
                this.RefreshControlState();
            }
            this.downloadPanel.AddEntry(path, download);
        }

        private void RestoreWindow()
        {
            // A minimized window is restored to its saved state and brought to the front. A window
            // hidden in the tray stays hidden. In every case BringToForeground is called.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = this.GetRestoreWindowState();
                this.Visible = true;
                this.ShowWindowFront();
            }
            else if (!this.IsHiddenInTray())
            {
                if (!this.Visible)
                {
                    this.Visible = true;
                    this.Activate();
                }
            }
            BringToForeground(this.Handle);
        }

        public void QueueFile(string path, bool interactive, bool select, AddOptions options)
        {
            // Adds with no download and a size of 0.
            this.ProcessFileRequest(path, interactive, select, options, null, 0L);
        }

        public void PlayDownloadedFile(string name, string path)
        {
            try
            {
                // The path is passed twice, with the name in between. A null result means nothing
                // is played. Exceptions become an error status.
                string text = this.ResolvePlayablePath(path, name, path);
                if (text != null)
                {
                    this.PlayFile(text);
                }
            }
            catch (Exception ex)
            {
                this.ShowStatus(ex.Message, BalloonIcon.IconKind.Error);
            }
        }

        private void ProcessFileRequest(string path, bool interactive, bool select, AddOptions options, DownloadItem download, long size = 0L)
        {
            // A null or empty path is ignored without any status message.
            if (string.IsNullOrEmpty(path))
            {
                return;
            }

            string folder;
            try
            {
                // GetDirectoryName throws on malformed paths and returns null for a root such as
                // "C:\". Both cases end at the check below.
                folder = Path.GetDirectoryName(path);
            }
            catch (Exception ex)
            {
                folder = null;
                this.ShowStatus(ex.Message, BalloonIcon.IconKind.Warning_Error);
            }
            if (string.IsNullOrEmpty(folder))
            {
                return;
            }
            folder = this.ResolveFolder(folder);
            if (string.IsNullOrEmpty(folder))
            {
                return;
            }
            // The folder is remembered before the file is checked to exist, so a missing file
            // still records its folder.
            this.RememberFolder(folder);

            if (!File.Exists(path))
            {
                // Only user requests report a missing file, and they also drop it from the file
                // history, whose result is saved to settings.
                if (options == AddOptions.User)
                {
                    this.UpdateStatus(string.Format(Resources.LocalizedStrings.GetLocalizedText63(), path), BalloonIcon.IconKind.Warning_Error, false);
                    this.settings.main_MRU_Files = (string[])this.fileHistory.Remove(path);
                }
                return;
            }

            // Lowercased and with the dot, so "Clip.MKV" gives ".mkv".
            string key = Path.GetExtension(path).ToLower();
            // In player-only mode, files with the key that the import branch handles are dropped
            // at once.
            if (this.GetGuiMode() == GuiMode.PlayerOnly && key == Resources2.ResourceStrings.GetString2(53198))
            {
                return;
            }
            // With no extension, the key comes from the file's content. A null result becomes "",
            // and an empty key stops the request after the ignore check.
            if (string.IsNullOrEmpty(key))
            {
                key = FileSignature.DetectExtension(path);
            }
            if (key == null)
            {
                key = "";
            }
            if (this.IsIgnoredFile(path))
            {
                return;
            }
            if (key.Length == 0)
            {
                return;
            }

            if (key == Resources2.ResourceStrings.GetString2(46598)
                || key == Resources2.ResourceStrings.GetString2(95356)
                || key == Resources2.ResourceStrings.GetString2(95368)
                || key == Resources2.ResourceStrings.GetString2(95380)
                || key == Resources2.ResourceStrings.GetString2(95392))
            {
                // These keys only matter for download requests: the download is told the file is
                // already queued and is marked complete. Other callers only reach the final
                // refresh.
                if (download != null && options == AddOptions.Download)
                {
                    download.dispatcher.Append(this.GetAlreadyQueuedText());
                    download.dispatcher.MarkComplete(true);
                }
            }
            else if (key == Resources2.ResourceStrings.GetString2(53198))
            {
                // The file is imported and then added to its own history list.
                this.downloadManager.GetImporter().Import(path);
                this.settings.main_MRU_NZBs = (string[])this.nzbHistory.Add(path);
            }
            else if (key == Resources2.ResourceStrings.GetString2(55840)
                || key == Resources2.ResourceStrings.GetString2(55150)
                || key == Resources2.ResourceStrings.GetString2(55138))
            {
                long length = new FileInfo(path).Length;
                // Files larger than 51200 bytes are skipped with no refresh at all.
                if (length > 51200L)
                {
                    return;
                }
                // Skips the file while it is this download's own target and still has segments
                // missing.
                if (download != null && download.GetTargetPath() == path && download.completedSegmentCount < download.GetSegmentCount())
                {
                    return;
                }
                // The Info item is created first. The file is opened only for requests that are
                // not interactive, or when auto-open is set.
                this.player.CreateItem(path, null, FileKind.Info, download);
                if (!interactive || this.settings.PL_Auto_Open_Nfos)
                {
                    this.ImportNzbFile(path);
                    if (!this.initialRefreshDone)
                    {
                        this.initialRefreshDone = true;
                        if (!this.IsBusy())
                        {
                            this.RefreshOnUiThread();
                        }
                    }
                }
            }
            else
            {
                // Every list is checked in turn, so the last match wins. A key found in both
                // MediaPatterns and FlaggedPatterns ends up as Archive, and TertiaryPatterns
                // outranks all the others.
                FileKind kind = FileKind.Unknown;
                if (AppInfo.AppSettings.MediaPatterns.Contains(key))
                {
                    kind = FileKind.Video;
                }
                if (AppInfo.AppSettings.PrimaryPatterns.Contains(key))
                {
                    kind = FileKind.Audio;
                }
                if (AppInfo.AppSettings.FlaggedPatterns.Contains(key))
                {
                    kind = FileKind.Archive;
                }
                if (AppInfo.AppSettings.TertiaryPatterns.Contains(key))
                {
                    kind = FileKind.Image;
                }

                // Content detection runs only when the extension gave no kind. Unknown content
                // ends the request.
                if (kind == FileKind.Unknown)
                {
                    string detected = FileSignature.DetectExtension(path);
                    if (string.IsNullOrEmpty(detected))
                    {
                        return;
                    }
                    if (AppInfo.AppSettings.MediaPatterns.Contains(detected))
                    {
                        kind = FileKind.Video;
                    }
                    if (AppInfo.AppSettings.PrimaryPatterns.Contains(detected))
                    {
                        kind = FileKind.Audio;
                    }
                    if (AppInfo.AppSettings.FlaggedPatterns.Contains(detected))
                    {
                        kind = FileKind.Archive;
                    }
                    if (AppInfo.AppSettings.TertiaryPatterns.Contains(detected))
                    {
                        kind = FileKind.Image;
                    }
                    if (kind == FileKind.Unknown)
                    {
                        return;
                    }
                }

                // The flag is set even when the refresh is skipped because the app is busy, so a
                // later file does not retry it.
                if (!this.initialRefreshDone)
                {
                    this.initialRefreshDone = true;
                    if (!this.IsBusy())
                    {
                        this.RefreshOnUiThread();
                    }
                }

                switch (kind)
                {
                    case FileKind.Video:
                    case FileKind.Audio:
                    case FileKind.Other:
                    case FileKind.Image:
                        {
                            if (this.connectionState != ConnectionState.Connected)
                            {
                                // The state is re-read synchronously on the UI thread. If it is
                                // still not connected, a warning is shown, but the item is still
                                // created.
                                this.Invoke(new MethodInvoker(this.RefreshConnectionState));
                                if (this.connectionState != ConnectionState.Connected)
                                {
                                    this.ShowStatus(Resources.LocalizedStrings.GetNotConnectedText(), BalloonIcon.IconKind.Warning_Error);
                                }
                            }
                            string target = path;
                            if (!File.Exists(target))
                            {
                                target = Path.Combine(this.settings.DL_Folder, path);
                            }
                            // A locked state stops the request before any playlist item exists.
                            if (IsLocked)
                            {
                                return;
                            }
                            // The size comes from the caller. QueueFile always passes 0.
                            PlaylistItem item = this.player.CreateItemWithSize(target, null, null, 0, kind, download, size);
                            if (item != null)
                            {
                                // Image items show a busy notice while the connection status is
                                // nonzero.
                                if (item.Kind == FileKind.Image && (int)this.downloadManager.GetConnection().Status != 0)
                                {
                                    this.ShowStatus(this.GetPlayerBusyText(), BalloonIcon.IconKind.Info);
                                }
                                // Auto-play needs the setting on and no crash flag. Interactive
                                // adds start playback only when the player is stopped, so they
                                // never interrupt what is playing.
                                if (this.settings.PL_Auto_Play_Downloads && !this.settings.App_Crash
                                    && (this.player.State == PlaybackState.Stopped || !interactive))
                                {
                                    // The resume position is set before Play so that playback
                                    // starts from it.
                                    item.PlayPosition = item.GetResumePosition();
                                    this.player.Play(item.GetEntry());
                                    this.InvalidatePage(this.anchorControl, true);
                                }
                            }
                            break;
                        }
                    case FileKind.Archive:
                        {
                            // The same guard as for info files: an archive still being written by
                            // its own download is left alone.
                            if (download != null && download.GetTargetPath() == path && download.completedSegmentCount < download.GetSegmentCount())
                            {
                                return;
                            }
                            string target = path;
                            if (!File.Exists(target))
                            {
                                target = Path.Combine(this.settings.DL_Folder, path);
                            }
                            // Posted without waiting, so OpenFileAsync runs after this method
                            // moves on.
                            this.BeginInvoke(new OpenDownloadHandler(this.OpenFileAsync), new object[]
                            {
                                target,
                                download
                            });
                            break;
                        }
                }
            }

            // Reached by every branch that did not return early. Pending window messages are
            // processed before the cover image is refreshed.
            Application.DoEvents();
            this.RefreshCoverImage();
        }
    }
}
