namespace TrayCommands
{
	/// <summary>What the tray icon asks the main window to do, or tells it.</summary>
	public enum CommandId
	{
		ShutdownChanged,
		StopAll,
		StartAll,
		DownloadFinished,
		Action,
		OpenSettings,
		AutoPlayChanged,
		Disposing,
		FlashingStarted,
		FlashingStopped,
		PlayWithStatus,
		TrayIconHiding,
		TrayIconShowing,
		/// <summary>The tray menu's last item: the window takes it as its Exit (the same command as OpenSettings).</summary>
		TitleItemSelected = OpenSettings
	}
}
