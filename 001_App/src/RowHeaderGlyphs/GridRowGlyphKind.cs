namespace RowHeaderGlyphs
{
    /// <summary>The glyph drawn in a grid row header.</summary>
    public enum GridRowGlyphKind
    {
        None = 0,
        Current = 1,
        MouseOver = 2,
        CheckedMouseOver = 3,
        Pushed = 4,
    }
}
