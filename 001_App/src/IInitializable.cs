/*
 * COM interface bound by IUnknown vtable order, offering initialization and the attaching or
 * detaching of an InitTarget.
 */
using System;
using System.Runtime.InteropServices;

[ComImport, Guid("57a66a60-d43a-11d3-8cc2-00609792278c"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IInitializable
{
    void Init();
    void Attach(InitTarget p0);
    void Detach(InitTarget p0);
}
