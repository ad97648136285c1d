/*
 * Keyboard and menu handlers for the main form. HandleKeyDown switches on the key code and checks
 * modifiers per case, then calls the form's existing click or tick handlers with this and null
 * arguments. HandleValueKeyDown moves progressSlider by one step or registers hot keys.
 * RebuildRecentMenus enables each of three menus only when its settings list has entries.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Resources;

namespace App.Monitoring
{
	public partial class MainForm : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnStartClick(object sender, EventArgs e)
		{
			try
			{
				// Any exception from page creation is shown in a message box captioned with the
				// app name, so it never leaves the click handler.
				CreatePage(null, null, null, LocalizedStrings.GetNewPageTitle(), true, null);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, AppInfo.AppSettings.AppName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleKeyDown(object sender, KeyEventArgs e)
		{
			// Only KeyCode is switched on; each case tests the modifiers itself, so plain P does
			// nothing while Ctrl+P goes back.
			Keys keyData = e.KeyCode;
			switch (keyData)
			{
			case Keys.Return:
				if (e.Alt)
				{
					ToggleFullScreen(false);
				}
				break;
			case Keys.Escape:
				// Escape only sets the flag, and other code reading cancelRequested must act on
				// it.
				cancelRequested = true;
				break;
			case Keys.Space:
				if (IsHotKeyCombo(e))
				{
					OnWorkerTick(this, null);
				}
				break;
			// Page Up, Left and P share one branch, and all of them need Control.
			case Keys.Prior:
			case Keys.Left:
			case Keys.P:
				if (e.Control)
				{
					OnPreviousClick(this, null);
				}
				break;
			case Keys.Next:
			case Keys.Right:
			case Keys.N:
				if (e.Control)
				{
					OnNextClick(this, null);
				}
				break;
			case Keys.F:
				if (IsHotKeyCombo(e))
				{
					ToggleFullScreen(false);
				}
				break;
			case Keys.I:
				if (e.Control)
				{
					OnInfoClick(this, null);
				}
				break;
			case Keys.L:
				if (e.Control)
				{
					OnListClick(this, null);
				}
				break;
			case Keys.M:
				if (e.Control)
				{
					OnMuteClick(this, null);
				}
				break;
			case Keys.O:
				// The extended combo is tested before plain Control, so Ctrl+O with it opens the
				// folder scan instead of the file dialog; swapping the branches would hide the scan.
				if (e.Control && IsExtendedCombo(e))
				{
					OnScanFolderClicked(this, null);
				}
				else if (e.Control)
				{
					OnOpenFileClicked(this, null);
				}
				break;
			case Keys.Q:
				if (e.Control)
				{
					OnQueueClick(this, null);
				}
				break;
			case Keys.S:
				if (e.Control)
				{
					if (IsExtendedCombo(e))
					{
						OnStatusRefresh(this, null);
					}
					else
					{
						OnSaveClick(this, null);
					}
				}
				break;
			case Keys.W:
				if (e.Control)
				{
					ToggleCompactMode(false);
				}
				break;
			// F7 is the only key here that acts with no modifier check.
			case Keys.F7:
				OnPlaybackTick(this, null);
				break;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleValueKeyDown(object sender, KeyEventArgs e)
		{
			Keys keyData = e.KeyCode;
			switch (keyData)
			{
			case Keys.T:
				if (e.Control)
				{
					RegisterHotKeys();
				}
				break;
			case Keys.F8:
			case Keys.VolumeDown:
				// Each press moves the slider by exactly one unit, and F8 and the volume-down key
				// behave the same way.
				progressSlider.Value -= 1;
				break;
			case Keys.F9:
			case Keys.VolumeUp:
				progressSlider.Value += 1;
				break;
			// Unlike F8 and F9, plus and minus change the slider only while Control is held.
			case Keys.Oemplus:
				if (e.Control)
				{
					progressSlider.Value += 1;
				}
				break;
			case Keys.OemMinus:
				if (e.Control)
				{
					progressSlider.Value -= 1;
				}
				break;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RebuildRecentMenus(object sender, EventArgs e)
		{
			// An empty or null list disables the menu. The placeholder item is added only when the
			// menu has no items, so repeated calls do not stack duplicates, and existing items
			// stay when the menu is disabled.
			if (settings.main_MRU_NZBs != null && settings.main_MRU_NZBs.Length > 0)
			{
				filesMenu.Enabled = true;
				if (filesMenu.DropDownItems.Count == 0)
				{
					filesMenu.DropDownItems.Add(Resources2.ResourceStrings.GetString2(95756));
				}
			}
			else
			{
				filesMenu.Enabled = false;
			}

			if (settings.main_MRU_Files != null && settings.main_MRU_Files.Length > 0)
			{
				filesMenu2.Enabled = true;
				if (filesMenu2.DropDownItems.Count == 0)
				{
					filesMenu2.DropDownItems.Add(Resources2.ResourceStrings.GetString2(95756));
				}
			}
			else
			{
				filesMenu2.Enabled = false;
			}

			if (settings.main_MRU_Folders != null && settings.main_MRU_Folders.Length > 0)
			{
				foldersMenu.Enabled = true;
				if (foldersMenu.DropDownItems.Count == 0)
				{
					foldersMenu.DropDownItems.Add(Resources2.ResourceStrings.GetString2(95756));
				}
			}
			else
			{
				foldersMenu.Enabled = false;
			}
		}
	}
}
