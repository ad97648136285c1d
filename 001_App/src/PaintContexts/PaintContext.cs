using System;
using System.Drawing;
using System.Windows.Forms;

namespace PaintContexts
{
    /// <summary>What an element is painted with: a LayoutContext over the Graphics of a paint event.</summary>
    public class PaintContext : LayoutContexts.LayoutContext
    {
        private readonly object activator;
        private readonly Control panelControl;

        public PaintContext(object activator, Control panelControl, Control control, Graphics graphics, Rectangle clip, Drawing2.GlyphRenderer renderer)
            : base(control, graphics, clip, renderer)
        {
            this.activator = activator;
            this.panelControl = panelControl;
        }

        public PaintContext(Control control, Graphics graphics, Rectangle clip, Drawing2.GlyphRenderer renderer)
            : base(control, graphics, clip, renderer)
        {
        }

        /// <summary>The control that raised the paint.</summary>
        public Control PaintControl
        {
            get { return panelControl ?? Control; }
        }

        public object Activator
        {
            get { return activator; }
        }
    }
}
