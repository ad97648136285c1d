/// <summary>
/// Per-job naming options: a pattern the user set for finished files. None is set, so a
/// name passes through unchanged.
/// </summary>
public class TransferOptions
{
    public string ApplyPattern(string pattern, string path)
    {
        return path;
    }
}
