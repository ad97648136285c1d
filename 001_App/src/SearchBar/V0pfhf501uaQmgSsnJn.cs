namespace SearchBar
{
    /// <summary>Which edge of a text box a button sits at.</summary>
    public enum V0pfhf501uaQmgSsnJn
    {
        Inherit,
        Off,
        Left,
        Right
    }
}
