using System;
using System.Drawing;
using System.Windows.Forms;
using ContextMenuModel;

namespace SearchBar
{
    /// <summary>
    /// A button with a balloon tooltip and an optional drop-down menu, as the search box's text
    /// boxes carry them; ButtonClick is raised when it is clicked.
    /// </summary>
    public class BalloonLabel : Control
    {
        private readonly ToolTip toolTip = new ToolTip();
        private string toolTipBody;
        private Image image;

        public event EventHandler ButtonClick;

        public string ToolTipBody
        {
            get { return toolTipBody; }
            set { toolTipBody = value; toolTip.SetToolTip(this, value); }
        }

        public virtual Image Image
        {
            get { return image; }
            set { image = value; Invalidate(); }
        }

        public ProviderMenu DropDownMenu { get; set; }

        public ItemStyle Style { get; set; }

        public string UniqueName { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (DropDownMenu != null)
                DropDownMenu.Popup(PointToScreen(new Point(0, Height)));
            if (ButtonClick != null)
                ButtonClick(this, e);
        }
    }
}
