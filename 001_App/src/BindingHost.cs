/*
 * Declares an IUnknown-based COM interface; declaration order fixes its vtable slots, so members
 * must not be reordered.
 */
using System;
using System.Runtime.InteropServices;

[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("570f39d0-efd0-11d3-b093-00a024ffc08c")]
public interface BindingHost
{
	void ReportProgress(IDownloadCallback p0, int p1);

	void Abort(IDownloadCallback p0);

	Interop.Node.PolicyContext GetWindow();

	bool IsCancelled();
}
