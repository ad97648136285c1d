using System;

namespace ImageEffects
{
    public enum ImageEffectKind
    {
        Inherit = 0,
        Normal = 1,
        Disabled = 2,
        Empty = 3,
        NegaPosi = 4,
        None = 5,
        Light = 6,
        Darker = 7,
        Dark = 8,
        Lighter = 9,
        Emphasized = 10,
        Even = 11,
    }
}
