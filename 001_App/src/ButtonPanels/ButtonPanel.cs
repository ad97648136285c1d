namespace ButtonPanels
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// A panel that holds a row of toolkit buttons, painted with the palette's panel background.
    /// </summary>
    public class ButtonPanel : Panel, ISupportInitialize
    {
        public Component Palette { get; set; }

        public MenuPoint PaletteMode { get; set; }

        public ElementKinds.BackStyle PanelBackStyle { get; set; }

        // The designer brackets its settings with these; the panel lays out on ResumeLayout.
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
