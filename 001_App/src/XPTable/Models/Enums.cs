namespace XPTable.Models
{
    /// <summary>
    /// Member names are kept as written so name-based lookup or serialization still matches.
    /// </summary>
    [DoNotObfuscate]
    public enum ColumnAlignment : int
    {
        Left = 0,
        Center = 1,
        Right = 2,
    }

    [DoNotObfuscate]
    public enum ColumnState : int
    {
        /// <summary>
        /// Starts at 1, matching the column header theme states below, so values can be cast across
        /// directly.
        /// </summary>
        Normal = 1,
        Hot = 2,
        Pressed = 3,
    }

    [DoNotObfuscate]
    public enum GridLineStyle : int
    {
        Solid = 0,
        Dash = 1,
        Dot = 2,
        DashDot = 3,
        DashDotDot = 4,
    }

    [DoNotObfuscate]
    public enum GridLines : int
    {
        /// <summary>
        /// Flags-like values: Both equals Columns combined with Rows (1 | 2 = 3).
        /// </summary>
        None = 0,
        Columns = 1,
        Rows = 2,
        Both = 3,
    }

    [DoNotObfuscate]
    public enum ImageSizeMode : int
    {
        Normal = 0,
        SizedToFit = 1,
        ScaledToFit = 2,
    }

    [DoNotObfuscate]
    public enum RowAlignment : int
    {
        Top = 0,
        Center = 1,
        Bottom = 2,
    }

    [DoNotObfuscate]
    public enum SelectionStyle : int
    {
        ListView = 0,
        Grid = 1,
    }

    [DoNotObfuscate]
    public enum TableRegion : int
    {
        /// <summary>
        /// Starts at 1; zero is not a defined region.
        /// </summary>
        Cells = 1,
        ColumnHeader = 2,
        NonClientArea = 3,
        NoWhere = 4,
    }

    [DoNotObfuscate]
    public enum TableState : int
    {
        Normal = 0,
        ColumnSelecting = 1,
        ColumnResizing = 2,
        Editing = 3,
        Sorting = 4,
        Selecting = 5,
    }
}
