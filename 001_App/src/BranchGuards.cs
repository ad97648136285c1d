using Downloads;

/// <summary>
/// A newsgroup a file of the NZB was posted to.
/// </summary>
public class BranchGuards
{
    public DownloadItem Item;
    public string Group;

    public BranchGuards(DownloadItem item, string group)
    {
        Item = item;
        Group = group;
    }
}
