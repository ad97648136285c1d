using System;

namespace Widgets2
{
    public enum DisplayMode
    {
        Compact = 0,
        Standard = 1,
        Wide = 2,
        Thumbnail = 3,
        List = 4,
        Details = 5,
        Tiles = 6,
        FullScreen = 7,
        Strobe = 8,
        Vibrate = 9,
        TitleOverVideo = 10,
        TimeCode = 11,
        TitleVideo = 12,
        TitleVideo4_3 = 13,
        TestPattern = 14,
        Prompter = 15,
        Title___Text = 16,
        None___Empty_string_ = 17,
    }
}
