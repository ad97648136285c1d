namespace ColumnChanges
{
    /// <summary>
    /// The column property whose change a grid column reports.
    /// </summary>
    public enum ColumnPropertyChange
    {
        Text,
        Width,
        Visible,
        Enabled,
        Editable,
        Sortable,
        Alignment,
        HeaderAlignment,
        Image,
        ImageOnRight,
        Renderer
    }
}
