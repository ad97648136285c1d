using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using App.Player.Contracts;
using Catalog;
using Cultures;
using ImagePreview.Controls;
using Playlist;
using Resources;
using EngineChoice;
using EngineInstallation;
using WindowModes;
using SharedUiState;
using PaletteComponents;
using DockingPages;
using ToolkitCollections;
using ImageButtons;
using ItemLookup;
using DownloadManager;
using PlaylistItems;
using Dragging;
using Drawing2;

namespace App.Monitoring
{
	/// <summary>
	/// The handlers InitializeComponent (MainForm.InitializeComponent.cs) wires, the start-up and shut-down of the
	/// window, and the docking helpers of the pages.
	/// </summary>
	public partial class MainForm : Form, MenuHosts.IMenuHost, IPlayerHost, NzbPlayerInterfaces.IActionHost
	{
		#region Start and end

		/// <summary>Engine wiring the constructor's Initialize ends with: the external player and the in-process engine.</summary>
		private void CompleteStartup()
		{
			guiMode = (GuiMode)settings.GuiMode;
			playbackControl = new Engine.EngineProcess(Handle);
			try
			{
				NativeLib = new NativeLibraryLoader.NativeLibrary();
				ActiveDrive = new Core2.DriveSource(NativeLib);
				ActiveDrive.TimeChanged += HandleSessionEvent;
			}
			catch (Exception ex)
			{
				NativeLib = null;
				ActiveDrive = null;
				connectionState = ConnectionState.NotInstalled;
				UpdateStatus(ex.Message, BalloonIcon.IconKind.Warning, true);
			}
		}

		private void OnStartupLoad(object sender, EventArgs e)
		{
			SetupLayout((GuiMode)settings.GuiMode);
			RefreshConnectionState();
			RunStartupTasks();
			if (player != null && ActiveDrive != null)
			{
				ActiveDrive.StateChanged += player.HandleStatusChanged;
			}
			windowShown = true;
		}

		/// <summary>The start-up work that need not hold up the window: the news server and the browser engine.</summary>
		private void BackgroundStartup()
		{
			try
			{
				StartWorker();
				if (GetGuiMode() != GuiMode.PlayerOnly)
				{
					InitializeMediaEngine();
				}
			}
			catch (Exception ex)
			{
				UpdateStatus(ex.Message, BalloonIcon.IconKind.Error, true);
			}
		}

		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			isClosing = true;
			isTerminating = true;
			try
			{
				settings.main_FormWindowState = (int)(WindowState == FormWindowState.Minimized ? FormWindowState.Normal : WindowState);
				if (WindowState == FormWindowState.Normal)
				{
					settings.main_Size = Size;
					settings.main_Location = Location;
				}
				settings.main_PlaylistPane = imageMenuItem.Checked;
				settings.GuiMode = (int)guiMode;
				ApplySettings(true);
			}
			catch (Exception ex)
			{
				LogError(ex.Message);
			}
			IsLocked = true;
		}

		private void OnFormClosed(object sender, FormClosedEventArgs e)
		{
			IsLocked = true;
			cancelRequested = true;
			throttleGate.Set();
			timerGate.Set();
			if (checkTimer != null)
			{
				checkTimer.Dispose();
			}
			if (refreshTimer != null)
			{
				refreshTimer.Dispose();
			}
			if (hideTimer != null)
			{
				hideTimer.Dispose();
			}
			if (DownloadWatcher != null)
			{
				KillFileWatcher(DownloadWatcher);
				DownloadWatcher = null;
			}
			if (copyDataReceiver != null)
			{
				copyDataReceiver.Dispose();
			}
			try
			{
				StopPlayback();
			}
			catch (Exception)
			{
			}
			if (monitor != null)
			{
				monitor.ReleaseResources();
				monitor = null;
			}
		}

		/// <summary>Exit after the update installer was chosen.</summary>
		private void PerformClose()
		{
			Close();
		}

		/// <summary>Help > register: the registration page (after a refused activation too).</summary>
		private void uVAPk4Qup2D(object sender, EventArgs e)
		{
			CreatePage(null, null, null, AppInfo.AppSettings.ResourceText, true, null);
		}

		private void OnFormActivated(object sender, EventArgs e)
		{
			isActive = true;
		}

