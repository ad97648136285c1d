using System;
using System.Collections.Generic;
using System.IO;

namespace RecentLists
{
	/// <summary>
	/// A most-recently-used list: the newest entry first, no entry twice, at most a given number of entries.
	/// Each change returns the new list, which the caller stores in the settings.
	/// </summary>
	public class FolderHistory
	{
		private readonly List<string> items = new List<string>();
		private readonly int maxItems;

		public FolderHistory(string[] items, int maxItems)
		{
			this.maxItems = maxItems;
			if (items == null)
				return;
			foreach (string item in items)
			{
				if (!string.IsNullOrEmpty(item) && IndexOf(item) < 0 && this.items.Count < maxItems)
					this.items.Add(item);
			}
		}

		private int IndexOf(string item)
		{
			return items.FindIndex(s => string.Equals(s, item, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>Puts the entry first (moving it there if it is already listed) and drops the oldest past the limit.</summary>
		public string[] Add(string item)
		{
			if (string.IsNullOrEmpty(item))
				return GetItems();
			int index = IndexOf(item);
			if (index >= 0)
				items.RemoveAt(index);
			items.Insert(0, item);
			while (items.Count > maxItems)
				items.RemoveAt(items.Count - 1);
			return GetItems();
		}

		/// <summary>Adds a folder, without a trailing separator.</summary>
		public string[] AddFolder(string folder)
		{
			if (!string.IsNullOrEmpty(folder) && folder.Length > 1)
				folder = folder.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
			return Add(folder);
		}

		public string[] Remove(string item)
		{
			int index = IndexOf(item);
			if (index >= 0)
				items.RemoveAt(index);
			return GetItems();
		}

		public string[] Clear()
		{
			items.Clear();
			return GetItems();
		}

		public string[] GetItems()
		{
			return items.ToArray();
		}

		public object X7sPJqijFYT()
		{
			return GetItems();
		}
	}
}
