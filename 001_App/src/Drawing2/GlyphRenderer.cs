namespace Drawing2
{
    /// <summary>
    /// What a palette's GetRenderer() hands out: the renderer that draws backgrounds, borders, content
    /// and glyphs. RendererBase derives from it.
    /// </summary>
    public abstract class GlyphRenderer
    {
        /// <summary>
        /// The part of the renderer that draws glyphs: the renderer itself.
        /// </summary>
        public ElementRenderers.RendererBase RenderGlyph
        {
            get { return (ElementRenderers.RendererBase)this; }
        }
    }
}
