using System;

namespace App.Rendering2
{
    public enum ItemCheckState
    {
        NONE = 0,
        ASCENDING = 1,
        DESCENDING = 2,
        None = 3,
        Checked = 4,
        Indeterminate = 5,
    }
}
