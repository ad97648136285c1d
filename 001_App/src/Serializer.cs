using System.Diagnostics;
using System.IO;
using System.Text;

/// <summary>
/// Small helpers of the download list: a sort key for subjects, and opening a finished file or
/// its folder with the desktop's own program.
/// </summary>
public static class Serializer
{
    /// <summary>Lower-case letters and digits only, numbers zero-padded so "part2" sorts before "part10".</summary>
    public static string ToSortKey(string text)
    {
        StringBuilder key = new StringBuilder();
        StringBuilder number = new StringBuilder();
        foreach (char c in (text ?? string.Empty).ToLowerInvariant())
        {
            if (char.IsDigit(c))
            {
                number.Append(c);
                continue;
            }
            if (number.Length > 0)
            {
                key.Append(number.ToString().PadLeft(10, '0'));
                number.Length = 0;
            }
            if (char.IsLetter(c))
            {
                key.Append(c);
            }
        }
        if (number.Length > 0)
        {
            key.Append(number.ToString().PadLeft(10, '0'));
        }
        return key.ToString();
    }

    public static void Open(string path)
    {
        if (File.Exists(path) || Directory.Exists(path))
        {
            Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
        }
    }

    public static void OpenFolder(string path)
    {
        Open(Directory.Exists(path) ? path : Path.GetDirectoryName(path));
    }
}
