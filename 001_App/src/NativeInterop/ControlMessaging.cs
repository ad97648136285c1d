using System;

namespace NativeInterop
{
	/// <summary>
	/// Facts about the operating system the program runs on.
	/// </summary>
	internal static class ControlMessaging
	{
		/// <summary>True on Windows Vista and later, where an installer asks for elevation.</summary>
		internal static bool IsWindowsVistaOrLater()
		{
			return Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6;
		}
	}
}
