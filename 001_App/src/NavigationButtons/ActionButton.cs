using System;
using System.Drawing;
using System.Windows.Forms;
using SearchBar;

namespace NavigationButtons
{
    /// <summary>A navigation button of the browser toolbar: it paints its image and raises Click.</summary>
    public class ActionButton : BaseInputControl
    {
        private readonly ImageControl values = new ImageControl();

        public ActionButton()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            values.Changed += (s, e) => Invalidate();
        }

        public Eventing.PageState ButtonStyle { get; set; }

        // Values
        public ImageControl vOA06z7ANHC
        {
            get { return values; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image image = values.Image;
            if (image != null)
                e.Graphics.DrawImage(image, (Width - image.Width) / 2, (Height - image.Height) / 2, image.Width, image.Height);
        }
    }
}
