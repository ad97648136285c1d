namespace BrowserObjectFocus
{
    /// <summary>
    /// The focus interface of the browser object: activation as the site gains or loses focus.
    /// </summary>
    public interface rS5b1bq9HRKMivptlUM
    {
        void Activate();

        void ojNWclZZ2SG();

        void uQyWcuAne7P();
    }
}
