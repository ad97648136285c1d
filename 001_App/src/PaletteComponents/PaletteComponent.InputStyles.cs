namespace PaletteComponents
{
    /// <summary>The palette's input-control styles and its base palette mode (the search box sets them).</summary>
    public partial class PaletteComponent
    {
        private readonly SearchBar.LayoutMetrics inputStyles = new SearchBar.LayoutMetrics();

        // InputStyles
        public SearchBar.LayoutMetrics MF6IVHWhOxR
        {
            get { return inputStyles; }
        }

        // BasePaletteMode
        public MenuPoint i9KIVjndfRu { get; set; }
    }
}
