using System;
using Downloads;

/// <summary>
/// The engine asks the window to play a file: a finished one, or one far enough along to be
/// played while it downloads (Position is where to start).
/// </summary>
public class PlayRequestEventArgs : EventArgs
{
    public string FilePath;
    public DownloadItem Entry;
    public long Position;
    public string Verb;
    public bool Handled;

    public PlayRequestEventArgs(string filePath, DownloadItem entry, long position, string verb)
    {
        FilePath = filePath;
        Entry = entry;
        Position = position;
        Verb = verb;
    }
}
