using System.IO;
using System.Text;

namespace FileNames
{
    /// <summary>
    /// Makes a name usable as a file name: characters the file system refuses become '_' and
    /// path separators cannot lead out of the download folder.
    /// </summary>
    public static class FileNameSanitizer
    {
        public static string Sanitize(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return name;
            }
            StringBuilder builder = new StringBuilder(name.Length);
            char[] invalid = Path.GetInvalidFileNameChars();
            foreach (char c in name)
            {
                builder.Append(c == '/' || c == '\\' || System.Array.IndexOf(invalid, c) >= 0 ? '_' : c);
            }
            return builder.ToString().Trim();
        }
    }
}
