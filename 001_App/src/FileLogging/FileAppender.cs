/*
 * Appends text to a file, reopening it on each call; the static lock serializes appends within
 * this process.
 */
namespace FileLogging
{
    using System.IO;

    internal class FileAppender
    {
        private static object syncRoot = new object();

        public static void Append(string path, string text)
        {
            lock (syncRoot)
            {
                using (StreamWriter writer = new StreamWriter(path, true))
                {
                    writer.Write(text);
                }
            }
        }
    }
}
