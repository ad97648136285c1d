/*
 * Startup and UI-state code for the main form: Initialize sets up the copy-data receiver and the
 * recent-item lists, makes sure the download and temp folders exist, starts the file filter on the
 * temp folder, and then subscribes to download-manager and update-checker events. Its folder step
 * must run before the filter step, because EnsureTempFolder reads the DL_TEMP_Folder value that
 * EnsureFolders may have just filled in. The handlers for session, title and control changes all
 * move themselves onto the UI thread before touching controls or the player window. CheckVersion
 * compares a dotted version string against two stored versions, using ParseVersionPart to turn
 * each segment into a number.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using App.Player.Contracts;
using Playback.Time;
using Playlist;
using Resources;
using Win32Interop;

namespace App.Monitoring
{
  public partial class MainForm: Form, MenuHosts.IMenuHost, IPlayerHost, NzbPlayerInterfaces.IActionHost
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void HandleSessionEvent(object a, TimeAccessor b)
    {
      // Nothing is sent to the player while ActiveDrive.qkusFF2XwUO is true.
      if (ActiveDrive.qkusFF2XwUO)
        return;
      if (this.InvokeRequired)
      {
        // BeginInvoke queues the call on the UI thread and returns at once, so the raising thread
        // never waits on the form.
        this.BeginInvoke(new EventHandler<TimeAccessor>(HandleSessionEvent), a, b);
        return;
      }
      try
      {
        // Once a player window handle is known, both messages are sent to it. Without one, the
        // window is looked up first and only a single message built from the event's time ticks is
        // sent.
        if (playerHandle != IntPtr.Zero)
        {
          // Convert.ToUInt32 throws on negative or oversized values. The empty catch below
          // discards that, so the event simply ends.
          NativeMethods.SendMessageA(playerHandle, 2024, Convert.ToUInt32(GetDrivePosition(ActiveDrive) / 1000L), 1);
          NativeMethods.SendMessageA(playerHandle, 2024, Convert.ToUInt32(ActiveDrive.EClsqbMZKh3() * 1000f), 0);
          PlaylistItems.PlaylistItem item = (PlaylistItems.PlaylistItem)GetCurrentItem(Playlist);
          // A value of -1 on the current item means qEVP9FlOjjE is unset, so it is filled once
          // from the drive and later events leave it alone.
          if (item != null && item.qEVP9FlOjjE == -1L)
            item.qEVP9FlOjjE = ActiveDrive.qfdsqq2iJWu();
        }
        else
        {
          playerHandle = FindPlayerWindow(this);
          NativeMethods.SendMessageA(playerHandle, 2024, Convert.ToUInt32(b.TimeTicks() / 1000000L), 1);
        }
        // App_Crash is a one-shot flag. It is cleared before dH7PoOfjLQP runs, so the call happens
        // on one event only.
        if (settings.App_Crash)
        {
          settings.App_Crash = false;
          settings.dH7PoOfjLQP(Resources2.ResourceStrings.GetString2(93728));
        }
      }
      catch (Exception)
      {
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdateTitle(string a)
    {
      if (IsLocked)
        return;
      // Unlike HandleSessionEvent, this marshals with Invoke, so a background caller blocks until
      // the title has been set.
      if (!this.InvokeRequired)
      {
        // An empty or null title shows only the app name. Otherwise the app name and the text are
        // combined through the format resource, and the form caption and titleBar are kept
        // identical.
        if (string.IsNullOrEmpty(a))
          this.Text = titleBar.Text = AppInfo.AppSettings.get_AppName();
        else
          this.Text = titleBar.Text = string.Format(Resources2.ResourceStrings.GetString2(93750), AppInfo.AppSettings.get_AppName(), a);
      }
      else
        this.Invoke(new Action<string>(UpdateTitle), new object[] { a });
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void RefreshControls() 
    {
      if (!this.InvokeRequired)
      {
        playlistButton.Enabled = player.GetItemCount() > 0;
        // When nothing is playing, the open button, title, progress display and state are reset.
        // Progress is given a fresh, empty PlaylistItem.
        if (GetPlayingCount(player) == 0)
        {
          openButton.ei0upz7izJ(false);
          UpdateTitle("");
          UpdateProgress(new PlaylistItems.PlaylistItem());
          RefreshState2();
        }
      }
      else
        this.Invoke(new PlaylistManager.StoppedHandler(RefreshControls));
    }
    #region"Setup"

    [MethodImpl(MethodImplOptions.NoInlining)]
    [DoNotObfuscate]
    private void Initialize()
    {
      copyDataReceiver = new InstanceMessaging.CopyDataReceiver();
      // Reading this.Handle creates the window handle if it does not exist yet, so the receiver
      // can be attached during startup.
      copyDataReceiver.AssignHandle(this.Handle); 
      copyDataReceiver.Ir6s4W5RoL().QOe0aha8JQ(Resources2.ResourceStrings.GetString2(44814));
      copyDataReceiver.E6t0s2Yo1n += copyData_DataReceived;

      //store MRU lists
      nzbHistory = new RecentLists.FolderHistory(settings.main_MRU_NZBs, 10);
      fileHistory = new RecentLists.FolderHistory(settings.main_MRU_Files, 10);
      folderHistory = new RecentLists.FolderHistory(settings.main_MRU_Folders, 10);
      if (settings.mainStorePwds)
      { 
        // Saved RAR entries are loaded only when storing passwords is enabled. Otherwise the list
        // starts empty, with the same capacity of 50.
        rarHistory = new RecentLists.FolderHistory(settings.main_MRU_RARP, 50);
      }
      else rarHistory = new RecentLists.FolderHistory(new string[] { }, 50);
      SetMenuChecked(alertToggleItem, settings.vBBPot6M8n3);
      autoCheckMenuItem.Checked = settings.fnlPoUVGfNF;

      //window handle to post messages back to
      MainWindowHandle = this.Handle;
      // These steps run in order. If EnsureFolders returns early, DL_TEMP_Folder may still be
      // empty or invalid when EnsureTempFolder reads it.
      EnsureFolders();
      EnsureTempFolder();
      CompleteStartup();
      InitializeLayout();
      SetDefaultAlbumArt(CreateDefaultAlbumArt());
      SubscribePlaybackEvents();
      SubscribeUpdateEvents();
      OnReservedHook();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void SubscribePlaybackEvents()
    {
      downloadManager.LmWFkTe93K += new DownloadEngine.DownloadManager2.PlaybackStateHandler(OnItemMenuOpening);
      AddProgressHandler(downloadManager, new DownloadEngine.DownloadManager2.ProgressHandler(OnPlayRequested));
      AddErrorHandler(downloadManager, new DownloadEngine.DownloadManager2.ErrorHandler(OnFileStateChanged));
      AddTrackChangedHandler(new DownloadEngine.DownloadManager2.TrackChangedHandler(ApplyConnection));
      AddPositionChangedHandler(downloadManager, new DownloadEngine.DownloadManager2.PositionChangedHandler(SetItemDescription));
      downloadManager.DM2FGZFkrf += new DownloadEngine.DownloadManager2.PlaylistChangedHandler(OpenDatabaseFile);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void SubscribeUpdateEvents()
    {
      updateChecker.UpdateAvailable += OnClosingConfirm;
      updateChecker.UpdateFailed += OnShowAbout2;
      SetPeriodicCheck(updateChecker, settings.Gen_PeriodicUpdateCheck);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void EnsureTempFolder()
    {

      // The cast sits outside the try, so a failing cast is not caught here.
      FileShield.FilterHost filterHost = (FileShield.FilterHost)GetFilterHost();
      try
      {
        // AddFilterFolder errors are already caught inside LoadSettings, so this catch mainly
        // reports StartFilter failures.
        LoadSettings(settings.DL_TEMP_Folder);
        StartFilter(filterHost);
      }
      catch (Exception ef)
      {
        // On any failure the filter is disabled. The balloon shows the message with one resource
        // substring replaced, while the warning dialog shows the message unchanged.
        filterHost.Disabled = true;
        string msg = string.Format(Resources2.ResourceStrings.GetString2(93772), ef.Message);
        ShowStatus(msg.Replace(Resources2.ResourceStrings.GetString2(93936), Resources2.ResourceStrings.GetString2(93948)), BalloonIcon.IconKind.err);
        ShowWarning(GetWarningCaption(), msg);
      }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LoadSettings(string a)
    {
      FileShield.FilterHost filterHost = FileShield.FilterHost.GetInstance();
      try
      {
        AddFilterFolder(filterHost, a);
      }
      catch (Exception ef)
      {
        filterHost.Disabled = true;
        string msg = string.Format(Resources2.ResourceStrings.GetString2(93772), ef.Message);
        ShowStatus(msg.Replace(Resources2.ResourceStrings.GetString2(93936), Resources2.ResourceStrings.GetString2(93948)), BalloonIcon.IconKind.err);
        ShowWarning(GetWarningCaption(), msg);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void EnsureFolders()
    {
      string path;
      path = settings.DL_Folder;
      // The download folder is replaced when it is empty or fails FolderIsValid. The fallback is a
      // subfolder of the user's Personal folder.
      if (string.IsNullOrEmpty(path) || !FolderIsValid(path))
      {
        path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Resources2.ResourceStrings.GetString2(93956));
        if (!Directory.Exists(path))
        {
          try
          {
            Directory.CreateDirectory(path);
          }
          catch (Exception ex)
          {
            MessageBox.Show(ex.Message, string.Format(LocalizedStrings.GetLocalizedText35(), path), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            // Returning here also skips the temp-folder check below.
            return;
          }
        }
        settings.DL_Folder = path;
      }

      string path3;
      //local temp folder
      path3 = settings.DL_TEMP_Folder;
      // The temp folder is checked only for existence, not with FolderIsValid, and falls back to
      // UserDataPath.
      if (string.IsNullOrEmpty(path3) || !Directory.Exists(path3))
      {
        path3 = AppInfo.AppSettings.UserDataPath;
        if (!Directory.Exists(path3))
        {
          try
          {
            Directory.CreateDirectory(path3);
          }
          catch (Exception ex)
          {
            MessageBox.Show(ex.Message, string.Format(LocalizedStrings.GetLocalizedText36(), path3), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
          }
        }
        settings.DL_TEMP_Folder = path3;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void  OnReservedHook()
    {
    }

    //format string (eg version number) into number for comparison
    [MethodImpl(MethodImplOptions.NoInlining)]
    private int ParseVersionPart(string a)
    {
      int max;
      string vs;
      int i;

      if (string.IsNullOrEmpty(a))
        return 0;
      max = a.Length;
      vs = "";
      i = 0;
      // Only the leading run of digits counts. For example, "12rc3" gives 12 and "b4" gives 0.
      while (i < max)
      {
        if (char.IsDigit(Convert.ToChar(a[i])))
        {
          vs += a[i];
          i++;
        }
        else
          break;
      }
      if (string.IsNullOrEmpty(vs))
        return 0;
      // A digit run too long for an int makes Convert.ToInt32 throw OverflowException, which
      // CheckVersion turns into Error.
      return Convert.ToInt32(vs);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private EngineInstallation.ConnectionState CheckVersion(string a)
    {
      EngineInstallation.ConnectionState result = EngineInstallation.ConnectionState.Error;
      try
      {
        int webMajor, webMinor, webBuild, currentMajor, currentMinor, currentBuild, installedMajor, installedMinor, installedBuild;
        // A null string, or one with fewer than three dot-separated parts, throws here or at the
        // index below and ends as Error.
        string[] webParts = a.Split('.');
        webMajor = ParseVersionPart(webParts[0]);
        webMinor = ParseVersionPart(webParts[1]);
        webBuild = ParseVersionPart(webParts[2]);
        string[] currentParts = AppInfo.AppSettings.BackupPath.Split('.');
        currentMajor = ParseVersionPart(currentParts[0]);
        currentMinor = ParseVersionPart(currentParts[1]);
        currentBuild = ParseVersionPart(currentParts[2]);
        string[] installedParts = AppInfo.AppSettings.SourcePath.Split(new char[] { '.' });
        installedMajor = ParseVersionPart(installedParts[0]);
        installedMinor = ParseVersionPart(installedParts[1]);
        installedBuild = ParseVersionPart(installedParts[2]);

        // The final clause uses >= on build, so a web version equal to the current one also counts
        // as Available. For example, web "1.4.2" against current "1.4.2" yields Available, and
        // "1.3.9" yields Current.
        if (webMajor > currentMajor || (webMajor >= currentMajor && webMinor > currentMinor) || (webMajor >= currentMajor && webMinor >= currentMinor && webBuild >= currentBuild))
        {
          result = EngineInstallation.ConnectionState.Available;
          // updateAvailable is set only when the web version is above 2.0.5. For example, "2.0.6"
          // and "2.1.0" set it, while "2.0.5" does not.
          if (webMajor > 2 || (webMajor >= 2 && webMinor > 0 || (webMajor >= 2 && webMinor >= 0 && webBuild > 5)))
            updateAvailable = true;
          // The notice is shown only when the web version is strictly newer than SourcePath and
          // pendingVersionNotice is still set. Clearing the flag limits the balloon to one
          // showing.
          if ((webMajor > installedMajor || (webMajor >= installedMajor && webMinor > installedMinor) || (webMajor >= installedMajor && webMinor >= installedMinor && webBuild > installedBuild)) && pendingVersionNotice)
          {
            pendingVersionNotice = false;
            ShowStatus(Resources2.ResourceStrings.GetString2(93994) + a + Resources2.ResourceStrings.GetString2(94056) + AppInfo.AppSettings.ProductName, BalloonIcon.IconKind.info);
          }
        }
        else
          result = EngineInstallation.ConnectionState.Current;
      }
      catch (EntryPointNotFoundException)
      {
        // An EntryPointNotFoundException maps to Unsupported. Every other exception maps to Error.
        result = EngineInstallation.ConnectionState.Unsupported;
      }
      catch (Exception)
      {
        result = EngineInstallation.ConnectionState.Error;
      }
      return result;
    }

    #endregion

  }
}
