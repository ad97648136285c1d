/// <summary>How a file came to be added to the queue or the playlist.</summary>
public enum AddOptions
{
	None,
	Manual,
	Automatic,
	Append,
	User,
	Download
}
