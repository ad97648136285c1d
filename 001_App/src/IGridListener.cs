/// <summary>
/// Base of the grid's header and cell listeners.
/// </summary>
public interface IGridListener
{
}
