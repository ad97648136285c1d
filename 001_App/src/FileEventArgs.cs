using System;

/// <summary>
/// A message about a file for the user (PlaylistManager.TrackChanged): its text and icon; a
/// listener answers through Result whether the caller goes on.
/// </summary>
public class FileEventArgs : EventArgs
{
    public FileEventArgs(string message, BalloonIcon.IconKind icon)
    {
        Message = message;
        Icon = icon;
        Result = true;
    }

    public string Message { get; private set; }

    public BalloonIcon.IconKind Icon { get; private set; }

    public bool Result { get; set; }
}
