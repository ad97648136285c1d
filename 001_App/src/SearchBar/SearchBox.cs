/*
 * Hosts a browser control below a toolbar. The toolbar has back, forward and home buttons, an
 * address box with security, refresh and stop buttons, and an optional search box whose provider
 * is picked from a drop-down menu. The constructor builds the controls, docks the browser into the
 * space left under the toolbar, subscribes to the browser's load, progress and URL events, then
 * fills the provider menu and shows the provider's name as a gray hint in the empty search box.
 * The search box's Tag holds a marker that tells the text handlers whether the box shows that hint
 * or typed text. currentProvider is shared by the menu, item-click and search paths and supplies
 * the URL each search fills in, and the chosen provider's name is stored in the shared settings
 * object. The static methods at the end are one-statement helpers, most of which cast an object
 * argument to a concrete type and read, set or call one of its members.
 */
using AppInfo;
using BrowserLoadEvents;
using PaletteInterfaces;
using ContextMenuModel;
using Drawing;
using ContextMenuItems;
using BrowserSecurity;
using DockingPages;
using ImagePreview.Controls;
using MenuGroups;
using ElementSettings;
using MenuEntries;
using ContentSettings;
using PaletteComponents;
using Resources;
using Resources2;
using Chrome;
using BorderStyles;
using Eventing;
using ElementKinds;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ProviderManagement;
using UrlIconFetcher;
using ButtonPanels;

namespace SearchBar
{
	/// <summary>
	/// A user control whose own Controls collection holds the docked toolbar panel and, when one is
	/// given, the browser.
	/// </summary>
	public class SearchBox : UserControl
	{
		/// <summary>
		/// The hosted browser, which may be null. PerformSearch, the Enter key handler, refresh,
		/// stop and DisposeBrowser check for null before they use it.
		/// </summary>
		public ImagePreviewBox browser;

		/// <summary>
		/// One menu instance that LoadProviders clears and refills in place. The same instance is
		/// attached to both the provider menu button and the provider icon button.
		/// </summary>
		private ProviderMenu providerMenu;

		/// <summary>
		/// Set by LoadProviders, AddDefaultProviders and OnProviderItemClick. PerformSearch reads
		/// its URL, and ApplySearch shows its ShortName as the hint text.
		/// </summary>
		private SearchProvider currentProvider;

		private SearchProvider fallbackProvider;

		/// <summary>
		/// The shared settings instance. Its main_Search_Provider value is matched against each
		/// provider's GetName() when the menu is rebuilt, and it is overwritten when the user picks
		/// an item.
		/// </summary>
		private Configuration2.AppSettings settings;

		private IContainer components;

		private ButtonPanel toolbarPanel;

		/// <summary>
		/// The address box. OnBrowserUrlChanged writes the page's absolute URI into it, and the
		/// security handler recolors its background.
		/// </summary>
		private SearchTextBox addressBox;

		private ImageButtons.ActionButton dividerButton;

		private ImageButtons.ActionButton refreshButton;

		private PaletteComponent palette;

		private NavigationButtons.ActionButton homeButton;

		private NavigationButtons.ActionButton forwardButton;

		private NavigationButtons.ActionButton backButton;

		private ImageButtons.ActionButton stopButton;

		private ImageButtons.ActionButton securityButton;

		/// <summary>
		/// The search box. Its Tag holds one of two resource-string markers: the one from string
		/// 336 means the text is the gray provider-name hint, and the one from string 40128 means
		/// the text was typed.
		/// </summary>
		private SearchTextBox searchTextBox;

		private ImageButtons.ActionButton providerMenuButton;

		private ImageButtons.ActionButton providerIconButton;

		/// <summary>
		/// Puts the browser under the toolbar and wires the toolbar to it; the search field is shown
		/// only when enableSearch is set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SearchBox(ImagePreviewBox browser, bool enableSearch)
		{
			// Must run first, because every later step uses the toolbar controls it creates.
			this.InitializeComponent();
			this.settings = Configuration2.AppSettings.GetInstance();
			this.providerMenu = new ProviderMenu();
			this.browser = browser;
			if (this.browser != null)
			{
				this.browser.Dock = DockStyle.Fill;
				// Adds the browser to the same collection as the toolbar panel, so that WinForms
				// docking can split the space between the two.
				SearchBox.AddControl(base.Controls, this.browser);
				// WinForms docks controls from the back of the z-order toward the front. Bringing
				// the Fill-docked browser to the front makes it dock last, so it takes only the
				// area left below the 30-pixel top toolbar instead of lying under it.
				SearchBox.BringControlToFront(this.browser);
				// The page-loaded event restores the cursor and refreshes the back/forward buttons
				// and the security icon; the load-started event shows the busy cursor.
				SearchBox.AddBrowserNavigatedHandler(this.browser, new EventHandler(this.OnBrowserDocumentCompleted));
				// Both history handlers hang on the document-completed event, so the back and
				// forward buttons (created disabled) are re-evaluated after each finished load.
				SearchBox.AddBrowserNavigatedHandler(this.browser, new EventHandler(this.OnCanGoBackChanged));
				SearchBox.AddBrowserNavigatedHandler(this.browser, new EventHandler(this.OnCanGoForwardChanged));
				SearchBox.AddBrowserNavigatedHandler(this.browser, new EventHandler(this.OnBrowserSecurityChanged));
				SearchBox.AddBrowserUrlHandler(this.browser, new NotificationEvents.ProgressHandler(this.OnBrowserNavigating));
				// The lambda drops the browser's event arguments and passes EventArgs.Empty, since
				// OnBrowserUrlChanged reads the URL straight from the browser.
				this.browser.UrlChanged += (sender, e) => this.OnBrowserUrlChanged(sender, EventArgs.Empty);
			}
			// OnProviderMenuOpening is attached to the menu's cancelable event, so the provider
			// list is rebuilt every time the menu raises it.
			SearchBox.AddProviderClosingHandler(this.providerMenu, new CancelEventHandler(this.OnProviderMenuOpening));
			// Hiding the search box does not skip provider loading. The menu and currentProvider
			// are built either way.
			this.searchTextBox.Visible = enableSearch;
			// LoadProviders has to run before ApplySearch, because ApplySearch writes
			// currentProvider.ShortName into the empty box and currentProvider is only set here.
			this.LoadProviders();
			this.ApplySearch();
		}

		/// <summary>
		/// Shaped like an event handler so it can be attached elsewhere. It focuses the browser
		/// without a null check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void FocusBrowser(object sender, EventArgs e)
		{
			this.browser.Focus();
		}

		/// <summary>
		/// Rebuilds the whole menu on each raise of the event. The event arguments are never used
		/// to cancel it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnProviderMenuOpening(object sender, CancelEventArgs e)
		{
			this.LoadProviders();
		}

