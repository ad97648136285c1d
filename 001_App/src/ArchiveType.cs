/// <summary>
/// The archive kind of a download's target file, told by its suffix.
/// </summary>
public enum ArchiveType
{
	Unknown,
	None,
	Zip,
	Rar
}
