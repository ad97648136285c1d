using System.Windows.Forms;

namespace TabRenderingHelpers
{
    /// <summary>A control whose content sits inside a padding; the renderer fits text and images into its top padding.</summary>
    public class PaddedControl : Control
    {
        public Padding ContentPadding { get; set; }
    }
}
