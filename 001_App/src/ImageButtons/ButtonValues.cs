namespace ImageButtons
{
    using System;
    using System.Drawing;

    /// <summary>
    /// What a button shows: its image, per-state images and text. A change repaints the button.
    /// </summary>
    public class ButtonValues
    {
        private readonly ImageStateSet imageStates = new ImageStateSet();
        private Image image;
        private string text = string.Empty;

        public event EventHandler Changed;

        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? string.Empty;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        public ImageStateSet ImageStates
        {
            get { return imageStates; }
        }
    }
}
