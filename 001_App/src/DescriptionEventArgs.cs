using System;

/// <summary>
/// The description of an item for the status bar.
/// </summary>
public class DescriptionEventArgs : EventArgs
{
	public DescriptionEventArgs(string description)
	{
		Description = description;
	}

	public string Description { get; private set; }
}
