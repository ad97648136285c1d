using System.Drawing;
using Chrome;

namespace SchemeColorTables
{
    /// <summary>
    /// The ToolStrip colour table of a palette built from the palette's scheme colours: menus, tool and
    /// status strips take their colours from it.
    /// </summary>
    public class ColorScheme : PaletteColorTables.ColorTableBase
    {
        private readonly Color[] colors;
        private readonly Color[] palette;
        private readonly BackDrawMode roundedEdges;

        public ColorScheme(Color[] colors, Color[] palette, BackDrawMode roundedEdges, Rendering4.ColorTableBase owner)
            : base(owner)
        {
            this.colors = colors;
            this.palette = palette;
            this.roundedEdges = roundedEdges;
        }

        /// <summary>The scheme colours the table was made from.</summary>
        public Color[] Colors
        {
            get { return colors; }
        }

        public override BackDrawMode UseRoundedEdges
        {
            get { return roundedEdges; }
        }

        /// <summary>
        /// A scheme with the list view colours below and no palette behind it.
        /// </summary>
        public static ColorScheme CreateDefault()
        {
            return new ColorScheme(new Color[0], new Color[0], BackDrawMode.True, null);
        }

        // The colours of an item list view (ItemListView.Colors) and its renderers.
        public Color ForeColor { get; set; } = SystemColors.WindowText;
        public Color ControlBackColor { get; set; } = SystemColors.Window;
        public Color DisabledControlBackColor { get; set; } = SystemColors.Control;
        public Color BorderColor { get; set; } = SystemColors.ControlDark;
        public Color RowBackColor { get; set; } = SystemColors.Window;
        public Color AlternateBackColor { get; set; } = SystemColors.Window;
        public Color CellForeColor { get; set; } = SystemColors.WindowText;
        public Color AlternateForeColor { get; set; } = SystemColors.WindowText;
        public Color TextColor { get; set; } = SystemColors.ControlText;
        public Color SeparatorColor { get; set; } = SystemColors.ControlDark;
        public Color ColumnSeparatorColor { get; set; } = SystemColors.ControlLight;
        public Color ColumnSelectColor { get; set; } = Color.FromArgb(16, SystemColors.Highlight);
        public Color HeaderGradientEnd { get; set; } = SystemColors.Control;
        public Color HotGradientStart { get; set; } = SystemColors.ControlLightLight;
        public Color InnerBorderColor { get; set; } = SystemColors.Control;
        public Color OuterBorderColor { get; set; } = SystemColors.Window;
        public Color SelectionGradientStart { get; set; } = Color.FromArgb(64, SystemColors.Highlight);
        public Color SelectedEndColor { get; set; } = Color.FromArgb(96, SystemColors.Highlight);
        public Color SelectionBorderColor { get; set; } = SystemColors.Highlight;
        public Color SelectedBackColor { get; set; } = SystemColors.Highlight;
        public Color SelectedColor1 { get; set; } = SystemColors.Highlight;
        public Color SelectedColor2 { get; set; } = SystemColors.Highlight;
        public Color SelectedForeColor { get; set; } = SystemColors.HighlightText;
        public Color UnFocusedBackColor { get; set; } = SystemColors.Control;
        public Color UnFocusedColor1 { get; set; } = SystemColors.Control;
        public Color UnFocusedColor2 { get; set; } = SystemColors.Control;
        public Color UnFocusedForeColor { get; set; } = SystemColors.ControlText;
        public Color DisabledBackColor { get; set; } = SystemColors.Control;
        public Color DisabledColor2 { get; set; } = SystemColors.Control;
        public Color DisabledForeColor { get; set; } = SystemColors.GrayText;
    }
}
