using System;

namespace ElementColors
{
    public enum ColorElement
    {
        Border = 0,
        Background = 1,
        Content = 2,
        Primary = 3,
        Secondary = 4,
        Button = 5,
        Foreground = 6,
        Separator = 7,
        Fill = 8,
        Gradient = 9,
    }
}
