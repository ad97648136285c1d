namespace SearchBar
{
    /// <summary>How a text box lays out its hint image.</summary>
    public enum ImageLayout2
    {
        Default
    }
}
