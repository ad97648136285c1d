/*
 * Wraps a Windows Forms NotifyIcon and its context menu for a main form, and reports user actions
 * to subscribers through the CommandRequested event as CommandEventArgs carrying a CommandId. The
 * three constructors chain down to the one that builds the icon, the menu and the double-click
 * handler. Menu state is read from, and written back to, the shared AppSettings object held in
 * MyCppDecode. Double-click and the Tag-dispatched show item both lead to RestoreForm, which
 * treats the stored form as a MainForm. Most of the small static helpers take object parameters
 * and cast them to the Windows Forms type they act on, so a wrong argument type fails with an
 * InvalidCastException at run time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using App.Monitoring;
using TrayCommandEvents;
using SharedUiState;
using TrayCommands;

namespace TrayApp
{
    public partial class TrayIconHost
    {
        public delegate void CommandHandler(object sender, CommandEventArgs e);
        /// <summary>
        /// The event is invoked directly, so at least one handler must be attached before any
        /// raising member runs. The sender varies: the host itself for visibility, flashing, title
        /// and Disposing commands, and the new boolean check state for the auto-play and shutdown
        /// toggles.
        /// </summary>
        public event CommandHandler CommandRequested;

        private NotifyIcon MyNotifyIcon;
        private ContextMenuStrip MyContextMenu;

        private Form MyForm;
        /// <summary>
        /// Shared settings object. The menu reads PL_Auto_Play_Downloads, DL_ShutdownPC and GuiMode
        /// from it, and the two toggle handlers write their new state back into it.
        /// </summary>
        private Configuration2.AppSettings MyCppDecode;

        private Icon[] LoadedIcons;
        private Icon TheEnabledIcon;

        private System.Windows.Forms.Timer MouseLeftTimer;
        private int MouseEnterX;
        private int MouseEnterY;
        private int MouseLeftX;
        private int MouseLeftY;
        private bool IsMouseEntered;
        private bool isFlashing;
        
        private ToolStripMenuItem PlayWithStatusItem;
        private ToolStripMenuItem DLPCShutdownItem;
        private ToolStripMenuItem TitleItem;
        private ToolStripMenuItem PLAutoPlayItem;
        private ToolStripMenuItem DLCloseAppItem;

        /// <summary>
        /// Passes null frames, so the main icon becomes the only flash frame. Logging through
        /// Diagnostics2.Startup2 happens after the chained constructor has fully run.
        /// </summary>
        public TrayIconHost(CultureInfo CurCulture, Form form, Configuration2.AppSettings cppDecode, bool enabled, string tipText, Icon icon)
            : this(CurCulture, form, cppDecode, enabled, tipText, icon, null)
        {
            Diagnostics2.Startup2.Log();
        }

        /// <summary>
        /// The tray icon of the main window, with the window's own icon.
        /// </summary>
        public TrayIconHost(CultureInfo CurCulture, Form form, Configuration2.AppSettings cppDecode, bool enabled, string tipText)
            : this(CurCulture, form, cppDecode, enabled, tipText, (Icon)GetFormIcon(form))
        {
        }

        /// <summary>
        /// Builds the icon and its menu. The icons are the frames shown while the icon flashes; without
        /// them the icon alone is used.
        /// </summary>
        public TrayIconHost(CultureInfo CurCulture, Form form, Configuration2.AppSettings cppDecode, bool enabled, string tipText, Icon icon, Icon[] icons)
        {
            this.MyForm = form;
            this.MyCppDecode = cppDecode;
            this.TheEnabledIcon = icon;
            // With icons null, as from the first constructor, LoadedIcons becomes a one-element
            // array { icon }, so it is not null after construction.
            this.LoadedIcons = icons ?? new Icon[] { icon };
            this.MyNotifyIcon = new NotifyIcon();
            this.MyNotifyIcon.Icon = icon;
            // A tray tip holds at most 63 characters.
            this.MyNotifyIcon.Text = tipText != null && tipText.Length > 63 ? tipText.Substring(0, 63) : tipText;
            // CreatePopupMenu reads MyCppDecode, so that field must be assigned before this call,
            // as it is above.
            SetTrayMenu(this.MyNotifyIcon, CreatePopupMenu());
            // Double-clicking the icon restores the form the same way the show menu item does.
            this.MyNotifyIcon.DoubleClick += new EventHandler(OnShowRequested);
            // The timer is created here but is not started or given a Tick handler in this
            // constructor.
            this.MouseLeftTimer = new System.Windows.Forms.Timer();
            // Set on the icon itself: IconVisible would report the change before anyone subscribed.
            SetTrayVisible(this.MyNotifyIcon, enabled);
        }

        public bool IconVisible
        {
            get { return this.MyNotifyIcon.Visible; }
            // Raises TrayIconHiding or TrayIconShowing only on a real change, before Visible is
            // updated, so handlers still see the old state. Setting the same value again raises
            // nothing.
            set
            {
                if (!value)
                {
                    if (this.MyNotifyIcon.Visible)
                        CommandRequested((object)this, new CommandEventArgs(CommandId.TrayIconHiding));
                }
                else if (!this.MyNotifyIcon.Visible)
                    CommandRequested((object)this, new CommandEventArgs(CommandId.TrayIconShowing));
                this.MyNotifyIcon.Visible = value;
            }
        }

        public bool IsFlashing
        {
            get { return this.isFlashing; }
            // Same pattern as IconVisible: FlashingStarted or FlashingStopped is raised only on a
            // transition, while isFlashing still holds the old value. This setter only records the
            // state and notifies; it swaps no icon frames.
            set
            {
                if (!value && this.isFlashing)
                    CommandRequested((object)this, new CommandEventArgs(CommandId.FlashingStopped));
                else if ((value) && (!this.isFlashing))
                    CommandRequested((object)this, new CommandEventArgs(CommandId.FlashingStarted));
                this.isFlashing = value;
            }
        }

        private void OnShowRequested(object sender, EventArgs e)
        {
            RestoreForm();
        }

        /// <summary>
        /// Disposing is raised first, while the icon and menu still exist, and only then are the
        /// menu and the NotifyIcon disposed.
        /// </summary>
        public void ReleaseResources()
        {
            RaiseCommand(CommandRequested, this, new CommandEventArgs(CommandId.Disposing));
            if (MyContextMenu != null)
                MyContextMenu.Dispose();
            DisposeComponent(MyNotifyIcon);
        }

        /// <summary>
        /// The items are null-checked because they exist only once CreatePopupMenu has run. Any
        /// exception is swallowed, so a failing lookup leaves the items not yet reached with their
        /// old text.
        /// </summary>
        public void UpdateMenuTexts()
        {
            try
            {
                if (DLCloseAppItem != null)
                    SetItemText(DLCloseAppItem, Resources.LocalizedStrings.ResourceText112());
                if (DLPCShutdownItem != null)
                    SetItemText(DLPCShutdownItem, GetShutdownText());
                if (TitleItem != null)
                    TitleItem.Text = (string)GetTitleText();
            }
            catch
            {
            }
        }

        protected void OnCommandRequested(object sender, CommandEventArgs e)
        { }

        /// <summary>
        /// Sets Visible on the NotifyIcon directly, bypassing IconVisible, so no command is raised.
        /// </summary>
        internal static void SetTrayVisible(object O, bool b)
        {
            ((NotifyIcon)O).Visible = b;
        }

        internal static Size GetIconSize(object O)
        {
            return ((Icon)O).Size;
        }

        internal static void SetTrayMenu(object O, object O2)
        {
            ((NotifyIcon)O).ContextMenuStrip = (ContextMenuStrip)O2;
        }

        internal static void DisposeComponent(object O)
        {
            ((Component)O).Dispose();
        }

        /// <summary>
        /// Object.Finalize is protected and cannot be called from here, so it is fetched and
        /// invoked through reflection.
        /// </summary>
        internal static void FinalizeObject(object O)
        {
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(O, null);
        }

        /// <summary>
        /// Builds the menu in display order: show item, separator, auto-play toggle, separator,
        /// close-app item, shutdown toggle, separator, title item. The show and title items share
        /// MenuItem_Click and are told apart by a resource string stored in Tag. Items needed later
        /// are also kept in fields.
        /// </summary>
        private ContextMenuStrip CreatePopupMenu()
        {
            // Stored in the field as well, so ReleaseResources can dispose it.
            MyContextMenu = new ContextMenuStrip();
            MyContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.MyContextMenu_Opening);
            ToolStripMenuItem showItem = new ToolStripMenuItem(Resources2.ResourceStrings.GetString2(212548), (System.Drawing.Image)null, new EventHandler(MenuItem_Click));
            showItem.Tag = (object)Resources2.ResourceStrings.GetString2(212576);
            MyContextMenu.Items.Add(showItem);
            AddToolStripItem(GetToolStripItems(MyContextMenu), new System.Windows.Forms.ToolStripSeparator());
            PLAutoPlayItem = new ToolStripMenuItem(Resources2.ResourceStrings.GetString2(212592), null, new EventHandler(PLAutoPlayItem_Click));
            // The initial check state comes from settings. Opening does not refresh it, unlike the
            // shutdown item.
            PLAutoPlayItem.Checked = MyCppDecode.PL_Auto_Play_Downloads;
            AddToolStripItem(MyContextMenu.Items, PLAutoPlayItem);
            AddToolStripItem(GetToolStripItems(MyContextMenu), new System.Windows.Forms.ToolStripSeparator());
            DLCloseAppItem = new ToolStripMenuItem((string)GetDropDownText(), null, new EventHandler(DLCloseAppItem_Click));
            ((System.Windows.Forms.ToolStripItemCollection)GetToolStripItems(MyContextMenu)).Add((System.Windows.Forms.ToolStripItem)DLCloseAppItem);
            DLPCShutdownItem = new ToolStripMenuItem(Resources.LocalizedStrings.ResourceText552(), null, new EventHandler(DLPCShutdownMenu_Click));
            ((System.Windows.Forms.ToolStripItemCollection)GetToolStripItems(MyContextMenu)).Add((System.Windows.Forms.ToolStripItem)DLPCShutdownItem);
            MyContextMenu.Items.Add(new ToolStripSeparator());
            TitleItem = new ToolStripMenuItem((string)GetTitleText(), null, new EventHandler(MenuItem_Click));
            TitleItem.Tag = (object)Resources2.ResourceStrings.GetString2(212622);
            AddToolStripItem(GetToolStripItems(MyContextMenu), TitleItem);
            
            return MyContextMenu;
        }

        /// <summary>
        /// Runs each time the menu opens. The shutdown check mark is set again from DL_ShutdownPC,
        /// the close-app item is handed to DialogText.MainWindow.PopulateDropDown, and the
        /// auto-play item is visible only when GuiMode is 0.
        /// </summary>
        private void MyContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SetMenuChecked(DLPCShutdownItem, MyCppDecode.DL_ShutdownPC);
            DialogText.MainWindow.PopulateDropDown(DLCloseAppItem);
            SetItemVisible(PLAutoPlayItem, MyCppDecode.GuiMode == 0);
        }
        
        private void TestClose_Click(object sender, EventArgs e)
        {
            ShowForm(DialogText.MainWindow);
        }

        /// <summary>
        /// Flips the check mark, stores it in PL_Auto_Play_Downloads, and raises AutoPlayChanged
        /// with the new state boxed as sender. For example, clicking an unchecked item stores true
        /// and handlers receive true.
        /// </summary>
        private void PLAutoPlayItem_Click(object sender, System.EventArgs e)
        {
            SetMenuChecked(PLAutoPlayItem, !IsMenuChecked(PLAutoPlayItem));
            MyCppDecode.PL_Auto_Play_Downloads = PLAutoPlayItem.Checked;
            CommandRequested((object)IsMenuChecked(PLAutoPlayItem), new CommandEventArgs(CommandId.AutoPlayChanged));
        }

        /// <summary>
        /// Same toggle pattern as auto-play, stored in DL_ShutdownPC and raised as ShutdownChanged
        /// with the new state as sender.
        /// </summary>
        private void DLPCShutdownMenu_Click(object sender, EventArgs e)
        {
            SetMenuChecked(DLPCShutdownItem, !DLPCShutdownItem.Checked);
            MyCppDecode.DL_ShutdownPC = IsMenuChecked(DLPCShutdownItem);
            CommandRequested((object)DLPCShutdownItem.Checked, new CommandEventArgs(CommandId.ShutdownChanged));
        }

        private void PlayWithStatusMenu_Click(object sender, EventArgs e)
        {
            RaiseCommand(CommandRequested, PlayWithStatusItem.Tag, new CommandEventArgs(CommandId.PlayWithStatus));
        }

        private void DLCloseAppItem_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Dispatches on the clicked item's Tag: the show tag restores the form, the title tag
        /// raises TitleItemSelected, and a null or other Tag does nothing. Exceptions from either
        /// path, including those thrown by subscribers, are shown in a message box instead of
        /// leaving the click handler.
        /// </summary>
        private void MenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                string text;
                
                if ((text = (string)((System.Windows.Forms.ToolStripMenuItem)sender).Tag) != null)
                {
                    // StringsEqual and the == test below compare the same way, by string value.
                    if (StringsEqual(text, Resources2.ResourceStrings.GetString2(212576)))
                    {
                        RestoreForm();
                    }
                    else if (text == Resources2.ResourceStrings.GetString2(212622))
                        CommandRequested(this, new CommandEventArgs(CommandId.TitleItemSelected));
                }
            }
            catch (System.Exception c)
            {
                MessageBox.Show((string)GetExceptionMessage(c), Resources2.ResourceStrings.GetString2(65352));
            }
        }
        
        /// <summary>
        /// Makes the form visible, calls SetResolution(true) on it, brings it out of minimized, and
        /// activates it. The form given to the constructor must be a MainForm, or the casts here
        /// throw.
        /// </summary>
        private void RestoreForm()
        {
            SetControlVisible(this.MyForm, true);

            ((MainForm)(object)this.MyForm).SetResolution(true);

            // Only a minimized window has its state changed, and it returns to whatever
            // GetFormState gives rather than always to Normal. A normal or maximized window keeps
            // its state.
            if (this.MyForm.WindowState == System.Windows.Forms.FormWindowState.Minimized)
                this.MyForm.WindowState = ((MainForm)(object)this.MyForm).GetFormState();

            this.MyForm.Activate();
        }
                
        /// <summary>
        /// Delegate.Combine returns the other argument when one is null, so combining can start
        /// from an empty handler.
        /// </summary>
        internal static object CombineDelegates(object a, object b)
        {
            return System.Delegate.Combine((System.Delegate)a, (System.Delegate)b);
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// Casts a to CommandHandler and invokes it, so passing the event field reaches every
        /// current subscriber with b as sender.
        /// </summary>
        internal static void RaiseCommand(object a, object b, object c)
        {
            ((CommandHandler)a).Invoke(b, (CommandEventArgs)c);
        }

        /// <summary>
        /// The second constructor casts this result back to Icon.
        /// </summary>
        internal static object GetFormIcon(object a)
        {
            return ((System.Windows.Forms.Form)a).Icon;
        }

        internal static void InitializeSettingsStore()
        {
            Diagnostics2.Startup2.Log();
        }

        internal static void SetItemText(object a, object b)
        {
            ((System.Windows.Forms.ToolStripItem)a).Text = (string)b;
        }

        internal static object GetShutdownText()
        {
            return Resources.LocalizedStrings.ResourceText552();
        }

        /// <summary>
        /// The constructor and UpdateMenuTexts both take the title item's text from this helper, so
        /// a refresh gives the same resource under the current culture.
        /// </summary>
        internal static object GetTitleText()
        {
            return Resources.LocalizedStrings.GetText37();
        }

        /// <summary>
        /// Returns the strip's live Items collection, so adding to it changes the menu itself.
        /// </summary>
        internal static object GetToolStripItems(object a)
        {
            return ((System.Windows.Forms.ToolStrip)a).Items;
        }

        /// <summary>
        /// Returns the index at which the item was added.
        /// </summary>
        internal static int AddToolStripItem(object a, object b)
        {
            return ((System.Windows.Forms.ToolStripItemCollection)a).Add((System.Windows.Forms.ToolStripItem)b);
        }

        /// <summary>
        /// Same resource that UpdateMenuTexts applies to DLCloseAppItem.
        /// </summary>
        internal static object GetDropDownText()
        {
            return Resources.LocalizedStrings.ResourceText112();
        }

        internal static void SetMenuChecked(object a, bool b)
        {
            ((System.Windows.Forms.ToolStripMenuItem)a).Checked = b;
        }

        internal static void SetItemVisible(object a, bool b)
        {
            ((System.Windows.Forms.ToolStripItem)a).Visible = b;
        }

        internal static void ShowForm(object a)
        {
            ((MainForm)a).ShowContextMenu();
        }

        internal static void SetControlVisible(object a, bool b)
        {
            ((System.Windows.Forms.Control)a).Visible = b;
        }

        internal static bool IsMenuChecked(object a)
        {
            return ((System.Windows.Forms.ToolStripMenuItem)a).Checked;
        }

        /// <summary>
        /// Compares by value through the string == operator. Two nulls count as equal, and a
        /// non-string argument throws on the cast.
        /// </summary>
        internal static bool StringsEqual(object a, object b)
        {
            return (string)a == (string)b;
        }

        internal static object GetExceptionMessage(object a)
        {
            return ((System.Exception)a).Message;
        }
    }
}
