namespace App.Grid.Editing
{
    /// <summary>
    /// What starts editing a grid cell.
    /// </summary>
    public enum EditStartAction
    {
        DoubleClick,
        SingleClick,
        CustomKey
    }
}
