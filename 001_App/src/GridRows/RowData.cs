namespace GridRows
{
    /// <summary>
    /// The row data a cell value event carries.
    /// </summary>
    public class RowData
    {
    }
}