		/// <summary>
		/// Steps back only when all three tests hold: the flags value is exactly 8 (compared as a
		/// whole number, not tested bit by bit), the host object's KoP52nAibp() returns null, and
		/// the browser reports that it can go back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleNavigation(object sender, NavigationArgs e)
		{
			// The && operators short-circuit, so the cast to ListItem and the call on it happen
			// only when the flags value is 8.
			if (SearchBox.GetNavigationFlags(e) == 8U && ((ListItem)SearchBox.GetHostObject(e)).KoP52nAibp() == null && SearchBox.GetBrowserCanGoBack(this.browser))
			{
				this.browser.GoBack();
			}
		}

		/// <summary>
		/// Shows the current provider's name as a gray hint when the box is empty or already
		/// carries the hint marker. Typed text, which carries the other marker, is left alone.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ApplySearch()
		{
			// Either test is enough. An empty string catches a box cleared by code, and the marker
			// catches a box still showing an old hint, which is then refreshed to the current
			// provider's name.
			if (SearchBox.AreStringsEqual(this.searchTextBox.Text, "") || (string)SearchBox.GetTag(this.searchTextBox) == ResourceStrings.GetString2(336))
			{
				// With no provider yet the text stays as it is, but the box is still marked as
				// showing the hint below.
				if (this.currentProvider != null)
				{
					// If setting Text raises TextChanged, OnSearchBoxTextChanged sees non-blank
					// text and switches the Tag to the typed-text marker. The SetTag call after
					// this block sets it back.
					SearchBox.SetText(this.searchTextBox, this.currentProvider.ShortName);
					SearchBox.SetToolTipBody(this.providerIconButton, LocalizedStrings.ResourceText332());
					this.searchTextBox.StateCommon.Content.Color1 = SystemColors.GrayText;
				}
				// Has to come after SetText. Otherwise the TextChanged handler's typed-text marker
				// would stay, and OnSearchBoxEnter would not clear the hint when the box gets
				// focus.
				SearchBox.SetTag(this.searchTextBox, ResourceStrings.GetString2(336));
			}
		}

		/// <summary>
		/// Public entry point. It only re-applies the hint state through ApplySearch and does not
		/// navigate.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RunSearch()
		{
			this.ApplySearch();
		}

		/// <summary>
		/// Rebuilds the provider menu. It clears the items, builds a provider list, adds one menu
		/// group per provider, picks the current provider from settings, then adds a trailing
		/// control and a group with the manage-providers item.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadProviders()
		{
			// Becomes true when some provider's name equals the saved setting. If none does, a
			// default provider is built after the loop.
			bool found = false;
			((ToolkitCollections.ItemCollection<ListEntry>)SearchBox.GetProviderItems(this.providerMenu)).Clear();
			SearchProviderLists.ItemCollection providers = new SearchProviderLists.ItemCollection();
			try
			{
				// Fills the list with the built-in providers. This can also change currentProvider
				// before the loop runs.
				this.AddDefaultProviders(providers);
			}
			catch (Exception)
			{
				return;
			}
			foreach (SearchProvider provider in providers)
			{
				// Each provider gets a toolkit menu item and a ToolStripMenuItem. Both carry the
				// provider object in their Tag and share OnProviderItemClick, which reads the
				// provider back from Tag.
				ActionItem item = new ActionItem(provider.ShortName, new EventHandler(this.OnProviderItemClick));
				SearchBox.SetItemTag(item, provider);
				ToolStripMenuItem menuItem = new ToolStripMenuItem(provider.ShortName);
				SearchBox.AddItemClickHandler(menuItem, new EventHandler(this.OnProviderItemClick));
				SearchBox.SetItemProvider(menuItem, provider);
				// A provider with a null or empty favicon value gets the default resource image.
				if (SearchBox.IsNullOrEmpty(SearchBox.GetProviderIcon(provider)))
				{
					menuItem.Image = (Image)SearchBox.GetDefaultIcon();
					SearchBox.SetItemImage(item, MPlayer.Properties.Resources.g5OPOuxePMZ());
				}
				else
				{
					try
					{
						// A favicon value that starts with the string-350 prefix holds an embedded
						// icon: AddDefaultProviders builds it as that prefix plus IconToBase64
						// output. For a value of prefix + "AAAB...", the substring from the
						// prefix's length gives "AAAB...", which IconFromBase64 turns back into an
						// Icon.
						if (provider.GetFavIconUrl().StartsWith(ResourceStrings.GetString2(350)))
						{
							string iconText = (string)SearchBox.GetSubstring(provider.GetFavIconUrl(), SearchBox.GetTextLength(ResourceStrings.GetString2(350)));
							Icon icon = SearchProvider.IconFromBase64(iconText);
							menuItem.Image = (Image)icon.ToBitmap();
							SearchBox.SetItemImage(item, icon.ToBitmap());
						}
						else
						{
							// A value without the prefix is not fetched here. The item just gets
							// the default image.
							menuItem.Image = (Image)MPlayer.Properties.Resources.g5OPOuxePMZ();
							SearchBox.SetItemImage(item, SearchBox.GetDefaultIcon());
						}
					}
					catch (Exception)
					{
						SearchBox.SetItemErrorImage(menuItem, MPlayer.Properties.Resources.g5OPOuxePMZ());
						SearchBox.SetItemImage(item, MPlayer.Properties.Resources.g5OPOuxePMZ());
					}
				}
				// Each provider sits in its own group. A favourite's group is inserted at index 0,
				// so later favourites end up above earlier ones. For providers A (favourite), B
				// and C (favourite) in list order, the menu reads C, A, B.
				ProviderGroup group = new ProviderGroup();
				if (provider.IsFavourite())
				{
					group.Items.Insert(0, (ListEntry)item);
					this.providerMenu.Items.Insert(0, (ListEntry)group);
				}
				else
				{
					((ToolkitCollections.ItemCollection<ListEntry>)SearchBox.GetGroupItems(group)).Add((ListEntry)item);
					this.providerMenu.Items.Add((ListEntry)group);
				}
				// Exact string comparison against the saved name. If several providers share that
				// name, the last one in list order becomes current.
				if (this.settings.main_Search_Provider == provider.GetName())
				{
					this.currentProvider = provider;
					this.providerIconButton.Image = (Image)SearchBox.GetItemImage(item);
					this.providerIconButton.ToolTipBody = (string)SearchBox.FormatText(LocalizedStrings.ResourceText35(), provider.ShortName);
					found = true;
				}
			}
			// When no provider matches the setting, a new provider is built from the same resource
			// strings as the built-in default and made current. It is not added to the menu, and
			// the saved setting is not changed.
			if (!found)
			{
				SearchProvider defaultProvider = new SearchProvider();
				defaultProvider.ShortName = ResourceStrings.GetString2(404);
				SearchBox.SetProviderUrl(defaultProvider, ResourceStrings.GetString2(422));
				SearchBox.SetImage(this.providerIconButton, MPlayer.Properties.Resources.DoIPckh92QK().ToBitmap());
				SearchBox.SetToolTipBody(this.providerIconButton, string.Format(LocalizedStrings.ResourceText35(), defaultProvider.ShortName));
				this.currentProvider = defaultProvider;
			}
			// Added after all provider groups, so it always sits between the providers and the
			// manage group.
			this.providerMenu.Items.Add((ListEntry)new ComboBoxControl());
			// The item's text joins the localized text with resource string 526. Clicking it opens
			// the manage dialog through OnManageProvidersClick.
			ActionItem manageItem = new ActionItem((string)SearchBox.ConcatStrings(SearchBox.GetDefaultSearchUrl(), ResourceStrings.GetString2(526)), new EventHandler(this.OnManageProvidersClick));
			ProviderGroup manageGroup = new ProviderGroup();
			manageGroup.Items.Add((ListEntry)manageItem);
			this.providerMenu.Items.Add((ListEntry)manageGroup);
			// Both buttons get the same rebuilt menu instance, so either one opens the same list.
			SearchBox.SetMenu(this.providerMenuButton, this.providerMenu);
			this.providerIconButton.DropDownMenu = this.providerMenu;
		}

