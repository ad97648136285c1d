using ContentModel2;
using ControlModel;
using ElementKinds;
using Eventing;
using Styling4;

namespace PaletteComponents
{
    /// <summary>
    /// Overrides of one element kind: common to all states, and for the normal, tracking, pressed and
    /// disabled states. A state's unset value falls back to the common one, then to the base palette.
    /// </summary>
    public class PaletteStateSet : PaletteStates
    {
        private PaletteState stateCommon;
        private PaletteState stateNormal;
        private PaletteState stateTracking;
        private PaletteState statePressed;
        private PaletteState stateDisabled;

        public PaletteStateSet(RenderArgs baseRedirect, RenderArgs commonRedirect, BackStyle backStyle, BorderPart borderPart, ContentKind contentKind)
        {
            stateCommon = new PaletteState(baseRedirect, backStyle, borderPart, contentKind);
            stateNormal = new PaletteState(commonRedirect, backStyle, borderPart, contentKind);
            stateTracking = new PaletteState(commonRedirect, backStyle, borderPart, contentKind);
            statePressed = new PaletteState(commonRedirect, backStyle, borderPart, contentKind);
            stateDisabled = new PaletteState(commonRedirect, backStyle, borderPart, contentKind);
        }

        public PaletteState StateCommon
        {
            get { return stateCommon; }
        }

        public PaletteState StateNormal
        {
            get { return stateNormal; }
        }

        public PaletteState StateTracking
        {
            get { return stateTracking; }
        }

        public PaletteState StatePressed
        {
            get { return statePressed; }
        }

        public PaletteState StateDisabled
        {
            get { return stateDisabled; }
        }

        public PaletteState Find(RenderContext state, bool common, bool status)
        {
            if (common)
                return stateCommon;
            if (state == RenderContext.Normal)
                return stateNormal;
            if (state == RenderContext.Tracking)
                return stateTracking;
            if (state == RenderContext.Pressed)
                return statePressed;
            if (state == RenderContext.Disabled)
                return stateDisabled;
            return null;
        }
    }
}
