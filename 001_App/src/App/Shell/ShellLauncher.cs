/*
 * Static helpers that turn a file URI into a comparison key, start the shell on a file or on a
 * file inside a directory, and build a login string from stored settings. The two login builders
 * share one Random. Each builder loads settings, uses resource defaults for empty credentials and
 * draws a nonce. It then formats the version, nonce, credentials and a hash of those values plus
 * HiddenPatterns.
 */
using System;
using System.Web;
namespace App.Shell {
    internal static class ShellLauncher {
        /// <summary>
        /// Shared nonce source; each call to either login builder advances it.
        /// </summary>
        public static Random RandomGenerator;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string NormalizePath(string uri) {
            return System.IO.Path.GetFullPath( new System.Uri( uri ).LocalPath ).TrimEnd( new char[] { System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar } ).ToUpperInvariant();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void RevealFileInExplorer(string filePath) {
            // Checking first raises FileNotFoundException with the path rather than starting a
            // process with a bad argument.
            if ( !System.IO.File.Exists( filePath ) )
            {
                throw new System.IO.FileNotFoundException( Resources2.ResourceStrings.GetString2(214680), filePath );
            }
            System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo ();
            startInfo.FileName = Resources2.ResourceStrings.GetString2(59570);
            startInfo.UseShellExecute = true;
            startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
            // The path is the format's only argument, so the resource format decides any quoting.
            startInfo.Arguments = string.Format( Resources2.ResourceStrings.GetString2(59590), (object)filePath );
            System.Diagnostics.Process.Start( startInfo );
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void OpenFileInDirectory(string directory) {
            string filePath = System.IO.Path.Combine( directory, Resources2.ResourceStrings.GetString2(92826) );
            if ( !System.IO.File.Exists( filePath ) )
            {
                throw new System.IO.FileNotFoundException( string.Format( Resources2.ResourceStrings.GetString2(214712), filePath ), filePath );
            }
            System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo ();
            startInfo.FileName = filePath;
            // Shell execute lets the system pick the program registered for the file's type.
            startInfo.UseShellExecute = true;
            startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
            System.Diagnostics.Process.Start( startInfo );
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string BuildUsenetLoginQuery() {
            Configuration2.AppSettings settings = Configuration2.AppSettings.Load();
            // Null or empty settings fall back to resource defaults, and set values are
            // URL-encoded so they survive in a query string.
            string user = string.IsNullOrEmpty( settings.Usenet_BTUser ) ? Resources2.ResourceStrings.GetString2(49946) : HttpUtility.UrlEncode( settings.Usenet_BTUser );
            string password = string.IsNullOrEmpty( settings.Usenet_BTPwd ) ? Resources2.ResourceStrings.GetString2(49958) : HttpUtility.UrlEncode( settings.Usenet_BTPwd );
            // Nonce is 0 to 999 as decimal text.
            string nonce = RandomGenerator.Next( 0, 1000 ).ToString();
            // The hash input joins version, nonce, encoded user, encoded password and
            // HiddenPatterns with no separator, so a checker must rebuild that exact string in
            // that order. HiddenPatterns goes only into the hash, not the output.
            return string.Format( Resources2.ResourceStrings.GetString2(214754), new object[] { AppInfo.AppSettings.get_AssemblyVersion().ToString(), nonce, user, password, Crypto.Hasher.ComputeHash( string.Concat( AppInfo.AppSettings.get_AssemblyVersion().ToString(), nonce, user, password, AppInfo.AppSettings.HiddenPatterns ) ) } );
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string BuildUsenetLoginHash() {
            Configuration2.AppSettings settings = Configuration2.AppSettings.Load();
            string user = string.IsNullOrEmpty( settings.Usenet_BTUser ) ? Resources2.ResourceStrings.GetString2(49946) : HttpUtility.UrlEncode( settings.Usenet_BTUser );
            string password = string.IsNullOrEmpty( settings.Usenet_BTPwd ) ? Resources2.ResourceStrings.GetString2(49958) : HttpUtility.UrlEncode( settings.Usenet_BTPwd );
            string nonce = RandomGenerator.Next( 0, 1000 ).ToString();
            return string.Format( Resources2.ResourceStrings.GetString2(214816), new object[] { AppInfo.AppSettings.get_AssemblyVersion().ToString(), nonce, user, password, Crypto.Hasher.ComputeHash( string.Concat( AppInfo.AppSettings.get_AssemblyVersion().ToString(), nonce, user, password, AppInfo.AppSettings.HiddenPatterns ) ) } );
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ShellLauncher() {
            RandomGenerator = new Random();
        }
    }
}
