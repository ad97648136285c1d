/*
 * Watches a configured folder for download files, moves them into a subfolder and hands them on
 * for processing, and also holds some startup wiring for the main form. StartFolderWatch queues
 * files already in the folder, then starts a FileSystemWatcher whose Created and Renamed events go
 * to QueueFileForProcessing. That method adds paths to the shared pendingFiles list under
 * queueLock and starts one background worker running ProcessPendingFiles if none is alive. The
 * worker empties the list, waits for each file to be released by other processes, then extracts or
 * forwards it. Later methods wire playlist events, offer a file-association helper and set up the
 * form layout.
 */
using ProgressEventArgs = ICSharpCode.SharpZipLib.Core.ScanEventArgs;
using App.Player.Contracts;
using WindowModes;
using DecimalEvents;
using DownloadManager;
using NzbPlayerInterfaces;
using Playlist;
using Resilience;
using Resources;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using EngineChoice;
using ThreadExtensions;
using EngineInstallation;
using MenuHosts;
using MessageLevel = BalloonIcon.IconKind;
using ResourceStrings = Resources2.ResourceStrings;

namespace App.Monitoring
{
    public partial class MainForm : Form, IMenuHost, IPlayerHost, IActionHost
    {
        /// <summary>
        /// Raised from non-UI threads as well, so it re-posts itself to the UI thread through
        /// BeginInvoke and returns; only the posted call touches the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateStatus(int count)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new DownloadQueue.ItemCountChangedHandler(this.UpdateStatus), new object[]
                {
                    count
                });
                return;
            }
            // Updates can arrive before the status item exists or after it is gone; they are
            // dropped.
            if (this.currentItem == null)
            {
                return;
            }
            // A count of zero or below shows fixed text from resource 92496; for example, a count
            // of 3 is put into the format string from resource 92462.
            if (count <= 0)
            {
                this.currentItem.Text = ResourceStrings.GetString2(92496);
            }
            else
            {
                this.currentItem.Text = string.Format(ResourceStrings.GetString2(92462), count);
            }
        }
        /// <summary>
        /// Only the user name is checked, so a password is not required for this to return true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool HasUsenetCredentials()
        {
            // An empty or null user name counts as missing, but a name of only spaces counts as
            // present.
            if (string.IsNullOrEmpty(this.settings.Usenet_BTUser))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Nothing happens unless watching is enabled in settings, and every failure is shown as an
        /// error status instead of being thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartFolderWatch()
        {
            try
            {
                if (this.settings.DL_Watch_Folder_Enabled)
                {
                    string folder = this.settings.DL_Watch_Folder;
                    // An empty folder setting is reported and watching is not started.
                    if (string.IsNullOrEmpty(folder))
                    {
                        this.ShowStatus(string.Format(LocalizedStrings.GetWatchFolderEmptyText(), new object[0]), MessageLevel.Error);
                        return;
                    }
                    // A missing folder is created; if that fails, the reason is reported and no
                    // watcher is created.
                    if (!Directory.Exists(folder))
                    {
                        try
                        {
                            Directory.CreateDirectory(folder);
                        }
                        catch (Exception createError)
                        {
                            this.ShowStatus(string.Format(LocalizedStrings.ResourceText242(), folder, createError.Message), MessageLevel.Error);
                            return;
                        }
                    }
                    DirectoryInfo directory = new DirectoryInfo(folder);
                    // Files already in the top level of the folder are queued before the watcher
                    // starts, so downloads dropped there while the program was closed still get
                    // processed.
                    FileInfo[] files = directory.GetFiles(ResourceStrings.GetString2(92518), SearchOption.TopDirectoryOnly);
                    int index = 0;
                    while (index < files.Length)
                    {
                        this.QueueFileForProcessing(files[index].FullName);
                        index++;
                    }
                    // The watcher uses the same file pattern as the scan and does not look into
                    // subfolders, so the processed subfolder that the worker fills is never
                    // watched.
                    this.DownloadWatcher = new FileSystemWatcher(folder, ResourceStrings.GetString2(92518));
                    this.DownloadWatcher.IncludeSubdirectories = false;
                    // Only name changes are reported, so file creation and rename events fire but
                    // writes to an existing file do not.
                    this.DownloadWatcher.NotifyFilter = NotifyFilters.FileName;
                    this.DownloadWatcher.Created += new FileSystemEventHandler(this.OnWatchFileChanged);
                    // A rename delivers the new full path, so a file renamed to an accepted
                    // extension is queued.
                    this.DownloadWatcher.Renamed += new RenamedEventHandler(this.OnWatchFileRenamed);
                    this.DownloadWatcher.EnableRaisingEvents = true;
                    this.ShowStatus(string.Format(LocalizedStrings.GetWatchFolderActiveText(), folder), MessageLevel.Info);
                }
            }
            catch (Exception error)
            {
                this.ShowStatus(string.Format(LocalizedStrings.GetLocalizedText53(), error.Message), MessageLevel.Error);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnWatchFileChanged(object sender, FileSystemEventArgs e)
        {
            this.QueueFileForProcessing(e.FullPath);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnWatchFileRenamed(object sender, RenamedEventArgs e)
        {
            this.QueueFileForProcessing(e.FullPath);
        }
        /// <summary>
        /// Runs on the worker thread and removes entries from the front of pendingFiles until it is
        /// empty. Each file is first copied into the processed subfolder, resource 73250, under the
        /// watch folder. That subfolder is created when it is missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessPendingFiles()
        {
            string processedFolder = Path.Combine(this.settings.DL_Watch_Folder, ResourceStrings.GetString2(73250));
            if (!Directory.Exists(processedFolder))
            {
                Directory.CreateDirectory(processedFolder);
            }
            while (this.pendingFiles.Count > 0)
            {
                string file = this.pendingFiles[0];
                string target = Path.Combine(processedFolder, Path.GetFileName(file));
                // Only the removal is done under queueLock, the lock that QueueFileForProcessing
                // takes when it adds entries from watcher threads.
                lock (this.queueLock)
                {
                    this.pendingFiles.RemoveAt(0);
                }
                // Files with the extension from resource 55812 go through extraction; the
                // comparison ignores case.
                if (Path.GetExtension(file).Equals(ResourceStrings.GetString2(55812), StringComparison.InvariantCultureIgnoreCase))
                {
                    while (true)
                    {
                        try
                        {
                            if (!File.Exists(file))
                            {
                                // A file that has vanished ends the whole worker, not just this
                                // entry; entries still in the list wait until the next queued file
                                // starts a new worker.
                                return;
                            }
                            // Opening read-write with no sharing fails with an IOException while
                            // another process still has the file open, for example while it is
                            // being written.
                            FileStream probe = File.Open(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                            probe.Close();
                        }
                        catch (IOException)
                        {
                            // The file is still in use, so the open is tried again every second
                            // until it succeeds.
                            Thread.Sleep(1000);
                            continue;
                        }
                        catch (Exception error)
                        {
                            // Any other error is reported, and the loop ends without retrying;
                            // extraction below is still attempted.
                            this.ShowStatus(string.Format(ResourceStrings.GetString2(92528), file, error.Message), MessageLevel.Error);
                        }
                        break;
                    }
                    try
                    {
                        // The Confirmation handler is OnCopyProgress, which does nothing.
                        RetryPolicy policy = new RetryPolicy();
                        policy.Confirmation = new LifecycleEventHandler(this.OnCopyProgress);
                        JobHandle job = new JobHandle(policy);
                        // Extracts into the file's own folder, which is the watched folder when
                        // the path came from the watcher. If files are written there, the
                        // watcher's Created handler queues any that have an accepted extension.
                        job.Extract(file, Path.GetDirectoryName(file), ResourceStrings.GetString2(92606));
                        // The read lock is held during the copy so that no other process can write
                        // the file while it is copied, and it is released before the delete.
                        FileStream lockStream = File.Open(file, FileMode.Open, FileAccess.Read, FileShare.Read);
                        try
                        {
                            File.Copy(file, target, true);
                        }
                        finally
                        {
                            lockStream.Close();
                        }
                        // The original is deleted only after the copy into the processed folder
                        // has succeeded.
                        File.Delete(file);
                    }
                    catch (Exception error)
                    {
                        this.ShowStatus(string.Format(ResourceStrings.GetString2(92528), file, error.Message), MessageLevel.Error);
                    }
                }
                // Files with the extension from resource 53198 are moved into the processed folder
                // and then passed on.
                if (string.Equals(Path.GetExtension(file), ResourceStrings.GetString2(53198), StringComparison.InvariantCultureIgnoreCase))
                {
                    while (true)
                    {
                        try
                        {
                            if (!File.Exists(file))
                            {
                                // A file that has vanished is skipped, and the worker moves on to
                                // the next entry.
                                break;
                            }
                            // Opening with read sharing fails while a writer still holds the file,
                            // which sends it into the retry below.
                            FileStream stream = File.Open(file, FileMode.Open, FileAccess.Read, FileShare.Read);
                            try
                            {
                                File.Copy(file, target, true);
                            }
                            finally
                            {
                                stream.Close();
                            }
                            File.Delete(file);
                            // ProcessFileRequest is started asynchronously through the delegate's
                            // BeginInvoke, so the worker does not wait for it. It is given the
                            // moved copy, not the original path.
                            new MainForm.FileAddHandler(this.ProcessFileRequest).BeginInvoke(target, true, true, AddOptions.Automatic, null, 0L, null, null);
                        }
                        catch (IOException)
                        {
                            // Any IOException, whether from the open, the copy or the delete,
                            // repeats the whole step after one second; the copy may overwrite its
                            // target.
                            Thread.Sleep(1000);
                            continue;
                        }
                        catch (Exception error)
                        {
                            // Other failures are reported with resource 92624, and the file is
                            // left where it is.
                            this.ShowStatus(string.Format(ResourceStrings.GetString2(92624), file, error.Message), MessageLevel.Error);
                        }
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Assigned as the extraction policy's Confirmation handler in ProcessPendingFiles; it
        /// performs no action.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCopyProgress(object sender, ProgressEventArgs e)
        {
        }
        /// <summary>
        /// Called from the startup scan and from the watcher's event threads; it must be cheap, so
        /// the real work runs on the worker thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void QueueFileForProcessing(string path)
        {
            try
            {
                if (!File.Exists(path))
                {
                    return;
                }
                // The extension is taken from the lower-cased path and compared exactly against
                // the two accepted extensions; anything else is ignored.
                string extension = Path.GetExtension(path.ToLowerInvariant());
                if (extension != ResourceStrings.GetString2(53198) && extension != ResourceStrings.GetString2(55812))
                {
                    return;
                }
                lock (this.queueLock)
                {
                    this.pendingFiles.Add(path);
                }
                // At most one worker is started at a time; a new one is created only when none
                // exists or the last one has finished.
                if (this.workerThread == null || !this.workerThread.IsAlive)
                {
                    this.workerThread = new Thread(new ThreadStart(this.ProcessPendingFiles));
                    // As a background thread the worker does not keep the process alive when the
                    // application exits.
                    this.workerThread.IsBackground = true;
                    ThreadNameExtensions.SetName(this.workerThread, ResourceStrings.GetString2(92696));
                    this.workerThread.Start();
                }
            }
            catch (Exception error)
            {
                this.ShowStatus(string.Format(ResourceStrings.GetString2(92752), error.Message), MessageLevel.Error);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WirePlayerEvents()
        {
            // The final argument is true for every connection state except MP3.
            this.player = new PlaylistManager(this, this.browserControl, this.playbackControl, !(this.connectionState == ConnectionState.MP3));
            this.RefreshContentCallback();
            this.player.SetPlayer(MainForm.ActiveDrive);
            this.player.ItemSelected += new PlaylistManager.SimpleHandler(this.LoadSelectedFile);
            this.player.StateChanged += new PlaylistManager.StateChangedHandler(this.UpdateDisplay);
            this.player.ItemRemoved += new PlaylistManager.ItemHandler(this.ReportProgress);
            this.player.Stopped += new PlaylistManager.StoppedHandler(this.RefreshControls);
            this.player.Started += new PlaylistManager.StartedHandler(this.UpdateStatus);
            this.player.TrackChanged += new PlaylistManager.TrackEventHandler(this.OnFileStateChanged);
            this.SetMode(MirrorSettings.Default);
        }
        /// <summary>
        /// Errors of any kind, including a missing helper, are caught and ignored, so this check
        /// never interrupts startup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckNzbAssociation()
        {
            try
            {
                if (this.settings.PR_Check_NZB_Association)
                {
                    FileAssociation association = new FileAssociation(ResourceStrings.GetString2(53198));
                    // Nothing is asked when the association from resource 53198 is already
                    // registered.
                    if (association.IsRegistered())
                    {
                        return;
                    }
                    bool dontAskAgain = false;
                    // The dialog reports through dontAskAgain whether the user asked not to be
                    // asked again.
                    DialogResult result = DialogService.ShowMessage(this, LocalizedStrings.GetNzbAssociationText(), LocalizedStrings.ResourceText20(), LocalizedStrings.GetLocalizedText04(), true, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, 30, out dontAskAgain);
                    if (result == DialogResult.Yes)
                    {
                        string helperPath = Path.Combine(Application.StartupPath, ResourceStrings.GetString2(92826));
                        if (!File.Exists(helperPath))
                        {
                            // The helper must sit next to the application in its startup folder;
                            // if it is missing, the thrown exception is swallowed by the catch
                            // below.
                            throw new FileNotFoundException(string.Format(LocalizedStrings.GetLocalizedText63(), helperPath), helperPath);
                        }
                        ProcessStartInfo startInfo = new ProcessStartInfo();
                        startInfo.FileName = helperPath;
                        startInfo.UseShellExecute = true;
                        startInfo.WindowStyle = ProcessWindowStyle.Normal;
                        startInfo.Arguments = ResourceStrings.GetString2(92854);
                        Process.Start(startInfo);
                    }
                    else if (dontAskAgain)
                    {
                        // Declining with the box ticked turns the check off in settings, and the
                        // settings are reloaded so the change takes effect.
                        this.settings.PR_Check_NZB_Association = false;
                        this.ReloadSettings();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeLayout()
        {
            this.ApplyGuiMode((GuiMode)this.settings.GuiMode);
            this.KeyPreview = true;
            // The culture is set before ApplyLocalizedText so that the text is re-read in the
            // chosen language; with no culture set, the default text is kept.
            if (!string.IsNullOrEmpty(this.settings.Culture))
            {
                LocalizedStrings.Culture = new CultureInfo(this.settings.Culture);
                this.ApplyLocalizedText();
            }
            this.titleBar = new TitleBar(this, this.settings);
            this.Text = this.titleBar.Text = AppInfo.AppSettings.AppName;
            this.Size = this.settings.main_Size;
            this.logMenuItem.Visible = false;
            this.ShowPlaylistPane(this.settings.main_PlaylistPane);
            this.downloadPanel.Text = LocalizedStrings.GetLocalizedText07();
            this.SetGloballyEnabled(this.settings.Streaming);
            this.iconList.ColorDepth = ColorDepth.Depth8Bit;
            this.iconList.ImageSize = new Size(16, 16);
            this.iconList.ImageStream = MPlayer.Properties.Resources.GetIconListStream();
            this.iconList.TransparentColor = Color.Transparent;
            ((IItemDescription)this.folderDialog.Dialog).Description = "";
            this.ClearStatus();
            this.InitializePanels();
            this.AttachWindowHandleHook();
            this.BuildMenu();
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.InitialDelay = 1000;
            this.toolTip.ReshowDelay = 500;
            this.toolTip.ShowAlways = true;
            this.folderDialog.Text = "";
            this.logBox.Font = new Font(ResourceStrings.GetString2(92890), 9f);
            this.progressBar.Value = 0;
            // A secondary value of -1 is given at startup.
            this.progressBar.SetSecondaryValue(-1);
            this.limitIndicator.SpeedChanged += new DownloadPolicy.SpeedChangedHandler(this.UpdateSpeedDisplay);
            this.progressBar.ValueChanged += new DecimalChangedEventHandler(this.OnVolumeChanged);
            this.progressSlider.ValueChanged += new DecimalChangedEventHandler(this.OnVolumeInputChanged);
            this.progressSlider.MouseEnter += new EventHandler(this.StopHideTimer);
            this.dockPanel.Width = 0;
            this.helpButton.MouseLeave += new EventHandler(this.StartHideTimer);
            // Due time and period of -1 create the timer stopped; it does not fire until Change is
            // called on it, and its callback runs on a thread-pool thread.
            this.hideTimer = new System.Threading.Timer(new TimerCallback(this.HideStatusCallback), null, -1, -1);
            this.contentPanel.Text = ResourceStrings.GetString2(52476);
            this.overlayPanel.Visible = false;
        }
    }
}
