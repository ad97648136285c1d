namespace DockingPages
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using ImageButtons;

    /// <summary>
    /// A page of the docking workspace: a panel with a title (Text), a tooltip and a unique name, shown
    /// as a tab of the cell (BrowserPage) that holds it.
    /// </summary>
    public class Page2 : Panel
    {
        private readonly ElementState stateCommon = new ElementState();
        private string uniqueName;
        private string textDescription = string.Empty;
        private string toolTipTitle = string.Empty;
        private string toolTipBody = string.Empty;
        private bool lookVisible = true;
        private readonly List<ActionButton> buttons = new List<ActionButton>();

        public Page2()
        {
            uniqueName = Guid.NewGuid().ToString("N");
        }

        public ElementState StateCommon
        {
            get { return stateCommon; }
        }

        public string UniqueName
        {
            get { return uniqueName; }
            set { uniqueName = value; }
        }

        public string TextDescription
        {
            get { return textDescription; }
            set { textDescription = value ?? string.Empty; }
        }

        public string ToolTipTitle
        {
            get { return toolTipTitle; }
            set { toolTipTitle = value ?? string.Empty; }
        }

        public string ToolTipBody
        {
            get { return toolTipBody; }
            set { toolTipBody = value ?? string.Empty; }
        }

        /// <summary>
        /// Whether the page takes part in its cell (shows a tab); a hidden page stays in the cell.
        /// </summary>
        public bool LookVisible
        {
            get { return lookVisible; }
            set
            {
                lookVisible = value;
                if (OwnerControl != null)
                    OwnerControl.PerformLayout();
            }
        }

        public bool IsVisibleSet
        {
            get { return lookVisible; }
        }

        public bool ShowInNavigation
        {
            get { return lookVisible; }
        }

        /// <summary>
        /// Whether the cell's close glyph may close the page (Configure).
        /// </summary>
        public bool Closable { get; private set; } = true;

        public void Configure(bool closable)
        {
            Closable = closable;
        }

        public string TextTitle
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// The buttons the page brings to its cell's strip.
        /// </summary>
        public List<ActionButton> Buttons
        {
            get { return buttons; }
        }

        /// <summary>
        /// Where the page's tab is drawn: its cell, or the page itself while it has none.
        /// </summary>
        public Control Header
        {
            get { return OwnerControl != null ? (Control)OwnerControl : this; }
        }

        /// <summary>
        /// The cell that holds the page.
        /// </summary>
        public BrowserPage OwnerControl { get; internal set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (OwnerControl != null)
                OwnerControl.Invalidate();
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
