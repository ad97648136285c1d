namespace Par2FileRecords
{
    /// <summary>
    /// One file-description record of a PAR2 set: the file's name, the MD5 of its first 16 KiB
    /// (the key it is found by) and the MD5 of the whole file.
    /// </summary>
    public class DownloadRecord
    {
        public string FileName;
        public string HeadHash;
        public long Length;
        private string hash;

        public DownloadRecord(string fileName, string headHash, string hash, long length)
        {
            FileName = fileName;
            HeadHash = headHash;
            this.hash = hash;
            Length = length;
        }

        /// <summary>MD5 of the whole file, as hex.</summary>
        public string GetHash()
        {
            return hash;
        }
    }
}