		/// <summary>
		/// Adds the built-in default provider to the list and makes it current. When the list
		/// started empty, it also adds four more providers and saves the list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddDefaultProviders(SearchProviderLists.ItemCollection providers)
		{
			// Taken before anything is added, because adding the default provider makes Count at
			// least 1.
			bool isEmpty = providers.Count == 0;
			// Builds the favicon value as the prefix plus base64 icon data, the form that
			// LoadProviders recognizes and decodes back into an image.
			string iconData = string.Concat(ResourceStrings.GetString2(350), (string)SearchBox.ToProviderIcon(MPlayer.Properties.Resources.DoIPckh92QK()));
			SearchProvider defaultProvider = new SearchProvider();
			// Marked as a favourite, so LoadProviders inserts it at the top of the menu instead of
			// appending it.
			SearchBox.SetProviderFavourite(defaultProvider, true);
			defaultProvider.ShortName = ResourceStrings.GetString2(404);
			SearchBox.SetProviderUrl(defaultProvider, ResourceStrings.GetString2(422));
			SearchBox.SetProviderFilePath(defaultProvider, "");
			defaultProvider.SetFavIconUrl(iconData);
			providers.Add(defaultProvider);
			if (SearchBox.IsNullOrEmpty(this.settings.main_Search_Provider))
			{
				this.settings.main_Search_Provider = "";
			}
			// Makes the default provider current on every call. LoadProviders then replaces it if
			// a provider's name matches the saved setting.
			this.currentProvider = defaultProvider;
			// Only a list that started empty goes on to receive the four extra providers and be
			// saved.
			if (!isEmpty)
			{
				return;
			}
			SearchProvider provider = new SearchProvider();
			provider.ShortName = ResourceStrings.GetString2(536);
			SearchBox.SetProviderUrl(provider, ResourceStrings.GetString2(566));
			// Unlike the default provider, these providers get a file path built from the list's
			// folder path and a per-provider file name.
			provider.SetFilePath((string)SearchBox.CombinePath(providers.GetFolderPath(), ResourceStrings.GetString2(678)));
			// The first extra provider's favicon comes from SearchForm.DownloadIcon at build time.
			// The others get their favicon values straight from resource strings.
			provider.SetFavIconUrl(SearchForm.DownloadIcon(ResourceStrings.GetString2(704)));
			providers.Add(provider);
			provider = new SearchProvider();
			SearchBox.SetProviderName(provider, ResourceStrings.GetString2(750));
			provider.SetUrl(ResourceStrings.GetString2(772));
			provider.SetFilePath(Path.Combine(providers.GetFolderPath(), ResourceStrings.GetString2(908)));
			provider.SetFavIconUrl(ResourceStrings.GetString2(938));
			providers.Add(provider);
			provider = new SearchProvider();
			provider.ShortName = ResourceStrings.GetString2(4064);
			SearchBox.SetProviderUrl(provider, ResourceStrings.GetString2(4100));
			SearchBox.SetProviderFilePath(provider, Path.Combine((string)SearchBox.GetSettingsFolder(providers), ResourceStrings.GetString2(4224)));
			SearchBox.SetProviderFavIconUrl(provider, ResourceStrings.GetString2(4252));
			providers.Add(provider);
			provider = new SearchProvider();
			SearchBox.SetProviderName(provider, ResourceStrings.GetString2(36858));
			provider.SetUrl(ResourceStrings.GetString2(36878));
			provider.SetFilePath(Path.Combine((string)SearchBox.GetSettingsFolder(providers), ResourceStrings.GetString2(36974)));
			SearchBox.SetProviderFavIconUrl(provider, ResourceStrings.GetString2(37002));
			providers.Add(provider);
			// The list is saved only on the path that added the built-in providers. The early
			// return above skips this call.
			SearchBox.SaveProviderList(providers);
		}

		/// <summary>
		/// Selects the clicked item's provider. It updates the icon and tooltip, stores the
		/// provider's name in settings so LoadProviders picks it again later, and then runs a
		/// search right away.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnProviderItemClick(object sender, EventArgs e)
		{
			// Casts the sender to ActionItem, so this handler expects a toolkit menu item whose
			// Tag holds a SearchProvider.
			ActionItem item = (ActionItem)sender;
			this.currentProvider = (SearchProvider)item.Tag;
			this.providerIconButton.Image = item.Image;
			SearchBox.SetToolTipBody(this.providerIconButton, string.Format(LocalizedStrings.ResourceText35(), this.currentProvider.ShortName));
			this.settings.main_Search_Provider = this.currentProvider.GetName();
			SearchBox.FocusTextBox(this.searchTextBox);
			this.PerformSearch();
		}

		/// <summary>
		/// Public entry point that opens the same dialog as the menu's manage item.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ManageProviders()
		{
			this.OnManageProvidersClick(this, new EventArgs());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnManageProvidersClick(object sender, EventArgs e)
		{
			ItemListForm form = new ItemListForm();
			// The menu is rebuilt only when the dialog returns OK. Any other result leaves the
			// current menu unchanged.
			if (SearchBox.ShowDialog2(form) == DialogResult.OK)
			{
				this.LoadProviders();
			}
		}

		/// <summary>
		/// On focus, the text color goes back to normal. If the box is showing the gray hint it is
		/// emptied, so typing does not add to the provider name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSearchBoxEnter(object sender, EventArgs e)
		{
			SearchBox.SetTextColor(this.searchTextBox.StateCommon.Content, SearchBox.GetControlTextColor());
			if ((string)this.searchTextBox.Tag == ResourceStrings.GetString2(336))
			{
				this.searchTextBox.Text = "";
			}
		}

		/// <summary>
		/// On leaving, an empty box gets the gray hint back through ApplySearch. Typed text stays
		/// as it is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSearchBoxLeave(object sender, EventArgs e)
		{
			this.ApplySearch();
		}

		/// <summary>
		/// Only Enter (carriage return) triggers a search. Every other key passes through
		/// unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSearchBoxKeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\r')
			{
				return;
			}
			// Marks the key as handled, so the carriage return is not passed on to the text box's
			// default key handling.
			SearchBox.SetKeyHandled(e, true);
			this.PerformSearch();
			// The search runs before the null check, since PerformSearch handles a null browser
			// itself. Focus then moves to the browser to show the results.
			if (this.browser != null)
			{
				this.browser.Focus();
			}
		}

