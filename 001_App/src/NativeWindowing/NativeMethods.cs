/*
 * Declares user32 and gdi32 imports used to show a window, get and release device contexts, create
 * and delete memory DCs and GDI objects, and push a bitmap to a layered window. It also declares
 * the blend, position and size structures that UpdateLayeredWindow takes by reference. Four
 * helpers split packed values into 16-bit halves: the IntPtr versions sign-extend the half, while
 * the int versions return it unsigned.
 */
using System;
using System.Runtime.InteropServices;
namespace NativeWindowing
{
	internal class NativeMethods
	{
		/// <summary>
		/// Pack = 1 keeps the four bytes contiguous in the BLENDFUNCTION order that
		/// UpdateLayeredWindow reads.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		internal struct BlendSettings
		{
			public byte BlendOp;

			public byte BlendFlags;

			public byte SourceAlpha;

			public byte AlphaFormat;
		}
		/// <summary>
		/// Two sequential ints, laid out like a Win32 POINT for the destination and source
		/// arguments.
		/// </summary>
		internal struct PositionPair
		{
			public int Left;

			public int Top;
		}
		/// <summary>
		/// Two sequential ints, laid out like a Win32 SIZE for the size argument.
		/// </summary>
		internal struct SizePair
		{
			public int Width;

			public int Height;
		}
		[DllImport("user32.dll", EntryPoint = "ShowWindow", CharSet = CharSet.Auto)]
		internal static extern int ShowWindow(IntPtr hWnd, short command);
		[DllImport("user32.dll", EntryPoint = "GetDC", CharSet = CharSet.Auto)]
		internal static extern IntPtr GetDC(IntPtr hWnd);
		[DllImport("user32.dll", EntryPoint = "UpdateLayeredWindow", CharSet = CharSet.Auto)]
		internal static extern bool UpdateLayeredWindow(IntPtr hWnd, IntPtr hdcDst, ref NativeMethods.PositionPair destination, ref NativeMethods.SizePair size, IntPtr hdcSrc, ref NativeMethods.PositionPair source, int colorKey, ref NativeMethods.BlendSettings blend, int flags);
		[DllImport("user32.dll", EntryPoint = "ReleaseDC", CharSet = CharSet.Auto)]
		internal static extern int ReleaseDC(IntPtr hWnd, IntPtr hdc);
		[DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC", CharSet = CharSet.Auto)]
		internal static extern IntPtr CreateCompatibleDC(IntPtr hdc);
		[DllImport("gdi32.dll", EntryPoint = "SelectObject", CharSet = CharSet.Auto)]
		internal static extern IntPtr SelectObject(IntPtr hdc, IntPtr obj);
		[DllImport("gdi32.dll", EntryPoint = "DeleteObject", CharSet = CharSet.Auto)]
		internal static extern IntPtr DeleteObject(IntPtr obj);
		[DllImport("gdi32.dll", EntryPoint = "DeleteDC", CharSet = CharSet.Auto)]
		internal static extern bool DeleteDC(IntPtr hdc);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetLowWord(System.IntPtr value)
		{
			// The low 16 bits are sign-extended so negative coordinates survive. For example,
			// 0x0000FFFF masks to 65535, which is above 32767, so the result is -1.
			int word = (int)value.ToInt64() & 65535;
			if (word <= 32767)
			{
				return word;
			}
			return word - 65536;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetHighWord(System.IntPtr value)
		{
			// Shifts before masking, then sign-extends. For example, 0xFFFE0000 gives 65534 and
			// then -2.
			int word = (int)value.ToInt64() >> 16 & 65535;
			if (word <= 32767)
			{
				return word;
			}
			return word - 65536;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetLowWordOfInt(int value)
		{
			// No sign extension here: 0x0000FFFF returns 65535, not -1.
			return value & 65535;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetHighWordOfInt(int value)
		{
			// The shift is arithmetic, but the mask drops the extended sign bits, so the result is
			// always in the range 0 to 65535.
			return value >> 16 & 65535;
		}
	}
}
