using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace AppInfo
{
	/// <summary>
	/// Fixed program information: names, version, the file patterns the player and the file dialogs know,
	/// the page frame of the text viewer, and the user data folders.
	/// </summary>
	public static class AppSettings
	{
		public static readonly string ProductName = GetProductName();

		public static readonly string AppName = ProductName;

		public static readonly Version AssemblyVersion = typeof(AppSettings).Assembly.GetName().Version;

		public static readonly string ProductVersion = AssemblyVersion.ToString(3);

		/// <summary>The browser's home page; also shown by the text viewer when it has nothing to show.</summary>
		public static readonly string ResourceText = "about:blank";

		/// <summary>Video files.</summary>
		public static readonly string MediaPatterns = "*.avi;*.mkv;*.mp4;*.m4v;*.mpg;*.mpeg;*.mov;*.wmv;*.flv;*.ts;*.m2ts;*.vob;*.divx;*.xvid;*.ogm;*.webm";

		/// <summary>Audio files.</summary>
		public static readonly string PrimaryPatterns = "*.mp3;*.wav;*.wma;*.ogg;*.flac;*.aac;*.m4a;*.ac3;*.mka";

		/// <summary>Archives the player plays from.</summary>
		public static readonly string FlaggedPatterns = "*.rar;*.zip;*.001";

		/// <summary>Images.</summary>
		public static readonly string TertiaryPatterns = "*.jpg;*.jpeg;*.png;*.gif;*.bmp";

		/// <summary>NZB files (the suffix is hidden id 53198).</summary>
		public static readonly string ExtraPatterns = "*" + Resources2.ResourceStrings.GetString2(53198);

		/// <summary>Every file the player takes.</summary>
		public static readonly string HiddenPatterns = MediaPatterns + ";" + PrimaryPatterns + ";" + FlaggedPatterns + ";" + TertiaryPatterns;

		/// <summary>Head of the page the text viewer writes for an .nfo file.</summary>
		public static readonly string TempPatterns = "<html><body><pre>";

		/// <summary>Foot of that page.</summary>
		public static readonly string DefaultLimit = "</pre></body></html>";

		/// <summary>Period of the free-space timer, in milliseconds.</summary>
		public static readonly int BufferSize = 30000;

		/// <summary>Engine version this program needs.</summary>
		public static readonly string BackupPath = "2.0.5";

		/// <summary>Engine version this program was built with.</summary>
		public static readonly string SourcePath = "2.0.5";

		public static readonly string LocalAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

		public static readonly string UserDataPath = Path.Combine(LocalAppDataPath, ProductName);

		public static string get_AppName()
		{
			return AppName;
		}

		public static Version get_AssemblyVersion()
		{
			return AssemblyVersion;
		}

		public static ArchiveType GetArchiveType(string extension)
		{
			if (string.IsNullOrEmpty(extension))
				return ArchiveType.None;
			switch (extension.ToLowerInvariant())
			{
				case ".rar":
					return ArchiveType.Rar;
				case ".zip":
					return ArchiveType.Zip;
				default:
					return ArchiveType.None;
			}
		}

		private static string GetProductName()
		{
			object[] attributes = typeof(AppSettings).Assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
			if (attributes.Length > 0 && !string.IsNullOrEmpty(((AssemblyProductAttribute)attributes[0]).Product))
				return ((AssemblyProductAttribute)attributes[0]).Product;
			return typeof(AppSettings).Assembly.GetName().Name;
		}
	}
}
