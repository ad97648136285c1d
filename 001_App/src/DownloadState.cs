/// <summary>
/// Stage of one file of a job (DownloadItem.state).
/// </summary>
public enum DownloadState
{
    Queued,
    Downloading,
    Completed,
}
