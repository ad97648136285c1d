using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using App.Player.Contracts;
using Catalog;
using Downloads;
using ImagePreview.Controls;
using Playlist;
using Resources;
using EngineChoice;
using EngineInstallation;
using WindowModes;
using SharedUiState;
using DownloadEngine;
using PaletteComponents;
using DockingPages;
using ToolkitCollections;
using ImageButtons;
using ItemLookup;
using DownloadManager;
using RecentLists;
using ButtonPanels;
using NewsServers;
using ProgressEventDelegates;
using NotificationEvents;
using PlaylistItems;

namespace App.Monitoring
{
	/// <summary>
	/// The fields, nested types and small helpers that the other pieces of the main window use
	/// and that no piece declares.
	/// </summary>
	public partial class MainForm : Form, MenuHosts.IMenuHost, IPlayerHost, NzbPlayerInterfaces.IActionHost
	{
		public delegate void PasswordChangedHandler(object sender, EventArgs e);
		public delegate void FileAddHandler(string path, bool interactive, bool select, AddOptions options, DownloadItem download, long size);
		public delegate void InvokeHandler(string path);
		public delegate void OpenDownloadHandler(string path, DownloadItem download);
		public delegate void RefreshCallback(Page2 page, bool checkSelection);
		public delegate DialogResult ConfirmationDelegate(JobDispatcher dispatcher, string command, string destFName, List<Segments.ConfirmationItem> formats, long length, long serverSpace, long dirSpace, long minFreeSpace, long sizeDownloaded);

		/// <summary>One speed sample handed from the monitor thread to the UI thread.</summary>
		private class SpeedState
		{
			public long dlSpeed;
			public long networkOverallSpeed;
			public MainForm owner;

			public void Apply()
			{
				owner.UpdateSpeedDisplay(dlSpeed, networkOverallSpeed);
			}
		}

		// Designer controls that InitializeComponent (MainForm.InitializeComponent.cs) creates and no piece declares.
		private ToolStripMenuItem openNzbMenuItem;
		private ToolStripMenuItem actionsMenuItem;
		private ToolStripSeparator actionsSeparator1;
		private ToolStripSeparator actionsSeparator2;
		private ToolStripMenuItem alternateModeItem;
		private ButtonPanel bottomPanel;
		private ActionButton browseButton;
		private ActionButton closeMenuButton;
		private ToolStripMenuItem defaultModeItem;
		private ToolStripMenuItem displayUnitMenu;
		private ToolStripMenuItem driveOptionItem;
		private ToolStripMenuItem editMenuItem;
		private ToolStripMenuItem scanFolderMenuItem;
		private ActionButton extraButton;
		private ToolStripMenuItem finishMenuItem;
		private ToolStripMenuItem languageItem;
		private ToolStripMenuItem layoutMenuItem;
		private ToolStripMenuItem loadMenuItem;
		private ToolStripMenuItem mainMenuItem;
		private ToolStripSeparator mainSeparator1;
		private ToolStripSeparator mainSeparator2;
		private ToolStripSeparator mainSeparator3;
		private MenuStrip menuStrip;
		private ToolStripMenuItem modeCurrentItem;
		private ToolStripSeparator modeSeparator;
		private ToolStripMenuItem modeSubMenu;
		private ActionButton nextButton;
		private ToolStripMenuItem openDataFolderMenuItem;
		private ToolStripMenuItem openMenuItem;
		private ActionButton refreshButton;
		private ToolStripMenuItem refreshMenuItem;
		private ToolStripMenuItem reloadMenuItem;
		private ToolStripMenuItem resetViewMenuItem;
		private ToolStripMenuItem startMenuItem;
		private InfoLabel statusInfoLabel;
		private ToolStripStatusLabel statusLabel1;
		private ToolStripStatusLabel statusLabel2;
		private ToolStripStatusLabel statusLabel3;
		private InfoLabel statusTextLabel;
		private ActionButton toggleButton;
		private ToolStripMenuItem toolbarMenuItem;
		private ToolStripMenuItem toolsCommandItem;
		private ToolStripMenuItem toolsCommandItem2;
		private ToolStripMenuItem toolsMenuItem;
		private ToolStripSeparator toolsSeparator1;
		private ToolStripSeparator toolsSeparator2;
		private ToolStripSeparator toolsSeparator3;
		private ToolStripSeparator toolsSeparator4;
		private ToolStripMenuItem trayDisabledItem;
		private ToolStripMenuItem trayHeaderItem;
		private ToolStripMenuItem trayItem1;
		private ToolStripMenuItem trayItem2;
		private ToolStripMenuItem trayItem3;
		private ToolStripMenuItem trayItem4;
		private ToolStripMenuItem trayItem5;
		private ContextMenuStrip trayMenu;
		private ToolStripSeparator traySeparator;
		private ToolStripMenuItem unitMenuItem1;
		private ToolStripMenuItem unitMenuItem2;
		private ToolStripMenuItem unitMenuItem3;
		private ToolStripMenuItem openFileMenuItem;
		private ToolStripMenuItem viewMenuItem;
		private ToolStripSeparator viewSeparator1;
		private ToolStripSeparator viewSeparator2;

