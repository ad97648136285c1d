/*
 * COM interface extending IObjectStore that returns AttributeName values either by uint index or
 * by DataFormat.
 */
using System.Runtime.InteropServices;
using ComDataFormats;

namespace
AttributeStoreInterop
{
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("62d1b6bd-cbfe-4f9b-aee1-0ead4af4e6dc")]
	public interface IAttributeStore : IObjectStore
	{
		AttributeName GetAttributeAt(uint p0);

		AttributeName GetAttributeForFormat(DataFormat p0);
	}
}
