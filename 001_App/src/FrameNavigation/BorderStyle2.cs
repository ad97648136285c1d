using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using ComBindContexts;
using ComDataFormats;

namespace FrameNavigation;

/// <summary>
/// As with any ComImport interface, members of BindContext get no slots here; only the two declared
/// below follow IUnknown.
/// </summary>
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("9bdf1010-3695-4907-95ed-83d0410ec307")]
public interface BorderStyle2 : BindContext
{
	bool IsNavigating();

	void Navigate(DataFormat format);
}
