/// <summary>
/// Callback signature taking the sender and SharpZipLib's ScanEventArgs, the same shape as
/// LifecycleEventHandler.
/// </summary>
public delegate void NotifyEventHandler(object sender, ICSharpCode.SharpZipLib.Core.ScanEventArgs e);
