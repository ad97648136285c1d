namespace SearchBar
{
    /// <summary>A palette's input-control styles: the common state and the active state.</summary>
    public class LayoutMetrics
    {
        private readonly OffsetSpec common = new OffsetSpec();
        private readonly OffsetSpec active = new OffsetSpec();

        public OffsetSpec oyuIa2bqcZA
        {
            get { return common; }
        }

        public OffsetSpec mwwIabEg2Up
        {
            get { return active; }
        }
    }
}
