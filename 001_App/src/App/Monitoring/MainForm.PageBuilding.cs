/*
 * Builds the docking pages that hold the form's shared controls, tracks a few user actions, and
 * changes the UI language. BuildPage gives each PanelKind its own page, keeps it in a field and
 * hooks ParentChanged so SyncMenuChecked can keep the matching menu item's check mark in step with
 * whether the page is docked. InvalidatePage recolours a page's tab from any thread. The playback
 * wrappers forward to mediaEngine and report exceptions as status balloons. ApplyLanguageSelection
 * switches the culture and stores it in settings.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using App.Player.Contracts;
using NzbPlayerInterfaces;
using DockingPages;
using Resources;
using MenuHosts;
using Dragging;
using Widgets2;

namespace App.Monitoring;

public partial class MainForm : Form, IMenuHost, IPlayerHost, IActionHost
{
	/// <summary>
	/// Kinds without a case get a page with only its text and name set. A WinForms control has one
	/// parent, so building the same kind again moves the shared control onto the new page and
	/// overwrites the field that SyncMenuChecked and BindPage compare by reference.
	/// </summary>
	private Page2 BuildPage(string title, PanelKind kind)
	{
		Page2 page = new Page2();
		page.ToolTipTitle = string.Empty;
		page.Text = title;
		page.ToolTipBody = title;
		SetPageTitle(page, title);
		page.TextDescription = title;
		SetPageName(page, kind.ToString());
		switch (kind)
		{
		case PanelKind.imageViewer:
		{
			GetPageBackground(page.StateCommon).Color1 = GetPageBackColor();
			// SuspendLayout and ResumeLayout(true) batch the add and dock steps, so layout runs
			// once after the page is fully set up.
			page.SuspendLayout();
			page.Controls.Add(downloadPanel);
			downloadPanel.Dock = DockStyle.Fill;
			page.ResumeLayout(true);
			downloadPage = page;
			downloadPage.Tag = Resources2.ResourceStrings.GetString2(93664);
			downloadPage.ParentChanged += SyncMenuChecked;
			downloadPanel.StatusLabel = downloadPage;
			AddActionButton(page, false);
			break;
		}
		case PanelKind.player:
		{
			page.StateCommon.Page.Color1 = Color.Black;
			page.Controls.Add(browserControl);
			page.Controls.Add(footerBar);
			// WinForms docks later-added controls first, so footerBar claims the bottom strip
			// before browserControl fills the space that remains.
			footerBar.Dock = DockStyle.Bottom;
			browserControl.Dock = DockStyle.Fill;
			ConfigurePage(page, false);
			anchorControl = page;
			anchorControl.Tag = Resources2.ResourceStrings.GetString2(93664);
			anchorControl.ParentChanged += SyncMenuChecked;
			AddActionButton(page, false);
			break;
		}
		case PanelKind.Log:
		{
			page.SuspendLayout();
			page.Controls.Add(logBox);
			logBox.Dock = DockStyle.Fill;
			logBox.Visible = true;
			page.ResumeLayout(true);
			currentPage = page;
			currentPage.Tag = Resources2.ResourceStrings.GetString2(93664);
			currentPage.ParentChanged += SyncMenuChecked;
			AddActionButton(page, false);
			break;
		}
		case PanelKind.browser:
		{
			page.StateCommon.Page.Color1 = GetPageBackColor();
			// Unlike the other kinds, this page uses a different resource key for its Tag, gets no
			// ParentChanged handler and gets no action button, so no menu item tracks it.
			page.Configure(false);
			playerPage = page;
			playerPage.Tag = Resources2.ResourceStrings.GetString2(93684);
			break;
		}
		case PanelKind.queue:
		{
			page.SuspendLayout();
			page.Controls.Add(downloader);
			PrepareControl(downloader, true);
			downloader.Dock = DockStyle.Fill;
			ArrangeControl(downloader);
			page.ResumeLayout(true);
			currentItem = page;
			currentItem.Tag = Resources2.ResourceStrings.GetString2(93664);
			currentItem.ParentChanged += SyncMenuChecked;
			AddActionButton(page, false);
			break;
		}
		case PanelKind.playlist:
		{
			page.SuspendLayout();
			page.Controls.Add(sideBar);
			sideBar.Dock = DockStyle.Top;
			page.Controls.Add(nzbPlayer);
			nzbPlayer.Dock = DockStyle.Fill;
			ArrangeControl(nzbPlayer);
			page.ResumeLayout(true);
			imagePage = page;
			imagePage.Tag = Resources2.ResourceStrings.GetString2(93664);
			imagePage.ParentChanged += SyncMenuChecked;
			AddActionButton(page, false);
			break;
		}
		case PanelKind.downloadspeed:
		{
			page.SuspendLayout();
			page.Controls.Add(limitIndicator);
			page.Controls.Add(seedPanel);
			seedPanel.Dock = DockStyle.Top;
			limitIndicator.Dock = DockStyle.Fill;
			seedPanel.Visible = true;
			limitIndicator.Visible = true;
			page.ResumeLayout(true);
			nextPage = page;
			nextPage.Tag = Resources2.ResourceStrings.GetString2(93664);
			nextPage.ParentChanged += SyncMenuChecked;
			AddActionButton(page, false);
			break;
		}
		}
		return page;
	}

	public void InvalidatePage(Page2 page, bool checkSelection)
	{
		if (InvokeRequired)
		{
			// Invoke reruns this method on the UI thread and blocks until it finishes. The return
			// stops the body from also running on the calling thread.
			Invoke(new RefreshCallback(InvalidatePage), page, checkSelection);
			return;
		}
		try
		{
			// Pages that are not docked anywhere have a null Parent and are left alone.
			if (page != null && page.Parent != null)
			{
				// With checkSelection false the tab is always painted with the active colour. With
				// true it gets that colour only when downloadQueue's lookup returns this same
				// page. Any exception is swallowed below, so a failed lookup leaves the colour
				// unchanged.
				if (!checkSelection || downloadQueue.FindPage(page).Page == page)
				{
					GetTabStyle(page.StateCommon).Back.Color1 = GetAppearanceSet(palette).StandardProfileAppearance.ActiveTab.Back.Color1;
				}
				else
				{
					GetTabStyle(page.StateCommon).Back.Color1 = GetInactiveTabColor();
				}
				page.Header.Invalidate(false);
			}
		}
		catch
		{
		}
	}

	private void SyncMenuChecked(object sender, EventArgs e)
	{
		// The cast assumes the handler is attached only to pages built in BuildPage. A sender
		// matching no tracked field changes no menu item.
		Page2 page = (Page2)sender;
		if (page == imagePage)
		{
			imageMenuItem.Checked = imagePage.Parent != null;
		}
		else if (page == currentPage)
		{
			logMenuItem.Checked = currentPage.Parent != null;
		}
		else if (page == currentItem)
		{
			queueMenuItem.Checked = currentItem.Parent != null;
		}
		else if (page == anchorControl)
		{
			browserMenuItem.Checked = anchorControl.Parent != null;
		}
		else if (page == nextPage)
		{
			speedMenuItem.Checked = nextPage.Parent != null;
		}
		else if (page == downloadPage)
		{
			downloadMenuItem.Checked = downloadPage.Parent != null;
		}
	}

	private void ApplyPageTheme(object sender, PageEventArgs e)
	{
		e.GetHost().Button.CloseButtonDisplay = ButtonDisplayMode.Hidden;
		GetButtonSpec(e.GetHost()).CloseButtonAction = CloseAction.Hide;
		e.GetHost().Button.ContextButtonDisplay = ButtonDisplayMode.Hidden;
		SetOption(GetOptions(e.GetHost()), true);
		e.GetHost().Bar.Visible = true;
		e.GetHost().Bar.Mode = DisplayMode.Compact;
		// The palette is assigned only when it differs, which avoids a redundant reassignment on
		// each event.
		if (e.GetHost().Palette != palette)
		{
			e.GetHost().Palette = palette;
		}
	}

	internal void PlayFile2(string path)
	{
		// Each call lowers suspendDepth by one but never below zero, for example 2 becomes 1 and 0
		// stays 0.
		if (suspendDepth > 0)
		{
			suspendDepth--;
		}
		try
		{
			mediaEngine.Play(path);
		}
		catch (Exception ex)
		{
			ShowStatus(ex.Message, BalloonIcon.IconKind.Error);
		}
	}

	internal void QueueFile(string path)
	{
		if (suspendDepth > 0)
		{
			suspendDepth--;
		}
		try
		{
			mediaEngine.Enqueue(path);
		}
		catch (Exception ex)
		{
			ShowStatus(ex.Message, BalloonIcon.IconKind.Error);
		}
	}

	internal void StopPlayback2()
	{
		try
		{
			mediaEngine.Stop();
			// After stopping, BindPage brings the player page forward as the selected page.
			BindPage(playerPage);
		}
		catch (Exception ex)
		{
			ShowStatus(ex.Message, BalloonIcon.IconKind.Error);
		}
	}

	internal void PausePlayback()
	{
		try
		{
			mediaEngine.Pause();
			BindPage(playerPage);
		}
		catch (Exception ex)
		{
			ShowStatus(ex.Message, BalloonIcon.IconKind.Error);
		}
	}

	private void BindPage(Page2 page)
	{
		// BindPage does nothing when the page is null or downloadQueue cannot find it.
		if (page == null)
		{
			return;
		}
		BrowserPage browserPage = downloadQueue.FindPage(page);
		if (browserPage == null)
		{
			return;
		}
		AttachPage(browserPage, page);
		downloadQueue.SelectedPage = browserPage;
	}

	private void ApplyLanguageSelection(object sender, EventArgs e)
	{
		// All items are unchecked first, so only the chosen language stays checked.
		foreach (ToolStripMenuItem item in languageMenu.DropDown.Items)
		{
			item.Checked = false;
		}
		ToolStripMenuItem selected = (ToolStripMenuItem)sender;
		// The item's Tag must be a CultureInfo or null, otherwise the cast throws. A null culture
		// is saved as an empty string below.
		LocalizedStrings.Culture = (CultureInfo)selected.Tag;
		downloadManager.SetCulture(LocalizedStrings.Culture);
		selected.Checked = true;
		// Localized text is reapplied only after the culture has been set, so it picks up the new
		// language.
		ApplyLocalizedText();
		if (LocalizedStrings.Culture == null)
		{
			settings.Culture = "";
		}
		else
		{
			settings.Culture = LocalizedStrings.Culture.ToString();
		}
	}
}
