using System.IO;

namespace SegmentLinks
{
    /// <summary>
    /// Segment files can be links to data kept elsewhere (a file shared with the player); those
    /// are never deleted by the cleanup that removes spent segment files.
    /// </summary>
    public static class LinkFileReader
    {
        public static bool IsLinkFile(string path)
        {
            try
            {
                return File.Exists(path) && (File.GetAttributes(path) & FileAttributes.ReparsePoint) == FileAttributes.ReparsePoint;
            }
            catch
            {
                return false;
            }
        }

        public static bool L6XIShtJof(string path)
        {
            return IsLinkFile(path);
        }

        /// <summary>Deletes a segment file unless it is a link; failures are ignored.</summary>
        public static bool TryDelete(string path)
        {
            try
            {
                if (!IsLinkFile(path) && File.Exists(path))
                {
                    File.Delete(path);
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }
    }
}
