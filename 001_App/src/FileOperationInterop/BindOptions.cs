/*
 * Declares an IUnknown-based COM interface with two methods, each taking a BindContext; a failing
 * HRESULT from either surfaces as a COMException.
 */
namespace FileOperationInterop {
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	[System.Runtime.InteropServices.Guid("bdc387d7-2d29-4cac-92f1-dd75d786631d")]
	public interface BindOptions
	{
		void OnOperationStarted(ComBindContexts.BindContext p0, Interop.Security.ReadBuffer p1);

		void SetOperationCancelled(ComBindContexts.BindContext p0, bool p1);
	}
}
