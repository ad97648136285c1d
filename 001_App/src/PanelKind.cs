/// <summary>The pages of the main window.</summary>
public enum PanelKind
{
	browser,
	player,
	playlist,
	imageViewer,
	Log,
	queue,
	downloadspeed
}
