/*
 * Starts the embedded media engine, lays out the docked workspace around the download queue, and
 * handles that workspace's page events. InitializeMediaEngine runs on the form's UI thread,
 * creates the app data folder, starts the bootstrapper, and connects the engine's events to
 * handlers that open pages, log errors or prompt for credentials. It then hosts the engine inside
 * playerPage. SetupLayout places downloadQueue in a FolderIndex and builds a tree of BindingSource
 * groups and pages in one of two shapes, chosen by GuiMode. The page handlers act on the shared
 * fields downloadQueue and playerPage, and they keep playerPage from being closed.
 */
using System;
using WindowModes;
using App.Player.Contracts;
using ImagePreview.Controls;
using SearchBar;
using PaletteComponents;
using ProgressEventDelegates;
using NotificationEvents;
using Drawing2;
using DockingSequences;
using Core3;
using DockingWorkspace;
using Dragging;

namespace App.Monitoring
{
	public partial class MainForm : System.Windows.Forms.Form, MenuHosts.IMenuHost, IPlayerHost, NzbPlayerInterfaces.IActionHost
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeMediaEngine()
		{
			// When called off the UI thread, the method re-runs itself through Invoke and returns,
			// so control creation and parenting below happen on the thread that owns the form.
			if (IsInvokeRequired(this))
			{
				System.Threading.Thread.SpinWait(40000000);
				this.Invoke(new System.Windows.Forms.MethodInvoker(InitializeMediaEngine));
				return;
			}
			string bootstrapPath = string.Format(Resources2.ResourceStrings.GetString2(93436), System.Windows.Forms.Application.StartupPath);
			string dataFolder = System.IO.Path.Combine(AppInfo.AppSettings.LocalAppDataPath, Resources2.ResourceStrings.GetString2(93460));
			// The data folder is created before it is passed to SetDataFolder and before the
			// bootstrapper starts.
			DirectoryTools.DirectoryExtensions.EnsureDirectory(dataFolder);
			SetDataFolder(dataFolder);
			Bootstrap3.Start(bootstrapPath);
			mediaEngine = new ImagePreviewBox();
			// Engine events route as follows: ImageLoaded opens a page, PlaybackRequested becomes
			// a search page, and Completed opens the URL it carries as a page.
			AddLoadHandler(mediaEngine, new LoadHandler(OnQueueItemChanged));
			AddProgressHandler(mediaEngine, new ProgressHandler(OnQueueUpdated));
			mediaEngine.StatusChanged += new ImagePreviewBox.StatusChangedHandler(OnFileSelected);
			mediaEngine.ImageLoaded += new ImageLoadedHandler(AddPageWithCallback);
			mediaEngine.TitleChanged += new EventHandler(UpdateTabTitle);
			mediaEngine.PlaybackRequested += new ImagePreviewBox.PlaybackHandler(OnSearchRequested);
			mediaEngine.Completed += new ImagePreviewBox.CompletedHandler(OnOpenLinkRequested);
			AddCredentialsHandler(mediaEngine, new EventHandler(OnCredentialsRequired));
			// The search box wraps the engine and fills playerPage. Entering that page moves focus
			// into the browser.
			SearchBox searchBox = new SearchBox(mediaEngine, true);
			SetDock(searchBox, System.Windows.Forms.DockStyle.Fill);
			SetParent(searchBox, playerPage);
			playerPage.Enter += new EventHandler(searchBox.FocusBrowser);
			// Playback of the startup file comes last, after every handler above is attached.
			PlayFile2(GetStartupFile());
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnCredentialsRequired(object sender, EventArgs e)
		{
			// The flag is set before the credential check, so only the first call does any work.
			// Even a first call that finds both user name and password already filled uses up the
			// prompt.
			if (credentialsPromptShown)
			{
				return;
			}
			credentialsPromptShown = true;
			// The preferences dialog appears only when the user name or password is empty.
			// Settings reload only on OK; Cancel leaves them unchanged.
			if (!string.IsNullOrEmpty(settings.Usenet_BTUser) && !string.IsNullOrEmpty(settings.Usenet_BTPwd))
			{
				return;
			}
			MPlayer.Preferences.Preferences preferences = new MPlayer.Preferences.Preferences(settings);
			AddInfoRequestedHandler(preferences, new EventHandler(OnPreferencesInfoRequested));
			if (ShowDialogWithOwner(preferences, this) == System.Windows.Forms.DialogResult.OK)
			{
				ReloadSettings();
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnPreferencesInfoRequested(object sender, EventArgs e)
		{
			// The provider info is inserted into a resource format string and shown under the
			// localized info caption.
			ShowMessage(Resources.LocalizedStrings.GetInfoCaption(), string.Format(Resources2.ResourceStrings.GetString2(93484), GetProviderInfo()));
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnOpenLinkRequested(object sender, string url)
		{
			try
			{
				// Exceptions are logged by message only and not rethrown, so a failed page
				// creation never reaches the engine that raised the event.
				CreatePage(null, null, null, url, true, null);
			}
			catch (Exception ex)
			{
				LogError(ex.Message);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnSearchRequested(object sender, ImagePreviewBox.PlaybackEventArgs e)
		{
			try
			{
				// The search text is percent-encoded before it is placed into the format string;
				// for example, "a b&c" becomes "a%20b%26c".
				string query = Uri.EscapeDataString(e.Text);
				CreatePage(null, null, null, string.Format(Resources2.ResourceStrings.GetString2(93494), query), true, null);
			}
			catch (Exception ex)
			{
				LogError(ex.Message);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetupLayout(GuiMode mode)
		{
			downloadQueue.ContainerBackStyle = ElementKinds.BackStyle.PanelClient;
			// The fixed location has no effect once Dock is set to Fill below.
			downloadQueue.Location = new System.Drawing.Point(323, 268);
			downloadQueue.Name = Resources2.ResourceStrings.GetString2(93578);
			SetPalette(downloadQueue, palette);
			SetMenuPoint(downloadQueue, MenuPoint.Custom);
			// downloadQueue is added to the new FolderIndex's controls and attached to it, and the
			// FolderIndex layout docks to the right.
			folderIndex = new FolderIndex();
			SetDockPosition(folderIndex.GetLayout(), DockPosition.Right);
			downloadQueue.Dock = System.Windows.Forms.DockStyle.Fill;
			downloadQueue.PageTabChanged += new EventHandler<PageTabEventArgs>(OnPageTabChanged);
			downloadQueue.PageAdded += new EventHandler<PageAddedEventArgs>(OnPageAdded);
			downloadQueue.PageLoaded += new EventHandler<PageEventArgs>(ApplyPageTheme);
			downloadQueue.PageCloseRequest += new EventHandler<ClickEvents.PageClickEventArgs>(OnPageCloseRequest);
			downloadQueue.PagesSelected += new EventHandler<PageSelection.PageSelectionEventArgs>(OnPagesSelected);
			folderIndex.GetControls().Add(downloadQueue);
			AttachFolderIndex(downloadQueue, folderIndex);
			// Standard mode builds a vertical root that holds a horizontal row. That row holds a
			// browser page followed by a vertical group for further pages. All other modes hide
			// menus, toolbars and side panels and build a smaller tree.
			if (mode == GuiMode.Standard)
			{
				rootComponents = new BindingSource(System.Windows.Forms.Orientation.Vertical);
				contentItems = new BindingSource(System.Windows.Forms.Orientation.Horizontal);
				pageTreeItems = new BindingSource(System.Windows.Forms.Orientation.Vertical);
				pageTreeItems.StarSize = Resources2.ResourceStrings.GetString2(93594);
				GetChildren(rootComponents).Add(contentItems);
				BrowserPage browserPage = CreateBrowserPage(GetBrowserCaption(), PanelKind.browser, palette);
				AddRefreshHandler(browserPage, new EventHandler(HandleRefreshRequest));
				contentItems.Children.Add(browserPage);
				contentItems.Children.Add(pageTreeItems);
				SortOrder2 newTabButton = new SortOrder2();
				newTabButton.Style = ItemStyle.Standalone;
				SetImage(newTabButton, MPlayer.Properties.Resources.GetNewTabImage());
				newTabButton.ToolTipBody = Resources2.ResourceStrings.GetString2(93608);
				// Inserting at index 0 puts the new-tab button ahead of any existing button specs
				// on the browser page.
				GetButtonSpecs(browserPage.Button).Insert(0, newTabButton);
				SetBarMultiline(browserPage.TabBar, BarMultilineMode.Shrink);
				newTabButton.Click += new EventHandler(OnNewTabClick);
				// The pages built here are not added to any collection in this method. In the
				// other branch, the queue and log pages are added to the browser page.
				BuildPage(Resources2.ResourceStrings.GetString2(93626), PanelKind.player);
				SetOrientation(GetRoot(downloadQueue), System.Windows.Forms.Orientation.Horizontal);
				GetChildren(GetRoot(downloadQueue)).Add(rootComponents);
				BuildPage(Resources2.ResourceStrings.GetString2(93644), PanelKind.playlist);
				SetChecked(imageMenuItem, false);
				BuildPage(Resources.LocalizedStrings.GetImageViewerTitle(), PanelKind.imageViewer);
				downloadMenuItem.Checked = false;
				BuildPage(Resources2.ResourceStrings.GetString2(88004), PanelKind.Log);
				BuildPage(Resources2.ResourceStrings.GetString2(92496), PanelKind.queue);
				BuildPage(Resources.LocalizedStrings.GetLocalizedText18(), PanelKind.downloadspeed);
				SetChecked(queueMenuItem, false);
				// After the tree is attached, the layout, control state, queue and overall state
				// are refreshed in this order.
				RefreshLayout();
				RefreshOnUiThread();
				RefreshControlState();
				ProcessDownloadQueue();
				RefreshState();
			}
			else
			{
				SetVisible(imageMenuItem, false);
				downloadMenuItem.Visible = false;
				SetVisible(openMenuItem, false);
				openSeparator.Visible = false;
				SetVisible(recentMenuItem, false);
				toolsMenu.Visible = false;
				toolsSeparator.Visible = false;
				mainToolStrip.Visible = false;
				statusStrip.Visible = false;
				SetVisible(filesMenu2, false);
				SetVisible(foldersMenu, false);
				footerBar.Visible = false;
				nzbPlayer.Visible = false;
				browserControl.Visible = false;
				sideBar.Visible = false;
				driveListMenu.Visible = false;
				modeMenu.Visible = false;
				// This tree has no page-tree group: the root holds only the content row, and that
				// row holds only the browser page.
				rootComponents = new BindingSource(System.Windows.Forms.Orientation.Vertical);
				contentItems = new BindingSource(System.Windows.Forms.Orientation.Horizontal);
				rootComponents.Children.Add(contentItems);
				BrowserPage browserPage = CreateBrowserPage(Resources.LocalizedStrings.GetBrowserTitle(), PanelKind.browser, palette);
				GetChildren(contentItems).Add(browserPage);
				GetPages(browserPage).Add(BuildPage(Resources2.ResourceStrings.GetString2(92496), PanelKind.queue));
				browserPage.Pages.Add(BuildPage(Resources2.ResourceStrings.GetString2(88004), PanelKind.Log));
				// The download-speed page is built but, unlike the queue and log pages, is not
				// added to the browser page.
				BuildPage(Resources.LocalizedStrings.GetLocalizedText18(), PanelKind.downloadspeed);
				downloadQueue.Root.Orientation = System.Windows.Forms.Orientation.Horizontal;
				GetChildren(GetRoot(downloadQueue)).Add(rootComponents);
				RefreshState();
			}
			// Compact view mode applies in both layouts.
			downloadQueue.ViewMode = ViewMode.Compact;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnNewTabClick(object sender, EventArgs e)
		{
			// The new-tab button reuses the engine's ImageLoaded handler, passing null for both
			// arguments.
			AddPageWithCallback(null, null);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnPageAdded(object sender, PageAddedEventArgs e)
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ControlOptions GetDownloadQueue()
		{
			return downloadQueue;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnPageTabChanged(object sender, PageTabEventArgs e)
		{
			// Tab changes for pages that downloadQueue cannot find are ignored. Found pages are
			// invalidated with false.
			if (downloadQueue.FindPage(e.GetPage()) == null)
			{
				return;
			}
			InvalidatePage(e.GetPage(), false);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnPageCloseRequest(object sender, ClickEvents.PageClickEventArgs e)
		{
			// Closing playerPage is cancelled, so the engine's host page always stays. Only the
			// first page in the event is checked and detached.
			if (e.Pages[0] == playerPage)
			{
				e.Cancel = true;
				return;
			}
			DetachPage(GetClickedPages(e)[0], false);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnPagesSelected(object sender, PageSelection.PageSelectionEventArgs e)
		{
			// Selection detaches the first selected page with true, while a close request detaches
			// it with false.
			DetachPage(e.Pages[0], true);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnActionPageSelected(object sender, ActionPages.ActionPage page)
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private BrowserPage CreateBrowserPage(string title, PanelKind kind, PaletteComponent pagePalette)
		{
			// Each browser page starts with one page built from the given title and kind. Its
			// close button hides pages instead of closing them.
			BrowserPage page = new BrowserPage();
			SetBrowserPalette(page, pagePalette);
			GetPages(page).Add(BuildPage(title, kind));
			GetButtonSpec(page).CloseButtonAction = CloseAction.HidePage;
			return page;
		}
	}
}
