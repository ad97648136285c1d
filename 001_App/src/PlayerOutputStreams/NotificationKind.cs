namespace PlayerOutputStreams
{
    /// <summary>
    /// Which stream of the external player a line came from, and for stdout which prefix it had.
    /// </summary>
    public enum NotificationKind
    {
        Progress,
        Status,
        StdOut,
        StdErr
    }
}
