/*
 * Declares a COM interface over a native object reached through IUnknown, where each call goes to
 * a vtable slot chosen by declaration order. Every member carries PreserveSig, so it returns the
 * raw HRESULT as an int instead of throwing, and results come back only through out parameters.
 * Callers must check that int before trusting any out value. Most members are Get/Set pairs, and
 * the load methods take ILoadInfo objects of the kind CreateLoadInfo hands out. Several results
 * are bare nint pointers that the runtime does not reference-count.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ContentViewers;
using HandleSourceInterop;
using DomEvents;

/// <summary>
/// ComImport plus this Guid makes a cast query the native object for exactly this interface ID. If
/// the Guid does not match, the cast fails with InvalidCastException, and reordering or inserting
/// members shifts every later vtable slot.
/// </summary>
[ComImport]
[Guid("8adfb831-1053-4a19-884d-bcdad7277b4b")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface IDocumentShell
{
    /// <summary>
    /// The returned int is an HRESULT: a negative value means failure. Because of PreserveSig it is
    /// handed back as is and never becomes an exception.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int LoadURI([MarshalAs(UnmanagedType.Interface)] IDocumentRange uri, [MarshalAs(UnmanagedType.Interface)] ILoadInfo loadInfo, uint aLoadFlags, bool firstParty);

    /// <summary>
    /// Unlike LoadURI, the content arrives through aStream. aURI, aContentType and aContentCharset
    /// travel with it, and aLoadInfo is passed as a COM interface pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int LoadStream([MarshalAs(UnmanagedType.Interface)] ComByteStream.IByteStream aStream, [MarshalAs(UnmanagedType.Interface)] IDocumentRange aURI, MimeText aContentType, MimeText aContentCharset, [MarshalAs(UnmanagedType.Interface)] ILoadInfo aLoadInfo);

    /// <summary>
    /// aWindowTarget is marshaled as a wide UTF-16 string and aTypeHint as a narrow ANSI string, so
    /// the two text arguments differ in encoding. aOwner and aSHEntry are raw pointers passed
    /// through unchanged. aDocShell and aRequest are meaningful only when the HRESULT reports
    /// success.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int InternalLoad([MarshalAs(UnmanagedType.Interface)] IDocumentRange aURI, [MarshalAs(UnmanagedType.Interface)] IDocumentRange aReferrer, nint aOwner, uint aFlags, [MarshalAs(UnmanagedType.LPWStr)] string aWindowTarget, [MarshalAs(UnmanagedType.LPStr)] string aTypeHint, [MarshalAs(UnmanagedType.Interface)] ComByteStream.IByteStream aPostDataStream, [MarshalAs(UnmanagedType.Interface)] ComByteStream.IByteStream aHeadersStream, uint aLoadFlags, nint aSHEntry, bool firstParty, [MarshalAs(UnmanagedType.Interface)] out IDocumentShell aDocShell, [MarshalAs(UnmanagedType.Interface)] out IChannel aRequest);

    /// <summary>
    /// Produces an ILoadInfo whose setters can be filled in before passing it to LoadURI or
    /// LoadStream.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int CreateLoadInfo([MarshalAs(UnmanagedType.Interface)] out ILoadInfo loadInfo);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int PrepareForNewContentModel();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int SetCurrentURI([MarshalAs(UnmanagedType.Interface)] IDocumentRange aURI);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int FirePageHideNotification(bool isUnload);

    /// <summary>
    /// This and the next two getters return bare native pointers as nint. The runtime does no
    /// reference counting on them, so their lifetime is governed entirely by the native side.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetPresContext(out nint ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetPresShell(out nint ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetEldestPresShell(out nint ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetContentViewer([MarshalAs(UnmanagedType.Interface)] out IContentViewer ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetChromeEventHandler([MarshalAs(UnmanagedType.Interface)] out IEventTarget ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int SetChromeEventHandler([MarshalAs(UnmanagedType.Interface)] IEventTarget value);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetDocumentCharsetInfo(out nint ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int SetDocumentCharsetInfo(nint value);

    /// <summary>
    /// The Allow* members form getter/setter pairs, where each setter takes the same type its
    /// getter writes through out.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetAllowPlugins(out bool ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int SetAllowPlugins(bool value);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetAllowJavascript(out bool ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int SetAllowJavascript(bool value);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetAllowMetaRedirects(out bool ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int SetAllowMetaRedirects(bool value);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetAllowSubframes(out bool ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int SetAllowSubframes(bool value);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetAllowImages(out bool ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int SetAllowImages(bool value);

    /// <summary>
    /// aItemType and aDirection are plain ints passed through unchanged. The enumerator comes back
    /// as an interface only when the call succeeds.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetDocShellEnumerator(int aItemType, int aDirection, [MarshalAs(UnmanagedType.Interface)] out IDocShellEnumerator ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetAppType(out uint ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int SetAppType(uint value);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetAllowAuth(out bool ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int SetAllowAuth(bool value);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetZoom(out float ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int SetZoom(float value);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetMarginWidth(out int ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int SetMarginWidth(int value);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetMarginHeight(out int ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int SetMarginHeight(int value);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetHasFocus(out bool ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int SetHasFocus(bool value);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetCanvasHasFocus(out bool ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int SetCanvasHasFocus(bool value);

    /// <summary>
    /// tookFocus is written by the native side and should be read only after checking the HRESULT.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int TabToTreeOwner(bool forward, out bool tookFocus);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetBusyFlags(out uint ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetLoadType(out uint ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int SetLoadType(uint value);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int IsBeingDestroyed(out bool ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetIsExecutingOnLoadHandler(out bool ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetLayoutHistoryState([MarshalAs(UnmanagedType.Interface)] out nint ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int SetLayoutHistoryState([MarshalAs(UnmanagedType.Interface)] nint value);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetShouldSaveLayoutState(out bool ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetSecurityUI([MarshalAs(UnmanagedType.Interface)] out nint ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int SetSecurityUI([MarshalAs(UnmanagedType.Interface)] nint value);

    /// <summary>
    /// This member and ResumeRefreshURIs take no arguments, so any state between the two calls
    /// lives on the native side.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int SuspendRefreshURIs();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int ResumeRefreshURIs();

    /// <summary>
    /// This member and FinishRestore form a pair. viewer is passed as a COM interface, and top is a
    /// plain flag.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int BeginRestore([MarshalAs(UnmanagedType.Interface)] IContentViewer viewer, bool top);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int FinishRestore();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetPreviousTransIndex(out int ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetLoadedTransIndex(out int ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int HistoryPurged(int numEntries);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetSessionStorageForURI([MarshalAs(UnmanagedType.Interface)] IDocumentRange uri, [MarshalAs(UnmanagedType.Interface)] out nint ret);

    /// <summary>
    /// HandleRef keeps the object wrapping aDomain from being collected until the native call
    /// returns, while storage goes across as a raw pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int AddSessionStorage(HandleRef aDomain, nint storage);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetCurrentDocumentChannel([MarshalAs(UnmanagedType.Interface)] out nint ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int SetChildOffset(uint offset);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetIsInUnload(out bool ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetChannelIsUnsafe(out bool ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int DetachEditorFromWindow();

    /// <summary>
    /// COM dispatch depends on slot position, not on method names, so the lower-case names here do
    /// not matter. These two members must stay last.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int getIsOffScreenBrowser(out bool ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int setIsOffScreenBrowser(bool value);
}