		private void OnFormDeactivated(object sender, EventArgs e)
		{
			isActive = false;
		}

		private void OnFormResize(object sender, EventArgs e)
		{
			if (WindowState == FormWindowState.Minimized)
			{
				if (monitor != null)
				{
					Visible = false;
				}
				return;
			}
			lastWindowState = WindowState;
		}

		#endregion

		#region Layout and language

		private void ApplyGuiMode(GuiMode value)
		{
			guiMode = value;
			bool full = value == GuiMode.Standard;
			toolbarMenuItem.Enabled = full;
			modeSubMenu.Visible = false;
		}

		/// <summary>Menu texts of the chosen culture (the localized resource set holds no texts: they stay).</summary>
		private void ApplyLocalizedText()
		{
			CultureInfo culture = LocalizedStrings.Culture;
			foreach (ToolStripItem item in menuStrip.Items)
			{
				item.Invalidate();
			}
			if (monitor != null)
			{
				monitor.UpdateMenuTexts();
			}
			BuildMenu();
		}

		private void BuildLanguageMenu(object sender, EventArgs e)
		{
			languageMenu.DropDownItems.Clear();
			CultureInfo current = LocalizedStrings.Culture;
			int selected;
			foreach (Localization.CultureItem culture in new CultureCatalog().FindCultures(System.Globalization.LanguageCollector.LanguageNameDisplay.NativeName, out selected))
			{
				ToolStripMenuItem item = new ToolStripMenuItem(culture.Name, null, ApplyLanguageSelection);
				item.Tag = culture.Culture;
				item.Checked = current != null && current.Name == culture.Culture.Name;
				languageMenu.DropDownItems.Add(item);
			}
			languageMenu.DropDownItems.Add(languageItem);
		}

		private void InitializePanels()
		{
			statusTextLabel.Visible = false;
			freeSpaceLabel.Text = "";
			progressBar.Minimum = 0;
			progressBar.Maximum = 1000;
		}

		private void AttachWindowHandleHook()
		{
			KeyDown += HandleKeyDown;
			KeyDown += HandleValueKeyDown;
		}

		private void PrepareControl(Control control, bool visible)
		{
			control.Visible = visible;
		}

		private void ArrangeControl(Control control)
		{
			control.BringToFront();
		}

		private void ConfigurePage(Page2 page, bool enabled)
		{
			page.Configure(enabled);
		}

		private bool IsPanelReady()
		{
			return downloadPage != null && downloadPage.Parent != null;
		}

		private void RefreshView(bool attach)
		{
			ReattachPage(imagePage, attach);
		}

		private void UpdateControlState(bool attach)
		{
			ReattachPage(downloadPage, attach);
		}

		private void UpdateStatusBar(bool attach)
		{
			ReattachPreviousPage(attach);
		}

		/// <summary>Puts a page back into the workspace beside the player, or takes it out.</summary>
		private void ReattachPage(Page2 page, bool attach)
		{
			if (page == null)
			{
				return;
			}
			if (attach && page.Parent == null)
			{
				BrowserPage owner = anchorControl != null && anchorControl.Parent != null ? downloadQueue.GetContainer(anchorControl) : null;
				if (owner == null)
				{
					owner = new BrowserPage(Resources2.ResourceStrings.GetString2(95600));
					owner.Palette = palette;
					owner.PageClosing += OnPageClosing;
					pageTreeItems.Children.Add(owner);
				}
				owner.Pages.Add(page);
			}
			else if (!attach && page.Parent != null)
			{
				downloadQueue.RemovePage(page);
			}
		}

		/// <summary>Toggles a View page: shown if hidden, hidden if shown.</summary>
		private void TogglePage(Page2 page, Action<bool> reattach)
		{
			if (page == null)
			{
				return;
			}
			reattach(page.Parent == null);
			if (page.Parent != null)
			{
				BindPage(page);
			}
		}

		private void OnImageClicked(object sender, EventArgs e)
		{
			TogglePage(imagePage, RefreshView);
		}

		private void OnDownloadClicked(object sender, EventArgs e)
		{
			TogglePage(downloadPage, UpdateControlState);
		}

		private void OnBrowserClicked(object sender, EventArgs e)
		{
			TogglePage(anchorControl, AddSelectedPage);
		}

