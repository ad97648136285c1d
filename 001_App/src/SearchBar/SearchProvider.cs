using System;
using System.Drawing;
using System.IO;

namespace SearchBar
{
    /// <summary>
    /// One search provider of the search box: its short name, the search URL (holding the query
    /// token), the file it is kept in, its favicon (prefixed base64 icon data or a URL) and whether
    /// it is a favourite (listed first).
    /// </summary>
    public class SearchProvider
    {
        private string url = "";
        private string filePath = "";
        private string favIconUrl = "";
        private bool favourite;

        public string ShortName { get; set; }

        public void SetUrl(string value) { url = value; }

        public string GetUrl() { return url; }

        public void SetFilePath(string value) { filePath = value; }

        public void SetFavIconUrl(string value) { favIconUrl = value; }

        public string GetFavIconUrl() { return favIconUrl; }

        public void SetFavourite(bool value) { favourite = value; }

        public bool IsFavourite() { return favourite; }

        // The key the selected provider is saved under (settings.main_Search_Provider)
        public string GetName() { return ShortName; }

        public string GetFilePath() { return filePath; }

        public static Icon IconFromBase64(string base64)
        {
            return new Icon(new MemoryStream(Convert.FromBase64String(base64)));
        }

        public static string IconToBase64(Icon icon)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                icon.Save(stream);
                return Convert.ToBase64String(stream.ToArray());
            }
        }
    }
}
