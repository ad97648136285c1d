using Catalog;

namespace App.Tasks.Views
{
    /// <summary>
    /// The tag of one row of the download list: the job it shows, what the row last showed of
    /// it, and the password typed for its archives. The list's pieces name the job field Job,
    /// Download, Item, taskProperty and Dispatcher.
    /// </summary>
    public class FileEntry
    {
        public enum EntryState
        {
            Parsing,
            Queued,
            Downloading,
            Finished,
        }

        public enum DisplayState
        {
            Normal,
            Damaged,
            Repaired,
        }

        public JobDispatcher Job;
        public EntryState State;
        public string StatusText;
        public string Password;
        public long BlockSize;
        public long TargetBytes;
        public long CheckedBytes;
        public int ShownProgress = -1;
        public string ShownStatus;
        private object listItem;

        public FileEntry(JobDispatcher job, string statusText)
        {
            Job = job;
            StatusText = statusText;
            if (job != null)
            {
                job.SetSession(this);
            }
        }

        public JobDispatcher Download { get { return Job; } set { Job = value; } }

        public JobDispatcher Item { get { return Job; } set { Job = value; } }

        public JobDispatcher taskProperty { get { return Job; } set { Job = value; } }

        public JobDispatcher Dispatcher { get { return Job; } set { Job = value; } }

        public object GetListItem() { return listItem; }

        public void SetListItem(object value) { listItem = value; }

        public object GetRow() { return listItem; }

        /// <summary>Files of the job whose every segment is written.</summary>
        public int GetCompletedParts()
        {
            int count = 0;
            foreach (Downloads.DownloadItem item in Job.Entries)
            {
                if (item.AllSegmentsDone())
                {
                    count++;
                }
            }
            return count;
        }

        public int TotalParts
        {
            get { return Job.Entries.Count; }
        }
    }
}