		private void OnQueueClicked(object sender, EventArgs e)
		{
			TogglePage(currentItem, ReattachPreviousPage);
		}

		private void OnLogClicked(object sender, EventArgs e)
		{
			TogglePage(currentPage, ReattachCurrentPage);
		}

		private void OnSpeedClicked(object sender, EventArgs e)
		{
			TogglePage(nextPage, ReattachNextPage);
		}

		private void OnToolbarClicked(object sender, EventArgs e)
		{
			toolbarMenuItem.Checked = !toolbarMenuItem.Checked;
			TopMost = toolbarMenuItem.Checked;
		}

		private void OnLayoutClicked(object sender, EventArgs e)
		{
			ToggleFullScreen(false);
		}

		private void OnResetViewClicked(object sender, EventArgs e)
		{
			ToggleCompactMode(false);
		}

		private void OnPageClosing(object sender, CancelEventArgs e)
		{
		}

		/// <summary>Shows a page taken out of the workspace in a window of its own; closing it puts it back.</summary>
		/// <summary>Takes a page out of its tab group: into a window of its own, or just closed (hidden).</summary>
		private void DetachPage(Page2 page, bool newWindow)
		{
			BrowserPage owner = downloadQueue.FindOwner(page);
			if (owner != null)
			{
				owner.Pages.Remove(page);
			}
			if (newWindow)
			{
				ShowInNewWindow(page);
			}
		}

		private void ShowInNewWindow(Page2 page)
		{
			Form window = new Form();
			window.Text = page.Text;
			window.Size = new Size(Math.Max(page.Width, 400), Math.Max(page.Height, 300));
			window.StartPosition = FormStartPosition.CenterParent;
			page.Dock = DockStyle.Fill;
			window.Controls.Add(page);
			window.FormClosing += delegate
			{
				window.Controls.Remove(page);
				ReattachPage(page, true);
			};
			window.Show(this);
		}

		private void HandleRefreshRequest(object sender, EventArgs e)
		{
			if (currentNzb != null)
			{
				currentNzb.Pause();
			}
		}

		private void OnPlaybackRequested(object sender, ImagePreviewBox.PlaybackEventArgs e)
		{
			OnSearchRequested(sender, e);
		}

		private void OnPreviewCompleted(object sender, string url)
		{
			OnOpenLinkRequested(sender, url);
		}

		private void WaitForBackgroundWork()
		{
			if (scanThread != null && scanThread.IsAlive)
			{
				scanThread.Join(1000);
			}
		}

		private void HandleHideRequest(object sender, EventArgs e)
		{
			if (FormBorderStyle == FormBorderStyle.None)
			{
				ToggleFullScreen(true);
			}
		}

		private void RefreshStatus()
		{
			limitIndicator.Invalidate();
			CheckMatchingSpeedItem(lastProgress);
		}

		/// <summary>The Audio/Video submenus shown as a popup over the footer (RebuildTrayMenu).</summary>
		private ToolStripMenuItem CreateMenu(ToolStripDropDown source, DropDownSide side)
		{
			ToolStripMenuItem menu = new ToolStripMenuItem(side == DropDownSide.Left ? driveListMenu.Text : modeMenu.Text);
			menu.DropDownDirection = side == DropDownSide.Left ? ToolStripDropDownDirection.Left : ToolStripDropDownDirection.Right;
			ToolStripItem[] items = new ToolStripItem[source.Items.Count];
			source.Items.CopyTo(items, 0);
			foreach (ToolStripItem item in items)
			{
				ToolStripMenuItem original = item as ToolStripMenuItem;
				if (original != null)
				{
					ToolStripMenuItem copy = new ToolStripMenuItem(original.Text, original.Image, delegate { original.PerformClick(); });
					copy.Checked = original.Checked;
					copy.Enabled = original.Enabled;
					menu.DropDownItems.Add(copy);
				}
			}
			return menu;
		}

		#endregion

		#region Engine tracks and choice (J5)

		/// <summary>Audio menu: the audio tracks of the external player.</summary>
		private void RebuildFileMenu(object sender, EventArgs e)
		{
			FillTrackMenu(driveListMenu, playbackControl == null ? null : playbackControl.GetPrimaryOptions(), true);
		}

