/*
 * Picks the StreamWrapper subclass for a download. A DirectMatcher is used once the item reports
 * its file ready. Otherwise a PatternMatcher is used when the item's original path matches
 * MatchPatterns.hlKqxUWa91, ignoring case. Any other case gets a LiteralMatcher.
 */
namespace Factories
{
    using Resources2;
    using Downloads;
    using IZfaeF1nF9F2EsQT2lI;
    using LCrA0x1XYu8OA8OOJ82;
    using Streams2;
    using System;
    using System.Text.RegularExpressions;
    using EngineSettings;
    using Vuv5rv1kGo2INFu5yya;

    internal static class MatcherFactory
    {
        public static StreamWrapper Create(string path, DownloadItem item)
        {
            // An empty path also raises ArgumentNullException, not ArgumentException.
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException(ResourceStrings.GetString2(50350));
            }
            if (item == null)
            {
                throw new ArgumentNullException(ResourceStrings.GetString2(50370));
            }
            if (item.IsFileReady())
            {
                return new DirectMatcher(path, item);
            }
            if (string.IsNullOrEmpty(item.originalPath))
            {
                return new LiteralMatcher(path, item);
            }
            // Null or empty original paths were already sent to LiteralMatcher, so the regex only
            // runs on real text; zero matches also fall back to LiteralMatcher.
            if (Regex.Matches(item.originalPath, MatchPatterns.hlKqxUWa91, RegexOptions.IgnoreCase).Count <= 0)
            {
                return new LiteralMatcher(path, item);
            }
            return new PatternMatcher(path, item);
        }
    }
}
