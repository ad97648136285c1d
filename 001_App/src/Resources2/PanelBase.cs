using Hosting2;

namespace Resources2
{
    /// <summary>A view element that lays out and paints a set of child elements.</summary>
    public abstract class PanelBase : HostControl
    {
    }
}
