using System;

namespace SearchBar
{
    /// <summary>Event data naming the host object an event is about.</summary>
    public class StateEventArgs : EventArgs
    {
        private readonly object host;

        public StateEventArgs(object host)
        {
            this.host = host;
        }

        public object yKMfjhMM0C()
        {
            return host;
        }
    }
}
