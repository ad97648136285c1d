// Stand-in for the callback flag set of the file-system filter driver's managed API (see CallbackFilter.cs).
using System;

namespace CbFlt
{
    [Flags]
    public enum CbFltCallbackFlags
    {
        None = 0
    }
}
