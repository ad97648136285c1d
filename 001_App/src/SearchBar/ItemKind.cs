namespace SearchBar
{
    /// <summary>The kind of a text box button.</summary>
    public enum ItemKind
    {
        Generic,
        DropDown,
        WithDropdown,
        Button
    }
}