		/// <summary>Video menu: the subtitle tracks of the external player.</summary>
		private void RefreshMenus(object sender, EventArgs e)
		{
			FillTrackMenu(modeMenu, playbackControl == null ? null : playbackControl.GetSecondaryOptions(), false);
		}

		private void FillTrackMenu(ToolStripMenuItem menu, Dictionary<int, Bootstrap2.Bootstrapper> options, bool primary)
		{
			menu.DropDownItems.Clear();
			if (options != null)
			{
				int selected = primary ? playbackControl.PrimaryIndex : playbackControl.SecondaryIndex;
				foreach (KeyValuePair<int, Bootstrap2.Bootstrapper> option in options)
				{
					int index = option.Key;
					ToolStripMenuItem item = new ToolStripMenuItem(option.Value.PrimaryText ?? option.Value.SecondaryText, null, delegate
					{
						if (primary)
						{
							playbackControl.PrimaryIndex = index;
						}
						else
						{
							playbackControl.SecondaryIndex = index;
						}
					});
					item.Checked = index == selected;
					menu.DropDownItems.Add(item);
				}
			}
			if (primary)
			{
				menu.DropDownItems.Add(driveOptionItem);
				menu.DropDownItems.Add(alertToggleItem);
			}
			else
			{
				menu.DropDownItems.Add(autoCheckMenuItem);
				menu.DropDownItems.Add(modeSubMenu);
			}
		}

		private void OnDefaultModeClicked(object sender, EventArgs e)
		{
			SetMode(MirrorSettings.Internal);
		}

		private void OnAlternateModeClicked(object sender, EventArgs e)
		{
			SetMode(MirrorSettings.External);
		}

		private void OpenSelectedFile(object sender, EventArgs e)
		{
			PickNzbFiles(string.Format(LocalizedStrings.GetText01(), AppInfo.AppSettings.ProductVersion, AppInfo.AppSettings.PrimaryPatterns, AppInfo.AppSettings.FlaggedPatterns), false);
		}

		#endregion

		#region Transport (J4)

		private void OnStatusRefresh(object sender, EventArgs e)
		{
			if (player == null)
			{
				return;
			}
			if (player.GetPlaybackState() == PlaybackState.Stopped)
			{
				OnWorkerTick(sender, e);
			}
			else
			{
				new MethodInvoker(player.StopPlayback).BeginInvoke(null, null);
			}
		}

		private void OnToggleClick(object sender, EventArgs e)
		{
			OnPreviousClick(sender, e);
		}

		private void OnPreviousClick(object sender, EventArgs e)
		{
			if (player == null)
			{
				return;
			}
			PlaylistItem item = player.GetPreviousItem();
			if (item != null)
			{
				player.Play(item);
			}
		}

		private void OnNextButtonClick(object sender, EventArgs e)
		{
			OnNextClick(sender, e);
		}

		internal void OnNextClick(object sender, EventArgs e)
		{
			if (player == null)
			{
				return;
			}
			PlaylistItem item = player.GetNextItem();
			if (item != null)
			{
				player.Play(item);
			}
		}

		/// <summary>Mute (F7, the volume button).</summary>
		internal void OnPlaybackTick(object sender, EventArgs e)
		{
			OnMuteClick(sender, e);
		}

		internal void OnMuteClick(object sender, EventArgs e)
		{
			if (ActiveDrive != null)
			{
				ActiveDrive.Mute = !ActiveDrive.Mute;
				helpButton.Checked = ActiveDrive.Mute;
			}
		}

		private void OnInfoClick(object sender, EventArgs e)
		{
			UpdateNowPlayingText(sender, e);
		}

		private void OnListClick(object sender, EventArgs e)
		{
			OnImageClicked(sender, e);
		}

		private void OnQueueClick(object sender, EventArgs e)
		{
			OnQueueClicked(sender, e);
		}

		private void OnSaveClick(object sender, EventArgs e)
		{
			if (player == null)
			{
				return;
			}
			PlaylistItem item = player.GetCurrentItem();
			if (item == null || !File.Exists(item.Path))
			{
				return;
			}
			string target = ShowFileDialog(Resources2.ResourceStrings.GetString2(95192) + Path.GetExtension(item.Path), Path.GetFileName(item.Path));
			if (!string.IsNullOrEmpty(target))
			{
				File.Copy(item.Path, target, true);
			}
		}

