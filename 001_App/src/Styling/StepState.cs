using System;

namespace Styling
{
    public enum StepState
    {
        Normal = 0,
        Hot = 1,
        Pressed = 2,
        Disabled = 3,
        Focused = 4,
        Selected = 5,
        SelectedHot = 6,
        Checked = 7,
        CheckedHot = 8,
    }
}
