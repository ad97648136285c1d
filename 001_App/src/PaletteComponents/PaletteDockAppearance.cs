using Eventing;

namespace PaletteComponents
{
    /// <summary>
    /// Docking overrides; the appearance common to every docking tab.
    /// </summary>
    public class PaletteDockAppearance
    {
        private PaletteDockStates commonAppearance;

        public PaletteDockAppearance(RenderArgs baseRedirect)
        {
            commonAppearance = new PaletteDockStates(baseRedirect);
        }

        public PaletteDockStates CommonAppearance
        {
            get { return commonAppearance; }
        }
    }
}
