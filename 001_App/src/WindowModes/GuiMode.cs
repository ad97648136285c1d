namespace WindowModes
{
	/// <summary>How the main window shows itself.</summary>
	public enum GuiMode
	{
		Standard,
		Silent,
		PlayerOnly,
		Compact,
		EmbeddedInIe,
		Background
	}
}
