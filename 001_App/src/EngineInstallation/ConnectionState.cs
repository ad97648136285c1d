namespace EngineInstallation
{
	/// <summary>State of the media engine's installation and of its version check.</summary>
	public enum ConnectionState
	{
		NeedsUpdate,
		Initialized,
		Unsupported,
		NotInstalled,
		Failed,
		// The version check (MainForm.Setup) answers Available / Current / Error and the add path
		// (MainForm.FileRequests) asks for Connected: the same states under that file's names.
		Connected = Initialized,
		MP3,
		Error = Failed,
		Available = Initialized,
		Current = NeedsUpdate
	}
}
