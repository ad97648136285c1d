/// <summary>
/// What a playlist entry or an added file is: it decides whether the playlist plays it, shows it in
/// the image viewer, lists it as an archive or opens it as an info page.
/// </summary>
public enum FileKind
{
    Unknown,
    Default,
    Video,
    Audio,
    Image,
    Archive,
    Info,
    Nzb,
    Other
}
