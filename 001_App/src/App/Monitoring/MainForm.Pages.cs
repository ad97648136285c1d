/*
 * Moves three pages (the previous, current and next page) into and out of tabbed BrowserPage
 * containers, and handles several form events: a load-time update check, a close confirmation, an
 * about box and opening the download folder. A page counts as attached when its Parent is set.
 * Each Reattach method takes a bool: true docks a detached page and false removes an attached one,
 * and any other combination does nothing. When docking, a page first joins a container that
 * already holds one of the other two pages. Only if none is attached does it get a new BrowserPage
 * under rootComponents.
 */
namespace App.Monitoring
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using App.Player.Contracts;
    using EventData;
    using NzbPlayerInterfaces;
    using Resources;
    using Resources2;
    using ToolkitCollections;
    using MenuHosts;
    using Dragging;

    public partial class MainForm : Form, IMenuHost, IPlayerHost, IActionHost
    {
        /// <summary>
        /// For attach it only acts when anchorControl exists and has no parent. For detach it only
        /// acts when anchorControl is currently parented. Any other input returns without changes.
        /// </summary>
        public void AddSelectedPage(bool attach)
        {

            if ((attach && this.anchorControl != null && this.anchorControl.Parent == null))
            {
                // The new container takes the shared palette, but no close action or PageClosing
                // handler is set on it here, unlike the containers the Reattach methods create.
                BrowserPage browserPage = new BrowserPage(ResourceStrings.GetString2(95586));
                browserPage.Palette = this.palette;
                browserPage.Pages.Add(this.anchorControl);
                ItemCollection<Component> treeItems = this.pageTreeItems.Children;
                // Inserting at index 0 puts the new container first among the page-tree children
                // instead of appending it.
                treeItems.Insert(0, browserPage);
                return;
            }


            if ((!attach && this.anchorControl != null && this.anchorControl.Parent != null))
            {
                // The close action is set on the old container before the page is removed from the
                // download queue.
                BrowserPage browserPage = this.downloadQueue.GetContainer(this.anchorControl);
                browserPage.Button.CloseButtonAction = CloseAction.CloseCurrent;
                this.downloadQueue.RemovePage(this.anchorControl);
                return;
            }
        }

        /// <summary>
        /// The page counts as attached only when it is non-null and has a parent control.
        /// </summary>
        public bool IsCurrentPageAttached()
        {
            return this.currentPage != null && this.currentPage.Parent != null;
        }

        /// <summary>
        /// Docks or undocks currentPage. The previous page's container is tried first, then the
        /// next page's container, and a new container is made only when neither is attached.
        /// </summary>
        public void ReattachCurrentPage(bool attach)
        {
            if ((attach && this.currentPage != null && this.currentPage.Parent == null))
            {
                BrowserPage browserPage;

                if (this.IsPreviousPageAttached())
                {
                    // The previous page's container is looked up here, so the current page is
                    // appended after it in the same tab group.
                    browserPage = (BrowserPage)FindContainer(this.downloadQueue, this.currentItem);
                    ((ButtonSpec)browserPage.Button).CloseButtonAction = CloseAction.CloseCurrent;
                    browserPage.Pages.Add(this.currentPage);
                    return;
                }

                if (this.IsNextPageAttached())
                {
                    // Joining the next page's group puts the current page at index 0, so it sits
                    // ahead of the next page.
                    browserPage = this.downloadQueue.GetContainer(this.nextPage);
                    ((ButtonSpec)browserPage.Button).CloseButtonAction = CloseAction.CloseCurrent;
                    browserPage.Pages.Insert(0, this.currentPage);
                    return;
                }

                // This is the fallback when neither neighbour is attached. The new container is
                // set up like the shared ones, and it also gets OnPageClosing so closing it
                // reaches the form.
                browserPage = new BrowserPage(ResourceStrings.GetString2(95600));
                browserPage.Palette = this.palette;
                browserPage.Pages.Add(this.currentPage);
                ((ButtonSpec)browserPage.Button).CloseButtonAction = CloseAction.CloseCurrent;
                browserPage.PageClosing += this.OnPageClosing;
                // The children are prepared on both sides of the Add, so the newly added container
                // is included in the second pass.
                PrepareChildren(this.rootComponents.Children);
                this.rootComponents.Children.Add(browserPage);
                PrepareChildren(this.rootComponents.Children);
                // The layout is forced so the new top-level container shows at once instead of
                // waiting for the next layout pass.
                this.downloadQueue.PerformLayout();
                return;
            }


            // Undocking only happens when the page is currently parented, so calling this again on
            // a detached page does nothing.
            if ((!attach && this.currentPage != null && this.currentPage.Parent != null))
            {
                BrowserPage browserPage = (BrowserPage)FindContainer(this.downloadQueue, this.currentPage);
                ((ButtonSpec)browserPage.Button).CloseButtonAction = CloseAction.CloseCurrent;
                this.downloadQueue.RemovePage(this.currentPage);
                return;
            }
        }


        public bool IsNextPageAttached()
        {
            return this.nextPage != null && this.nextPage.Parent != null;
        }

        /// <summary>
        /// Docks or undocks nextPage with the same fallback chain: the previous page's group, then
        /// the current page's group, then a new root container.
        /// </summary>
        public void ReattachNextPage(bool attach)
        {
            if ((attach && this.nextPage != null && this.nextPage.Parent == null))
            {
                BrowserPage browserPage;

                if (this.IsPreviousPageAttached())
                {
                    // With the previous page attached, the next page is appended to the end of its
                    // container.
                    browserPage = this.downloadQueue.GetContainer(this.currentItem);
                    ((ButtonSpec)browserPage.Button).CloseButtonAction = CloseAction.CloseCurrent;
                    browserPage.Pages.Add(this.nextPage);
                    return;
                }

                if (this.IsCurrentPageAttached())
                {
                    browserPage = (BrowserPage)FindContainer(this.downloadQueue, this.currentPage);
                    browserPage.Button.CloseButtonAction = CloseAction.CloseCurrent;
                    // In the current page's group the next page is inserted at index 0, not
                    // appended.
                    browserPage.Pages.Insert(0, this.nextPage);
                    return;
                }

                // This new container is added without the PrepareChildren calls that
                // ReattachCurrentPage makes around its Add.
                browserPage = new BrowserPage(ResourceStrings.GetString2(95600));
                browserPage.Palette = this.palette;
                browserPage.Pages.Add(this.nextPage);
                browserPage.Button.CloseButtonAction = CloseAction.CloseCurrent;
                browserPage.PageClosing += this.OnPageClosing;
                this.rootComponents.Children.Add(browserPage);
                this.downloadQueue.PerformLayout();
                return;
            }


            if ((!attach && this.nextPage != null && this.nextPage.Parent != null))
            {
                BrowserPage browserPage = this.downloadQueue.GetContainer(this.nextPage);
                browserPage.Button.CloseButtonAction = CloseAction.CloseCurrent;
                this.downloadQueue.RemovePage(this.nextPage);
                return;
            }
        }

        /// <summary>
        /// The field read for the previous page is currentItem.
        /// </summary>
        public bool IsPreviousPageAttached()
        {
            return this.currentItem != null && this.currentItem.Parent != null;
        }

        /// <summary>
        /// Docks or undocks currentItem. It tries the current page's container first, then the next
        /// page's, and in both it inserts at index 0 so the previous page leads the group.
        /// </summary>
        public void ReattachPreviousPage(bool attach)
        {
            if ((attach && this.currentItem != null && this.currentItem.Parent == null))
            {
                BrowserPage browserPage;

                if (this.IsCurrentPageAttached())
                {
                    browserPage = (BrowserPage)FindContainer(this.downloadQueue, this.currentPage);
                    browserPage.Button.CloseButtonAction = CloseAction.CloseCurrent;
                    browserPage.Pages.Insert(0, this.currentItem);
                    return;
                }

                if (this.IsNextPageAttached())
                {
                    browserPage = (BrowserPage)FindContainer(this.downloadQueue, this.nextPage);
                    browserPage.Button.CloseButtonAction = CloseAction.CloseCurrent;
                    browserPage.Pages.Insert(0, this.currentItem);
                    return;
                }

                // Inserting at 0 into an empty new container gives the same result as Add.
                browserPage = new BrowserPage(ResourceStrings.GetString2(95600));
                browserPage.Palette = this.palette;
                browserPage.Pages.Insert(0, this.currentItem);
                browserPage.Button.CloseButtonAction = CloseAction.CloseCurrent;
                browserPage.PageClosing += this.OnPageClosing;
                this.rootComponents.Children.Add(browserPage);
                this.downloadQueue.PerformLayout();
                return;
            }


            if ((!attach && this.currentItem != null && this.currentItem.Parent != null))
            {
                BrowserPage browserPage = this.downloadQueue.GetContainer(this.currentItem);
                ((ButtonSpec)browserPage.Button).CloseButtonAction = CloseAction.CloseCurrent;
                this.downloadQueue.RemovePage(this.currentItem);
                return;
            }
        }

        private void OnLoadGuarded(object sender, EventArgs e)
        {
            try
            {
                // The update check runs through RunOnHost with this form as host.
                RunOnHost(this, new MethodInvoker(this.updateChecker.CheckForUpdates), null);
            }
            catch (Exception ex)
            {
                // Any failure is reported in a stop-icon box whose text comes from the localized
                // format string and the exception description. The form keeps loading after the
                // box closes.
                MessageBox.Show(
                    string.Format(LocalizedStrings.GetLocalizedText47(), DescribeException(ex)),
                    AppInfo.AppSettings.AppName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                return;
            }
        }


        private void OnClosingConfirm(object sender, EventArgs e)
        {
            // Called from a worker thread, the handler re-posts itself to the UI thread with the
            // same sender and args and returns. Only the UI-thread call does the work below.
            if (IsInvokeRequired(this))
            {
                InvokeOnControl(this, new EventHandler(this.OnClosingConfirm), new object[2] { sender, e });
                return;
            }

            // The args must be a SelectionEventArgs. The cast sits outside the try, so a different
            // type is not caught by this handler.
            SelectionEventArgs selectionArgs = (SelectionEventArgs)(object)e;

            try
            {
                // A cancelled selection asks for Yes/No confirmation, and PerformClose runs only
                // on Yes. A selection that was not cancelled only shows an informational message.
                if (selectionArgs.IsCancelled)
                {
                    if (AskUser(
                            LocalizedStrings.ManagerResourceString13(),
                            LocalizedStrings.ConfirmCaption(),
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Information,
                            MessageBoxDefaultButton.Button1) ==
                        DialogResult.Yes)
                    {
                        this.PerformClose();
                    }
                }
                else
                {
                    ShowMessageBox(
                        LocalizedStrings.DefaultResourceObject14(),
                        GetMessageCaption(),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the dialogs or from PerformClose are shown with the exception
                // description as the whole message.
                MessageBox.Show(
                    (string)DescribeException(ex),
                    AppInfo.AppSettings.AppName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                return;
            }
        }

        /// <summary>
        /// Shows the about text through ShowWarning, with the first string as one argument and the
        /// about message as the other.
        /// </summary>
        private void OnShowAbout2(object sender, EventArgs e)
        {
            this.ShowWarning(
                LocalizedStrings.ManagerResourceString06(),
                LocalizedStrings.AboutMessage());
        }

        private void OnOpenDataFolder(object sender, EventArgs e)
        {
            try
            {
                // This opens the folder configured as settings.DL_Folder.
                OpenFolder(this.settings.DL_Folder);
            }
            catch (Exception ex)
            {
                // The error box is owned by this form and passes the exception message and the
                // folder path as the format arguments, so the user sees which path failed.
                MessageBox.Show(
                    this,
                    string.Format(
                        ResourceStrings.GetString2(54146),
                        ex.Message,
                        this.settings.DL_Folder),
                    (string)GetErrorCaption(),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                return;
            }
        }
    }
}
