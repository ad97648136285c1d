/*
 * Easing curve choices; declaration order sets their values from 0 to 3.
 */
using System.Windows.Forms;

namespace EasingCurves
{
    public enum EasingMode
    {
        Linear,
        Accleration,
        Deceleration,
        EaseInEaseOut
    }
}
