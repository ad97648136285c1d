/*
 * Declares a COM interface with six flag queries followed by lifecycle calls such as activate,
 * commit, revert and close.
 */
namespace ComFlags;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[ComImport]
[Guid("b8100c90-73be-11d2-92a5-00105a1b0d64")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IComFlags {

    /// <summary>
    /// PreserveSig keeps the raw HRESULT as the int return, with the flag in the out parameter.
    /// Callers must check that result, since no exception is thrown on failure.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    int GetFlagOne(out bool p0);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    int GetFlagTwo(out bool p0);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    int GetFlagThree(out bool p0);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    int GetFlagFour(out bool p0);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    int GetFlagFive(out bool p0);

    [MethodImpl(MethodImplOptions.PreserveSig)]
    int GetFlagSix(out bool p0);

    void Activate();

    void Deactivate();

    void Refresh();

    void Commit();

    void Revert();

    void Flush();

    void Close();

    void Dispose();
}
