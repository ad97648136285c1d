namespace PaletteComponents
{
    /// <summary>
    /// The button spec kinds the palette component sets: the close and the context button.
    /// </summary>
    public class PaletteButtonSpecs
    {
        private PaletteButtonSpec close = new PaletteButtonSpec();
        private PaletteButtonSpec context = new PaletteButtonSpec();

        public PaletteButtonSpec Close
        {
            get { return close; }
        }

        public PaletteButtonSpec Context
        {
            get { return context; }
        }
    }
}
