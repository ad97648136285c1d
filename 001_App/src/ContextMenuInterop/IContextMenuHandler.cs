/*
 * Declares an IUnknown-based COM interface with one method taking a uint and an IEnumeratorHost.
 */
using System.Runtime.InteropServices;

namespace ContextMenuInterop {
	[ComImport]
	[Guid("7fb719b3-d804-4964-9596-77cf924ee314")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IContextMenuHandler
	{
		void OnShowContextMenu(uint p0, IEnumeratorHost p1);
	}
}
