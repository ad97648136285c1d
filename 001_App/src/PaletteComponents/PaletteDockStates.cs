using ContentModel2;
using ControlModel;
using ElementKinds;
using Eventing;
using Styling4;

namespace PaletteComponents
{
    /// <summary>
    /// Overrides of the docking tabs in the normal, pressed and tracking states.
    /// </summary>
    public class PaletteDockStates : PaletteStates
    {
        private PaletteState normal;
        private PaletteState pressed;
        private PaletteState tracking;

        public PaletteDockStates(RenderArgs baseRedirect)
        {
            normal = new PaletteState(baseRedirect, BackStyle.TabDock, BorderPart.TabDock, ContentKind.TabDock);
            pressed = new PaletteState(baseRedirect, BackStyle.TabDock, BorderPart.TabDock, ContentKind.TabDock);
            tracking = new PaletteState(baseRedirect, BackStyle.TabDock, BorderPart.TabDock, ContentKind.TabDock);
        }

        public PaletteState Normal
        {
            get { return normal; }
        }

        public PaletteState Pressed
        {
            get { return pressed; }
        }

        public PaletteState Tracking
        {
            get { return tracking; }
        }

        internal override PaletteState Find(RenderContext state, bool common, bool status)
        {
            if (common)
                return null;
            if (state == RenderContext.Normal)
                return normal;
            if (state == RenderContext.Pressed)
                return pressed;
            if (state == RenderContext.Tracking)
                return tracking;
            return null;
        }
    }
}
