using System;

namespace ItemListViews
{
    public enum PartState
    {
        None = 0,
        Normal = 1,
        List = 2,
        Details = 3,
    }
}
