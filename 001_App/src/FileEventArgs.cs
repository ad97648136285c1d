using System;

/// <summary>
/// A message for the window (engine news or a playlist error) with its icon; Result is the
/// window's answer (true: go on).
/// </summary>
public class FileEventArgs : EventArgs
{
    public string Message;
    public BalloonIcon.IconKind Icon;
    public bool Result = true;

    public FileEventArgs(string message, BalloonIcon.IconKind icon)
    {
        Message = message;
        Icon = icon;
    }
}
