using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.IO;
using App.Core;
using Paging.Controls;
using LayoutPanels;
using ItemModel;
using Core3;
using Eventing;
using Resources2;
using QWGYbuQ8J2Xj9E1ePbx;
using ContextMenuModel;
using BinningViews;
using U58s3OfgGE53I9EqQPW1;
using UYVKYbffIn0DPkXlAYja;
using ImageButtons;
using KggCZersbMsxsW5lD7S;
using WooSAOeEfTHDR1H8YKe;
using VLrH9VUMuLdeE08ApdD;
using DockingPages;
using a3Vf89uYJ143BfmSBMp;
using xyOdG8aq3Fq43G4o0Br;
using WBgUjeHveCeLbxXDk2c;

namespace PageNavigation {

    /// <summary>
    /// A bar with one button for each page.
    /// Pages that do not fit are moved into an overflow list.
    /// </summary>
    internal abstract partial class PageLayoutBase : ComponentBase, ISeparator {

        #region Images

        // Images for the vertical and horizontal orientations.
        private static readonly int ResourceVersion;
        private static Bitmap HorizontalGripBitmap;
        private static Bitmap VerticalGripBitmap;

        /// <summary>
        /// Both grip images are loaded once for all bars. Each reads an embedded resource of this
        /// assembly.
        /// </summary>
        static PageLayoutBase() {
            ResourceVersion = 7;
            Assembly thisExe = Assembly.GetAssembly(typeof(PageLayoutBase));
            Stream file = thisExe.GetManifestResourceStream(ResourceStrings.GetString2(236572)),
                file2 = thisExe.GetManifestResourceStream(ResourceStrings.GetString2(236686));
            HorizontalGripBitmap = new Bitmap(file, true);
            VerticalGripBitmap = new Bitmap(file2, true);
        }

        #endregion

        #region Fields

        private ProviderMenu contextMenu;
        private PagedPanel autoSizeBinding;
        private LabelPopup changeNotifier;
        private EdgeSpacing buttonHost;
        private EdgeSpacing backButton;
        private PageEntry contentItem;
        private MoveBoxInfo contentPanel;
        private ActionButton anchorInfo;
        private PageItemCollection itemList;
        private HitArea hitArea;
        private ButtonLookup buttonMap;
        private ShortcutTarget controllerBinding;
        private bool layoutPending;
        private bool autoSizeHooked;

        /// <summary>
        /// The primary button of each page.
        /// </summary>
        protected ContainerHost.ItemControl ButtonsByPage;

        /// <summary>
        /// The panel holding the page buttons.
        /// </summary>
        protected DockLayoutPanel PageButtons;

        /// <summary>
        /// The panels of the bar.
        /// </summary>
        protected DockLayoutPanel Panels;

        /// <summary>
        /// The overflow item of each page.
        /// </summary>
        protected ContainerHost.ItemControl ItemButtons;

        #endregion

        #region Separator (from ISeparator)

        /// <summary>
        /// See <see cref="ISeparator"/>.
        /// </summary>
        public abstract Control SeparatorControl { get; }

        /// <summary>
        /// See <see cref="ISeparator"/>.
        /// </summary>
        public abstract Rectangle SeparatorMoveBox { get; }

        /// <summary>
        /// Creates the key control of the bar.
        /// </summary>
        protected abstract Hosting2.HostControl CreateControlKey();

        /// <summary>
        /// See <see cref="ISeparator"/>.
        /// </summary>
        public Orientation SeparatorOrientation {
            get {
                // The separator runs across the column, so a vertical column gives a horizontal
                // separator and the other way round.
                return GetOwner().Column.Orientation == Orientation.Vertical ? Orientation.Horizontal : Orientation.Vertical;
            }
        }

        /// <summary>
        /// See <see cref="ISeparator"/>.
        /// </summary>
        public bool SeparatorCanMove { get { return FindFirstVisiblePrimary() != null || FindVisibleSecondaryButton() != null; } }

        /// <summary>
        /// See <see cref="ISeparator"/>.
        /// </summary>
        public int SeparatorIncrements { get { return 1; } }