		// Speed monitor state (MainForm.SpeedMonitor.cs).
		private readonly object bytesLock = new object();
		private readonly ManualResetEvent throttleGate = new ManualResetEvent(true);
		private long bytesThisInterval;
		private long peakBytes;
		private long targetLimit;
		private bool rampEnabled;
		private DateTime lastBelowThreshold = DateTime.Now;

		private bool credentialsPromptShown;
		private bool initialRefreshDone;

		// Items the other layout modes hide (SetupLayout); this version of the designer has none of
		// them, so they stand alone and hiding them changes nothing on the form.
		private readonly ToolStripSeparator openSeparator = new ToolStripSeparator();
		private readonly ToolStripMenuItem recentMenuItem = new ToolStripMenuItem();
		private readonly ToolStripMenuItem toolsMenu = new ToolStripMenuItem();
		private readonly ToolStripSeparator toolsSeparator = new ToolStripSeparator();
		private readonly ToolStrip mainToolStrip = new ToolStrip();

		// Names another version gives the same controls and values.
		private ToolStripMenuItem kbMenuItem { get { return unitMenuItem1; } }
		private ToolStripMenuItem mbMenuItem { get { return unitMenuItem2; } }
		private ToolStripMenuItem bitsMenuItem { get { return unitMenuItem3; } }
		private SpeedUpdateHandler speedUpdatedHandler { get { return speedUpdated; } }
		private DockingSequences.BindingSource contentItems { get { return childComponents; } set { childComponents = value; } }
		private SampleBuffer downloadSpeedAverage { get { return downloadSamples; } }
		private SampleBuffer networkSpeedAverage { get { return uploadSamples; } }
		private SampleBuffer efficiencyAverage { get { return shortSamples; } }
		private double currentSpeed { get { return downloadRate; } set { downloadRate = value; } }
		private double overallSpeed { get { return uploadRate; } set { uploadRate = value; } }
		private ToolStripStatusLabel speedLabel { get { return statusLabel1; } }
		private ToolStripStatusLabel overallSpeedLabel { get { return statusLabel3; } }
		private InfoLabel statusLabel { get { return statusInfoLabel; } }
		private Control statusStrip { get { return bottomPanel; } }
		private ActionButton CG4PBW7Ckdo { get { return closeMenuButton; } }

		/// <summary>Status text for the queue list (the download list's status column).</summary>
		public event ScanResult StatusChanged
		{
			add { statusChanged = (ScanResult)Delegate.Combine(statusChanged, value); }
			remove { statusChanged = (ScanResult)Delegate.Remove(statusChanged, value); }
		}

		#region Settings, state and values

		private static Configuration2.AppSettings RTKT0F1y15UaDPHGW1a()
		{
			return Configuration2.AppSettings.Load();
		}

		private void SetGloballyEnabled(bool enabled)
		{
			SetStreamingEnabled(enabled);
		}

		private bool GetStreamingEnabled()
		{
			return IsGloballyEnabled();
		}

		/// <summary>The speed limit in bytes per second; 0 none, -1 unlimited, -2 adaptive.</summary>
		private long StatusCode()
		{
			return statusValue;
		}

