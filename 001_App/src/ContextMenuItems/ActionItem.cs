namespace ContextMenuItems
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using MenuEntries;
    using ToolkitCollections;

    /// <summary>
    /// A context menu item: text, image, shortcut, check mark and sub-items. Bound to a command
    /// (KryptonCommand) it takes the command's enabled state (and its text when it has none of its own),
    /// and choosing it executes the command; otherwise it raises Click.
    /// </summary>
    public class ActionItem : ListEntry
    {
        private readonly ItemCollection<ListEntry> items = new ItemCollection<ListEntry>();

        public event EventHandler Click;

        public ActionItem()
        {
        }

        public ActionItem(string text, EventHandler click)
        {
            Text = text;
            if (click != null)
                Click += click;
        }

        public string Text { get; set; } = string.Empty;

        public Image Image { get; set; }

        public bool Enabled { get; set; } = true;

        public bool Checked { get; set; }

        public Keys ShortcutKeys { get; set; }

        public ActionCommand KryptonCommand { get; set; }

        public ItemCollection<ListEntry> Items
        {
            get { return items; }
        }

        public void PerformClick()
        {
            if (KryptonCommand != null)
                KryptonCommand.PerformExecute();
            else
                Click?.Invoke(this, EventArgs.Empty);
        }

        public override void AddTo(ToolStripItemCollection strip)
        {
            if (!Visible)
                return;
            string text = Text.Length == 0 && KryptonCommand != null ? KryptonCommand.Text : Text;
            ToolStripMenuItem item = new ToolStripMenuItem(text, Image ?? (KryptonCommand != null ? KryptonCommand.Image : null));
            item.Enabled = Enabled && (KryptonCommand == null || KryptonCommand.Enabled);
            item.Checked = Checked || (KryptonCommand != null && KryptonCommand.Checked);
            item.ShortcutKeys = ShortcutKeys;
            item.Tag = this;
            foreach (ListEntry entry in items)
                entry.AddTo(item.DropDownItems);
            if (items.Count == 0)
                item.Click += (s, e) => PerformClick();
            strip.Add(item);
        }
    }
}
