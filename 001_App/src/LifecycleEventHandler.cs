/// <summary>
/// Callback signature taking the sender and SharpZipLib's ScanEventArgs, the same shape as
/// NotifyEventHandler.
/// </summary>
public delegate void LifecycleEventHandler(object sender, ICSharpCode.SharpZipLib.Core.ScanEventArgs e);
