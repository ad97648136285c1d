/*
 * Creates directories on demand from path strings: one method creates the folder that holds a file
 * path, the other the path itself, and both do nothing for null or empty input or an existing
 * directory. The internal helpers take object and cast it back to string.
 */
namespace DirectoryTools
{
	public static class DirectoryExtensions
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void CreateParentDirectory(this string a)
		{
			if (string.IsNullOrEmpty(a))
			{
				return;
			}
			// For "logs/app.txt" this yields "logs"; a bare "app.txt" yields an empty string, so
			// the next check returns.
			a = System.IO.Path.GetDirectoryName(a);
			if (string.IsNullOrEmpty(a))
			{
				return;
			}
			if (!DirectoryExists(a))
			{
				System.IO.Directory.CreateDirectory(a);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void EnsureDirectory(this string a)
		{
			if (string.IsNullOrEmpty(a))
			{
				return;
			}
			if (!System.IO.Directory.Exists(a))
			{
				// The returned directory object is discarded.
				CreateDirectoryAsObject(a);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool DirectoryExists(object a)
		{
			return System.IO.Directory.Exists((string)a);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object CreateDirectoryAsObject(object a)
		{
			return System.IO.Directory.CreateDirectory((string)a);
		}
	}
}
