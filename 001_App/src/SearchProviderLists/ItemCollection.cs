using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using SearchBar;

namespace SearchProviderLists
{
    /// <summary>
    /// The search box's list of providers; each provider is kept in its own file under the
    /// providers folder.
    /// </summary>
    public class ItemCollection : IEnumerable
    {
        private readonly List<SearchProvider> items = new List<SearchProvider>();

        public int Count
        {
            get { return items.Count; }
        }

        public void Add(SearchProvider provider)
        {
            items.Add(provider);
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        // The providers folder in the user's application data.
        public string GetFolderPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), AppInfo.AppSettings.AppName);
        }

        // Writes each provider that has a file to it (name, URL, favicon, one a line).
        public void Save()
        {
            foreach (SearchProvider provider in items)
            {
                string path = provider.GetFilePath();
                if (string.IsNullOrEmpty(path))
                    continue;
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllLines(path, new string[] { provider.ShortName, provider.GetUrl(), provider.GetFavIconUrl() });
            }
        }
    }
}
