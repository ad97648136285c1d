using System;
using System.Runtime.InteropServices;

namespace RegistryStores
{
    /// <summary>
    /// The GUID and IUnknown layout must match the native interface exactly; reordering methods
    /// breaks the vtable slots.
    /// </summary>
    [ComImport]
    [Guid("94928ab3-8b63-11d3-989d-001083010e9b")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRegistryStore
    {
        bool DemandAccess(IDocumentRange range);

        /// <summary>
        /// The filename is marshalled as an ANSI string, so characters outside the current code
        /// page do not survive the call.
        /// </summary>
        bool GetFileByBuffer([MarshalAs(UnmanagedType.LPStr)] string filename, bool bWriteable,
            IChannel channel, out IntPtr buffer);

        bool GetFileName([MarshalAs(UnmanagedType.LPStr)] string filename,
            [MarshalAs(UnmanagedType.LPStr)] out string lpFilename);

        bool GetStandardFile([MarshalAs(UnmanagedType.LPStr)] string filename, bool bWriteable,
            [MarshalAs(UnmanagedType.LPStr)] out string lpFilename);

        ComBindContexts.BindContext GetStatus();

        void SetAceess(ComBindContexts.BindContext context);

        IRegistryStore Clone();

        void Free(IRegistryStore ipIMaHandler);
    }
}
