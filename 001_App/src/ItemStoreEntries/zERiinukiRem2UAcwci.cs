namespace ItemStoreEntries
{
    /// <summary>
    /// The item an App.Data.ItemStore holds; no caller names a member.
    /// </summary>
    public class zERiinukiRem2UAcwci
    {
    }
}
