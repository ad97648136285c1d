/*
 * Declares a COM interface whose members read or change entries selected by a uint index, with
 * GetCount reporting how many entries exist. Members without PreserveSig turn a failing HRESULT
 * into an exception.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BrowserEngineStrings;
using ComDataFormats;

[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("07b5b93e-113c-4150-863c-d247b003a55d")]
public interface IObjectStore
{
    uint GetCount();

    int Open(uint index);

    int Close(uint index);

    long GetTimestamp(uint index);

    double GetRatio(uint index);

    void SetProperty(uint index, DataFormat format);

    void SetFlags(uint index, DisplayRect rect);

    /// <summary>
    /// SizeParamIndex = 1 makes the marshaler size the returned byte array from length, the second
    /// parameter.
    /// </summary>
    void GetBytes(uint index, out uint length, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] out byte[] data);

    bool IsEnabled(uint index);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    void GetNarrowText(uint index, out uint length, [MarshalAs(UnmanagedType.LPStr)] out string text);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    void GetWideText(uint index, out uint length, [MarshalAs(UnmanagedType.LPWStr)] out string text);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    void GetHandle(uint index, out uint length, out nint handle);
}
