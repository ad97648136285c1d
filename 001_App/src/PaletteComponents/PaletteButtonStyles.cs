using ContentModel2;
using ControlModel;
using ElementKinds;
using Eventing;

namespace PaletteComponents
{
    /// <summary>
    /// Button overrides by button kind: button specs, clusters, commands and form (caption) buttons.
    /// </summary>
    public class PaletteButtonStyles
    {
        private PaletteStateSet buttonSpec;
        private PaletteStateSet buttonCluster;
        private PaletteStateSet buttonCommand;
        private PaletteStateSet buttonForm;

        public PaletteButtonStyles(RenderArgs baseRedirect, RenderArgs commonRedirect)
        {
            buttonSpec = new PaletteStateSet(baseRedirect, commonRedirect, BackStyle.ButtonButtonSpec, BorderPart.ButtonButtonSpec, ContentKind.ButtonSpec);
            buttonCluster = new PaletteStateSet(baseRedirect, commonRedirect, BackStyle.ButtonCluster, BorderPart.ButtonCluster, ContentKind.ButtonCluster);
            buttonCommand = new PaletteStateSet(baseRedirect, commonRedirect, BackStyle.ButtonCommand, BorderPart.ButtonCommand, ContentKind.ButtonCommand);
            buttonForm = new PaletteStateSet(baseRedirect, commonRedirect, BackStyle.ButtonWindow, BorderPart.ButtonForm, ContentKind.ButtonForm);
        }

        public PaletteStateSet ButtonSpec
        {
            get { return buttonSpec; }
        }

        public PaletteStateSet ButtonCluster
        {
            get { return buttonCluster; }
        }

        public PaletteStateSet ButtonCommand
        {
            get { return buttonCommand; }
        }

        public PaletteStateSet ButtonForm
        {
            get { return buttonForm; }
        }
    }
}
