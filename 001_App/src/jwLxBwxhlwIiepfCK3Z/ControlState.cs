using System;

namespace jwLxBwxhlwIiepfCK3Z
{
    public enum ControlState
    {
        Pushed = 0,
        Application = 1,
    }
}
