/// <summary>
/// Server address and connection ceiling by region. The first commit has no server table, so
/// the address is the one the settings hold (Usenet_Addr) and no ceiling is known.
/// </summary>
public static class ServerLimits
{
    public static string GetAddress(ServerRegion region)
    {
        return Configuration2.AppSettings.Load().Usenet_Addr;
    }

    public static int? GetMaxConnections(ServerRegion region)
    {
        return null;
    }
}
