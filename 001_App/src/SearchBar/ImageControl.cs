using System;
using System.Drawing;

namespace SearchBar
{
    /// <summary>The image and text a navigation button shows.</summary>
    public class ImageControl
    {
        private Image image;
        private string text = "";

        public event EventHandler Changed;

        public Image Image
        {
            get { return image; }
            set { image = value; OnChanged(); }
        }

        public string Text
        {
            get { return text; }
            set { text = value; OnChanged(); }
        }

        private void OnChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }
    }
}
