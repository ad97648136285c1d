using System;

namespace Core3
{
    public enum BarSizeMode
    {
        MenuItemSpacing = 0,
        CheckMarkMargin = 1,
        TextIndent = 2,
        FormBorderWidth = 3,
        CaptionButtonSpacing = 4,
        SeparatorThickness = 5,
        ScrollBarArrowSize = 6,
        ScrollBarThumbMinimum = 7,
        SplitterWidth = 8,
        TrackBarThumbWidth = 9,
        TabOverlap = 10,
        TabIndent = 11,
        GripSize = 12,
        ToolStripGripWidth = 13,
        BorderThickness = 14,
    }
}
