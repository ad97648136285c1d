// Second accessor of the hidden string table: the same placeholder as Resources2.ResourceStrings.
internal static class StringTable
{
    internal static string Get(int id) => Resources2.ResourceStrings.GetString2(id);

    internal static string GetString(int id) => Resources2.ResourceStrings.GetString2(id);

    internal static string CFrA7zMD9sS(int id) => Resources2.ResourceStrings.GetString2(id);
}
