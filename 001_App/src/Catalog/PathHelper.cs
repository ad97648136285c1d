using System.IO;

namespace Catalog
{
    /// <summary>
    /// Paths of the job's own files (the missing-segments report goes to the data folder).
    /// </summary>
    internal static class PathHelper
    {
        public static string Combine(string folder, string name)
        {
            return Path.Combine(folder, name);
        }

        public static string GetDataFolder()
        {
            return AppInfo.AppSettings.UserDataPath;
        }
    }
}