        /// <summary>
        /// See <see cref="ISeparator"/>.
        /// </summary>
        public bool SeparatorMoving(Point start, Point pos) {

            // Whether a page was moved to or from the overflow.
            bool moved = false;
            // Dragging toward the end of the bar gives positive space, and buttons go into the
            // overflow. Dragging back gives negative space, and items come back. At zero nothing
            // changes.
            bool vertical = GetOwner().Column.Orientation == Orientation.Vertical;

            // The distance from the drag position to the edge of the content.
            int space;
            if (vertical)
                space = pos.Y - GetClientRectangle(contentPanel).Bottom;
            else
                space = pos.X - GetClientRectangle(contentPanel).Right;

            // Pages are walked from last to first, so the buttons at the far end move to the
            // overflow first. A page is skipped when its width or height, label included, is
            // larger than the space left. This lets a smaller page further toward the start still
            // move.
            if (space > 0) {
                // Move the last pages that fit into the overflow.
                for (int n = GetOwner().Pages.Count - 1; n >= 0; n--) {

                    Page2 page = GetOwner().Pages[n];
                    if (!ButtonsByPage.ContainsKey(page))
                        continue;
                    PageHost button = ButtonsByPage[page];
                    PageEntry entry = buttonMap[page];
                    if (!button.Visible)
                        continue;

                    // The label counts only while it is shown. UpdateVisibility hides it together
                    // with the button, so a hidden label takes no room.
                    int size = vertical ? button.ClientHeight : button.ClientWidth;
                    if (entry.Visible)
                        size += vertical ? entry.ClientHeight : entry.ClientWidth;
                    if (space < size)
                        continue;

                    // Only the hint is set here. The button's Visible flag changes later, through
                    // UpdateVisibility, once the layout is asked for.
                    button.Page.SetHint(HintFlags.Overflow);
                    moved = true;

                    // For example, with 50 pixels of space, a 30 pixel button plus a 15 pixel
                    // label leaves 5. Then only a page of 5 pixels or less can still move.
                    space -= size;
                    if (space <= 0)
                        break;
                }
            } else if (space < 0) {
                // Bring back one page from the overflow.
                int position;
                int edge;
                if (vertical) {
                    position = pos.Y;
                    edge = GetClientLocation(contentPanel).Y;
                } else {
                    position = pos.X;
                    edge = GetClientLocation(contentPanel).X;
                }

                // Only one page comes back for each call. The first visible overflow item in
                // dictionary order is the one restored.
                foreach (PageHost item in ItemButtons.Values) {
                    if (!item.Visible)
                        continue;
                    int size = vertical ? item.ClientHeight : item.ClientWidth;
                    // An item is restored only when the drag position has moved past the content
                    // edge by more than that item's own size.
                    if (position >= edge - size)
                        continue;

                    item.Page.ClearHint(HintFlags.Overflow);
                    moved = true;
                    break;
                }
            }

            // The layout is requested only when a hint changed, so a drag that moves nothing
            // leaves the layout as it is.
            if (moved)
                RequestLayout(true);

            // This always returns false whether or not a page moved. Any effect comes only through
            // the hints and the layout request.
            return false;
        }

        /// <summary>
        /// See <see cref="ISeparator"/>.
        /// </summary>
        public void SeparatorMoved(Point start, Point pos) {
        }

        /// <summary>
        /// See <see cref="ISeparator"/>.
        /// </summary>
        public void SeparatorNotMoved() {
        }

        #endregion

        #region ComponentBase

        /// <summary>
        /// Builds the buttons and hooks the owner's events.
        /// </summary>
        public override void Initialize(GW3Q4Pu7muSAsrebDPe.HostControl host, ActivatorBase activator, RenderArgs args) {

            base.Initialize(host, activator, args);

            // The current root is read and kept before SetRoot replaces it with this bar's
            // context. Swapping these two steps would keep the new root in its place.
            autoSizeBinding = (PagedPanel)GetRoot(GetContainer());
            SetRoot(GetContainer(), BuildContext(this));

            // The buttons are built before the layout, the controllers and the overflow menu,
            // because those steps look up pages in the button tables.
            BuildButtons();
            LayoutPages();
            AttachControllers();
            CreateToolbar();
            RefreshPrimaryButtons();
            UpdateOverflowMenu();
            ResetState(this);
            // This runs only when a hit area exists.
            if (hitArea != null)
                Initialize(hitArea);

            AddEnabledChanged(GetOwner(), new EventHandler(OnInvalidateRequested));
            GetOwner().AutoSizeChanged += new EventHandler(OnAutoSizeChanged);
        }

