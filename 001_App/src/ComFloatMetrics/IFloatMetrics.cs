/*
 * COM interface that returns the edges and size of a box as floats, one value per call.
 */
using System;
using System.Runtime.InteropServices;

namespace ComFloatMetrics
{

    [Guid("B2F824C4-D9D3-499B-8D3B-45C8245497C6")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFloatMetrics
    {
        float GetTop();

        float GetLeft();

        float GetRight();

        float GetBottom();

        float GetWidth();

        float GetHeight();
    }
}
