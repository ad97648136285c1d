namespace ContextMenuModel
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using MenuEntries;
    using ToolkitCollections;

    /// <summary>
    /// A toolkit context menu: its entries, and Popup, which raises the opening event (YOv0EMU3Kh7; a
    /// handler can cancel it or update the entries) and shows the entries as a menu strip.
    /// </summary>
    public class ProviderMenu : Component
    {
        private readonly ItemCollection<ListEntry> items = new ItemCollection<ListEntry>();
        private ContextMenuStrip strip;

        public event CancelEventHandler YOv0EMU3Kh7;

        public ItemCollection<ListEntry> Items
        {
            get { return items; }
        }

        public object Tag { get; set; }

        /// <summary>
        /// The strip last shown, or null.
        /// </summary>
        public ContextMenuStrip ToolItem
        {
            get { return strip; }
        }

        /// <summary>
        /// Builds a menu strip from the entries as they are now.
        /// </summary>
        public virtual ContextMenuStrip CreateContextMenu()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (ListEntry entry in items)
                entry.AddTo(menu.Items);
            return menu;
        }

        public void RefreshItems()
        {
            if (strip == null)
                return;
            strip.Items.Clear();
            foreach (ListEntry entry in items)
                entry.AddTo(strip.Items);
        }

        /// <summary>
        /// Shows the menu at a screen point unless the opening event cancels it; returns whether it showed.
        /// </summary>
        public bool Popup(Point screenLocation)
        {
            CancelEventArgs e = new CancelEventArgs();
            YOv0EMU3Kh7?.Invoke(this, e);
            if (e.Cancel)
                return false;
            if (strip != null)
                strip.Dispose();
            strip = CreateContextMenu();
            strip.Show(screenLocation);
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && strip != null)
            {
                strip.Dispose();
                strip = null;
            }
            base.Dispose(disposing);
        }
    }
}
