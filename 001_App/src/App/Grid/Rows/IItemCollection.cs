namespace App.Grid.Rows
{
    using GridListItems;

    /// <summary>
    /// The rows of a grid's table model, by index.
    /// </summary>
    public interface IItemCollection
    {
        int Count { get; }

        ListItem GetItem(int index);

        ListItem GetRow(int index);

        ListItem VwHs8t6C86X(int index);

        void Remove(ListItem item);

        void WJds8OpQVig(int index, ListItem item);
    }
}
