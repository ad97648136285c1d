/*
 * COM interface bound by IUnknown vtable order for starting transactions, enlisting resources and
 * resolving names, each under a PolicyContext with a TransactionListener.
 */
using App.Text.Interop;
using System;
using System.Runtime.InteropServices;

[ComImport, Guid("75d1553d-63bf-4b5d-a8f7-e4e4cac21ba4"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ITransactionManager
{
    void BeginTransaction(PolicyContext p0, TransactionTarget p1, TransactionListener p2);
    /// <summary>
    /// p5 and p6 are out parameters the callee fills, so callers must pass variables; without
    /// PreserveSig, a failing HRESULT becomes an exception before they are read.
    /// </summary>
    void BeginTransactionWithOptions(PolicyContext p0, TransactionTarget p1, TransactionListener p2, TransactionOptions p3, bool p4, out TransactionHandle p5, out ITextValueStore p6, bool p7);
    void EnlistResource(PolicyContext p0, TransactionListener p1, TransactionOptions p2);
    /// <summary>
    /// LPWStr marshals the name as a null-terminated UTF-16 string.
    /// </summary>
    void ResolveName(PolicyContext p0, [In, MarshalAs(UnmanagedType.LPWStr)] string p1, TransactionListener p2);
}
