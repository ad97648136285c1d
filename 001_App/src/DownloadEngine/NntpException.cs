using System.IO;

namespace DownloadEngine
{
    /// <summary>A news-server answer the client cannot go on from.</summary>
    public class NntpException : IOException
    {
        public readonly int Code;

        public NntpException(int code, string answer) : base(answer)
        {
            Code = code;
        }
    }
}
