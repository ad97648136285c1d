using System.Collections.Generic;
using K4A0yDydsksdKqdKjGM;

/// <summary>
/// The configured news servers. Server 0 is the one the main window builds from the settings
/// (ConnectToServer); the engine's workers use it.
/// </summary>
public static class ServerPool
{
    private static readonly List<ConfigEntry> servers = new List<ConfigEntry> { null };

    public static List<ConfigEntry> GetServers()
    {
        return servers;
    }
}
