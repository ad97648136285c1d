/*
 * Keeps the tray and drive menus, the free-space display, download confirmations and window
 * placement of the main form in step with the settings object. UpdateFreeSpace receives the
 * download list as an untyped state object, refreshes the free-space label, and pauses downloads
 * once space drops below the configured minimum. The tray and drive menu handlers share exitItem,
 * menuItems and lastProgress, clearing each drop-down before refilling it. ShowConfirmation can be
 * called from any thread and runs its dialog on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using App.Player.Contracts;
using App.Tasks.Views;
using Catalog;
using NzbPlayerInterfaces;
using MPlayer;
using Resources;
using MenuHosts;

namespace App.Monitoring
{
	public partial class MainForm : Form, IMenuHost, IPlayerHost, IActionHost
	{
		private void UpdateFreeSpace(object? o)
		{
			try
			{
				if (null == o) { return; }
				DownloadListControl downloads = (DownloadListControl)o;
				// A missing download folder leaves the label unchanged and skips the pause check.
				if (!Directory.Exists(settings.DL_Folder)) { return; }
				long fSpace;

				// Folders starting with a resource-defined prefix are measured through WNetAPI;
				// other paths use the drive named by their first character.
				if (settings.DL_Folder.StartsWith(Resources2.ResourceStrings.GetString2(48508)))
				{
					fSpace = WNetAPI.GetDiskFreeSpace(settings.DL_Folder);
				}
				else
				{
					fSpace = new DriveInfo(settings.DL_Folder.Substring(0, 1)).AvailableFreeSpace;
				}
				long threshold;
				// Shows whole GiB at 1 GiB or more, otherwise whole MiB: 5,368,709,120 bytes shows
				// 5 with DefaultText, 524,288,000 bytes shows 500 with FallbackText.
				if (1024 * 1024 * 1024L <= fSpace) { freeSpaceLabel.Text = string.Format(Resources2.ResourceStrings.GetString2(97202), fSpace / 1024L / 1024L / 1024L, LocalizedStrings.DefaultText); }
				else { freeSpaceLabel.Text = string.Format(Resources2.ResourceStrings.GetString2(97202), fSpace / 1024L / 1024L, LocalizedStrings.FallbackText); }
				// The label is refreshed even when nothing is downloading; only the pause depends
				// on active downloads.
				if (!downloads.HasActiveDownloads()) { return; }

				// The minimum is stored in MiB, or in GiB when the unit is 1: a value of 2 with
				// unit 1 gives 2 × 1024³ = 2,147,483,648 bytes.
				threshold = settings.DL_Min_Free_Space * 1024 * 1024;
				if (1 == settings.DL_Min_Free_Space_Unit) { threshold *= 1024; }
				if (threshold <= fSpace) { return; }

				downloads.PauseDownloads();

				ShowStatus(
					string.Format(LocalizedStrings.DLFreeSpaceLacked,
						settings.DL_Folder, settings.DL_Min_Free_Space,
						((settings.DL_Min_Free_Space_Unit == 0) ? LocalizedStrings.FallbackText : LocalizedStrings.DefaultText)),
					BalloonIcon.IconKind.Warning);
			}
			catch (Exception e) { }
		}

		private void OnLoaded(object? sender, EventArgs e)
		{
		}

		public DialogResult ShowConfirmation(JobDispatcher dispatcher, string command, string destFName,
			List<Segments.ConfirmationItem> formats, long length,
			long serverSpace, long dirSpace, long minFreeSpace, long sizeDownloaded)
		{
			// Called off the UI thread, it re-invokes itself on the form's thread with the same
			// arguments and casts the boxed result back.
			if (this.InvokeRequired)
			{
				return (DialogResult)this.Invoke(new ConfirmationDelegate(ShowConfirmation),
					dispatcher, command, destFName,
					formats, length,
					serverSpace, dirSpace, minFreeSpace, sizeDownloaded);
			}

			DLConfirmation dlC = new DLConfirmation(dispatcher, command, destFName,
					formats, length,
					serverSpace, dirSpace, minFreeSpace, sizeDownloaded);
			// Disposes the dialog after ShowDialog returns, since a modal form is not disposed on
			// close.
			using (dlC)
			{
				return dlC.ShowDialog(this);
			}
		}

		private void ToggleShutdownPc(object? sender, EventArgs e)
		{
			shutdownPcItem.Checked = !shutdownPcItem.Checked;
			settings.DL_ShutdownPC = shutdownPcItem.Checked;
		}

		private void RebuildDriveMenu(object? sender, EventArgs e)
		{
			shutdownPcItem.Checked = settings.DL_ShutdownPC;
			CheckMatchingSpeedItem(lastProgress);
			// Clearing first stops repeated openings from stacking duplicates; a ToolStripItem has
			// one owner, so adding exitItem and menuItems here moves them out of any other
			// drop-down filled by PopulateDropDown.
			driveMenu.DropDownItems.Clear();
			driveMenu.DropDownItems.Add(exitItem);
			driveMenu.DropDownItems.Add(new ToolStripSeparator());
			driveMenu.DropDownItems.AddRange(this.menuItems);
		}

		internal void PopulateDropDown(ToolStripMenuItem item)
		{
			CheckMatchingSpeedItem(lastProgress);
			item.DropDownItems.Clear();
			item.DropDownItems.Add(exitItem);
			item.DropDownItems.Add(new ToolStripSeparator());
			item.DropDownItems.AddRange(this.menuItems);
		}

		private void OnRefreshClicked(object? sender, EventArgs e)
		{
			AddPageWithCallback(null, null);
		}

		private void OnAlertToggled(object? sender, EventArgs e)
		{
			settings.EnableDLFreeSpaceAlert = !settings.EnableDLFreeSpaceAlert;
			alertToggleItem.Checked = settings.EnableDLFreeSpaceAlert;
		}

		private void OnAutoStartToggled(object? sender, EventArgs e)
		{
			settings.AutoStart = !settings.AutoStart;
			autoCheckMenuItem.Checked = settings.AutoStart;
		}

		protected override void OnMove(EventArgs e)
		{
			base.OnMove(e);
			// Saving is skipped while positionStore is null.
			if (positionStore != null)
			{
				positionStore.SavePosition();
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (positionStore != null)
			{
				positionStore.SaveBounds();
			}
		}

		private void RebuildTrayMenu(object? sender, EventArgs e)
		{
			trayContextMenu.ShowImageMargin = false;
			this.trayContextMenu.Items.Clear();
			this.trayContextMenu.Items.Add(CreateMenu(driveListMenu.DropDown, DropDownSide.Left));

			var p = CreateMenu(modeMenu.DropDown, DropDownSide.Right);
			// The mode submenu gets extra entries, including the open-file action, only while the
			// active drive reports itself available.
			if ((null != ActiveDrive) && ActiveDrive.IsAvailable())
			{
				if ((null == p) || 1 > p.DropDown.Items.Count)
				{
					p.Enabled = true;
				}
				else
				{
					p.DropDown.Items.Add(Resources2.ResourceStrings.GetString2(59544));
				}
				p.DropDown.Items.Add(LocalizedStrings.GetText16(),
					null, OpenSelectedFile);
			}
			this.trayContextMenu.Items.Add(p);
			// The menu is rebuilt on every call and opened at the current cursor position.
			trayContextMenu.Show(Cursor.Position);
		}

		private void UpdatePanelVisibility(object? sender, EventArgs e)
		{
			// The overlay is shown and marked active exactly when the content panel shows the
			// no-drive text.
			if (contentPanel.Text == LocalizedStrings.NoDriveText)
			{
				overlayPanel.Visible = overlayPanel.IsActive = true;
			}
			else
			{
				overlayPanel.Visible = overlayPanel.IsActive = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The base form is disposed before monitor releases its resources, and components only
			// on explicit disposal.
			base.Dispose(disposing);
			if (monitor != null)
				monitor.ReleaseResources();
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
		}
	}
}
