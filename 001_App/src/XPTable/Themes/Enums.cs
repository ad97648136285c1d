namespace XPTable.Themes
{
    /// <summary>
    /// Part and state numbers are passed straight to the visual styles API and have to match its
    /// part and state ids.
    /// </summary>
    [DoNotObfuscate]
    public enum ButtonParts : int
    {
        PushButton = 1,
        RadioButton = 2,
        CheckBox = 3,
    }

    [DoNotObfuscate]
    public enum ColumnHeaderParts : int
    {
        HeaderItem = 1,
    }

    [DoNotObfuscate]
    public enum ColumnHeaderStates : int
    {
        Normal = 1,
        Hot = 2,
        Pressed = 3,
    }

    [DoNotObfuscate]
    public enum ComboBoxParts : int
    {
        DropDownButton = 1,
    }

    [DoNotObfuscate]
    public enum ComboBoxStates : int
    {
        Normal = 1,
        Hot = 2,
        Pressed = 3,
        Disabled = 4,
    }

    [DoNotObfuscate]
    public enum ListViewParts : int
    {
        ListItem = 1,
    }

    [DoNotObfuscate]
    public enum ListViewStates : int
    {
        Normal = 1,
        Hot = 2,
        Selected = 3,
        Disabled = 4,
        SelectedNotFocus = 5,
    }

    [DoNotObfuscate]
    public enum ProgressBarParts : int
    {
        /// <summary>
        /// The value 2 is skipped on purpose, so Chunk stays 3 to keep the theme id.
        /// </summary>
        Bar = 1,
        Chunk = 3,
    }

    [DoNotObfuscate]
    public enum PushButtonStates : int
    {
        Normal = 1,
        Hot = 2,
        Pressed = 3,
        Disabled = 4,
        Default = 5,
    }

    [DoNotObfuscate]
    internal enum TabParts : int
    {
        /// <summary>
        /// Internal and holds one value; 10 is the theme id for the tab body.
        /// </summary>
        Body = 10,
    }

    [DoNotObfuscate]
    public enum TextBoxParts : int
    {
        EditText = 1,
    }

    [DoNotObfuscate]
    public enum TextBoxStates : int
    {
        Normal = 1,
        Hot = 2,
        Selected = 3,
        Disabled = 4,
        Focused = 5,
        /// <summary>
        /// States run 1 to 6 with no zero, so a default-initialised value is none of them.
        /// </summary>
        ReadOnly = 6,
    }

    [DoNotObfuscate]
    public enum UpDownParts : int
    {
        Up = 1,
        Down = 2,
        UpHorz = 3,
        DownHorz = 4,
    }

    [DoNotObfuscate]
    public enum UpDownStates : int
    {
        Normal = 1,
        Hot = 2,
        Pressed = 3,
        Disabled = 4,
    }
}
