namespace ImageButtons
{
    using System.Drawing;

    /// <summary>
    /// The images a button shows in its states instead of its one image; a null entry falls back to it.
    /// </summary>
    public class ImageStateSet
    {
        public Image ImageNormal { get; set; }

        public Image ImageDisabled { get; set; }

        public Image ImagePressed { get; set; }

        public Image ImageTracking { get; set; }
    }
}
