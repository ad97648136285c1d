namespace Resources2
{
    // The program's hidden string table is not part of the source: every lookup answers the placeholder
    // "s" + id, which is a valid file name, XML element, registry key and regex, so the code runs on it.
    internal static class ResourceStrings
    {
        internal static string GetString2(int id) => "s" + id;

        internal static class StringTable
        {
            internal static string GetString(int id) => GetString2(id);
        }
    }
}
