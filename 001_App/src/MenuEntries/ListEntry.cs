namespace MenuEntries
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// An entry of a toolkit context menu; each kind makes the menu strip items it stands for.
    /// </summary>
    public abstract class ListEntry : Component
    {
        public object Tag { get; set; }

        public bool Visible { get; set; } = true;

        /// <summary>
        /// Adds the strip items of this entry to a menu strip's item list.
        /// </summary>
        public abstract void AddTo(ToolStripItemCollection items);
    }
}
