namespace Core3
{
    /// <summary>
    /// How a tab bar deals with more tabs than fit: one line, shrinking tabs, or more lines.
    /// </summary>
    public enum BarMultilineMode
    {
        Singleline,
        Shrink,
        Expand
    }
}
