/*
 * COM interface that sends an input event, reports visibility and activates.
 */
using System;
using System.Runtime.InteropServices;
using ComInputEvents;

namespace ComWindowVisibility
{
    [ComImport]
    [Guid("ca7663d5-69e3-4c4a-b754-f462bd36b05f")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IWindowVisibility
    {
        void SendInput(InputEvent p0, ulong p1, short p2);

        bool GetVisible();

        void Activate();
    }
}
