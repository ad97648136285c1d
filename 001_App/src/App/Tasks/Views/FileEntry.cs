using System;
using Catalog;
using GridListItems;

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
        // A row is made for a job whose NZB is already read (the job's constructor reads it), so
        // it starts queued; Parsing keeps DownloadNext from handing the job out.
        public EntryState State = EntryState.Queued;
        public string StatusText;
        public string Password;
        public long BlockSize;
        public long TargetBytes;
        public long CheckedBytes;
        public int ShownProgress = -1;
        public string ShownStatus;
        // What the row last showed (DownloadListControl.RefreshItemDisplay rewrites a cell only
        // when its value changed).
        public DisplayState ShownState;
        public bool ShownBypassProxy, ShownStreamable, ShownRecheck, ShownEncrypted, ShownCompressed, ShownNoCache;
        public string ShownName;
        public long ShownSize = -1, ShownDone = -1;
        public int ShownStateCode = -1;
        public int Percent = -1;
        public long Remaining = -1;
        public DateTime LastEtaUpdate;
        public TimeSpan Eta;
        private ListItem listItem;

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

        public ListItem GetListItem() { return listItem; }

        public void SetListItem(ListItem value) { listItem = value; }

        public ListItem GetRow() { return listItem; }

        public ListItem GetItem() { return listItem; }

        public void SetItem(ListItem value) { listItem = value; }
    }
}
