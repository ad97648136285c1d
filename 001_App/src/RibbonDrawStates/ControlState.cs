using System;

namespace RibbonDrawStates
{
    public enum ControlState
    {
        Pushed = 0,
        Application = 1,
    }
}
