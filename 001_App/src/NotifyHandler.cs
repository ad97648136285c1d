/// <summary>
/// Delegate for handlers receiving a sender and SharpZipLib DirectoryEventArgs.
/// </summary>
public delegate void NotifyHandler(object sender, ICSharpCode.SharpZipLib.Core.DirectoryEventArgs e);
