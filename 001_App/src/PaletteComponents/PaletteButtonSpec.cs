namespace PaletteComponents
{
    /// <summary>
    /// Palette values of one kind of button spec (the small buttons on headers and tabs): its images
    /// and the item style it draws with.
    /// </summary>
    public class PaletteButtonSpec
    {
        private PaletteButtonImages images = new PaletteButtonImages();

        public PaletteButtonImages Images
        {
            get { return images; }
        }

        public ItemStyle Style { get; set; }
    }
}
