using Styling4;

namespace PaletteComponents
{
    /// <summary>
    /// A group of per-state overrides for one element kind; the palette component asks it which
    /// overrides apply to a state (the specific one, or the common one shared by every state).
    /// </summary>
    public interface PaletteStates
    {
        PaletteState Find(RenderContext state, bool common, bool status);
    }
}
