using ContentModel2;
using ControlModel;
using ElementKinds;
using Eventing;
using Styling4;

namespace PaletteComponents
{
    /// <summary>
    /// Header overrides: common to every header, and for the status header (the secondary header kind),
    /// whose unset values fall back to the common ones.
    /// </summary>
    public class PaletteHeaders : PaletteStates
    {
        private PaletteState stateCommon;
        private PaletteState statusHeader;

        public PaletteHeaders(RenderArgs baseRedirect, RenderArgs commonRedirect)
        {
            stateCommon = new PaletteState(baseRedirect, BackStyle.HeaderPrimary, BorderPart.HeaderPrimary, ContentKind.HeaderPrimary);
            statusHeader = new PaletteState(commonRedirect, BackStyle.HeaderSecondary, BorderPart.HeaderSecondary, ContentKind.HeaderSecondary);
        }

        public PaletteState StateCommon
        {
            get { return stateCommon; }
        }

        public PaletteState StatusHeader
        {
            get { return statusHeader; }
        }

        public PaletteState Find(RenderContext state, bool common, bool status)
        {
            if (common)
                return stateCommon;
            return status ? statusHeader : null;
        }
    }
}
