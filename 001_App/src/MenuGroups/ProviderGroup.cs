namespace MenuGroups
{
    using System.Windows.Forms;
    using MenuEntries;
    using ToolkitCollections;

    /// <summary>
    /// A group of context menu entries shown in line; ImageColumn says whether the group keeps a
    /// column for item images.
    /// </summary>
    public class ProviderGroup : ListEntry
    {
        private readonly ItemCollection<ListEntry> items = new ItemCollection<ListEntry>();

        public ItemCollection<ListEntry> Items
        {
            get { return items; }
        }

        public bool ImageColumn { get; set; } = true;

        public bool StandardStyle { get; set; } = true;

        public override void AddTo(ToolStripItemCollection strip)
        {
            if (!Visible)
                return;
            foreach (ListEntry entry in items)
                entry.AddTo(strip);
        }
    }
}
