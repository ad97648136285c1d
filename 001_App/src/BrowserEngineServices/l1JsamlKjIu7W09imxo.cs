namespace BrowserEngineServices
{
    /// <summary>
    /// A service of the browser engine started once per process by the first browser site.
    /// </summary>
    public interface l1JsamlKjIu7W09imxo
    {
        void qkhWrNkaBpY();

        void QD6WxH71EOK();

        void aAuWrzZsMRj(object site);
    }
}
