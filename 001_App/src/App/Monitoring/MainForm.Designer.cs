using System;
using EngineInstallation;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using App.Player.Contracts;
using ThreadExtensions;
using Resources;
using NewsServers;

namespace App.Monitoring {
    public partial class MainForm : System.Windows.Forms.Form, MenuHosts.IMenuHost, IPlayerHost, NzbPlayerInterfaces.IActionHost {

        #region Setup
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshConnectionState() {
            string text;
            string statusText = string.Empty;

            pendingPath = (string) GetInstallPath();
            if (string.IsNullOrEmpty(pendingPath) || !PathExists(pendingPath)) {
                connectionState = ConnectionState.NotInstalled;
            } else {
                connectionState = CheckVersion(NativeLibraryLoader.NativeLibrary.ReadDefaultInstallDirectory());
            }

            text = "";
            switch (connectionState) {
                case ConnectionState.NeedsUpdate:
                    text = String.Format(LocalizedStrings.UpdateRequiredText(), AppInfo.AppSettings.ProductName, AppInfo.AppSettings.BackupPath);
                    break;
                case ConnectionState.Initialized:
                    break;
                case ConnectionState.Unsupported:
                    text = String.Format(LocalizedStrings.UnsupportedText(), AppInfo.AppSettings.ProductName, AppInfo.AppSettings.ProductName);
                    break;
                case ConnectionState.NotInstalled:
                    text = String.Format(LocalizedStrings.NotInstalledText(), AppInfo.AppSettings.ProductName, AppInfo.AppSettings.BackupPath);
                    break;
                case ConnectionState.Failed:
                    text = String.Format(LocalizedStrings.FailedText(), AppInfo.AppSettings.ProductName, AppInfo.AppSettings.ProductName);
                    break;
            }

            if (!IsEmptyText(text)) {
                global::Text.Scanning.TextScanner parser = new global::Text.Scanning.TextScanner(text);
                parser.ReadUntil(Resources2.ResourceStrings.GetString2(47092), ref statusText);
                ShowStatus(statusText, BalloonIcon.IconKind.Error);
            }

            if (confirmPending && connectionState != ConnectionState.Initialized) {
                Opacity = 100d;
                if (MessageBox.Show(this, text, AppInfo.AppSettings.get_AppName(), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
                    try {
                        string setupPath = (string) CombinePaths(Resources2.ResourceStrings.GetString2(94146), Resources2.ResourceStrings.GetString2(94194));
                        MessageBox.Show(this, LocalizedStrings.ResourceText31(), AppInfo.AppSettings.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        StartProcess(setupPath);
                        ClickMenuItem(settingsMenuItem);
                    } catch (Exception e) {
                        MessageBox.Show(this, String.Format(Resources2.ResourceStrings.GetString2(93484), GetExceptionMessage(e)), AppInfo.AppSettings.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                } else {
                    confirmPending = false;
                }
            }

            modeMenu.Enabled = connectionState == ConnectionState.Initialized;
            driveListMenu.Enabled = connectionState == ConnectionState.Initialized;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void QueueFiles(string[] a, bool showPlayer) {
            if (a == null) {
                return;
            }

            string downloadUrl = null;
            CommandLineArgs args = new CommandLineArgs(a);
            if (args.GetOption(Resources2.ResourceStrings.GetString2(94290)) != null) {
                downloadUrl = (string) GetArgumentValue(args, Resources2.ResourceStrings.GetString2(94290));
            }

            bool handled = false;
            if (!string.IsNullOrEmpty(downloadUrl)) {
                downloadManager.DownloadTo(downloadUrl, Path.GetTempPath());
                PauseUntil = DateTime.Now.AddSeconds(15d);
                handled = true;
            }

            a = args.GetPaths();
            for (int i = 0; i < a.Length; i++) {
                if (MatchesText(a[i], Resources2.ResourceStrings.GetString2(59544))) {
                    continue;
                }
                if (!FileExists(a[i])) {
                    ShowStatus(String.Format((string) GetMissingFileFormat(), a[i]), BalloonIcon.IconKind.Error);
                    continue;
                }

                QueueFile(a[i], true, false, AddOptions.Manual);
                handled = true;
                if (showPlayer) {
                    ShowPlayer(FileKind.Default);
                }
            }

            if (handled && args.GetOption(Resources2.ResourceStrings.GetString2(94306)) != null) {
                ActivatePlayer(false);
                return;
            }

            if (args.GetOption(Resources2.ResourceStrings.GetString2(94312)) != null) {
                SetVisible(this, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [DoNotObfuscate]
        private void copyData_DataReceived(object sender, DataReceivedArgs e) {
            if ((string) GetChannelName(e) == Resources2.ResourceStrings.GetString2(44814)) {
                this.Invoke(new MethodInvoker(RestoreWindow));
                QueueFiles((string[]) e.GetData(), false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartWorker() {
            ConnectToServer();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EnsureWorkerThread() {
            Thread theThread = new Thread(ConnectToServer);
            ThreadNameExtensions.SetName(theThread, Resources2.ResourceStrings.GetString2(94318));
            theThread.Start();
        }

        /// <summary>
        /// Method to reconnect to Usenet with the current server settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ConnectToServer() {
            long downloadedBytes;
            ConfigEntry item;
            lock (syncLock) {
                try {
                    if (settings.Usenet_BTConn < 1 || settings.Usenet_BTConn > 30) {
                        settings.Usenet_BTConn = 10;
                    }

                    item = ServerPool.GetServers()[0];
                    downloadedBytes = Interlocked.Read(ref item.DownloadedBytes);
                    item.Disconnect();

                    ServerPool.GetServers()[0] = new ConfigEntry(ServerLimits.GetAddress((ServerRegion) settings.Usenet_Region), ServerLimits.GetMaxConnections((ServerRegion) settings.Usenet_Region), settings.Usenet_BTPort, true, settings.Usenet_BTUser, settings.Usenet_BTPwd, settings.Usenet_BTConn, 
settings.Usenet_BTSSL, true, 0, Resources2.ResourceStrings.GetString2(404), downloadedBytes, true);
                    ShowStatus("", BalloonIcon.IconKind.NoChange);
                } catch (Exception e) {
                    MessageBox.Show(e.Message, AppInfo.AppSettings.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReloadSettings() {
        	ApplySettings(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplySettings(bool saveOnly) {
        	RegistryKey regkey;
            ConfigEntry server;

            if (settings.main_MRU_Files == null) {
                settings.main_MRU_Files = fileHistory.GetItems();
            }
            if (settings.main_MRU_NZBs == null) {
                settings.main_MRU_NZBs = (string[]) GetHistoryItems(nzbHistory);
            }
            if (settings.main_MRU_Folders == null) {
                settings.main_MRU_Folders = (string[]) GetHistoryItems(folderHistory);
            }
            if (settings.main_MRU_RARP == null || !settings.mainStorePwds) {
                settings.main_MRU_RARP = (string[]) GetHistoryItems(rarHistory);
            }

            settings.DL_ShutdownPC = false;
            try {
                settings.Usenet_BTDlBytes = Interlocked.Read(ref ServerPool.GetServers()[0].DownloadedBytes);
            } catch {
            }

            regkey = Registry.CurrentUser.CreateSubKey(Resources2.ResourceStrings.GetString2(94368));
            SettingsStore.Save(settings, regkey);
            if (saveOnly) {
                return;
            }

            server = ((List<ConfigEntry>) GetServerList())[0];
            if (server == null) {
                activationChecked = false;
                ShowPreferences();
            } else if (server.Address != settings.Usenet_Addr
                || server.GetPort() != settings.Usenet_Port
                || server.GetUserName() != settings.Usenet_BTUser
                || server.GetPassword() != settings.Usenet_BTPwd
                || server.GetUseSsl() != settings.Usenet_SSL
                || server.GetConnections() != settings.Usenet_Conn) {
                activationChecked = false;

                ShowStatus(LocalizedStrings.ResourceText23(), BalloonIcon.IconKind.NoChange);
                EnsureWorkerThread();
            }

            if (settings.DL_Watch_Folder_Enabled) {
                if (DownloadWatcher == null || DownloadWatcher.Path != settings.DL_Watch_Folder) {
                    StartFolderWatch();
                }
            } else if (DownloadWatcher != null) {
                KillFileWatcher(DownloadWatcher);
                DownloadWatcher = null;
            }

            if (refreshTimer != null) {
                refreshTimer.Change(0, AppInfo.AppSettings.BufferSize);
            }
            PeriodicUpdateChecker(updateChecker, settings.Gen_PeriodicUpdateCheck);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowStatus(string text, BalloonIcon.IconKind icon) {
            UpdateStatus(text, icon, false);
        }
        #endregion
    }
}
