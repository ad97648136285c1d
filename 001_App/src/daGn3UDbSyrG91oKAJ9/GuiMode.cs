namespace daGn3UDbSyrG91oKAJ9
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
