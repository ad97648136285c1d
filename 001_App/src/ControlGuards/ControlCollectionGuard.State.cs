using System.Windows.Forms;

namespace ControlGuards
{
  /// <summary>
  /// The guard's state: the owner it is the control collection of, and whether changes are allowed
  /// (off until AllowChanges is set).
  /// </summary>
  public partial class ControlCollectionGuard
  {
    private bool YWqNijR78Cg;

    public ControlCollectionGuard(Control owner)
      : base(owner)
    {
    }
  }
}
