using System;

namespace zvaF7ZfP2xrdJmffuFol
{
    public enum PartState
    {
        None = 0,
        Normal = 1,
        List = 2,
        Details = 3,
    }
}
