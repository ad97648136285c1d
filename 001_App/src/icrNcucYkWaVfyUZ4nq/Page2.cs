namespace icrNcucYkWaVfyUZ4nq
{
    using System;
    using System.Windows.Forms;
    using kGHnB06snAFZCQJZ5Ov;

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
        private bool allowDrag = true;
        private readonly System.Collections.Generic.List<ActionButton> buttons = new System.Collections.Generic.List<ActionButton>();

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

        /// <summary>
        /// The title of the page's tab (its Text).
        /// </summary>
        public string TextTitle
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// The page's action buttons (close, detach); each carries the page it acts on.
        /// </summary>
        public System.Collections.Generic.List<ActionButton> Buttons
        {
            get { return buttons; }
        }

        /// <summary>
        /// The control that draws the page's tab: the cell that holds it, or the page itself while it is in none.
        /// </summary>
        public Control Header
        {
            get { return (Control)OwnerControl ?? this; }
        }

        /// <summary>
        /// Whether the page's tab may be dragged out of its cell.
        /// </summary>
        public bool AllowDrag
        {
            get { return allowDrag; }
        }

        public void Configure(bool enabled)
        {
            allowDrag = enabled;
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
