namespace DockingSequences
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using ToolkitCollections;

    /// <summary>
    /// A split sequence of the docking workspace: its children (cells and further sequences) share its
    /// space side by side (Horizontal) or one above the other (Vertical). A change lays out the workspace.
    /// </summary>
    public class BindingSource : Component
    {
        private readonly ItemCollection<Component> children = new ItemCollection<Component>();
        private Orientation orientation;

        public event EventHandler Changed;

        public BindingSource() : this(Orientation.Horizontal)
        {
        }

        public BindingSource(Orientation orientation)
        {
            this.orientation = orientation;
            StarSize = string.Empty;
            Text = string.Empty;
            children.Inserted += (s, e) => OnChanged();
            children.Removed += (s, e) => OnChanged();
        }

        public Orientation Orientation
        {
            get { return orientation; }
            set
            {
                orientation = value;
                OnChanged();
            }
        }

        public ItemCollection<Component> Children
        {
            get { return children; }
        }

        public string StarSize { get; set; }

        public string Text { get; set; }

        public object Owner { get; set; }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
