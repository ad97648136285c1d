/*
 * IUnknown-based COM interface whose declared method order sets its vtable slots, so reordering
 * breaks calls.
 */
using System.Runtime.InteropServices;

namespace HandleSourceInterop
{

	[ComImport]
	[Guid("d1899240-f9d2-11d2-bdd6-000064657374")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDocShellEnumerator
	{
		bool IsReady();

		ComBindContexts.BindContext GetPlaybackItem();
	}
}
