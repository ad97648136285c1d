/*
 * Wraps native calls that show a task dialog from a configuration struct and send window messages,
 * one of them taking a UTF-16 string. Callers fill TaskDialogConfig, pass it by reference to
 * TaskDialogIndirect, and read back the chosen button, the radio button and the verification
 * state.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;

internal static partial class TaskDialogNative
{
	/// <summary>
	/// With PreserveSig set to false, a failing HRESULT from the call is thrown as an exception
	/// instead of being returned.
	/// </summary>
	[DllImport("ComCtl32", EntryPoint = "TaskDialogIndirect", CharSet = CharSet.Unicode, PreserveSig = false)]
	internal static extern void TaskDialogIndirect([In] ref TaskDialogNative.TaskDialogConfig config, out int button, out int radioButton, out bool verificationChecked);

	[DllImport("user32.dll", EntryPoint = "SendMessage")]
	internal static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

	/// <summary>
	/// Shares the SendMessage entry point but marshals the text as a UTF-16 buffer that stays valid
	/// only for the duration of the call.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "SendMessage")]
	internal static extern IntPtr SendMessageText(IntPtr hWnd, uint msg, IntPtr wParam, [MarshalAs(UnmanagedType.LPWStr)] string text);

	/// <summary>
	/// Pack = 1 leaves no padding between fields, so the field order and types must match the
	/// native layout exactly.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
	internal struct TaskDialogConfig
	{
		/// <summary>
		/// Size must hold the marshaled size of this struct before the call.
		/// </summary>
		public uint Size;

		public IntPtr ParentWindow;

		public IntPtr InstanceHandle;

		public TaskDialogNative.TaskDialogFlags Flags;

		public TaskDialogCommonButtons CommonButtons;

		[MarshalAs(UnmanagedType.LPWStr)]
		public string WindowTitle;

		public IntPtr MainIcon;

		[MarshalAs(UnmanagedType.LPWStr)]
		public string MainInstruction;

		[MarshalAs(UnmanagedType.LPWStr)]
		public string Content;

		public uint CustomButtonCount;

		public IntPtr CustomButtons;

		public int DefaultButton;

		public uint RadioButtonCount;

		public IntPtr RadioButtons;

		public int DefaultRadioButton;

		[MarshalAs(UnmanagedType.LPWStr)]
		public string VerificationText;

		[MarshalAs(UnmanagedType.LPWStr)]
		public string ExpandedInformation;

		[MarshalAs(UnmanagedType.LPWStr)]
		public string ExpandedControlText;

		[MarshalAs(UnmanagedType.LPWStr)]
		public string CollapsedControlText;

		public IntPtr FooterIcon;

		[MarshalAs(UnmanagedType.LPWStr)]
		public string Footer;

		public TaskDialogNative.SubclassProc Callback;

		public IntPtr CallbackData;

		public uint Width;
	}

	internal delegate int SubclassProc([In] IntPtr hwnd, [In] uint msg, [In] UIntPtr wParam, [In] IntPtr lParam, [In] IntPtr refData);
}
