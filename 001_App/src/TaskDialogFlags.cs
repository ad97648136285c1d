using System;

internal static partial class TaskDialogNative
{
	/// <summary>
	/// The TDF_* flags of TaskDialogIndirect.
	/// </summary>
	[Flags]
	internal enum TaskDialogFlags : uint
	{
		None = 0x0000,
		EnableHyperlinks = 0x0001,
		UseHiconMain = 0x0002,
		UseHiconFooter = 0x0004,
		AllowDialogCancellation = 0x0008,
		UseCommandLinks = 0x0010,
		UseCommandLinksNoIcon = 0x0020,
		ExpandFooterArea = 0x0040,
		ExpandedByDefault = 0x0080,
		VerificationFlagChecked = 0x0100,
		ShowProgressBar = 0x0200,
		ShowMarqueeProgressBar = 0x0400,
		CallbackTimer = 0x0800,
		PositionRelativeToWindow = 0x1000,
		RtlLayout = 0x2000,
		NoDefaultRadioButton = 0x4000,
		CanBeMinimized = 0x8000
	}
}