		private void SetStatusCode(long limit)
		{
			statusValue = limit;
			if (limit <= 0)
			{
				throttleGate.Set();
			}
		}

		/// <summary>A speed item's name is its limit in megabits; negative names are the modes.</summary>
		private static long ParseStatusCode(string name)
		{
			double limit;
			if (!double.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out limit) && !double.TryParse(name, out limit))
			{
				return 0L;
			}
			return limit > 0.0 ? (long)(limit * 131072) : (long)limit;
		}

		private void ParseProgress(string name)
		{
			double limit;
			if (double.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out limit) || double.TryParse(name, out limit))
			{
				UpdateProgress(limit);
			}
		}

		/// <summary>Remembers the limit chosen last and shows it on the speed graph.</summary>
		private void UpdateProgress(double limit)
		{
			lastProgress = limit;
			isStopped = limit == -2.0;
			if (limitIndicator != null)
			{
				limitIndicator.SetAutoMode(limit == -2.0);
				limitIndicator.SetUnlimited(limit == -1.0);
			}
		}

		private void SetPaused(bool paused)
		{
			isPaused = paused;
			if (!paused && checkTimer != null)
			{
				checkTimer.Change(-1, -1);
				checkTimer = null;
			}
		}

		private void UncheckAllMenuItems()
		{
			if (menuItems == null)
			{
				return;
			}
			foreach (ToolStripItem item in menuItems)
			{
				ToolStripMenuItem menuItem = item as ToolStripMenuItem;
				if (menuItem != null)
				{
					menuItem.Checked = false;
				}
			}
		}

		/// <summary>Checks the speed item whose name is the given limit (the scheduled item for -3).</summary>
		private void CheckMatchingSpeedItem(double limit)
		{
			if (menuItems == null)
			{
				return;
			}
			string current = settings.SpeedLimit;
			foreach (ToolStripItem item in menuItems)
			{
				ToolStripMenuItem menuItem = item as ToolStripMenuItem;
				if (menuItem == null || string.IsNullOrEmpty(menuItem.Name))
				{
					continue;
				}
				double value;
				bool same = menuItem.Name == current
					|| (double.TryParse(menuItem.Name, NumberStyles.Float, CultureInfo.InvariantCulture, out value) && value == limit);
				menuItem.Checked = same;
			}
		}

		private string GetIdleStatusText()
		{
			return IsGloballyEnabled() ? Resources2.ResourceStrings.GetString2(93264) : Resources2.ResourceStrings.GetString2(52476);
		}

		private CultureInfo GetUiCulture()
		{
			return LocalizedStrings.Culture ?? CultureInfo.CurrentUICulture;
		}

		private GuiMode mgMPKv1L0EJ()
		{
			return guiMode;
		}

		/// <summary>The queue's status; 0 is idle (the saved queue restarts only then).</summary>
		private static QueueStatus GetQueueState(DownloadQueue queue)
		{
			return queue.Status;
		}

		private static void StartQueue(DownloadQueue queue)
		{
			queue.ResumeItems();
		}

		private static void HsBVa814sDoOX8T76Um(DownloadQueue queue, DownloadQueue.ItemCountChangedHandler handler)
		{
			queue.ItemCountChanged += handler;
		}

		private static string[] GetHistoryItems(FolderHistory history)
		{
			return history.GetItems();
		}

		private static List<ConfigEntry> GetServerList()
		{
			return ServerPool.GetServers();
		}

		private FolderHistory GetStoredPasswords()
		{
			return rarHistory;
		}

		/// <summary>The machine id sent with the activation request.</summary>
		private string pupwEqEO2D()
		{
			return Environment.MachineName;
		}

		private void LoadNetworkInterfaces()
		{
			adapters.Clear();
			try
			{
				foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
				{
					if (adapter.OperationalStatus == OperationalStatus.Up && adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback)
					{
						adapters.Add(adapter);
					}
				}
			}
			catch (Exception)
			{
			}
			lastUpdateTicks = GetTotalBytesReceived();
		}

		#endregion

		#region Messages

		private void UpdateStatus(string text, BalloonIcon.IconKind icon, bool statusOnly)
		{
			if (InvokeRequired)
			{
				if (IsHandleCreated)
				{
					BeginInvoke(new Action<string, BalloonIcon.IconKind, bool>(UpdateStatus), text, icon, statusOnly);
				}
				return;
			}
			if (string.IsNullOrEmpty(text))
			{
				return;
			}
			lastMessage = text;
			lastUpdateTime = DateTime.Now;
			if (statusChanged != null)
			{
				statusChanged(text);
			}
			if (logBox != null && !logBox.IsDisposed)
			{
				logBox.AppendText(string.Format(Resources2.ResourceStrings.GetString2(93750), DateTime.Now.ToString(CultureInfo.CurrentCulture), text) + Environment.NewLine);
			}
		}

		private void ClearStatus()
		{
			lastMessage = "";
			if (logBox != null)
			{
				logBox.Clear();
			}
		}

		private void LogError(string message)
		{
			UpdateStatus(message, BalloonIcon.IconKind.Error, true);
		}

		public void UpdateInfo(string text)
		{
			UpdateStatus(text, BalloonIcon.IconKind.Info, true);
		}

		private string GetErrorCaption()
		{
			return AppInfo.AppSettings.AppName;
		}

		private string GetWarningCaption()
		{
			return AppInfo.AppSettings.AppName;
		}

		private string GetMessageCaption()
		{
			return AppInfo.AppSettings.AppName;
		}

		private static string GetExceptionMessage(Exception e)
		{
			return e.Message;
		}

		private static string DescribeException(Exception e)
		{
			return e.InnerException != null ? e.Message + Environment.NewLine + e.InnerException.Message : e.Message;
		}

		private void ShowWarning(string caption, string text)
		{
			MessageBox.Show(this, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		private void ShowMessage(string caption, string text)
		{
			MessageBox.Show(this, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(this, text, caption, buttons, icon);
		}

		private DialogResult AskUser(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			return MessageBox.Show(this, text, caption, buttons, icon, defaultButton);
		}

		private static DialogResult ShowDialogWithOwner(Form dialog, IWin32Window owner)
		{
			return dialog.ShowDialog(owner);
		}

		private string GetMissingFileFormat()
		{
			return LocalizedStrings.GetLocalizedText63();
		}

		private string LoadingFolderFormat()
		{
			return Resources2.ResourceStrings.GetString2(95120);
		}

		private string LoadedFilesFormat()
		{
			return Resources2.ResourceStrings.GetString2(95134);
		}

		private string GetAlreadyQueuedText()
		{
			return Resources2.ResourceStrings.GetString2(95150);
		}

		private string GetPlayerBusyText()
		{
			return LocalizedStrings.ResourceText33();
		}

		private string GetProviderInfo()
		{
			return ServerLimits.GetAddress((ServerRegion)settings.Usenet_Region);
		}

		private string GetBrowserCaption()
		{
			return LocalizedStrings.GetBrowserTitle();
		}

		#endregion

		#region Files, folders and processes

		private static bool FileExists(string path)
		{
			return File.Exists(path);
		}

		private static bool PathExists(string path)
		{
			return Directory.Exists(path) || File.Exists(path);
		}

		private static bool FolderIsValid(string path)
		{
			try
			{
				return Directory.Exists(path) || Directory.CreateDirectory(path).Exists;
			}
			catch (Exception)
			{
				return false;
			}
		}

		private static string CombinePaths(string first, string second)
		{
			return Path.Combine(first, second);
		}

		private static string GetFileSuffix(string path)
		{
			return Path.GetExtension(path);
		}

		private static bool SameText(string a, string b)
		{
			return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
		}

		private static bool MatchesText(string a, string b)
		{
			return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
		}

		private static bool IsEmptyText(string text)
		{
			return string.IsNullOrEmpty(text);
		}

		private static string GetArgumentValue(CommandLineArgs args, string name)
		{
			return args.GetOption(name);
		}

		private static string GetInstallPath()
		{
			return NativeLibraryLoader.NativeLibrary.InstallDirectory;
		}

		/// <summary>The first page the built-in browser opens.</summary>
		private static string GetStartupFile()
		{
			return AppInfo.AppSettings.ResourceText;
		}

		private static void SetDataFolder(string folder)
		{
			Bootstrap3.DataFolder = folder;
		}

		private static void StartProcess(string path)
		{
			Process.Start(path);
		}

		/// <summary>Opens a folder in the desktop's file manager; only logged when there is none.</summary>
		private void OpenFolder(string folder)
		{
			if (!Directory.Exists(folder))
			{
				throw new DirectoryNotFoundException(folder);
			}
			try
			{
				Process.Start(new ProcessStartInfo(Environment.OSVersion.Platform == PlatformID.Unix ? "xdg-open" : "explorer.exe", "\"" + folder + "\"") { UseShellExecute = false });
			}
			catch (Win32Exception)
			{
				UpdateStatus(folder, BalloonIcon.IconKind.Info, true);
			}
		}

		private void RememberFolder(string folder)
		{
			settings.Open_File_Folder = folder;
		}

		private string ResolveFolder(string folder)
		{
			if (Path.IsPathRooted(folder))
			{
				return folder;
			}
			return Path.Combine(settings.DL_Folder, folder);
		}

		/// <summary>The downloaded file itself, or the file of that name in the download folder.</summary>
		private string ResolvePlayablePath(string path, string name, string fallback)
		{
			if (File.Exists(path))
			{
				return path;
			}
			if (!string.IsNullOrEmpty(name))
			{
				string inFolder = Path.Combine(settings.DL_Folder, name);
				if (File.Exists(inFolder))
				{
					return inFolder;
				}
			}
			return File.Exists(fallback) ? fallback : null;
		}

		private bool IsIgnoredFile(string path)
		{
			string name = Path.GetFileName(path);
			return string.IsNullOrEmpty(name) || name.StartsWith(".", StringComparison.Ordinal);
		}

		private static void KillFileWatcher(FileSystemWatcher watcher)
		{
			watcher.EnableRaisingEvents = false;
			watcher.Dispose();
		}

		private static FileShield.FilterHost GetFilterHost()
		{
			return FileShield.FilterHost.GetInstance();
		}

		private static void StartFilter(FileShield.FilterHost host)
		{
			host.ConfigureFilter();
		}

		private static void AddFilterFolder(FileShield.FilterHost host, string folder)
		{
			host.AddProcessRules(folder);
		}

		#endregion

		#region Threads and invocation

		private static bool IsInvokeRequired(Control control)
		{
			return control.InvokeRequired;
		}

		private static object InvokeOnControl(Control control, Delegate method, object[] args)
		{
			return control.Invoke(method, args);
		}

		private object khdaAJhPiAD4J7c2Xbe(Control control, Delegate method)
		{
			return control.Invoke(method);
		}

		private static object RunOnHost(Control control, Delegate method, object[] args)
		{
			return control.Invoke(method, args);
		}

		/// <summary>Holds the downloads while a prompt waits for the user (a password), or lets them go on.</summary>
		private void PauseQueue(bool pause, bool allJobs)
		{
			if (pause)
			{
				downloader.PauseDownloads();
			}
			else if (allJobs)
			{
				downloader.StartAll();
			}
		}

		private bool IsBusy()
		{
			return isBusy || (scanThread != null && scanThread.IsAlive);
		}

		private static void BringToForeground(IntPtr handle)
		{
			Control control = Control.FromHandle(handle);
			if (control != null)
			{
				control.BringToFront();
				Form form = control as Form;
				if (form != null)
				{
					form.Activate();
				}
			}
		}

		private void ShowWindowFront()
		{
			Show();
			BringToFront();
			Activate();
		}

		private FormWindowState GetRestoreWindowState()
		{
			return lastWindowState == FormWindowState.Minimized ? FormWindowState.Normal : lastWindowState;
		}

		internal FormWindowState GetFormState()
		{
			return GetRestoreWindowState();
		}

		private bool IsHiddenInTray()
		{
			return !Visible && monitor != null;
		}

		private static void SetVisible(Control control, bool visible)
		{
			control.Visible = visible;
		}

		private static void SetVisible(ToolStripItem item, bool visible)
		{
			item.Visible = visible;
		}

		private static void SetChecked(ToolStripMenuItem item, bool value)
		{
			item.Checked = value;
		}

		private static void SetMenuChecked(ToolStripMenuItem item, bool value)
		{
			item.Checked = value;
		}

		private static void ClickMenuItem(ToolStripItem item)
		{
			item.PerformClick();
		}

		private static bool IsHotKeyCombo(KeyEventArgs e)
		{
			return !e.Alt && !e.Shift;
		}

		private static bool IsExtendedCombo(KeyEventArgs e)
		{
			return e.Shift;
		}

		#endregion

		#region Events of other parts

		private static void AddLoadHandler(ImagePreviewBox box, LoadHandler handler)
		{
			box.DimensionsChanged += handler;
		}

		private static void AddProgressHandler(ImagePreviewBox box, ProgressHandler handler)
		{
			box.ProgressChanged += handler;
		}

		private static void AddCredentialsHandler(ImagePreviewBox box, EventHandler handler)
		{
			box.CredentialsRequired += handler;
		}

		private static void AddInfoRequestedHandler(MPlayer.Preferences.Preferences preferences, EventHandler handler)
		{
			preferences.InfoRequested += handler;
		}

		private static void AddProgressHandler(DownloadManager2 manager, DownloadManager2.ProgressHandler handler)
		{
			manager.PlayRequested += handler;
		}

		private static void AddErrorHandler(DownloadManager2 manager, DownloadManager2.ErrorHandler handler)
		{
			manager.MessageShown += handler;
		}

		private static void AddTrackChangedHandler(DownloadManager2.TrackChangedHandler handler)
		{
			DownloadManager2.StreamRequested += handler;
		}

		private static void AddPositionChangedHandler(DownloadManager2 manager, DownloadManager2.PositionChangedHandler handler)
		{
			manager.DescriptionChanged += handler;
		}

		private static void AddRefreshHandler(BrowserPage owner, EventHandler handler)
		{
			owner.RefreshRequested += handler;
		}

		private static void SetPeriodicCheck(SelfUpdate.UpdateChecker checker, bool enabled)
		{
			checker.Enabled = enabled;
		}

		private static void PeriodicUpdateChecker(SelfUpdate.UpdateChecker checker, bool enabled)
		{
			checker.Enabled = enabled;
		}

		private static string GetChannelName(DataReceivedArgs e)
		{
			return e.ChannelName;
		}

		#endregion

		#region Player

		/// <summary>Opens a file in the in-process engine and plays it (the playlist worker calls this).</summary>
		public void OpenDownload(string path, int rate, bool cached)
		{
			if (ActiveDrive == null || IsLocked)
			{
				return;
			}
			ActiveDrive.Open(path);
			ActiveDrive.Play();
			isActive = true;
			UpdateTitle(Path.GetFileName(path));
		}

		public void StopPlayback()
		{
			if (ActiveDrive != null)
			{
				ActiveDrive.Stop();
			}
			if (playbackControl != null)
			{
				playbackControl.Shutdown();
			}
			isActive = false;
		}

		public void SetMode(MirrorSettings value)
		{
			mode = value;
			if (player != null)
			{
				player.SetMode(value);
			}
			defaultModeItem.Checked = value != MirrorSettings.External;
			alternateModeItem.Checked = value == MirrorSettings.External;
		}

		private void ActivatePlayer(bool toFront)
		{
			ShowPlayer(FileKind.Video);
			if (player != null && player.GetPlaybackState() == PlaybackState.Stopped && player.GetItemCount() > 0)
			{
				player.PlayCurrent(true);
			}
			if (toFront)
			{
				ShowWindowFront();
			}
		}

		private static PlaylistItem GetCurrentItem(PlaylistManager manager)
		{
			return manager == null ? null : manager.GetCurrentItem();
		}

		private static int GetPlayingCount(PlaylistManager manager)
		{
			return manager.GetPlaybackState() == PlaybackState.Stopped ? 0 : 1;
		}

		private static void ResetPlayer(PlaylistManager manager)
		{
			manager.Clear2();
		}

		private static long GetDrivePosition(Core2.DriveSource drive)
		{
			return drive.Time;
		}

		/// <summary>The window the media engine draws into.</summary>
		private IntPtr FindPlayerWindow(Control owner)
		{
			return browserControl != null && browserControl.IsHandleCreated ? browserControl.Handle : owner.Handle;
		}

		private void OpenFileInPlayer(string path)
		{
			QueueFile(path, true, true, AddOptions.Append);
		}

		private void LoadSelectedFile()
		{
			if (InvokeRequired)
			{
				if (IsHandleCreated)
				{
					BeginInvoke(new PlaylistManager.SimpleHandler(LoadSelectedFile));
				}
				return;
			}
			PlaylistItem item = player.GetCurrentItem();
			if (item != null)
			{
				UpdateTitle(Path.GetFileName(item.Path));
				ShowPlayer(item.Kind);
			}
			EnableControls(true);
			RefreshCoverImage();
		}

		private void UpdateDisplay()
		{
			if (InvokeRequired)
			{
				BeginInvoke(new PlaylistManager.StateChangedHandler(UpdateDisplay));
				return;
			}
			bool playing = player != null && player.GetPlaybackState() == PlaybackState.Playing;
			statusIcon.Checked = playing;
			playlistButton.Enabled = player != null && player.GetItemCount() > 0;
		}

		private void OnFileStateChanged(object sender, FileEventArgs e)
		{
			// the engine's and the player's messages (their error events) go to the status line and the log
			ShowStatus(e.Message, e.Icon);
			RefreshCoverImage();
		}

		private void RefreshCoverImage()
		{
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(RefreshCoverImage));
				return;
			}
			if (player == null)
			{
				return;
			}
			PlaylistItem item = player.GetCurrentItem();
			openButton.Enabled = item != null && item.GetTrackInfo() != null;
		}

		private void RefreshState2()
		{
			progressBar.Value = 0;
			progressBar.SetSecondaryValue(-1);
			statusIcon.Checked = false;
		}

		private void RefreshContentCallback()
		{
			if (player != null)
			{
				player.SetPollInterval(0);
			}
		}

		private void EnableControls(bool enabled)
		{
			refreshButton.Enabled = enabled;
			statusIcon.Enabled = enabled;
			toggleButton.Enabled = enabled;
			nextButton.Enabled = enabled;
			progressBar.Enabled = enabled;
		}

		private void SetDefaultAlbumArt(Image image)
		{
			browserControl.BackgroundImage = image;
			browserControl.BackgroundImageLayout = ImageLayout.Center;
		}

		private static Image CreateDefaultAlbumArt()
		{
			return MPlayer.Properties.Resources.About;
		}

		private static void ForwardMouseEvent(ImageViewer.ZoomPanel target, object sender, MouseEventArgs e)
		{
			target.OnMouseMoveCursor(sender, e);
		}

		private void ToggleFullScreen(bool restore)
		{
			if (restore || FormBorderStyle == FormBorderStyle.None)
			{
				FormBorderStyle = FormBorderStyle.Sizable;
				WindowState = lastWindowState == FormWindowState.Maximized ? FormWindowState.Maximized : FormWindowState.Normal;
				menuStrip.Visible = true;
				layoutMenuItem.Checked = false;
			}
			else
			{
				lastWindowState = WindowState;
				menuStrip.Visible = false;
				FormBorderStyle = FormBorderStyle.None;
				WindowState = FormWindowState.Maximized;
				layoutMenuItem.Checked = true;
			}
		}

		private void ToggleCompactMode(bool restore)
		{
			bool compact = !restore && !resetViewMenuItem.Checked;
			resetViewMenuItem.Checked = compact;
			menuStrip.Visible = !compact;
			bottomPanel.Visible = !compact;
		}

		/// <summary>Full screen and compact mode of the player (tray restore asks for the normal form).</summary>
		internal void SetResolution(bool restore)
		{
			if (restore && FormBorderStyle == FormBorderStyle.None)
			{
				ToggleFullScreen(true);
			}
		}

		private void SetMenuOpen(bool open)
		{
			if (open)
			{
				ToggleFullScreen(false);
			}
			else
			{
				ToggleFullScreen(FormBorderStyle == FormBorderStyle.None);
			}
		}

		private void SetPanelExpanded(bool expanded)
		{
			ToggleCompactMode(expanded);
		}

		internal void ShowContextMenu()
		{
			RestoreWindow();
		}

		private void ShowPlaylistPane(bool show)
		{
			imageMenuItem.Checked = show;
		}

		#endregion
	}
}
