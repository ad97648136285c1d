/// <summary>
/// Values of settings.Usenet_Region; the first commit holds no table of regional servers.
/// </summary>
public enum ServerRegion
{
    Default = 0,
}
