/*
 * Windows Forms control designer that adds one extra action list, built around the designed
 * component, to the lists the base designer supplies.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DesignerExtensions
{
  internal class ActionListDesigner : ControlDesigner
  {
    private DesignerActionListCollection actionLists;

    public override DesignerActionListCollection ActionLists
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // Built on first access and then cached, so the extra list is added only once.
        if (this.actionLists != null)
          return this.actionLists;
        this.actionLists = base.ActionLists;
        this.actionLists.Add((DesignerActionList) new ComponentActionList((IComponent) GetComponent(this)));
        return this.actionLists;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public ActionListDesigner()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetComponent(object designer)
    {
      // Casts to ComponentDesigner; any other argument type throws InvalidCastException.
      return (object) ((ComponentDesigner) designer).Component;
    }
  }
}
