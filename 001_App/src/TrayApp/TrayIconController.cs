/*
 * Wraps a tray NotifyIcon and its context menu for a main form, turns menu clicks and state
 * changes into ActionRequested notifications tagged with an ActionKind, and writes two menu
 * toggles straight into the shared AppSettings object. CreateContextMenu fills the menu-item
 * fields that RefreshMenuText, OnContextMenuOpening and the click handlers read, so it has to run
 * before any of them are used. Visibility and busy changes raise their event before the new value
 * is stored, so handlers still see the old state. ReleaseResources announces disposal and then
 * frees the menu and icon.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using akaRGolVv7kNbr20hpB;
using K373qVxj6KoiFKLctf5; 
using q0rTo2xkF9wdApKZkXw;
using System.ComponentModel;
using xy4RxOKLkHcHVDY5pcr;
namespace TrayApp
{
	public partial class TrayIconController
	{
        /// <summary>
        /// The sender is not always the controller: toggle handlers pass the new checked value
        /// boxed as a bool, and OnCustomItemClick passes an item's Tag.
        /// </summary>
        public delegate void ActionHandler(object sender, ActionEventArgs e);

        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.Form form;
        private AppSettings settings;
        private System.Drawing.Icon[] icons;
        private System.Drawing.Icon currentIcon;
        private System.Windows.Forms.Timer animationTimer;
        private int iconIndex;
        private int iconCount;
        private int frameLimit;
        private int frameIndex;
        private bool animationLooped;
        private bool busy;
        private System.Windows.Forms.ToolStripMenuItem customItem;
        private System.Windows.Forms.ToolStripMenuItem shutdownItem;
        private System.Windows.Forms.ToolStripMenuItem pathItem;
        private System.Windows.Forms.ToolStripMenuItem autoPlayItem;
        private System.Windows.Forms.ToolStripMenuItem exitItem;
        /// <summary>
        /// Backing delegate for ActionRequested. It stays null until a handler is added, and every
        /// raise site below invokes it directly.
        /// </summary>
        private ActionHandler actionRequested;
        
        public event ActionHandler ActionRequested
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                // Lock-free add: combine with the value just read, then publish only if the field
                // still holds that value. If another thread changed it in between, CompareExchange
                // returns the newer delegate and the loop retries with it.
                ActionHandler current = this.actionRequested;
				ActionHandler original;
				do
				{
					original = current;
					ActionHandler combined = (ActionHandler)System.Delegate.Combine(original, value);
					current = System.Threading.Interlocked.CompareExchange<ActionHandler>(ref this.actionRequested, combined, original);
				}
				while (current != original);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                // Same retry loop as add. Delegate.Remove yields null when the last handler is
                // taken out, which returns the field to its empty state.
                ActionHandler current = this.actionRequested;
				ActionHandler original;
				do
				{
					original = current;
					ActionHandler combined = (ActionHandler)System.Delegate.Remove(original, value);
					current = System.Threading.Interlocked.CompareExchange(ref this.actionRequested, combined, original);
				}
				while (current != original);
            }
        }
        
        #region Properties
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsTrayIconVisible()
        {
            return notifyIcon.Visible;
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public void SetTrayIconVisible(bool visible)
        {
            // An event is raised only when visibility actually flips. For example, calling this
            // with true twice raises TrayIconShown once, since on the second call Visible is
            // already true.
            bool show = visible;
            if (show == true)
            {
                if (this.notifyIcon.Visible == false)
                {
                    this.actionRequested(this, new ActionEventArgs(ActionKind.TrayIconShown));
                }
            }
            if (show == false)
            {
                if (this.notifyIcon.Visible == true)
                {
                    this.actionRequested(this, new ActionEventArgs(ActionKind.TrayIconHidden));
                }
            }
            this.notifyIcon.Visible = visible;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public bool IsBusy()
        {
            return this.busy;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public void SetBusy(bool value)
        {
            // BusyEnded fires only on a true-to-false change and BusyStarted only on
            // false-to-true. The field is written after raising, so a handler calling IsBusy still
            // gets the previous value.
            bool newBusy = value;
            if (newBusy == false && newBusy != this.busy)
            {
                this.actionRequested(this, new ActionEventArgs(ActionKind.BusyEnded));
            }
            if (newBusy == true)
            {
                if (this.busy == false)
                {
                    this.actionRequested(this, new ActionEventArgs(ActionKind.BusyStarted));
                }
            }
            this.busy = value;
        }
        
        
	#endregion
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TrayIconController(CultureInfo culture, System.Windows.Forms.Form mainForm, AppSettings appSettings, bool showIcon, string text, System.Drawing.Icon icon) : this(culture, mainForm, appSettings, showIcon, text, icon, null)
        {
            DTDlC7GHgja2wbYYasc4.Bootstrapper.Initialize();
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void OnTrayIconActivated(object sender, System.EventArgs e)
        {
            this.ShowForm();
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ReleaseResources()
        {
            // Disposed is raised first, so handlers can still reach the menu and icon. The menu is
            // null if CreateContextMenu never ran, hence the check.
            this.actionRequested(this, new ActionEventArgs(ActionKind.Disposed));
            if (this.contextMenu != null)
            {
                this.contextMenu.Dispose();
            }
            notifyIcon.Dispose();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        ~TrayIconController()
        {
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public void RefreshMenuText()
        {
            // Only these three captions are re-read; any failure is swallowed, leaving the earlier
            // text in place.
            try
            {
                if (this.exitItem != null)
                {
                    this.exitItem.Text = lktHurKNI3e4ctJbNkw.MessageText.GetExitText();
                }
                if (this.shutdownItem != null)
                {
                    this.shutdownItem.Text = lktHurKNI3e4ctJbNkw.MessageText.GetOpenFolderText();
                }
                if (this.pathItem != null)
                {
                    this.pathItem.Text = lktHurKNI3e4ctJbNkw.MessageText.GetPathText();
                }
            }
            catch
            {
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        ContextMenuStrip CreateContextMenu()
        {
            // Builds, in order: Show, separator, auto-play, separator, exit item, shutdown item
            // (captioned with the open-folder text), separator, path item. Show and auto-play
            // start with empty text. Every Opening of the menu re-syncs its state from settings.
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip();
            this.contextMenu.Opening += this.OnContextMenuOpening;
            System.Windows.Forms.ToolStripMenuItem showItem = new System.Windows.Forms.ToolStripMenuItem(string.Empty, null, this.OnMenuItemClick);
            // OnMenuItemClick routes on this Tag string, so it must stay exactly "Show".
            showItem.Tag = "Show"; //So we can tell it apart from other Item
            contextMenu.Items.Add(showItem);
            //Add Separator
            this.contextMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            this.autoPlayItem = new System.Windows.Forms.ToolStripMenuItem(string.Empty, null, this.OnAutoPlayClick);
            // The initial check mark comes from settings; after that, OnAutoPlayClick keeps the
            // two in step.
            this.autoPlayItem.Checked = this.settings.PL_Auto_Play_Downloads;
            this.contextMenu.Items.Add(autoPlayItem);
            contextMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            this.exitItem = new System.Windows.Forms.ToolStripMenuItem(lktHurKNI3e4ctJbNkw.MessageText.GetExitText(), null, this.OnExitItemClick);
            contextMenu.Items.Add(exitItem);
            this.shutdownItem = new System.Windows.Forms.ToolStripMenuItem(lktHurKNI3e4ctJbNkw.MessageText.GetOpenFolderText(), null, this.OnShutdownClick);
            this.contextMenu.Items.Add(shutdownItem);
            this.contextMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            this.pathItem = new System.Windows.Forms.ToolStripMenuItem(lktHurKNI3e4ctJbNkw.MessageText.GetPathText(), null, this.OnMenuItemClick);
            // With this tag, OnMenuItemClick treats a click on the path item as ActionKind.Exit.
            pathItem.Tag = "Exit";
            this.contextMenu.Items.Add(pathItem);
            return this.contextMenu;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        void OnContextMenuOpening(object sender, CancelEventArgs e)
        {
            // Runs on every opening, so check marks follow settings changed elsewhere. The
            // auto-play item is shown only while GuiMode is Background.
            shutdownItem.Checked = settings.DL_ShutdownPC;
            PtEsJwK3bmxbmf9f8oJ.Captions2.DownloadManager.UpdateMenuItem(exitItem);
            autoPlayItem.Visible = settings.GuiMode == GuiMode.Background;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void OnOpenFolderClick(object sender, System.EventArgs e)
        {
            // Opening the folder is handed entirely to DownloadManager.OpenFolder.
            PtEsJwK3bmxbmf9f8oJ.Captions2.DownloadManager.OpenFolder();
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void ShowForm()
        {
            // The form must implement IWindowHost, otherwise the cast throws InvalidCastException.
            // A minimized window is restored to the state the host reports, then activated so it
            // comes to the foreground.
            this.form.Visible = true;
            ((IWindowHost)this.form).SetWindowVisible(true);
            if (this.form.WindowState == FormWindowState.Minimized)
            {
                this.form.WindowState = ((IWindowHost)this.form).GetRestoreState();
            }
            this.form.Activate();
        }
        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnExitItemClick(object sender, System.EventArgs e)
        {
        }

        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        void OnAutoPlayClick(object sender, System.EventArgs e)
        {
            // The check mark is flipped first, and the settings flag and event then take the new
            // value. For example, unchecked becomes true, settings.PL_Auto_Play_Downloads becomes
            // true, and the event sender is the boxed true.
            autoPlayItem.Checked = !autoPlayItem.Checked;
            this.settings.PL_Auto_Play_Downloads = autoPlayItem.Checked;
            this.actionRequested(autoPlayItem.Checked, new ActionEventArgs(ActionKind.AutoPlayChanged));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        void OnCustomItemClick(object sender, EventArgs e)
        {
            // Handlers receive customItem's Tag as sender, not the clicked menu item.
            this.actionRequested(customItem.Tag, new ActionEventArgs(ActionKind.ItemClicked));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        void OnShutdownClick(object sender, System.EventArgs e)
        {
            // Same toggle pattern as auto-play, applied to settings.DL_ShutdownPC and reported as
            // ShutdownChanged.
            shutdownItem.Checked = !shutdownItem.Checked;
            this.settings.DL_ShutdownPC = shutdownItem.Checked;
            this.actionRequested(shutdownItem.Checked, new ActionEventArgs(ActionKind.ShutdownChanged));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        void OnMenuItemClick(object sender, System.EventArgs e)
        {
            try
            {
                string tag;
                // The sender must be a ToolStripMenuItem whose Tag is a string, or the casts
                // throw. A null Tag, or a tag other than "Show" or "Exit", does nothing.
                if ((tag = (string)((ToolStripMenuItem)sender).Tag) != null)
                {
                    if (tag == "Show")
                    {
                        this.ShowForm();
                    }
                    else if (tag == "Exit")
                    {
                        this.actionRequested(this, new ActionEventArgs(ActionKind.Exit));
                    }
                }
            }
            
            catch (Exception ex)
            {
                // Exceptions from ShowForm, the casts or Exit handlers are shown as a message box
                // instead of escaping into the WinForms message loop.
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error");
			}
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void OnActionRequested(object obj, ActionEventArgs e1)
        {
        }
	}
}
