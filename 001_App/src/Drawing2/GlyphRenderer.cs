namespace Drawing2
{
    /// <summary>
    /// What a palette's GetRenderer() hands out: the renderer that draws backgrounds, borders, content
    /// and glyphs. RendererBase derives from it.
    /// </summary>
    public abstract class GlyphRenderer
    {
    }
}
