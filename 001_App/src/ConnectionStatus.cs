/// <summary>
/// State of the engine's news-server connections (DownloadManager2.GetConnection().Status).
/// </summary>
public enum ConnectionStatus
{
    Idle,
    Connecting,
    Connected,
    Failed,
}
