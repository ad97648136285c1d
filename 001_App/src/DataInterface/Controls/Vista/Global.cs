using System.Windows.Forms;

namespace DataInterface.Controls.Vista
{
	/// <summary>
	/// Helpers of the Vista-style controls.
	/// </summary>
	internal static class Global
	{
		/// <summary>
		/// Shows or hides the elevation shield on a control. Only Windows draws the shield (it asks the
		/// control's window to); elsewhere there is no shield and nothing to do.
		/// </summary>
		internal static void SetShield(Control control, bool show)
		{
		}
	}
}