        /// <summary>
        /// Finds the page whose button or overflow item is the given control.
        /// </summary>
        public override Page2 GetSeparatorKey(Hosting2.HostControl control) {

            if (ItemButtons != null) {
                // Overflow items are searched before primary buttons. When a control sits in both
                // tables, the overflow item's page wins.
                foreach (KeyValuePair<Page2, PageHost> pair in ItemButtons) {
                    if ((object)pair.Value == control)
                        return pair.Key;
                }
            }

            if (ButtonsByPage != null) {
                foreach (KeyValuePair<Page2, PageHost> pair in ButtonsByPage) {
                    if ((object)pair.Value == control)
                        return pair.Key;
                }
            }

            return null;
        }

        /// <summary>
        /// Finds the label shown for the given control.
        /// </summary>
        public override BalloonLabel FindChildPanel(Hosting2.HostControl control) {

            // The notifier is asked only when a hit area exists. If nothing is found there, each
            // page button is asked in turn, and the first label found is returned.
            BalloonLabel label = hitArea != null ? changeNotifier.FindChildPanel(control) : null;
            if (label != null)
                return label;

            if (ButtonsByPage == null)
                return label;

            foreach (KeyValuePair<Page2, PageHost> pair in ButtonsByPage) {
                label = pair.Value.FindChildPanel(control);
                if (label != null)
                    break;
            }

            return label;
        }

        /// <summary>
        /// Lays out the buttons and keeps the active page in view.
        /// </summary>
        public override void LayoutPanels() {

            RebuildLayout();

            // The page is shown only when its button is visible. An active page held in the
            // overflow is not scrolled into view.
            if (GetOwner().ActivePage != null && ButtonsByPage.ContainsKey((Page2)GetBindingSource(GetOwner()))) {
                PageHost button = ButtonsByPage[(Page2)GetBindingSource(GetOwner())];
                if (button.Visible)
                    GetOwner().ShowActivePage();
            }

            ProcessNavigation(this);
            if (changeNotifier != null)
                RefreshItems(changeNotifier);

            base.LayoutPanels();
        }

        /// <summary>
        /// Releases the resources of the bar.
        /// </summary>
        public override void ReleaseResources() {

            RefreshStates();
            if (changeNotifier != null)
                changeNotifier.Hide();

            base.ReleaseResources();
        }

        /// <summary>
        /// Shows a page either as a button or in the overflow.
        /// </summary>
        public override void UpdateVisibility(Page2 page) {

            // A page changes only when it has an entry in both tables. Otherwise only the notifier
            // is hidden and the layout is refreshed.
            if (ButtonsByPage != null && ButtonsByPage.ContainsKey(page) && ItemButtons != null && ItemButtons.ContainsKey(page)) {
                // A tracked page shows either its button or its overflow item, never both. An
                // untracked page shows neither. The label follows the button.
                bool showButton = IsTracking(page) && !page.HasHint(HintFlags.Overflow);
                bool showItem = IsTracking(page) && !showButton;
                ButtonsByPage[page].Visible = showButton;
                ItemButtons[page].Visible = showItem;
                buttonMap[page].Visible = showButton;
            }

            if (changeNotifier != null)
                changeNotifier.Hide();

            GetOwner().UpdateLayout(true);
            base.UpdateVisibility(page);
        }

        /// <summary>
        /// Enables or disables the button and overflow item of a page.
        /// </summary>
        public override void UpdateEnabledState(Page2 page) {

            // Navigation is processed before the enabled states are set, and the layout is
            // refreshed after them.
            ProcessNavigation(this);

            if (ButtonsByPage != null && ButtonsByPage.ContainsKey(page) && ItemButtons != null && ItemButtons.ContainsKey(page)) {
                // The button and the overflow item always get the same enabled state, so a page is
                // usable the same way in both places.
                ButtonsByPage[page].Enabled = IsEnabled(page);
                ItemButtons[page].Enabled = IsEnabled(page);
            }

            if (changeNotifier != null)
                changeNotifier.Hide();

            GetOwner().UpdateLayout(true);
            base.UpdateEnabledState(page);
        }

        #endregion
    }
}
