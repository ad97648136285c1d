public enum ArchiveType
{
    Unknown,
    None,
    Zip,
    Rar,
}
