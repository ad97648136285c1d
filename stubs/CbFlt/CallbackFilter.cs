// Stand-in for the commercial Windows file-system filter driver's managed API (CbFlt.CallbackFilter).
// The kernel driver cannot be had here: the object can be made and configured, but attaching the
// filter always fails with ECBFltError (driver not installed), so FilterHost is disabled and the
// program's own fallback (playing the download's file directly) runs. No callback is ever raised.
using System;

namespace CbFlt
{
    public class CallbackFilter
    {
        public event CbFltCanFileBeDeletedEvent OnCanFileBeDeletedC;
        public event CbFltFileSizeEvent OnSetAllocationSizeC;
        public event CbFltFileSizeEvent OnSetEndOfFileC;
        public event CbFltRenameOrMoveFileEvent OnRenameOrMoveFileC;
        public event CbFltReadWriteFileEvent OnReadFileC;
        public event CbFltReadWriteFileEvent OnWriteFileC;
        public event CbFltEnumerateDirectoryEvent OnEnumerateDirectoryC;
        public event CbFltOpenFileEvent OnOpenFileC;
        public event CbFltPostOpenFileEvent OnPostOpenFileC;
        public event CbFltOpenFileEvent OnCreateFileC;
        public event CbFltPostOpenFileEvent OnPostCreateFileC;
        public event CbFltFileObjectEvent OnCloseFileC;
        public event CbFltPostGetFileSizesEvent OnPostGetFileSizesC;
        public event CbFltFilterDetachEvent OnFilterDetach;
        public event CbFltPostCanFileBeDeletedEvent OnPostCanFileBeDeletedC;
        public event CbFltFileObjectEvent OnDeleteVirtualFile;

        public bool ProcessFailedRequests { get; set; }
        public bool ProcessCachedReadWriteCallbacks { get; set; }
        public bool SerializeCallbacks { get; set; }
        public bool ReadWriteFileInPreCreatePath { get; set; }
        public bool FlushFilesOnClose { get; set; }
        public bool OwnProcessFiltered { get; set; }

        public bool Active { get { return false; } }

        public static void SetRegistrationKey(string key)
        {
        }

        public static int NtStatusToWin32Error(int status)
        {
            return status;
        }

        public void AttachFilter(int timeout)
        {
            throw new ECBFltError("The file system filter driver is not installed.", 2);
        }

        public void DetachFilter()
        {
        }

        public void AddFilterCallbackRule(string mask, CbFltCallbackFlags flags)
        {
        }

        public void DeleteAllFilterRules()
        {
        }

        public void ResetTimeout(int timeout)
        {
        }

        public void GetOriginatorProcessName(out string name)
        {
            name = "";
        }
    }
}
