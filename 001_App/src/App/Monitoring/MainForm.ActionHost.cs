/*
 * Implements the callbacks the main window exposes to its menu, player and action components.
 * These callbacks post work onto the UI thread, gate download settings behind an activation check,
 * slide a status panel in and out on a timer, and route dropped or requested paths to the player.
 * Several methods check InvokeRequired and re-post themselves with BeginInvoke before touching
 * controls. Folders contacts the activation service until activationChecked is set, then returns
 * download settings and, on its first successful call, may start ProcessDownloadQueue.
 */
using System;
using Resources2;
using System.Windows.Forms;
using CbFlt3Net;
using System.Management;
using System.IO;
using Microsoft.Win32;
using System.Threading;
using System.Drawing;
using BrowserLoadEvents;
using App.Player.Contracts;
using ImageButtons;
using MenuHosts;
using DockingWorkspace;
using NzbPlayerInterfaces;
using SizeModels;
using ImagePreview.Controls;
using PlaylistControls;
using Catalog;
using Resources;
using WindowModes;
using MPlayer.com.norrinia.activation;
using System.Net;
using System.Runtime.CompilerServices;

namespace App.Monitoring
{
	public partial class MainForm : System.Windows.Forms.Form, IMenuHost, IPlayerHost, IActionHost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RefreshState()
		{
			// Off the UI thread the method queues itself asynchronously and returns, so
			// ReattachNextPage only runs on the form's own thread.
			if (base.InvokeRequired)
			{
				this.BeginInvoke(new MethodInvoker(this.RefreshState));
				return;
			}
			this.ReattachNextPage(true);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ProcessDownloadQueue()
		{
			bool flag = base.InvokeRequired;
			if (flag)
			{
				this.BeginInvoke(new MethodInvoker(this.ProcessDownloadQueue));
			}
			else
			{
				// The queue call runs first; the status bar and progress display are refreshed
				// after it.
				this.downloadQueue.sqmHvarjJ5Y();
				this.RefreshStatusBar();
				this.RefreshProgressDisplay();
				bool attached = this.IsPreviousPageAttached();
				if (attached)
				{
					// Looks up the queue entry for currentItem and stores currentItem on it, only
					// while the previous page is attached.
					this.downloadQueue.ME8qpiGvgGx(this.currentItem).ibl0q4RO8w4 = this.currentItem;
				}
				this.uxRAa6oS0i2AJD70gxE(this.downloadQueue);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CheckServerConfig()
		{
			// Server configuration is handled by opening the preferences window.
			this.ShowPreferences();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Folders(out string folder, out bool alwaysAsk, out bool autoRepair, out bool autoExtract, out bool deletePars, out bool deleteRars, out bool extraOption1, out bool extraOption2)
		{
			// The service is contacted only while activationChecked is false; once it is set,
			// later calls go straight to copying settings.
			bool flag = !this.activationChecked;
			if (flag)
			{
				try
				{
					MPlayer.com.norrinia.activation.activation activation = new MPlayer.com.norrinia.activation.activation();
					// Sends the stored Usenet user and password, the value from pupwEqEO2D and the
					// assembly version; the reply string picks the branch below.
					string text = activation.zWSqrXern0(this.settings.Usenet_BTUser, this.settings.Usenet_BTPwd, this.pupwEqEO2D(), AppInfo.AppSettings.get_AssemblyVersion().ToString());
					string text2 = text;
					// A null reply, or any reply other than "0" or "1", sets activationChecked.
					// The replies "0" and "1" show an error and throw, leaving the flag false so
					// the next call asks again.
					if (text2 != null)
					{
						if (!(text2 == "0"))
						{
							if (!(text2 == "1"))
							{
								this.activationChecked = true;
							}
							else
							{
								text = "NorriNia has not been registered";
								MessageBox.Show(text, "Error Registration", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								// The handler is posted rather than called, so it runs after this
								// method has already thrown.
								this.BeginInvoke(new EventHandler(this.uVAPk4Qup2D), new object[]
								{
									this,
									new EventArgs()
								});
								throw new Exception(text);
							}
						}
						else
						{
							text = "Your activation code is no longer valid. Please contact sales[at]norrinia.com for a new code, and also check your spam folder if you haven't received the email!";
							MessageBox.Show(text, "Error Registration", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							// Calls CreatePage with the "Activation code" caption before throwing.
							this.CreatePage(null, null, null, "Activation code", true, null);
							throw new Exception(text);
						}
					}
					else
					{
						this.activationChecked = true;
					}
				}
				catch (WebException ex)
				{
					// Name-resolution, connect and timeout failures replace the raw message with a
					// proxy hint; other statuses keep the exception's own text.
					string text3 = ex.Message;
					WebExceptionStatus status = ex.Status;
					switch (status)
					{
					case WebExceptionStatus.NameResolutionFailure:
					case WebExceptionStatus.ConnectFailure:
					case WebExceptionStatus.Timeout:
						text3 = "Service not available ! Check the proxy settings of your internet browser (Microsoft Internet Explorer recommended).";
						break;
					}
					this.RefreshProgressDisplay();
					this.InvalidatePage(this.currentPage, true);
					throw new Exception("Registration Error !\n" + text3);
				}
				catch (Exception ex2)
				{
					// This also catches the exceptions thrown above for replies "0" and "1". Every
					// failure in the try therefore leaves with a message prefixed "Registration
					// Error !".
					this.RefreshProgressDisplay();
					this.InvalidatePage(this.currentPage, true);
					throw new Exception("Registration Error !\n" + ex2.Message);
				}
			}
			// Reached only when activation was already checked or has just succeeded, since every
			// failure path above throws.
			folder = this.settings.DL_Folder;
			alwaysAsk = this.settings.DL_Folder_Always_Ask;
			autoExtract = this.settings.DL_AutoExtract;
			autoRepair = this.settings.DL_AutoRepair;
			deleteRars = this.settings.DL_Delete_Rars;
			deletePars = this.settings.DL_Delete_Pars;
			// The last two outputs are fixed values, not read from settings.
			extraOption1 = true;
			extraOption2 = false;
			// folderPromptShown makes this block run once per form instance. The first successful
			// call processes the queue unless the previous page is attached.
			bool folderPromptShown = this.folderPromptShown;
			if (!folderPromptShown)
			{
				this.folderPromptShown = true;
				bool flag2 = !this.IsPreviousPageAttached();
				if (flag2)
				{
					this.ProcessDownloadQueue();
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HideStatusPanel()
		{
			// Passing -1 for both due time and period disables the System.Threading.Timer before
			// the panel is animated.
			this.hideTimer.Change(-1, -1);
			// Same call and resource key as ShowStatusPanel, but with 0 and 500 where that method
			// passes 124 and 100.
			TrackedEntity.oLL13u222mw(this.dockPanel, ResourceStrings.GetString2(97188), (object)0, new KCH68IZ8tOyDtcvd3vr(500));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void StopHideTimer(object sender, EventArgs e)
		{
			this.hideTimer.Change(-1, -1);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void StartHideTimer(object sender, EventArgs e)
		{
			// One shot 3000 ms from now, because a period of -1 never repeats. Calling this again
			// restarts the countdown, and StopHideTimer cancels it.
			this.hideTimer.Change(3000, -1);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowStatusPanel(object sender, EventArgs e)
		{
			TrackedEntity.oLL13u222mw(this.dockPanel, ResourceStrings.GetString2(97188), (object)124, new KCH68IZ8tOyDtcvd3vr(100));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HideStatusCallback(object state)
		{
			this.HideStatusPanel();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnStatusHideRequested(object sender, EventArgs e)
		{
			this.HideStatusPanel();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateScrollButtons(object sender, EventArgs e)
		{
			// Each button is visible only while its left edge lies beyond the right edge of
			// contentPanel's bounds.
			this.CG4PBW7Ckdo.Visible = (this.CG4PBW7Ckdo.Left > this.contentPanel.Bounds.Right);
			this.scrollLeftButton.Visible = (this.scrollLeftButton.Left > this.contentPanel.Bounds.Right);
			this.overflowButton.Visible = (this.overflowButton.Left > this.contentPanel.Bounds.Right);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnQueueItemChanged(object sender, DimensionsChangedArgs e)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnQueueUpdated(object sender, WCqYmxLjuepdfXvk6ae e)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFileSelected(object sender, ImagePreviewBox.MfRcwILTvJ8ZY9HrvYF e)
		{
			this.PlayFile(e.E3JtXi3dKY);
		}
		public global::Playlist.PlaylistManager Playlist
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.player;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OpenURL(string url)
		{
			this.QueueFile(url);
			this.BindPage(this.playerPage);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowPlayer(FileKind kind)
		{
			// Audio binds audioPanelHost; every other FileKind binds anchorControl.
			bool flag = kind == FileKind.Audio;
			if (flag)
			{
				this.BindPage(this.audioPanelHost);
			}
			else
			{
				this.BindPage(this.anchorControl);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnScrollLeftClick(object sender, MouseEventArgs e)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnScrollRightClick(object sender, MouseEventArgs e)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void NZBDownloadDeleting(JobDispatcher nzbitem)
		{
			if (this.Playlist != null)
			{
				this.Playlist.E1UP96ztFtA(nzbitem);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void NZBDOwnloadDeleted(JobDispatcher nzbItem)
		{
			// The playlist is told first through NZBDownloadDeleting, then nzbPlayer, and only
			// then is the entry removed from downloadPanel.
			this.NZBDownloadDeleting(nzbItem);
			this.nzbPlayer.PbNPdYi7HPP(nzbItem);
			this.downloadPanel.RemoveEntry(nzbItem);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PlayNZB(JobDispatcher nzbitem)
		{
			this.nzbPlayer.xE4PdBfBdZE(nzbitem);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void StopPlayBackNZB(JobDispatcher nzbitem)
		{
			bool flag = this.Playlist != null;
			if (flag)
			{
				this.Playlist.CleanupFiles(nzbitem);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public GuiMode GetGuiMode()
		{
			return this.mgMPKv1L0EJ();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void QueueProcessingComplete()
		{
			bool flag = base.InvokeRequired;
			if (flag)
			{
				// Off the UI thread the call is handed to khdaAJhPiAD4J7c2Xbe with a delegate back
				// to this method.
				this.khdaAJhPiAD4J7c2Xbe(this, new MethodInvoker(this.QueueProcessingComplete));
			}
			else
			{
				// Any exception from the prompt or the shutdown call is swallowed, and
				// DL_ShutdownPC may already have been cleared by then.
				try
				{
					bool dl_ShutdownPC = this.settings.DL_ShutdownPC;
					if (dl_ShutdownPC)
					{
						// The setting is cleared before asking, so a later completion prompts
						// again only if the option is switched back on.
						this.settings.DL_ShutdownPC = false;
						DialogService dialogService = new DialogService();
						dialogService.SMu1ZWcmykC = LocalizedStrings.ResourceText192();
						dialogService.Timeout = 60;
						dialogService.tGV15j4PS6x = MessageBoxButtons.OKCancel;
						dialogService.zuS1ZGOywY3 = LocalizedStrings.ResourceText54();
						dialogService.QwU1ZmtrQVg = false;
						// In an OKCancel box Button2 is Cancel, so pressing Enter does not confirm
						// the shutdown.
						dialogService.HdR1Z8jg1J1 = MessageBoxDefaultButton.Button2;
						dialogService.Icon = MessageBoxIcon.Asterisk;
						System.Windows.Forms.DialogResult dialogResult = dialogService.X9P1mmrVoSl(this);
						// Proceeds on OK, or when QwU1ZmtrQVg, set to false before showing, is
						// true after the dialog returns.
						bool flag2 = dialogResult == System.Windows.Forms.DialogResult.OK || dialogService.QwU1ZmtrQVg;
						if (flag2)
						{
							UgwGLisdiwafdiOf5f1.ScLsHWWiGad(f2sIbYsLAAXNp7yX7Gl.Shutdown, true);
						}
					}
				}
				catch (Exception)
				{
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PlayFile(string path)
		{
			// Directories are scanned as a tree. Any other path, including one that does not
			// exist, is queued as a file.
			bool flag = Directory.Exists(path);
			if (flag)
			{
				this.ScanDirectoryTree(path);
			}
			else
			{
				this.QueueFile(path, true, false, AddOptions.None);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFileDragEnter(object sender, DragEventArgs e)
		{
			// Only file-drop data whose allowed effects include Move is accepted; everything else
			// shows no drop effect.
			bool flag = e.Data.GetDataPresent(DataFormats.FileDrop) && (e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move;
			if (flag)
			{
				e.Effect = DragDropEffects.Move;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFileDrop(object sender, DragEventArgs e)
		{
			bool flag = e.Data.GetDataPresent(DataFormats.FileDrop);
			if (flag)
			{
				try
				{
					// Directories go straight to ScanDirectoryTree, while other paths go through
					// PlayFile. An exception stops the remaining entries and is swallowed.
					string[] array = (string[])e.Data.GetData(DataFormats.FileDrop);
					for (int num = 0; num < array.Length; num++)
					{
						string text = array[num];
						bool flag2 = Directory.Exists(text);
						if (!flag2)
						{
							this.PlayFile(text);
						}
						else
						{
							this.ScanDirectoryTree(text);
						}
					}
				}
				catch (Exception)
				{
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CopyToClipboard(string text)
		{
			bool flag = this.InvokeRequired;
			if (flag)
			{
				// The anonymous delegate captures text. Clipboard access needs an STA thread, so
				// off the UI thread the call is posted to the form.
				this.BeginInvoke(new MethodInvoker(delegate
				{
					Clipboard.SetDataObject(text);
				}));
			}
			else
			{
				Clipboard.SetDataObject(text);
			}
		}
	}
}
