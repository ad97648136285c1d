using System;
using Microsoft.Win32;

namespace MPlayer.FileAssociation
{
	/// <summary>
	/// The registration of a file suffix in the current user's classes (Software\Classes\.suffix): whether it
	/// exists, the program identifier it points at, its content and perceived type.
	/// </summary>
	public class FileAssociationInfo
	{
		private const string ClassesKey = "Software\\Classes\\";

		private readonly string suffix;

		public FileAssociationInfo()
		{
		}

		public FileAssociationInfo(string suffix)
		{
			this.suffix = suffix != null && !suffix.StartsWith(".") ? "." + suffix : suffix;
		}

		public string Extension
		{
			get { return suffix; }
		}

		private RegistryKey Open(bool writable)
		{
			if (string.IsNullOrEmpty(suffix))
				return null;
			return writable ? Registry.CurrentUser.CreateSubKey(ClassesKey + suffix) : Registry.CurrentUser.OpenSubKey(ClassesKey + suffix);
		}

		private string GetValue(string name)
		{
			using (RegistryKey key = Open(false))
				return key == null ? null : key.GetValue(name) as string;
		}

		private void SetValue(string name, string value)
		{
			using (RegistryKey key = Open(true))
			{
				if (value == null)
					key.DeleteValue(name, false);
				else
					key.SetValue(name, value);
			}
		}

		/// <summary>True when the suffix is registered.</summary>
		public bool Exists
		{
			get
			{
				using (RegistryKey key = Open(false))
					return key != null;
			}
		}

		/// <summary>The program identifier the suffix points at.</summary>
		public string ProgID
		{
			get { return GetValue(""); }
			set { SetValue("", value); }
		}

		public string ContentType
		{
			get { return GetValue("Content Type"); }
			set { SetValue("Content Type", value); }
		}

		public PerceivedTypes PerceivedType
		{
			get
			{
				PerceivedTypes type;
				string value = GetValue("PerceivedType");
				return value != null && Enum.TryParse(value, true, out type) ? type : PerceivedTypes.Undefined;
			}
			set { SetValue("PerceivedType", value == PerceivedTypes.Undefined ? null : value.ToString().ToLowerInvariant()); }
		}

		/// <summary>Registers the suffix for the program identifier.</summary>
		public void Create(string progId)
		{
			ProgID = progId;
		}

		/// <summary>Removes the suffix's registration.</summary>
		public void Delete()
		{
			if (Exists)
				Registry.CurrentUser.DeleteSubKeyTree(ClassesKey + suffix, false);
		}
	}
}
