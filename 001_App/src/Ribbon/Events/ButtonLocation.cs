using System;

namespace Ribbon.Events
{
    public enum ButtonLocation
    {
        PrimaryHeader = 0,
    }
}
