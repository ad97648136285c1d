using System.Collections.Generic;
using System.Windows.Forms;

namespace SearchBar
{
    /// <summary>The buttons a text box carries; each one added is docked at the box's right edge.</summary>
    public class ControlAdapterBase<T> : List<T> where T : Control
    {
        private readonly Control owner;

        public ControlAdapterBase(Control owner)
        {
            this.owner = owner;
        }

        // AddRange
        public void tDJ08hoBGg9(T[] buttons)
        {
            foreach (T button in buttons)
            {
                Add(button);
                button.Dock = DockStyle.Right;
                button.Width = 20;
                owner.Controls.Add(button);
            }
        }
    }
}
