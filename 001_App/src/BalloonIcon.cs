/// <summary>
/// The icon of a status balloon and of a status line.
/// </summary>
public class BalloonIcon
{
	public enum IconKind
	{
		None,
		Info,
		Warning,
		Error,
		Hidden,
		NoChange,
		Startup,
		Warning_Error,
		err = Error,
		info = Info
	}
}
