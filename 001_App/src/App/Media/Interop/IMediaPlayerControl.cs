namespace App.Media.Interop
{
    /// <summary>
    /// The navigation interface of the browser object: load, reload and stop a page, and its history.
    /// </summary>
    public interface IMediaPlayerControl
    {
        void LoadURI(string uri, uint loadFlags, object referrer, object postData, object headers);

        void Reload(uint reloadFlags);

        void Stop(uint stopFlags);

        bool CanGoBack { get; }

        bool CanGoForward { get; }

        void GoBack();

        void GoForward();

        ISessionHistory GetStatus();
    }
}
