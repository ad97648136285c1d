using System.Collections.Generic;
using NewsServers;

/// <summary>
/// The configured news servers. Server 0 is the one the main window builds from the settings
/// (ConnectToServer); the engine's workers use it. Until then server 0 is an empty, disabled record, which
/// ConnectToServer disconnects and replaces at start.
/// </summary>
public static class ServerPool
{
    private static readonly List<ConfigEntry> servers = new List<ConfigEntry> { new ConfigEntry(null, null, 0, false, null, null, 0, false, false, 0, null, 0L, false) };

    public static List<ConfigEntry> GetServers()
    {
        return servers;
    }
}
