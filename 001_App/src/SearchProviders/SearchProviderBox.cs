/*
 * A search box control that shows the chosen search provider's short name as a gray hint and opens
 * a search URL for the typed text in the parent main form. FillProviders builds the provider list,
 * picks the provider whose name matches the saved setting, and gives one shared drop-down menu to
 * both buttons. Choosing a provider from the menu saves its name and searches at once. The text
 * box Tag marks whether the box shows only the hint, and the focus and text handlers keep that
 * marker up to date.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SearchProviders
{
    public class SearchProviderBox : UserControl
    {
        /// <summary>
        /// A single menu instance, cleared and rebuilt by each FillProviders call and shared by
        /// both buttons on the text box.
        /// </summary>
        private ProviderMenu providerMenu = new ProviderMenu();

        /// <summary>
        /// Set by AddDefaultProviders and FillProviders, and replaced by ProviderItem_Click; it
        /// supplies the hint text and the search URL.
        /// </summary>
        private SearchProvider selectedProvider;

        /// <summary>
        /// Holds main_Search_Provider, the name of the chosen provider, which is read when the menu
        /// is built and written when a provider is picked.
        /// </summary>
        private Configuration2.AppSettings settings;

        private SearchTextBox searchTextBox;

        private ActionButton providerButton;

        /// <summary>
        /// Resolved from ParentForm on the first search and reused after that.
        /// </summary>
        private App.Monitoring.MainForm mainForm = null;

        private IContainer components;
        private ActionButton dropDownButton;
        private PaletteComponents.PaletteComponent palette;

        /// <summary>
        /// InitializeComponent must run first because it creates the text box and buttons, and
        /// settings must be loaded before FillProviders reads the saved provider name.
        /// </summary>
        public SearchProviderBox()
        {
            this.InitializeComponent();

            settings = Configuration2.AppSettings.GetInstance();

            FillProviders();
            RefreshSearchBox();
        }

        /// <summary>
        /// Does nothing while the box holds real typed text, meaning the text is non-empty and the
        /// Tag is not the hint marker. Otherwise it shows the provider's short name in gray as a
        /// hint.
        /// </summary>
        public void RefreshSearchBox()
        {
            if (searchTextBox.Text != "" && (string)searchTextBox.Tag != Resources2.ResourceStrings.GetString2(336)) return;

            if (selectedProvider != null)
            {
                searchTextBox.Text = selectedProvider.ShortName;
                providerButton.ToolTipBody = Resources.LocalizedStrings.ResourceText332();
                searchTextBox.StateCommon.Content.Color1 = SystemColors.GrayText;
            }

            // This must come after the Text assignment: setting Text fires TextChanged, which
            // marks the non-empty hint as real text, and this line sets the Tag back to the hint
            // marker.
            searchTextBox.Tag = Resources2.ResourceStrings.GetString2(336);
        }

        public void ReloadProviders()
        {
            FillProviders();
            RefreshSearchBox();
        }

        public void AddProvider()
        {
            ManageProviders_Click(this, new EventArgs());
        }

        /// <summary>
        /// AddProvider calls this too; the menu is rebuilt only when the dialog returns OK, and the
        /// hint is not refreshed here.
        /// </summary>
        private void ManageProviders_Click(object sender, EventArgs e)
        {
            UIuCuqdnlEcwjiI7rH62.ItemListForm itemListForm = new UIuCuqdnlEcwjiI7rH62.ItemListForm();

            if (itemListForm.ShowDialog(this) == DialogResult.OK)
            {
                FillProviders();
            }
        }

        /// <summary>
        /// Clears the box on focus only when it shows the hint, so text the user typed stays in
        /// place.
        /// </summary>
        private void SearchTextBox_Enter(object sender, EventArgs e)
        {
            if ((string)searchTextBox.Tag == Resources2.ResourceStrings.GetString2(336))
                searchTextBox.Text = "";

            searchTextBox.StateCommon.Content.Color1 = SystemColors.ControlText;
        }

        private void SearchTextBox_Leave(object sender, EventArgs e)
        {
            RefreshSearchBox();
        }

        private void SearchTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                Search();
            }
        }

        /// <summary>
        /// Whitespace-only text counts as empty and sets the hint marker, so Enter will clear it
        /// and Leave will put the hint back.
        /// </summary>
        private void SearchTextBox_TextChanged(object sender, EventArgs e)
        {
            if (searchTextBox.Text.Trim() == "")
                searchTextBox.Tag = Resources2.ResourceStrings.GetString2(336);
            else
                searchTextBox.Tag = Resources2.ResourceStrings.GetString2(40128);
        }

        /// <summary>
        /// Any exception raised while resolving the parent form or opening the URL is caught and
        /// shown in a message box.
        /// </summary>
        private void Search()
        {
            try
            {
                if (mainForm == null)
                    mainForm = (App.Monitoring.MainForm)this.ParentForm;

                // The provider URL holds a placeholder token that is replaced with the URL-encoded
                // query text.
                if (selectedProvider != null)
                    mainForm.OpenURL(selectedProvider.GetUrl().Replace(Resources2.ResourceStrings.GetString2(40152), Uri.EscapeDataString(searchTextBox.Text)));
                else
                    mainForm.OpenURL(string.Format(Resources.LocalizedStrings.DefaultSearchUrl(), Uri.EscapeDataString(searchTextBox.Text)));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, AppInfo.AppSettings.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent()
        /// <summary>
        /// Tag starts as the hint marker so that the first RefreshSearchBox fills in the provider
        /// name. Both buttons are drop-down button specs on the text box, and the palette turns off
        /// background and border drawing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.searchTextBox = new SearchTextBox();
            this.dropDownButton = new ActionButton();
            this.providerButton = new ActionButton();
            this.palette = new PaletteComponents.PaletteComponent(this.components);
            this.SuspendLayout();
            // 
            // searchTextBox
            // 
            this.searchTextBox.AlwaysActive = true;
            this.searchTextBox.ButtonSpecs.AddRange(new ActionButton[] { this.dropDownButton, this.providerButton });
            this.searchTextBox.Location = new System.Drawing.Point(0, 0);
            this.searchTextBox.Name = Resources2.ResourceStrings.GetString2(40508);
            this.searchTextBox.Palette = this.palette;
            this.searchTextBox.PaletteMode = MenuPoint.Custom;
            this.searchTextBox.Size = new System.Drawing.Size(168, 22);
            this.searchTextBox.TabIndex = 3;
            this.searchTextBox.Tag = Resources2.ResourceStrings.GetString2(336);
            this.searchTextBox.TextChanged += new System.EventHandler(this.SearchTextBox_TextChanged);
            this.searchTextBox.Enter += new System.EventHandler(this.SearchTextBox_Enter);
            this.searchTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SearchTextBox_KeyPress);
            this.searchTextBox.Leave += new System.EventHandler(this.SearchTextBox_Leave);
            // 
            // dropDownButton
            // 
            this.dropDownButton.Edge = BordersEdges.Left;
            this.dropDownButton.Style = ItemStyle.Toolbar;
            this.dropDownButton.Type = ItemKind.DropDown;
            this.dropDownButton.UniqueName = Resources2.ResourceStrings.GetString2(40532);
            // 
            // providerButton
            // 
            this.providerButton.Edge = BordersEdges.Left;
            this.providerButton.Image = MPlayer.Properties.Resources.GetMagnifierImage();
            this.providerButton.Style = ItemStyle.Toolbar;
            this.providerButton.Type = ItemKind.DropDown;
            this.providerButton.UniqueName = Resources2.ResourceStrings.GetString2(40600);
            // 
            // palette
            // 
            this.palette.BasePaletteMode = MenuPoint.Global;
            this.palette.InputStyles.Standalone.StateCommon.Back.Draw = Chrome.BackDrawMode.False;
            this.palette.InputStyles.Standalone.StateCommon.BorderStyle.Draw = Chrome.BackDrawMode.False;
            this.palette.InputStyles.Standalone.StateCommon.BorderStyle.DrawBorders = CornerStyle.All;
            this.palette.InputStyles.Standalone.StateCommon.Content.Draw = Chrome.BackDrawMode.False;
            this.palette.InputStyles.Standalone.StateDisabled.Back.Draw = Chrome.BackDrawMode.False;
            this.palette.InputStyles.Standalone.StateDisabled.BorderStyle.Draw = Chrome.BackDrawMode.False;
            this.palette.InputStyles.Standalone.StateDisabled.BorderStyle.DrawBorders = CornerStyle.All;
            this.palette.InputStyles.Standalone.StateNormal.Back.Draw = Chrome.BackDrawMode.False;
            this.palette.InputStyles.Standalone.StateNormal.Border.Draw = Chrome.BackDrawMode.False;
            this.palette.InputStyles.Standalone.StateNormal.Border.DrawBorders = CornerStyle.All;
            this.palette.InputStyles.Standalone.StateActive.Back.Draw = Chrome.BackDrawMode.False;
            this.palette.InputStyles.Standalone.StateActive.Border.Draw = Chrome.BackDrawMode.False;
            this.palette.InputStyles.Standalone.StateActive.Border.DrawBorders = CornerStyle.All;
            this.palette.InputStyles.Standalone.StateActive.Content.Draw = Chrome.BackDrawMode.True;
            this.palette.InputStyles.Standalone.StateActive.Content.DrawFocus = Chrome.BackDrawMode.False;
            // 
            // SearchProviderBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.searchTextBox);
            this.Name = Resources2.ResourceStrings.GetString2(146498);
            this.Size = new System.Drawing.Size(168, 22);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Fill Providers
        /// <summary>
        /// Each provider gets its own group. A favourite is inserted at index 0, so a favourite
        /// added later ends up above one added earlier, while other providers are appended in
        /// collection order.
        /// </summary>
        private void FillProviders()
        {
            // Becomes true once a provider matches the saved name; if more than one matches, the
            // last one wins.
            bool big = false;

            providerMenu.Items.Clear();

            ItemCollection providers = new ItemCollection();
            try
            {
                // If building the list fails, the error is shown and the menu is built from the
                // providers added so far, with the manage entry still appended.
                AddDefaultProviders(providers);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, AppInfo.AppSettings.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            foreach (SearchProvider item in providers)
            {
                ActionItem menuItem = new ActionItem(item.ShortName, new EventHandler(ProviderItem_Click));
                menuItem.Tag = item;

                if (string.IsNullOrEmpty(item.GetFavIconUrl()))
                {
                    menuItem.Image = MPlayer.Properties.Resources.GetPageWhite();
                }
                else
                {
                    try
                    {
                        // Only favicon values that start with the prefix are decoded, using the
                        // base64 text after the prefix. Any other value, or a failed decode, falls
                        // back to the page image.
                        if (item.GetFavIconUrl().StartsWith(Resources2.ResourceStrings.GetString2(350)))
                        {
                            string ico = item.GetFavIconUrl().Substring(Resources2.ResourceStrings.GetString2(350).Length);

                            Icon icon = SearchProvider.IconFromBase64(ico);

                            menuItem.Image = icon.ToBitmap();
                        }
                        else
                        {
                            menuItem.Image = MPlayer.Properties.Resources.GetPageWhite();
                        }
                    }
                    catch (Exception)
                    {
                        menuItem.Image = MPlayer.Properties.Resources.GetPageWhite();
                    }
                }

                ProviderGroup group = new ProviderGroup();
                if (item.IsFavourite())
                {
                    group.Items.Insert(0, menuItem);
                    providerMenu.Items.Insert(0, group);
                }
                else
                {
                    group.Items.Add(menuItem);
                    providerMenu.Items.Add(group);
                }

                if (settings.main_Search_Provider == item.GetName())
                {
                    selectedProvider = item;
                    providerButton.Image = menuItem.Image;
                    providerButton.ToolTipBody = String.Format(Resources.LocalizedStrings.ResourceText35(), item.ShortName);
                    big = true;
                }
            }

            // When no provider matches the saved name, a provider is built from the same name and
            // URL strings as the default entry, with the magnifier image. It replaces the
            // selection that AddDefaultProviders made.
            if (!big)
            {
                SearchProvider fallback = new SearchProvider();
                fallback.ShortName = Resources2.ResourceStrings.GetString2(404);
                fallback.SetUrl(Resources2.ResourceStrings.GetString2(422));

                providerButton.Image = MPlayer.Properties.Resources.GetMagnifierIcon().ToBitmap();
                providerButton.ToolTipBody = String.Format(Resources.LocalizedStrings.ResourceText35(), fallback.ShortName);
                selectedProvider = fallback;
            }

            // Adds an extra item after the provider groups and before the manage group.
            providerMenu.Items.Add(new ComboBoxControl());

            ActionItem manageItem = new ActionItem(Resources.LocalizedStrings.GetText24() + Resources2.ResourceStrings.GetString2(526), new EventHandler(ManageProviders_Click));
            ProviderGroup manageGroup = new ProviderGroup();
            manageGroup.Items.Add(manageItem);

            providerMenu.Items.Add(manageGroup);

            // Both buttons open the same menu object.
            providerButton.DropDownMenu = dropDownButton.DropDownMenu = providerMenu;
        }

        /// <summary>
        /// Always adds a favourite default entry that carries an inline magnifier icon and selects
        /// it. When the collection it receives is empty, six built-in providers with file paths in
        /// the collection's folder are added after it and the collection is saved. When the
        /// collection already holds items, only the default entry is added.
        /// </summary>
        private void AddDefaultProviders(ItemCollection collection)
        {
            bool isEmpty = collection.Count == 0;
            string defaultIcon = Resources2.ResourceStrings.GetString2(350) + SearchProvider.IconToBase64(MPlayer.Properties.Resources.GetMagnifierIcon());

            SearchProvider defaultProvider = new SearchProvider();
            defaultProvider.SetFavourite(true);
            defaultProvider.ShortName = Resources2.ResourceStrings.GetString2(404);
            defaultProvider.SetUrl(Resources2.ResourceStrings.GetString2(422));
            defaultProvider.SetFilePath("");
            defaultProvider.SetFavIconUrl(defaultIcon);
            collection.Add(defaultProvider);

            // Turns a null saved name into an empty string, so later string comparisons and writes
            // work on a non-null value.
            if (string.IsNullOrEmpty(settings.main_Search_Provider)) { settings.main_Search_Provider = ""; }
            selectedProvider = defaultProvider;

            if (!isEmpty)
                return;

            SearchProvider provider = new SearchProvider();
            provider.ShortName = Resources2.ResourceStrings.GetString2(536);
            provider.SetUrl(Resources2.ResourceStrings.GetString2(566));
            provider.SetFilePath(Path.Combine(collection.GetFolderPath(), Resources2.ResourceStrings.GetString2(678)));
            // Unlike the other built-ins, this one's favicon is downloaded while the list is being
            // built.
            provider.SetFavIconUrl(UrlIconFetcher.SearchForm.DownloadIcon(Resources2.ResourceStrings.GetString2(704)));
            collection.Add(provider);

            provider = new SearchProvider();
            provider.ShortName = Resources2.ResourceStrings.GetString2(750);
            provider.SetUrl(Resources2.ResourceStrings.GetString2(772));
            provider.SetFilePath(Path.Combine(collection.GetFolderPath(), Resources2.ResourceStrings.GetString2(908)));
            provider.SetFavIconUrl(Resources2.ResourceStrings.GetString2(938));
            collection.Add(provider);

            provider = new SearchProvider();
            provider.ShortName = Resources2.ResourceStrings.GetString2(4064);
            provider.SetUrl(Resources2.ResourceStrings.GetString2(4100));
            provider.SetFilePath(Path.Combine(collection.GetFolderPath(), Resources2.ResourceStrings.GetString2(4224)));
            provider.SetFavIconUrl(Resources2.ResourceStrings.GetString2(4252));
            collection.Add(provider);

            provider = new SearchProvider();
            provider.ShortName = Resources2.ResourceStrings.GetString2(36858);
            provider.SetUrl(Resources2.ResourceStrings.GetString2(36878));
            provider.SetFilePath(Path.Combine(collection.GetFolderPath(), Resources2.ResourceStrings.GetString2(36974)));
            provider.SetFavIconUrl(Resources2.ResourceStrings.GetString2(37002));
            collection.Add(provider);

            provider = new SearchProvider();
            provider.ShortName = Resources2.ResourceStrings.GetString2(142990);
            provider.SetUrl(Resources2.ResourceStrings.GetString2(143012));
            provider.SetFilePath(Path.Combine(collection.GetFolderPath(), Resources2.ResourceStrings.GetString2(143198)));
            provider.SetFavIconUrl(Resources2.ResourceStrings.GetString2(143228));
            collection.Add(provider);

            provider = new SearchProvider();
            provider.ShortName = Resources2.ResourceStrings.GetString2(146354);
            provider.SetUrl(Resources2.ResourceStrings.GetString2(146376));
            provider.SetFilePath(Path.Combine(collection.GetFolderPath(), Resources2.ResourceStrings.GetString2(146468)));
            provider.SetFavIconUrl("");
            collection.Add(provider);

            collection.Save();
        }
        #endregion

        /// <summary>
        /// The Tag was set to the SearchProvider in FillProviders. The new choice is saved to
        /// settings, the button image and tooltip are updated, and a search runs at once with the
        /// box's current text.
        /// </summary>
        private void ProviderItem_Click(object sender, EventArgs e)
        {
            ActionItem item = (ActionItem)sender;

            selectedProvider = (SearchProvider)item.Tag;
            settings.main_Search_Provider = selectedProvider.GetName();
            searchTextBox.Focus();
            providerButton.Image = item.Image;
            providerButton.ToolTipBody = string.Format(Resources.LocalizedStrings.ResourceText35(), selectedProvider.ShortName);
            Search();
        }
    }
}
