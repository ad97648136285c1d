using System;

namespace StateFlags
{
    /// <summary>
    /// State word of a job (JobDispatcher.AddFlags / RemoveFlags). Bit 1 is reserved: AddFlags
    /// refuses it. The single bits 2..16384 are the ones DescribeFlags names directly.
    /// </summary>
    [Flags]
    public enum DownloadFlags
    {
        Queued = 2,
        Paused = 4,
        Stopped = 8,
        Failed = 16,
        Completed = 32,
        Verifying = 64,
        Extracting = 128,
        Merging = 256,
        Connecting = 512,
        Downloading = 1024,
        Repairing = 2048,
        Waiting = 4096,
        Scheduled = 8192,
        Cancelled = 16384,
        Verified = 1 << 15,
        Repaired = 1 << 16,
        RepairFailed = 1 << 17,
        Extracted = 1 << 18,
        Incomplete = 1 << 19,
        MissingBlocks = 1 << 20,
        Shared = 1 << 21,
        Silent = 1 << 22,
        Started = 1 << 23,
        Active = 1 << 24,
        Aborted = 1 << 25,
        KeepPriority = 1 << 26,
        GroupedPending = 1 << 27,
        SequentialPending = 1 << 28,
        IgnoreCorruption = 1 << 29,
        NotAvailable = 1 << 30,
        AwaitingPassword = int.MinValue,
        // the list deletes a job by aborting its writes; playing while downloading is sharing
        Deleting = Aborted,
        Streaming = Shared,
    }
}
