using MPlayer.FileAssociation;

/// <summary>
/// Whether files of a suffix open with this program: the suffix's registration points at the program's
/// identifier (the product name and the suffix, as <see cref="FAInfo"/> checks it).
/// </summary>
public class FileAssociation
{
	private readonly FileAssociationInfo info;

	public FileAssociation(string extension)
	{
		info = new FileAssociationInfo(extension);
	}

	/// <summary>The program identifier the suffix must point at.</summary>
	public string ProgId
	{
		get { return Base64Text.pm("QgBpAG4AVAB1AGIAZQA=") + info.Extension; }
	}

	public bool IsRegistered()
	{
		return info.Exists && info.ProgID == ProgId;
	}
}
