/*
 * Declares a COM interface of history-event methods, most taking a navigation target, with bool
 * results that go back to the native caller.
 */
using System;
using System.Runtime.InteropServices;

namespace BrowserHistory
{
    /// <summary>
    /// For an IUnknown-based interface, vtable slots follow declaration order, so these methods
    /// must not be reordered or removed.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("3b07f591-e8e1-11d4-9882-00c04fa02f40")]
    public interface IBrowserHistory
    {
        void OnHistoryNewEntry(IDocumentRange p0);

        bool OnHistoryGoBack(IDocumentRange p0);

        bool OnHistoryGoForward(IDocumentRange p0);

        bool OnHistoryReload(IDocumentRange p0, uint p1);

        bool OnHistoryGotoIndex(int p0, IDocumentRange p1);

        bool OnHistoryPurge(int p0);
    }
}
