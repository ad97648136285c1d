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
        public QrvZsovGEs6bvkP12AZ.RendererBase RenderGlyph
        {
            get { return (QrvZsovGEs6bvkP12AZ.RendererBase)this; }
        }
    }
}
