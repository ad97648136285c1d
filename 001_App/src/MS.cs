// Third accessor of the hidden string table: the same placeholder as Resources2.ResourceStrings.
internal static class MS
{
    internal static string GetString2(int id) => Resources2.ResourceStrings.GetString2(id);
}
