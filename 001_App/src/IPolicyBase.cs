/*
 * Declares an IUnknown-based COM interface for creating, updating, deleting, validating, counting,
 * reading, writing, looking up and selecting records against a PolicyContext, with most strings
 * marshaled as native UTF-16 LPWStr. In a ComImport interface only the methods declared here take
 * vtable slots, in declaration order after IUnknown's three. IPolicyCore's members are not among
 * these slots, so inserting or reordering a method sends every later call to the wrong native
 * entry.
 */
using PolicyContext = Interop.Node.PolicyContext;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace
RecordStoreInterop {
	[ComImport]
	[Guid("1630c61a-325e-49ca-8759-a31b16c47aa5")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IPolicyBase : IPolicyCore
	{
		void CreateRecord(PolicyContext p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2);
		/// <summary>
		/// With PreserveSig on a void method, the native entry is taken to return nothing, so no
		/// HRESULT is checked and a failure cannot raise an exception here.
		/// </summary>
		[PreserveSig]
		void UpdateRecord(PolicyContext p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, [MarshalAs(UnmanagedType.LPWStr)] string p3, ref bool p4);
		bool DeleteRecord(PolicyContext p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2);
		/// <summary>
		/// PreserveSig takes the native HRESULT itself as the int instead of throwing on a failing
		/// HRESULT.
		/// </summary>
		[PreserveSig]
		int ValidateRecord(PolicyContext p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, [MarshalAs(UnmanagedType.LPWStr)] string p3, ref bool p4);
		/// <summary>
		/// Without PreserveSig a failing HRESULT throws a COMException, the int result comes from
		/// the native trailing out parameter, and the bool comes back through the out parameter
		/// before it.
		/// </summary>
		int QueryRecordCount(PolicyContext p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, uint p3, [MarshalAs(UnmanagedType.LPWStr)] string p4, [MarshalAs(UnmanagedType.LPWStr)] string p5, [MarshalAs(UnmanagedType.LPWStr)] string p6, [MarshalAs(UnmanagedType.LPWStr)] string p7, out bool p8);
		/// <summary>
		/// The by-reference string goes through the named custom marshaler in both directions
		/// instead of LPWStr, and the IntPtr passes through unchanged.
		/// </summary>
		bool ReadRecord(PolicyContext p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "revqkySTtTbs468jn9O.Ont60ZSk2EvHNOVXUSj")] ref string p3, [MarshalAs(UnmanagedType.LPWStr)] string p4, IntPtr p5);
		bool WriteRecord(PolicyContext p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "revqkySTtTbs468jn9O.Ont60ZSk2EvHNOVXUSj")] ref string p3, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "revqkySTtTbs468jn9O.Ont60ZSk2EvHNOVXUSj")] ref string p4, [MarshalAs(UnmanagedType.LPWStr)] string p5, IntPtr p6);
		bool LookupRecord(PolicyContext p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "revqkySTtTbs468jn9O.Ont60ZSk2EvHNOVXUSj")] ref string p3, [MarshalAs(UnmanagedType.LPWStr)] string p4, IntPtr p5);
		bool Select(PolicyContext p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, uint p3, IntPtr p4, out int p5);
	}
}
