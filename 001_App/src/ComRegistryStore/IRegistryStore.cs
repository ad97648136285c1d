/*
 * Declares a COM interface of keyed string operations in which every method takes a PolicyContext
 * first, followed by names marshaled as null-terminated UTF-16. Slots follow declaration order, so
 * moving a method changes which native function each call reaches. Several methods pass strings by
 * ref through a custom marshaler so that values can come back, and some take raw IntPtr buffers
 * that the caller must keep alive for the call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ComRegistryStore
{
    
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("cf86d196-dbee-4482-9dfa-3477aa128319")]
    public interface IRegistryStore : IPolicyBase, IPolicyCore
    {
        void CreateKey(PolicyContext p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2);


        /// <summary>
        /// With PreserveSig and a void return, no native result is read and no exception is raised,
        /// so ref p4 is the only value that comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void QueryValue(PolicyContext p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, [MarshalAs(UnmanagedType.LPWStr)] string p3, ref bool p4);

        bool DeleteKey(PolicyContext p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2);


        /// <summary>
        /// With PreserveSig the int is the raw native HRESULT rather than a converted out value,
        /// and failure HRESULTs are not thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int QueryValueExists(PolicyContext p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, [MarshalAs(UnmanagedType.LPWStr)] string p3, ref bool p4);

        /// <summary>
        /// Without PreserveSig, the int is the native retval and a failing HRESULT throws
        /// COMException; p8 is written by the native side.
        /// </summary>
        int EnumerateValues(PolicyContext p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, uint p3, [MarshalAs(UnmanagedType.LPWStr)] string p4, [MarshalAs(UnmanagedType.LPWStr)] string p5, [MarshalAs(UnmanagedType.LPWStr)] string p6, [MarshalAs(UnmanagedType.LPWStr)] string p7, out bool p8);

        /// <summary>
        /// p3 goes through the custom marshaler named by MarshalType, which is resolved by type
        /// name when the call is marshaled. Because p3 is ref, the native side can replace it. p5
        /// is a raw pointer.
        /// </summary>
        bool ReadValue(PolicyContext p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "revqkySTtTbs468jn9O.Ont60ZSk2EvHNOVXUSj")] ref string p3, [MarshalAs(UnmanagedType.LPWStr)] string p4, IntPtr p5);

        /// <summary>
        /// Marshaled like ReadValue, except that both p3 and p4 go through the custom marshaler by
        /// ref.
        /// </summary>
        bool WriteValue(PolicyContext p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "revqkySTtTbs468jn9O.Ont60ZSk2EvHNOVXUSj")] ref string p3, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "revqkySTtTbs468jn9O.Ont60ZSk2EvHNOVXUSj")] ref string p4, [MarshalAs(UnmanagedType.LPWStr)] string p5, IntPtr p6);

        bool ReadValueEx(PolicyContext p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "revqkySTtTbs468jn9O.Ont60ZSk2EvHNOVXUSj")] ref string p3, [MarshalAs(UnmanagedType.LPWStr)] string p4, IntPtr p5);

        /// <summary>
        /// p4 is a raw pointer, and p5 is filled by the native side while the bool is the retval.
        /// </summary>
        bool Select(PolicyContext p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, uint p3, IntPtr p4, out int p5);

        bool Notify(PolicyContext p0, IntPtr p1, int p2, ReadBuffer p3, [MarshalAs(UnmanagedType.LPWStr)] string p4, IntPtr p5);

        /// <summary>
        /// BindResult is the native retval; p1 and p7 are raw pointers the caller keeps valid for
        /// the call.
        /// </summary>
        BindResult Bind(PolicyContext p0, IntPtr p1, BindOptions p2, BindContext p3, uint p4, ReadBuffer p5, [MarshalAs(UnmanagedType.LPWStr)] string p6, IntPtr p7);
    }
}
