namespace Catalog
{
    /// <summary>JobDispatcher.StateChanged: the job's flags or message changed.</summary>
    public delegate void ChangeHandler(object sender, Dispatching.Dispatcher e);
}
