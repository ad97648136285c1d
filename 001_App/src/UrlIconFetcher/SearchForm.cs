using System;
using System.Net;

namespace UrlIconFetcher
{
    /// <summary>Fetches a provider's favicon and returns it as prefixed base64 icon data.</summary>
    public static class SearchForm
    {
        public static string DownloadIcon(string url)
        {
            using (WebClient client = new WebClient())
            {
                return Resources2.ResourceStrings.GetString2(350) + Convert.ToBase64String(client.DownloadData(url));
            }
        }
    }
}
