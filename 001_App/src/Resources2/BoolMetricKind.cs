using System;

namespace Resources2
{
    public enum BoolMetricKind
    {
        RoundCorners = 0,
        ShadowText = 1,
        SystemTheme = 2,
    }
}
