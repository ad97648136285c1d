using System;
using ICSharpCode.SharpZipLib.Zip;

namespace Resilience
{
    /// <summary>
    /// Unpacks a zip archive into a folder. The extraction runs over SharpZipLib's FastZip; each of
    /// its events is handed on to the RetryPolicy, whose answers decide whether extraction goes on.
    /// </summary>
    public class JobHandle
    {
        private RetryPolicy policy;

        public JobHandle(RetryPolicy policy)
        {
            this.policy = policy;
        }

        /// <summary>
        /// Extracts the entries of zipFile whose names match fileFilter into targetDirectory.
        /// </summary>
        public void Extract(string zipFile, string targetDirectory, string fileFilter)
        {
            FastZipEvents events = null;
            if (policy != null)
            {
                events = new FastZipEvents();
                events.ProgressInterval = policy.GetDelay();
                events.ProcessDirectory += (sender, e) => e.ContinueRunning = policy.RaiseRetrying(e.Name, e.HasMatchingFiles);
                events.ProcessFile = (sender, e) => e.ContinueRunning = policy.CanRetry(e.Name);
                events.CompletedFile = (sender, e) => e.ContinueRunning = policy.ConfirmRetry(e.Name);
                events.DirectoryFailure = (sender, e) => e.ContinueRunning = policy.HandleFailure(e.Name, e.Exception);
                events.FileFailure = (sender, e) => e.ContinueRunning = policy.RaiseFailure(e.Name, e.Exception);
                events.Progress = (sender, e) =>
                {
                    StatusEvents2.RetryObserver observer = policy.Observer;
                    if (observer != null)
                    {
                        observer(sender, e);
                    }
                };
            }
            new FastZip(events).ExtractZip(zipFile, targetDirectory, fileFilter);
        }
    }
}
