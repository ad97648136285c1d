using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace DataInterface.Controls.Vista {
  public class ShieldLinkLabel : LinkLabel {
    private bool _showShield;

    /// <summary>
    /// Instantiate a new instance of a Label that can display the UAC shield.
    /// </summary>
    public ShieldLinkLabel() {
      ShowShield = false;
    }

    /// <summary>
    /// Show or hide the UAC shield. The default is false.
    /// </summary>
    public bool ShowShield {
      get => _showShield;
      [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate",
        Justification = "Setting the property has SIDE EFFECTS.")]
      set {
        _showShield = value;
        Global.SetShield(this, value);
      }
    }
  }
}
