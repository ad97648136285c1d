using System;
using System.ComponentModel;

namespace Factories2
{
    /// <summary>
    /// The palette manager the main window puts on itself: it holds the palette in force (the custom
    /// palette component when RendererKind is Custom) and creates the one renderer the palettes hand out.
    /// </summary>
    public class RendererFactory : Component
    {
        private static readonly object rendererLock = new object();

        private static Drawing2.GlyphRenderer renderer;

        private RendererKind rendererKind;

        private PaletteInterfaces.BaseRenderer palette;

        public RendererFactory()
        {
        }

        public RendererFactory(IContainer container)
            : this()
        {
            if (container != null)
                container.Add(this);
        }

        /// <summary>Which palette is in force.</summary>
        public RendererKind RendererKind
        {
            get { return rendererKind; }
            set { rendererKind = value; ApplyToolStrips(); }
        }

        /// <summary>The custom palette (used when RendererKind is Custom).</summary>
        public PaletteInterfaces.BaseRenderer ooiIjoKJhgK
        {
            get { return palette; }
            set { palette = value; ApplyToolStrips(); }
        }

        /// <summary>
        /// With the custom palette in force, the application's tool strips, menus and status strips
        /// draw with the tool strip renderer the palette's renderer makes over the palette's colours.
        /// </summary>
        private void ApplyToolStrips()
        {
            if (rendererKind != RendererKind.Custom || palette == null)
                return;
            var paletteRenderer = palette.GetRenderer() as ElementRenderers.RendererBase;
            if (paletteRenderer != null)
                System.Windows.Forms.ToolStripManager.Renderer = paletteRenderer.RenderToolStrip(palette);
        }

        /// <summary>The renderer every palette draws with; made once and shared.</summary>
        public static Drawing2.GlyphRenderer CreateRenderer()
        {
            lock (rendererLock)
            {
                if (renderer == null)
                    renderer = new Ribbon.Rendering.RibbonTabRenderer();
                return renderer;
            }
        }

        public static Drawing2.GlyphRenderer N4XIviOsphX()
        {
            return CreateRenderer();
        }
    }
}
