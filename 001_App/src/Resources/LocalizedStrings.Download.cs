namespace Resources
{
    // Texts the download engine shows, looked up in the resource set by their member name;
    // the resx holds no texts, so each is empty.
    internal partial class LocalizedStrings
    {
        internal static string GetText(string name)
        {
            return ResourceManager.GetString(name, resourceCulture) ?? string.Empty;
        }

        internal static string GetText25() { return GetText(nameof(GetText25)); }

        internal static string FailureText() { return GetText(nameof(FailureText)); }

        internal static string DuplicateNzb() { return GetText(nameof(DuplicateNzb)); }

        internal static string EepPn249MWC() { return GetText(nameof(EepPn249MWC)); }

        internal static string r2lPnY53yDx() { return GetText(nameof(r2lPnY53yDx)); }

        internal static string GetText15() { return GetText(nameof(GetText15)); }

        internal static string FallbackText
        {
            get { return GetText(nameof(FallbackText)); }
        }
    }
}