		private void OnItemActivated(object sender, EventArgs e)
		{
			OnImageClicked(sender, e);
		}

		private bool seeking;

		internal void OnSeekBarMouseDown(object sender, MouseEventArgs e)
		{
			seeking = true;
		}

		internal void OnSeekBarMouseUp(object sender, MouseEventArgs e)
		{
			seeking = false;
			if (ActiveDrive != null)
			{
				ActiveDrive.SetPosition((float)progressBar.Value / 1000f);
			}
		}

		/// <summary>The seek bar moved: followed only while the user drags it.</summary>
		internal void OnVolumeChanged(object sender, decimal value)
		{
			if (seeking && ActiveDrive != null)
			{
				ActiveDrive.SetPosition((float)progressBar.Value / 1000f);
			}
		}

		/// <summary>The volume slider moved.</summary>
		internal void OnVolumeInputChanged(object sender, decimal value)
		{
			int volume = (int)progressSlider.Value;
			if (ActiveDrive != null)
			{
				ActiveDrive.Volume = volume;
			}
			if (playbackControl != null)
			{
				playbackControl.Volume = volume;
			}
		}

		private void OnBrowseButtonClick(object sender, EventArgs e)
		{
			OnOpenFileClicked(sender, e);
		}

		private void OnExtraButtonClick(object sender, EventArgs e)
		{
			BrowseFolderForScan();
		}

		#endregion

		#region Status strip, tray and menus (J8, J14, J16, J17)

		private void OnStatusInfoMouseClick(object sender, MouseEventArgs e)
		{
			ShowSpeedMenu(statusInfoLabel, e.Location);
		}

