using System;
using System.IO;

namespace PathHelpers
{
	/// <summary>
	/// Path helpers of the menus and the file filter.
	/// </summary>
	public static class FileChecker
	{
		/// <summary>
		/// Shortens a path to at most the given length for a menu text: the start of the path, an ellipsis,
		/// and as much of the end (the file name first) as fits.
		/// </summary>
		public static string TruncatePath(string path, int maxLength)
		{
			if (path == null || path.Length <= maxLength)
				return path;
			const string ellipsis = "...";
			string name = Path.GetFileName(path);
			if (name.Length + ellipsis.Length >= maxLength)
				return ellipsis + name.Substring(name.Length - (maxLength - ellipsis.Length));
			int keep = maxLength - ellipsis.Length;
			int tail = Math.Max(name.Length + 1, keep / 2);
			int head = keep - tail;
			return path.Substring(0, head) + ellipsis + path.Substring(path.Length - tail);
		}

		/// <summary>
		/// The other spelling of a folder under which the file system can name it: its full, rooted form
		/// (Windows also has a short 8.3 form; this system has none).
		/// </summary>
		public static string GetFullPath(string folder)
		{
			return Path.GetFullPath(folder);
		}
	}
}
