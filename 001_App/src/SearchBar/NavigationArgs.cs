namespace SearchBar
{
    /// <summary>Event data of a browser navigation: its host item and navigation flags.</summary>
    public class NavigationArgs : StateEventArgs
    {
        private readonly uint flags;

        public NavigationArgs(object host, uint flags) : base(host)
        {
            this.flags = flags;
        }

        public uint qMWfflG9K5()
        {
            return flags;
        }
    }
}
