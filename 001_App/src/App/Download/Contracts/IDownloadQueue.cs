namespace App.Download.Contracts
{
    /// <summary>
    /// What the queue needs from the list that shows it (DownloadListControl): the next job to
    /// start, a new job, a job's changed state, and the end of all work.
    /// </summary>
    public interface IDownloadQueue
    {
        Catalog.JobDispatcher DownloadNext();

        void AddNZB(Catalog.JobDispatcher job);

        void UpdateDownloadStatus(Catalog.JobDispatcher job);

        void QueuProcessingComplete();
    }
}
