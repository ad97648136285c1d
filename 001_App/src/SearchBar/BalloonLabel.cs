using System;
using System.Drawing;
using System.Windows.Forms;
using ContextMenuModel;

namespace SearchBar
{
    /// <summary>
    /// A button with a balloon tooltip and an optional drop-down menu, as the search box's text
    /// boxes carry them; Mhp0Ca5l7M7 is raised when it is clicked.
    /// </summary>
    public class BalloonLabel : Control
    {
        private readonly ToolTip toolTip = new ToolTip();
        private string toolTipBody;
        private Image image;

        public event EventHandler Mhp0Ca5l7M7;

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

        // DropDownMenu
        public ProviderMenu OkJ0CnrP9uI { get; set; }

        public ItemStyle Style { get; set; }

        // UniqueName
        public string kuw0KfjYLTT { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (OkJ0CnrP9uI != null)
                OkJ0CnrP9uI.Popup(PointToScreen(new Point(0, Height)));
            if (Mhp0Ca5l7M7 != null)
                Mhp0Ca5l7M7(this, e);
        }
    }
}
