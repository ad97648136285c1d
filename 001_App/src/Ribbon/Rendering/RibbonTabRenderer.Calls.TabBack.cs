using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TextDrawing;

namespace Ribbon.Rendering
{
    // The obfuscator's call stubs Theme.TabBack.cs (ribbon tab, background and button backs) names (see the Calls piece).
    public partial class RibbonTabRenderer
    {
        // A colour static like those BinPlayer.UI.RendererOffice2003.cs declares (reads Empty like them), and
        // the glow colour stub, which hands out that piece's GlowColor.
        private static readonly Color AlirO5ZqPCr;
        private static Color GetButtonGlowColor() { return GlowColor; }
    }
}
