using System.Threading;

namespace NewsServers
{
    /// <summary>
    /// One news-server record: where the server is, how to log in and how many connections the
    /// engine may open to it. The preferences dialog and the main window build it.
    /// </summary>
    public class ConfigEntry
    {
        public string Address;
        public int? MaxConnections;
        public int Port;
        public bool Auth;
        public string User;
        public string Password;
        public int Connections;
        public bool SSL;
        public bool Enabled;
        public int Limit;
        public string Name;
        public long Id;
        public long DownloadedBytes;
        private bool preset;
        private int openConnections;

        public ConfigEntry(string address, int? maxConnections, int port, bool auth, string user, string password, int connections, bool ssl, bool enabled, int limit, string name, long downloadedBytes, bool preset)
        {
            Address = address;
            MaxConnections = maxConnections;
            Port = port;
            Auth = auth;
            User = user;
            Password = password;
            Connections = connections;
            SSL = ssl;
            Enabled = enabled;
            Limit = limit;
            Name = name;
            DownloadedBytes = downloadedBytes;
            this.preset = preset;
        }

        public bool IsPreset() { return preset; }
        public string GetDisplayName() { return Name; }
        public int GetLimit() { return Limit; }
        public int GetPort() { return Port; }
        public bool RequiresAuthentication() { return Auth; }
        public bool UseSsl() { return SSL; }
        public bool GetUseSsl() { return SSL; }
        public string GetUserName() { return User; }
        public string GetPassword() { return Password; }

        /// <summary>
        /// Connections the engine opens: the configured count, held under the server's own
        /// maximum when one is known.
        /// </summary>
        public int GetConnections()
        {
            if (MaxConnections.HasValue && MaxConnections.Value > 0 && Connections > MaxConnections.Value)
            {
                return MaxConnections.Value;
            }
            return Connections;
        }

        internal int OpenConnections { get { return openConnections; } }

        internal void ConnectionOpened() { Interlocked.Increment(ref openConnections); }

        internal void ConnectionClosed() { Interlocked.Decrement(ref openConnections); }

        /// <summary>
        /// Asks the engine's workers on this server to drop their connections; each one notices
        /// it before its next article.
        /// </summary>
        public void Disconnect()
        {
            Enabled = false;
        }
    }
}
