using Catalog;

namespace DownloadEngine
{
    /// <summary>
    /// Takes an NZB file into the queue (DownloadManager2.GetImporter().Import).
    /// </summary>
    public class NzbImporter
    {
        private readonly DownloadManager2 manager;

        public NzbImporter(DownloadManager2 manager)
        {
            this.manager = manager;
        }

        public JobDispatcher Import(string path)
        {
            return manager.GetQueue().AddNzb(path);
        }
    }
}
