namespace App.Media.Interop
{
    /// <summary>
    /// The history of the browser object: the browser site listens to its moves.
    /// </summary>
    public interface ISessionHistory
    {
        void AddListener(IWeakReference listener);
    }
}
