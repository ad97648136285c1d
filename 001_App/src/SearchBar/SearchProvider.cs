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

        // SetUrl
        public void lfJPjXvI5Xp(string value) { url = value; }

        // GetUrl
        public string iLSPjWkntNs() { return url; }

        // SetFilePath
        public void YGLPjKjlE74(string value) { filePath = value; }

        // SetFavIconUrl
        public void s8wPjFARmlw(string value) { favIconUrl = value; }

        // GetFavIconUrl
        public string F6lPjq1a5PP() { return favIconUrl; }

        // SetFavourite
        public void TmiPjsfCpi2(bool value) { favourite = value; }

        // IsFavourite
        public bool Oy6Pj1dTLii() { return favourite; }

        // GetName: the key the selected provider is saved under (settings.main_Search_Provider)
        public string qDtPjywgpZY() { return ShortName; }

        public string GetFilePath() { return filePath; }

        // IconFromBase64
        public static Icon MHPPjPADiUI(string base64)
        {
            return new Icon(new MemoryStream(Convert.FromBase64String(base64)));
        }

        // IconToBase64
        public static string K7rPjHurZ5L(Icon icon)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                icon.Save(stream);
                return Convert.ToBase64String(stream.ToArray());
            }
        }
    }
}