		private void OnTrayMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				ShowSpeedMenu(limitIndicator, e.Location);
			}
		}

		private void OnTrayMouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				ShowSpeedMenu(seedPanel, e.Location);
			}
		}

		private void ShowSpeedMenu(Control owner, Point location)
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			ToolStripMenuItem holder = new ToolStripMenuItem();
			PopulateDropDown(holder);
			ToolStripItem[] items = new ToolStripItem[holder.DropDownItems.Count];
			holder.DropDownItems.CopyTo(items, 0);
			menu.Items.AddRange(items);
			menu.Show(owner, location);
		}

		private void OnThroughputDropDownOpening(object sender, EventArgs e)
		{
			// The status strip's speed button shares the speed items with the Settings menu.
			ToolStripMenuItem holder = new ToolStripMenuItem();
			PopulateDropDown(holder);
			ToolStripItem[] items = new ToolStripItem[holder.DropDownItems.Count];
			holder.DropDownItems.CopyTo(items, 0);
			throughputButton.DropDownItems.Clear();
			throughputButton.DropDownItems.AddRange(items);
		}

		/// <summary>The messages button opens the messages page.</summary>
		private void OnFolderMouseClick(object sender, MouseEventArgs e)
		{
			if (currentPage != null && currentPage.Parent == null)
			{
				ReattachCurrentPage(true);
			}
			BindPage(currentPage);
		}

		private void OnSettingsClicked(object sender, EventArgs e)
		{
			Close();
		}

		private void OnToolsCommandClicked(object sender, EventArgs e)
		{
			OpenPreferences();
		}

		private void OnToolsCommand2Clicked(object sender, EventArgs e)
		{
			OpenPreferences();
		}

		private void OpenPreferences()
		{
			MPlayer.Preferences.Preferences preferences = new MPlayer.Preferences.Preferences(settings);
			AddInfoRequestedHandler(preferences, new EventHandler(OnPreferencesInfoRequested));
			if (ShowDialogWithOwner(preferences, this) == DialogResult.OK)
			{
				ReloadSettings();
			}
		}

		private void OnOpenClicked(object sender, EventArgs e)
		{
			OnOpenHelpClicked(sender, e);
		}

		private void OnOpenHelpClicked(object sender, EventArgs e)
		{
			CreatePage(null, null, null, AppInfo.AppSettings.ResourceText, true, null);
		}

		private void OnContextMenuClicked(object sender, EventArgs e)
		{
			uVAPk4Qup2D(sender, e);
		}

		/// <summary>About: there is no about box; the program's name and version in a message.</summary>
		private void OnFinishClicked(object sender, EventArgs e)
		{
			ShowMessage(AppInfo.AppSettings.AppName, string.Concat(AppInfo.AppSettings.ProductName, Resources2.ResourceStrings.GetString2(93328), AppInfo.AppSettings.AssemblyVersion.ToString()));
		}

		private void OnUnsupportedAction(object sender, EventArgs e)
		{
			Beep(800, 100);
		}

		private void uxRAa6oS0i2AJD70gxE(DockingWorkspace.ControlOptions workspace)
		{
			workspace.PerformLayout();
		}

		#endregion

		#region Docking toolkit accessors

		private static ItemCollection<Component> GetChildren(DockingSequences.BindingSource sequence)
		{
			return sequence.Children;
		}

		private static DockingSequences.BindingSource GetRoot(DockingWorkspace.ControlOptions workspace)
		{
			return workspace.Root;
		}

		private static void SetOrientation(DockingSequences.BindingSource sequence, Orientation orientation)
		{
			sequence.Orientation = orientation;
		}

		private static void PrepareChildren(ItemCollection<Component> children)
		{
			foreach (Component child in children)
			{
				BrowserPage page = child as BrowserPage;
				if (page != null)
				{
					page.Button.CloseButtonAction = CloseAction.CloseCurrent;
				}
			}
		}

		private static BrowserPage FindContainer(DockingWorkspace.ControlOptions workspace, Page2 page)
		{
			return workspace.GetContainer(page);
		}

		private static PageCollection GetPages(BrowserPage owner)
		{
			return owner.Pages;
		}

		private static ButtonSpec GetButtonSpec(BrowserPage owner)
		{
			return owner.Button;
		}

		private static ItemCollection<SortOrder2> GetButtonSpecs(ButtonSpec spec)
		{
			return spec.ButtonSpecs;
		}

		private static void SetBarMultiline(TabBarSettings bar, Core3.BarMultilineMode mode)
		{
			bar.BarMultiline = mode;
		}

		private static void SetImage(SortOrder2 button, Image image)
		{
			button.Image = image;
		}

		private static void SetPalette(DockingWorkspace.ControlOptions workspace, PaletteComponent value)
		{
			workspace.Palette = value;
		}

		private static void SetMenuPoint(DockingWorkspace.ControlOptions workspace, MenuPoint point)
		{
			workspace.PaletteMode = point;
		}

		private static void t9OsjW138qeyb4CLfBY(PaletteComponent value, MenuPoint point)
		{
			value.BasePaletteMode = point;
		}

		private static void SetDockPosition(FolderIndex layout, DockPosition position)
		{
			layout.DockPosition = position;
		}

		private static void AttachFolderIndex(DockingWorkspace.ControlOptions workspace, FolderIndex index)
		{
			workspace.FolderIndex = index;
		}

		private static void AttachPage(BrowserPage owner, Page2 page)
		{
			owner.SelectedPage = page;
		}

		private static void SetBrowserPalette(BrowserPage owner, PaletteComponent value)
		{
			owner.Palette = value;
		}

		private static void SetPageTitle(Page2 page, string title)
		{
			page.TextTitle = title;
		}

		private static void SetPageName(Page2 page, string name)
		{
			page.UniqueName = name;
		}

		private static BackState GetPageBackground(ElementState state)
		{
			return state.Page;
		}

		private static Color GetPageBackColor()
		{
			return Color.FromArgb(64, 64, 64);
		}

		private static Color GetInactiveTabColor()
		{
			return SystemColors.Control;
		}

		private static ElementState GetTabStyle(ElementState state)
		{
			return state;
		}

		private static DockingAppearance.DockAppearanceSet GetAppearanceSet(PaletteComponent value)
		{
			return value.DockAppearance;
		}

		private static PageOptions GetOptions(BrowserPage owner)
		{
			return owner.Options;
		}

		private static void SetOption(PageOptions options, bool value)
		{
			options.AllowPageDrag = value;
		}

		private static PageCollection GetClickedPages(ClickEvents.PageClickEventArgs e)
		{
			return e.Pages;
		}

		private static void SetDock(Control control, DockStyle dock)
		{
			control.Dock = dock;
		}

		private static void SetParent(Control control, Control parent)
		{
			control.Parent = parent;
		}

		#endregion
	}
}
