namespace Notifications2
{
    /// <summary>
    /// Reports that a property of a grid column changed; the event data names the column and the property.
    /// </summary>
    public delegate void ChangeHandler(object sender, Grid.Cells.GridCell e);
}
