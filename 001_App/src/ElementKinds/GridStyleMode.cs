using System;

namespace ElementKinds
{
    public enum GridStyleMode
    {
        Default = 0,
        Classic = 1,
        Modern = 2,
        Custom = 3,
    }
}
