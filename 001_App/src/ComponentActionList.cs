using System.ComponentModel;
using System.ComponentModel.Design;

/// <summary>
/// The designer's action list for a toolkit control; it offers no actions beyond the standard ones.
/// </summary>
internal class ComponentActionList : DesignerActionList
{
    public ComponentActionList(IComponent component) : base(component)
    {
    }
}
