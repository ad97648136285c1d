/*
 * Declares a COM window interface covering site, open state, title, connection point, view, lock
 * and client-site access, status, translation and level. Slots follow declaration order after
 * IUnknown.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BrowserEngineStrings;
using DomRanges;
using ComClientSites;

namespace ComBrowserWindow
{
    
    [ComImport]
    [Guid("a6cf90c2-15b3-11d2-932e-00805f8add32")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBrowserWindow
    {
        void SetSite(DisplayRect p0);

        bool IsOpen();

        void SetOpen(bool p0);

        ConnectionPoint GetConnectionPoint();

        INavigableNode GetViewObject();

        void SetTitle(DisplayRect p0);

        void GetTitle(DisplayRect p0);

        ComLocking.IByteRangeLock GetLockService();

        ClientSite GetClientSite();

        /// <summary>
        /// PreserveSig returns the raw HRESULT, so failures do not throw; ViewStatus arrives only
        /// through out p0.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int GetStatus(out ViewStatus p0);

        /// <summary>
        /// Also PreserveSig: the int is the HRESULT, and the translated value comes back in p2.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int Translate(DisplayRect p0, int p1, out int p2);

        void SetLevel(int p0);
    }
}
