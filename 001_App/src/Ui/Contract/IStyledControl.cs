namespace Ui.Contract
{
    /// <summary>
    /// Base of the grid's cell renderers.
    /// </summary>
    public interface IStyledControl
    {
    }
}
