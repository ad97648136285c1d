using System.IO;

namespace SegmentJoining
{
    /// <summary>
    /// A decoded segment file being read into the target file.
    /// </summary>
    public class SourceFileStream : FileStream
    {
        public SourceFileStream(string path, FileMode mode, FileAccess access, FileShare share, int bufferSize, FileOptions options)
            : base(path, mode, access, share, bufferSize, options)
        {
        }
    }
}
