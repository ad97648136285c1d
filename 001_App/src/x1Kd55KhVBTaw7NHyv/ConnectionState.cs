namespace x1Kd55KhVBTaw7NHyv
{
	/// <summary>State of the media engine's installation and of its version check.</summary>
	public enum ConnectionState
	{
		NeedsUpdate,
		Initialized,
		Unsupported,
		NotInstalled,
		Failed,
		Connected,
		MP3,
		Error,
		Available,
		Current
	}
}
