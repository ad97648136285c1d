using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BrowserEngineStrings;
using ComDataFormats;

namespace ComServices
{
    /// <summary>
    /// Methods map to vtable slots by declaration order, so new members may only be added at the
    /// end.
    /// </summary>
    [ComImport]
    [Guid("66f6b992-e2d3-43da-ba2a-d966e34a7654")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    interface IComStorage
    {
        void CopyRange(IDocumentRange source, IDocumentRange target);

        void MoveRange(IDocumentRange source, IDocumentRange target, Boolean overwrite);

        /// <summary>
        /// SizeParamIndex 2 tells the marshaller to take the array length from the length argument,
        /// so length must not exceed data.Length.
        /// </summary>
        void WriteData(IDocumentRange range, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] Byte[] data,
            UInt32 length, DataFormat format, UInt64 position);

        void SetBounds(IDocumentRange range, DisplayRect rect, UInt64 position);

        /// <summary>
        /// PreserveSig stops a failing HRESULT from becoming an exception, so this call cannot
        /// signal failure to the caller; the out values may be unset.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void ReadData(IDocumentRange range, out DataFormat format, out UInt32 length,
            out IntPtr data);

        void SetRect(IDocumentRange range, DisplayRect rect);

        IDocumentRange GetParent(IDocumentRange range);

        IDocumentRange GetFirstChild(IDocumentRange range);

        IDocumentRange GetNextSibling(IDocumentRange range);

        void Commit();

        void AddRange(IDocumentRange range);

        void RemoveRange(IDocumentRange range);

        Boolean Contains(IDocumentRange range);

        IDocumentRange GetRoot();
    }
}
