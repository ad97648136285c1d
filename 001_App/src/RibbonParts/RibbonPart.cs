using System;

namespace RibbonParts
{
    public enum RibbonPart
    {
        QuickAccessItem = 0,
        Button = 1,
        DropDownButton = 2,
        SplitButton = 3,
        CheckBox = 4,
        Label = 5,
        GroupCaption = 6,
        WindowCaption = 7,
        Tab = 8,
        ContextTabText = 9,
        QuickAccessText = 10,
        TabText = 11,
        GroupNormalTitle = 12,
        ApplicationText = 13,
        GroupCollapsedText = 14,
        GroupButtonText = 15,
        GroupLabelText = 16,
        GroupCheckText = 17,
        Title = 18,
        RadioButton = 19,
        MenuItem = 20,
        StatusBar = 21,
    }
}