		/// <summary>
		/// Keeps the Tag marker in step with the text: blank or whitespace-only text gets the hint
		/// marker, and anything else gets the typed-text marker.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSearchBoxTextChanged(object sender, EventArgs e)
		{
			if (this.searchTextBox.Text.Trim() == "")
			{
				SearchBox.SetTag(this.searchTextBox, ResourceStrings.GetString2(336));
				return;
			}
			SearchBox.SetTag(this.searchTextBox, ResourceStrings.GetString2(40128));
		}

		/// <summary>
		/// Builds a URL from the search text and loads it. With no browser it does nothing, and any
		/// exception is shown in a message box captioned with the application name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PerformSearch()
		{
			try
			{
				if (this.browser == null)
				{
					return;
				}
				// Without a provider, the escaped text is inserted into a localized format string
				// through string.Format.
				if (this.currentProvider == null)
				{
					SearchBox.NavigateBrowser(this.browser, string.Format((string)SearchBox.GetErrorPrompt(), Uri.EscapeDataString(this.searchTextBox.Text)));
				}
				else
				{
					// The provider URL holds a placeholder token, which is replaced by the
					// search text. For example, a URL of the form ...q=TOKEN with text "cats"
					// becomes ...q=cats. The text is escaped before it is inserted.
					SearchBox.NavigateBrowser(this.browser, ((string)SearchBox.GetProviderUrl(this.currentProvider)).Replace(ResourceStrings.GetString2(40152), Uri.EscapeDataString((string)SearchBox.GetControlText(this.searchTextBox))));
				}
			}
			catch (Exception ex)
			{
				// Exceptions are not rethrown. The user sees the message, and the control stays
				// usable.
				SearchBox.ShowMessage(SearchBox.GetExceptionMessage(ex), AppInfo.AppSettings.AppName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Attached to the document-completed event. It sets both this control and the browser back
		/// to the arrow cursor that OnBrowserNavigating replaced.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnBrowserDocumentCompleted(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Arrow;
			this.browser.Cursor = (Cursor)SearchBox.GetArrowCursor();
		}

		/// <summary>
		/// Attached to the browser's progress event in the constructor. It shows the AppStarting
		/// cursor on both this control and the browser.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnBrowserNavigating(object sender, WCqYmxLjuepdfXvk6ae e)
		{
			SearchBox.SetControlCursor(this, SearchBox.GetBusyCursor());
			this.browser.Cursor = (Cursor)SearchBox.GetBusyCursor();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnBrowserUrlChanged(object sender, EventArgs e)
		{
			// The address box always shows the absolute form of the browser's current Uri.
			SearchBox.SetText(this.addressBox, ((Uri)SearchBox.GetBrowserUrl(this.browser)).AbsoluteUri);
		}

		/// <summary>
		/// Checks the security flags in priority order: Verified, then Secure, then Mixed, and if
		/// none is set it clears the icon and tooltip. For a state with both Verified and Secure
		/// set, only the first branch runs and the address box turns pale green.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnBrowserSecurityChanged(object sender, EventArgs e)
		{
			if ((this.browser.SecurityState & YfdVCuqgKIhDGDvLaU9.Verified) == YfdVCuqgKIhDGDvLaU9.Verified)
			{
				SearchBox.SetImage(this.securityButton, MPlayer.Properties.Resources.NNDPcjSGe8x());
				this.securityButton.ToolTipBody = ResourceStrings.GetString2(40182);
				SearchBox.SetBackColor(((Rendering.Borders.BorderStyle2)SearchBox.GetStateCommon(this.addressBox)).Back, Color.PaleGreen);
				return;
			}
			// The Secure and Mixed branches set the address box back to white, so the green
			// background from a Verified page does not carry over to the next page.
			if ((this.browser.SecurityState & YfdVCuqgKIhDGDvLaU9.Secure) == YfdVCuqgKIhDGDvLaU9.Secure)
			{
				SearchBox.SetImage(this.securityButton, MPlayer.Properties.Resources.NNDPcjSGe8x());
				this.securityButton.ToolTipBody = ResourceStrings.GetString2(40312);
				((global::BackgroundStyle)SearchBox.GetItemBack(this.addressBox.StateCommon)).Color1 = SearchBox.GetWhiteColor();
				return;
			}
			if ((this.browser.SecurityState & YfdVCuqgKIhDGDvLaU9.Mixed) == YfdVCuqgKIhDGDvLaU9.Mixed)
			{
				this.securityButton.Image = (Image)SearchBox.GetDefaultFavicon();
				SearchBox.SetToolTipBody(this.securityButton, ResourceStrings.GetString2(40402));
				this.addressBox.StateCommon.Back.Color1 = Color.White;
				return;
			}
			// With no recognized flag, the security button has no image and an empty tooltip.
			SearchBox.SetToolTipBody(this.securityButton, "");
			this.securityButton.Image = null;
			this.addressBox.StateCommon.Back.Color1 = SearchBox.GetWhiteColor();
		}

		/// <summary>
		/// Keeps the forward button in step with the browser's history after each completed load.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCanGoForwardChanged(object sender, EventArgs e)
		{
			this.forwardButton.Enabled = this.browser.CanGoForward;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCanGoBackChanged(object sender, EventArgs e)
		{
			this.backButton.Enabled = this.browser.CanGoBack;
		}

		/// <summary>
		/// Goes back in history, discarding the result of GoBack, and returns focus to the browser.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnBackClick(object sender, EventArgs e)
		{
			SearchBox.GoBackBrowser(this.browser);
			this.browser.Focus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnForwardClick(object sender, EventArgs e)
		{
			this.browser.GoForward();
			this.browser.Focus();
		}

		/// <summary>
		/// Shaped like an event handler so it can be attached elsewhere. It disposes the browser
		/// only when one exists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void DisposeBrowser(object sender, EventArgs e)
		{
			if (this.browser != null)
			{
				SearchBox.DisposeComponent(this.browser);
			}
		}

		/// <summary>
		/// Disposes a page only when it is currently hidden and its IsVisibleSet flag is false. Any
		/// other page, or a null sender, is left alone.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void DisposeHiddenChild(object sender, EventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			// Casts the sender directly, so a sender that is not a Page2 throws
			// InvalidCastException.
			Page2 page = (Page2)sender;
			if (!page.Visible && SearchBox.IsChildHidden(page))
			{
				SearchBox.DisposeComponent(page);
			}
		}

		/// <summary>
		/// Loads the address on the key-up of Enter, and only when the trimmed text is not empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnAddressKeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Return)
			{
				return;
			}
			if (string.IsNullOrEmpty(this.addressBox.Text.Trim()))
			{
				return;
			}
			// Loads the text as typed, untrimmed. The trim is used only for the emptiness test.
			this.browser.LoadUrl(this.addressBox.Text);
			SearchBox.SetKeyUpHandled(e, true);
			SearchBox.FocusControl(this.browser);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnRefreshClick(object sender, EventArgs e)
		{
			if (this.browser != null)
			{
				// Calls the browser's a7EOP1eceU and then moves focus back to it.
				this.browser.a7EOP1eceU();
				SearchBox.FocusControl(this.browser);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnStopClick(object sender, EventArgs e)
		{
			if (this.browser == null)
			{
				return;
			}
			// Calls the browser's myXOHWycTk and then moves focus back to it.
			this.browser.myXOHWycTk();
			this.browser.Focus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnHomeClick(object sender, EventArgs e)
		{
			// Loads the application-level ResourceText value as the home address.
			SearchBox.NavigateBrowser(this.browser, AppInfo.AppSettings.ResourceText);
			this.browser.Focus();
		}

		/// <summary>
		/// The standard designer disposal pattern. Components owned by the container, such as the
		/// palette, are disposed with it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose call, not during finalization,
			// where disposing is false.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the toolbar. Back (x 0), forward (x 30) and home (x 60) are 30-pixel buttons. The
		/// address box starts at x 93 and is 439 wide, ending at 532, and the 168-wide search box
		/// at x 537 ends at 705 inside the 708-wide panel. The address box is anchored left and
		/// right so it stretches, while the search box is anchored right only. The back and forward
		/// buttons start disabled, and the search box's Tag starts with the hint marker.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolbarPanel = new ButtonPanel();
			this.searchTextBox = new SearchTextBox();
			this.providerMenuButton = new ImageButtons.ActionButton();
			this.providerIconButton = new ImageButtons.ActionButton();
			this.palette = new PaletteComponent(this.components);
			this.forwardButton = new NavigationButtons.ActionButton();
			this.backButton = new NavigationButtons.ActionButton();
			this.homeButton = new NavigationButtons.ActionButton();
			this.addressBox = new SearchTextBox();
			this.securityButton = new ImageButtons.ActionButton();
			this.dividerButton = new ImageButtons.ActionButton();
			this.refreshButton = new ImageButtons.ActionButton();
			this.stopButton = new ImageButtons.ActionButton();
			((ISupportInitialize)this.toolbarPanel).BeginInit();
			this.toolbarPanel.SuspendLayout();
			base.SuspendLayout();
			this.toolbarPanel.Controls.Add((Control)this.searchTextBox);
			SearchBox.AddControl(this.toolbarPanel.Controls, this.forwardButton);
			this.toolbarPanel.Controls.Add((Control)this.backButton);
			SearchBox.AddControl(this.toolbarPanel.Controls, this.homeButton);
			SearchBox.AddControl(SearchBox.GetControls(this.toolbarPanel), this.addressBox);
			this.toolbarPanel.Dock = DockStyle.Top;
			this.toolbarPanel.Location = new Point(0, 0);
			this.toolbarPanel.Name = ResourceStrings.GetString2(40488);
			this.toolbarPanel.PanelBackStyle = BackStyle.Gainsboro;
			this.toolbarPanel.Size = new Size(708, 30);
			SearchBox.SetTabIndex(this.toolbarPanel, 1);
			SearchBox.SetAlwaysActive(this.searchTextBox, true);
			SearchBox.SetAnchor(this.searchTextBox, AnchorStyles.Top | AnchorStyles.Right);
			((ControlAdapterBase<ImageButtons.ActionButton>)SearchBox.GetButtonSpecs(this.searchTextBox)).tDJ08hoBGg9(new ImageButtons.ActionButton[]
			{
				this.providerMenuButton,
				this.providerIconButton
			});
			this.searchTextBox.Location = new Point(537, 4);
			this.searchTextBox.Name = ResourceStrings.GetString2(40508);
			SearchBox.SetPalette(this.searchTextBox, this.palette);
			this.searchTextBox.PaletteMode = MenuPoint.KryPaletteModeBlackWhiteBig;
			SearchBox.SetControlSize(this.searchTextBox, new Size(168, 22));
			SearchBox.SetTabIndex(this.searchTextBox, 1);
			SearchBox.SetTag(this.searchTextBox, ResourceStrings.GetString2(336));
			this.searchTextBox.TextChanged += new EventHandler(this.OnSearchBoxTextChanged);
			this.searchTextBox.Enter += new EventHandler(this.OnSearchBoxEnter);
			this.searchTextBox.KeyPress += new KeyPressEventHandler(this.OnSearchBoxKeyPress);
			this.searchTextBox.Leave += new EventHandler(this.OnSearchBoxLeave);
			this.providerMenuButton.Edge = V0pfhf501uaQmgSsnJn.Off;
			SearchBox.SetButtonStyle(this.providerMenuButton, ItemStyle.Alone);
			this.providerMenuButton.Type = ItemKind.WithDropdown;
			this.providerMenuButton.UniqueName = ResourceStrings.GetString2(40532);
			this.providerIconButton.Edge = V0pfhf501uaQmgSsnJn.Off;
			SearchBox.SetImage(this.providerIconButton, MPlayer.Properties.Resources.yGwPRQ0oUB4());
			this.providerIconButton.Style = ItemStyle.Alone;
			SearchBox.SetIconType(this.providerIconButton, ItemKind.WithDropdown);
			SearchBox.SetUniqueName(this.providerIconButton, ResourceStrings.GetString2(40600));
			SearchBox.SetPaletteMode(this.palette, MenuPoint.Global);
			SearchBox.SetDrawStyle(((LayoutMetrics)SearchBox.GetPalettePanel(this.palette)).oyuIa2bqcZA.jiQIJSdsYG4.Back, BackDrawMode.False);
			((OffsetSpec)SearchBox.GetPanelBack(this.palette.MF6IVHWhOxR)).jiQIJSdsYG4.BorderStyle.Draw = BackDrawMode.False;
			((StyledPanel)SearchBox.GetPanelContent(((LayoutMetrics)SearchBox.GetPalettePanel(this.palette)).oyuIa2bqcZA)).BorderStyle.DrawBorders = CornerStyle.All;
			((OffsetSpec)SearchBox.GetPanelBack(this.palette.MF6IVHWhOxR)).jiQIJSdsYG4.Content.Draw = BackDrawMode.False;
			SearchBox.SetDrawStyle(SearchBox.GetButtonBack(SearchBox.GetPanelCaption(((LayoutMetrics)SearchBox.GetPalettePanel(this.palette)).oyuIa2bqcZA)), BackDrawMode.False);
			SearchBox.SetBorderDraw(SearchBox.GetButtonBorder(((OffsetSpec)SearchBox.GetPanelBack(this.palette.MF6IVHWhOxR)).OI3IJWf2lxv), BackDrawMode.False);
			SearchBox.SetBorderStyle(this.palette.MF6IVHWhOxR.oyuIa2bqcZA.OI3IJWf2lxv.BorderStyle, CornerStyle.All);
			((BackNavigation)SearchBox.GetPanelFront(SearchBox.GetPanelBack(SearchBox.GetPalettePanel(this.palette)))).Back.Draw = BackDrawMode.False;
			SearchBox.SetBorderDraw(SearchBox.GetPanelIcon(SearchBox.GetPanelFront(this.palette.MF6IVHWhOxR.oyuIa2bqcZA)), BackDrawMode.False);
			((OffsetSpec)SearchBox.GetPanelBack(this.palette.MF6IVHWhOxR)).u7uIJGNXjND.AtRIyPsSGmA.DrawBorders = CornerStyle.All;
			SearchBox.SetDrawStyle(SearchBox.GetIconBack(SearchBox.GetPanelText(SearchBox.GetPanelBack(this.palette.MF6IVHWhOxR))), BackDrawMode.False);
			this.palette.MF6IVHWhOxR.oyuIa2bqcZA.JjMIJxoFsFs.AtRIyPsSGmA.Draw = BackDrawMode.False;
			((Rendering.Borders.BorderStyle2)SearchBox.GetPanelIcon(((OffsetSpec)SearchBox.GetPanelBack(this.palette.MF6IVHWhOxR)).JjMIJxoFsFs)).DrawBorders = CornerStyle.All;
			SearchBox.SetIconDraw(SearchBox.GetIconContent(((LayoutMetrics)SearchBox.GetPalettePanel(this.palette)).oyuIa2bqcZA.JjMIJxoFsFs), BackDrawMode.True);
			SearchBox.SetIconFocusDraw(SearchBox.GetIconContent(((LayoutMetrics)SearchBox.GetPalettePanel(this.palette)).oyuIa2bqcZA.JjMIJxoFsFs), BackDrawMode.False);
			((global::BackgroundStyle)SearchBox.GetIconBack(SearchBox.GetPanelFront(this.palette.MF6IVHWhOxR.mwwIabEg2Up))).Draw = BackDrawMode.True;
			((BackNavigation)SearchBox.GetPanelFront(((LayoutMetrics)SearchBox.GetPalettePanel(this.palette)).mwwIabEg2Up)).AtRIyPsSGmA.Draw = BackDrawMode.True;
			SearchBox.SetBorderStyle(SearchBox.GetPanelIcon(SearchBox.GetPanelFront(this.palette.MF6IVHWhOxR.mwwIabEg2Up)), CornerStyle.All);
			SearchBox.SetNavButtonStyle(this.forwardButton, PageState.KryBinBar);
			SearchBox.SetControlEnabled(this.forwardButton, false);
			SearchBox.SetLocation(this.forwardButton, new Point(30, 0));
			this.forwardButton.Margin = new Padding(0);
			this.forwardButton.Name = ResourceStrings.GetString2(40668);
			SearchBox.SetPalette(this.forwardButton, this.palette);
			this.forwardButton.PaletteMode = MenuPoint.KryPaletteModeBlackWhiteBig;
			this.forwardButton.Size = new Size(30, 30);
			SearchBox.SetTabIndex(this.forwardButton, 33);
			this.forwardButton.TabStop = false;
			this.forwardButton.vOA06z7ANHC.Image = MPlayer.Properties.Resources.g3MPLlpc6Lm();
			this.forwardButton.vOA06z7ANHC.Text = "";
			SearchBox.AddClickHandler(this.forwardButton, new EventHandler(this.OnForwardClick));
			this.backButton.ButtonStyle = PageState.KryBinBar;
			SearchBox.SetControlEnabled(this.backButton, false);
			SearchBox.SetLocation(this.backButton, new Point(0, 0));
			SearchBox.SetMargin(this.backButton, new Padding(0));
			SearchBox.SetControlName(this.backButton, ResourceStrings.GetString2(40698));
			this.backButton.Palette = this.palette;
			this.backButton.PaletteMode = MenuPoint.KryPaletteModeBlackWhiteBig;
			this.backButton.Size = new Size(30, 30);
			SearchBox.SetTabIndex(this.backButton, 32);
			this.backButton.TabStop = false;
			this.backButton.vOA06z7ANHC.Image = MPlayer.Properties.Resources.WO4PLpHoVGM();
			this.backButton.vOA06z7ANHC.Text = "";
			SearchBox.AddClickHandler(this.backButton, new EventHandler(this.OnBackClick));
			SearchBox.SetNavButtonStyle(this.homeButton, PageState.KryBinBar);
			this.homeButton.Location = new Point(60, 0);
			SearchBox.SetMargin(this.homeButton, new Padding(0));
			this.homeButton.Name = ResourceStrings.GetString2(40722);
			this.homeButton.Palette = this.palette;
			this.homeButton.PaletteMode = MenuPoint.KryPaletteModeBlackWhiteBig;
			this.homeButton.Size = new Size(30, 30);
			SearchBox.SetTabIndex(this.homeButton, 31);
			this.homeButton.TabStop = false;
			SearchBox.SetIconImage(this.homeButton.vOA06z7ANHC, MPlayer.Properties.Resources.jQHPcGdTD93());
			this.homeButton.vOA06z7ANHC.Text = "";
			this.homeButton.Click += new EventHandler(this.OnHomeClick);
			this.addressBox.AlwaysActive = true;
			SearchBox.SetAnchor(this.addressBox, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.addressBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.addressBox.AutoCompleteSource = AutoCompleteSource.AllUrl;
			this.addressBox.ButtonSpecs.tDJ08hoBGg9(new ImageButtons.ActionButton[]
			{
				this.securityButton,
				this.dividerButton,
				this.refreshButton,
				this.stopButton
			});
			this.addressBox.HintImageLayout = ImageLayout2.Default;
			SearchBox.SetLocation(this.addressBox, new Point(93, 4));
			this.addressBox.Name = ResourceStrings.GetString2(40740);
			SearchBox.SetPalette(this.addressBox, this.palette);
			SearchBox.SetTextBoxPaletteMode(this.addressBox, MenuPoint.KryPaletteModeBlackWhiteBig);
			SearchBox.SetControlSize(this.addressBox, new Size(439, 22));
			this.addressBox.TabIndex = 0;
			this.addressBox.KeyUp += new KeyEventHandler(this.OnAddressKeyUp);
			this.securityButton.Image = (Image)SearchBox.GetSearchIcon();
			this.securityButton.Style = ItemStyle.Alone;
			SearchBox.SetUniqueName(this.securityButton, ResourceStrings.GetString2(40756));
			this.dividerButton.Edge = V0pfhf501uaQmgSsnJn.Off;
			this.dividerButton.Image = (Image)SearchBox.GetDividerIcon();
			this.dividerButton.Style = ItemStyle.Alone;
			this.dividerButton.UniqueName = ResourceStrings.GetString2(40824);
			this.refreshButton.Image = MPlayer.Properties.Resources.VdVPLoP0YiH();
			this.refreshButton.Style = ItemStyle.Alone;
			SearchBox.SetToolTipBody(this.refreshButton, ResourceStrings.GetString2(40892));
			this.refreshButton.UniqueName = ResourceStrings.GetString2(40910);
			this.refreshButton.ButtonClick += new EventHandler(this.OnRefreshClick);
			SearchBox.SetImage(this.stopButton, MPlayer.Properties.Resources.mmXPOWIn3Hv());
			SearchBox.SetButtonStyle(this.stopButton, ItemStyle.Alone);
			SearchBox.SetToolTipBody(this.stopButton, ResourceStrings.GetString2(40978));
			this.stopButton.UniqueName = ResourceStrings.GetString2(40990);
			SearchBox.AddButtonClickHandler(this.stopButton, new EventHandler(this.OnStopClick));
			SearchBox.SetAutoScaleDimensions(this, new SizeF(96f, 96f));
			SearchBox.SetAutoScaleMode(this, AutoScaleMode.Dpi);
			this.BackColor = Color.Transparent;
			base.Controls.Add((Control)this.toolbarPanel);
			base.Name = ResourceStrings.GetString2(41058);
			base.Size = new Size(708, 419);
			SearchBox.EndInit3(this.toolbarPanel);
			SearchBox.ResumeLayout2(this.toolbarPanel, false);
			this.toolbarPanel.PerformLayout();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// This and the following static helpers cast their object arguments to a concrete type, so
		/// an argument of the wrong type throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BringControlToFront(object control)
		{
			((Control)control).BringToFront();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object control, int value)
		{
			((Control)control).TabIndex = value;
		}

		/// <summary>
		/// Used for four handlers in the constructor: the cursor reset, both history buttons and
		/// the security icon all run when a document completes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddBrowserNavigatedHandler(object target, object handler)
		{
			((ImagePreviewBox)target).DocumentCompleted += (EventHandler)handler;
		}

		/// <summary>
		/// Subscribes the given handler to the browser's ProgressChanged event. The constructor
		/// uses it for the busy cursor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddBrowserUrlHandler(object target, object handler)
		{
			((ImagePreviewBox)target).ProgressChanged += (NotificationEvents.ProgressHandler)handler;
		}

		/// <summary>
		/// Subscribes a cancelable handler to the provider menu's YOv0EMU3Kh7 event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddProviderClosingHandler(object target, object handler)
		{
			((ProviderMenu)target).YOv0EMU3Kh7 += (CancelEventHandler)handler;
		}

		/// <summary>
		/// Returns the value that HandleNavigation compares against 8.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static uint GetNavigationFlags(object args)
		{
			return ((NavigationArgs)args).qMWfflG9K5();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHostObject(object args)
		{
			return ((StateEventArgs)args).yKMfjhMM0C();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetBrowserCanGoBack(object target)
		{
			return ((ImagePreviewBox)target).CanGoBack;
		}

		/// <summary>
		/// Uses the string == operator, which compares by value and ordinal, so two null strings
		/// are equal and null never equals "".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreStringsEqual(object first, object second)
		{
			return (string)first == (string)second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTag(object control)
		{
			return ((Control)control).Tag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetText(object control, object value)
		{
			((Control)control).Text = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolTipBody(object target, object value)
		{
			((BalloonLabel)target).ToolTipBody = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTag(object control, object value)
		{
			((Control)control).Tag = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetProviderItems(object menu)
		{
			return ((ProviderMenu)menu).Items;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemTag(object item, object value)
		{
			((ListEntry)item).Tag = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddItemClickHandler(object item, object handler)
		{
			((ToolStripItem)item).Click += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemProvider(object item, object value)
		{
			((ToolStripItem)item).Tag = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetProviderIcon(object provider)
		{
			return ((SearchProvider)provider).GetFavIconUrl();
		}

		/// <summary>
		/// Casts and then checks, so a null value counts as empty instead of throwing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNullOrEmpty(object value)
		{
			return string.IsNullOrEmpty((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultIcon()
		{
			return MPlayer.Properties.Resources.g5OPOuxePMZ();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemImage(object item, object image)
		{
			((ActionItem)item).Image = (Image)image;
		}

		/// <summary>
		/// Together with GetSubstring, removes the favicon prefix: the prefix's length is the start
		/// index of the base64 data.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTextLength(object value)
		{
			return ((string)value).Length;
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException if the start index is past the string's end.
		/// LoadProviders checks the prefix first, so the start index is at most the string's
		/// length.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSubstring(object value, int startIndex)
		{
			return ((string)value).Substring(startIndex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemErrorImage(object item, object image)
		{
			((ToolStripItem)item).Image = (Image)image;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGroupItems(object group)
		{
			return ((ProviderGroup)group).Items;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemImage(object item)
		{
			return ((ActionItem)item).Image;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatText(object format, object arg)
		{
			return string.Format((string)format, arg);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProviderUrl(object provider, object value)
		{
			((SearchProvider)provider).SetUrl((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImage(object target, object image)
		{
			((BalloonLabel)target).Image = (Image)image;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultSearchUrl()
		{
			return LocalizedStrings.GetText24();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMenu(object target, object menu)
		{
			((BalloonLabel)target).DropDownMenu = (ProviderMenu)menu;
		}

		/// <summary>
		/// The encoding half of the icon round trip. LoadProviders decodes the result with
		/// SearchProvider.IconFromBase64.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToProviderIcon(object icon)
		{
			return SearchProvider.IconToBase64((Icon)icon);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProviderFavourite(object provider, bool value)
		{
			((SearchProvider)provider).SetFavourite(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProviderFilePath(object provider, object value)
		{
			((SearchProvider)provider).SetFilePath((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CombinePath(object first, object second)
		{
			return Path.Combine((string)first, (string)second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProviderName(object provider, object value)
		{
			((SearchProvider)provider).ShortName = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSettingsFolder(object providers)
		{
			return ((SearchProviderLists.ItemCollection)providers).GetFolderPath();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProviderFavIconUrl(object provider, object value)
		{
			((SearchProvider)provider).SetFavIconUrl((string)value);
		}

		/// <summary>
		/// Writes the provider list through its own Save method. It is called only when
		/// AddDefaultProviders filled an empty list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SaveProviderList(object providers)
		{
			((SearchProviderLists.ItemCollection)providers).Save();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FocusTextBox(object textBox)
		{
			return ((SearchTextBox)textBox).FocusTextBox();
		}

		/// <summary>
		/// Shows the form modally and blocks until it closes. The caller acts only on
		/// DialogResult.OK.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowDialog2(object form)
		{
			return ((Form)form).ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetControlTextColor()
		{
			return SystemColors.ControlText;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextColor(object target, Color color)
		{
			((ColorHolder)target).Color1 = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetKeyHandled(object args, bool value)
		{
			((KeyPressEventArgs)args).Handled = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetProviderUrl(object provider)
		{
			return ((SearchProvider)provider).GetUrl();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object control)
		{
			return ((Control)control).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void NavigateBrowser(object target, object url)
		{
			((ImagePreviewBox)target).LoadUrl((string)url);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetErrorPrompt()
		{
			return LocalizedStrings.nSvPn7bE7t7();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		/// <summary>
		/// Shows a modal message box and returns the button the user pressed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show((string)text, (string)caption, buttons, icon);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetArrowCursor()
		{
			return Cursors.Arrow;
		}

		/// <summary>
		/// AppStarting is the arrow-with-hourglass cursor, so the page area can still be used while
		/// a page loads.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBusyCursor()
		{
			return Cursors.AppStarting;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlCursor(object control, object cursor)
		{
			((Control)control).Cursor = (Cursor)cursor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBrowserUrl(object target)
		{
			return ((ImagePreviewBox)target).Url;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStateCommon(object textBox)
		{
			return ((SearchTextBox)textBox).StateCommon;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object target, Color color)
		{
			((global::BackgroundStyle)target).Color1 = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemBack(object target)
		{
			return ((Rendering.Borders.BorderStyle2)target).Back;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetWhiteColor()
		{
			return Color.White;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultFavicon()
		{
			return MPlayer.Properties.Resources.viaPce7NaD7();
		}

		/// <summary>
		/// Returns the browser's GoBack result. OnBackClick discards it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GoBackBrowser(object target)
		{
			return ((ImagePreviewBox)target).GoBack();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeComponent(object component)
		{
			((Component)component).Dispose();
		}

		/// <summary>
		/// True when the page's IsVisibleSet flag is false. DisposeHiddenChild uses this together
		/// with the page's Visible property.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsChildHidden(object page)
		{
			return !((Page2)page).IsVisibleSet;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetKeyUpHandled(object args, bool value)
		{
			((KeyEventArgs)args).Handled = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FocusControl(object control)
		{
			return ((Control)control).Focus();
		}

		/// <summary>
		/// Adds the control to the given collection. The constructor relies on this to put the
		/// browser next to the toolbar panel before the z-order change.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAlwaysActive(object textBox, bool value)
		{
			((SearchTextBox)textBox).AlwaysActive = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAnchor(object control, AnchorStyles anchor)
		{
			((Control)control).Anchor = anchor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetButtonSpecs(object textBox)
		{
			return ((SearchTextBox)textBox).ButtonSpecs;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPalette(object control, object palette)
		{
			((BaseInputControl)control).Palette = (BaseRenderer)palette;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlSize(object control, Size size)
		{
			((Control)control).Size = size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonStyle(object target, ItemStyle style)
		{
			((BalloonLabel)target).Style = style;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIconType(object button, ItemKind kind)
		{
			((ImageButtons.ActionButton)button).Type = kind;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUniqueName(object target, object value)
		{
			((BalloonLabel)target).UniqueName = (string)value;
		}

		/// <summary>
		/// Sets the palette's mode field. InitializeComponent sets it to Global before adjusting
		/// the palette's draw settings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPaletteMode(object palette, MenuPoint mode)
		{
			((PaletteComponent)palette).i9KIVjndfRu = mode;
		}

		/// <summary>
		/// Returns the palette's nested settings object, which InitializeComponent walks through to
		/// switch individual backgrounds, borders and content drawing on or off.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPalettePanel(object palette)
		{
			return ((PaletteComponent)palette).MF6IVHWhOxR;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDrawStyle(object target, BackDrawMode mode)
		{
			((global::BackgroundStyle)target).Draw = mode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPanelBack(object target)
		{
			return ((LayoutMetrics)target).oyuIa2bqcZA;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPanelContent(object target)
		{
			return ((OffsetSpec)target).jiQIJSdsYG4;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPanelCaption(object target)
		{
			return ((OffsetSpec)target).OI3IJWf2lxv;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetButtonBack(object target)
		{
			return ((StyledPanel)target).Back;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetButtonBorder(object target)
		{
			return ((StyledPanel)target).BorderStyle;
		}

		/// <summary>
		/// Sets a border's draw mode. BackDrawMode.False turns that border off.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderDraw(object target, BackDrawMode mode)
		{
			((Rendering.Borders.BorderStyle2)target).Draw = mode;
		}

		/// <summary>
		/// Chooses which border edges are drawn. InitializeComponent always passes CornerStyle.All.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderStyle(object target, CornerStyle borders)
		{
			((Rendering.Borders.BorderStyle2)target).DrawBorders = borders;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPanelFront(object target)
		{
			return ((OffsetSpec)target).u7uIJGNXjND;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPanelIcon(object target)
		{
			return ((BackNavigation)target).AtRIyPsSGmA;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPanelText(object target)
		{
			return ((OffsetSpec)target).JjMIJxoFsFs;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetIconBack(object target)
		{
			return ((BackNavigation)target).Back;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetIconContent(object target)
		{
			return ((BackNavigation)target).Content;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIconDraw(object target, BackDrawMode mode)
		{
			((ContentStyle)target).Draw = mode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIconFocusDraw(object target, BackDrawMode mode)
		{
			((ContentStyle)target).DrawFocus = mode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNavButtonStyle(object button, PageState style)
		{
			((NavigationButtons.ActionButton)button).ButtonStyle = style;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlEnabled(object control, bool value)
		{
			((Control)control).Enabled = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object control, Point location)
		{
			((Control)control).Location = location;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMargin(object control, Padding margin)
		{
			((Control)control).Margin = margin;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIconImage(object target, object image)
		{
			((ImageControl)target).Image = (Image)image;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextBoxPaletteMode(object control, MenuPoint mode)
		{
			((BaseInputControl)control).PaletteMode = mode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSearchIcon()
		{
			return MPlayer.Properties.Resources.NNDPcjSGe8x();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDividerIcon()
		{
			return MPlayer.Properties.Resources.BLaPcVKXqat();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddButtonClickHandler(object target, object handler)
		{
			((BalloonLabel)target).ButtonClick += (EventHandler)handler;
		}

		/// <summary>
		/// Along with SetAutoScaleMode, tells WinForms the layout was designed at 96 DPI, so sizes
		/// and positions are scaled by the ratio of the actual DPI to 96.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object control, SizeF dimensions)
		{
			((ContainerControl)control).AutoScaleDimensions = dimensions;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object control, AutoScaleMode mode)
		{
			((ContainerControl)control).AutoScaleMode = mode;
		}

		/// <summary>
		/// Ends the BeginInit started on the toolbar panel in InitializeComponent. Layout is
		/// resumed only after this call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndInit3(object target)
		{
			((ISupportInitialize)target).EndInit();
		}

		/// <summary>
		/// Passing false resumes layout without an immediate pass. InitializeComponent then calls
		/// PerformLayout on the panel itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeLayout2(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}
	}
}
