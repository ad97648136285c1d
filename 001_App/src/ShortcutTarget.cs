using System;

/// <summary>
/// What a shortcut filter serves: while it is active, Escape, the Windows key and system keys signal it
/// (a full-screen view leaves full screen on them).
/// </summary>
public class ShortcutTarget
{
	/// <summary>Whether the filter takes the keyboard.</summary>
	public bool Active;

	/// <summary>Raised when a shortcut key signals the target.</summary>
	public event EventHandler Signalled;

	/// <summary>Whether the target is active.</summary>
	public bool EDMI0TbfGGN()
	{
		return Active;
	}

	/// <summary>Signals the target.</summary>
	public void XXrI0QTjQKS()
	{
		EventHandler handler = Signalled;
		if (handler != null)
			handler(this, EventArgs.Empty);
	}
}
