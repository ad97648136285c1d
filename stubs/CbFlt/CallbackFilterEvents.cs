// Stand-in for the event delegates of the file-system filter driver's managed API (see CallbackFilter.cs).
using System;

namespace CbFlt
{
    public delegate void CbFltCanFileBeDeletedEvent(object sender, string fileName, ref bool deleteFile, ref IntPtr onDiskObjPtr, ref bool cancel);
    public delegate void CbFltFileSizeEvent(object sender, string fileName, ref long size, ref IntPtr onDiskObjPtr, ref bool cancel);
    public delegate void CbFltRenameOrMoveFileEvent(object sender, string fileName, string newFileName, ref bool replaceIfExists, ref IntPtr onDiskObjPtr, ref bool cancel);
    public delegate void CbFltReadWriteFileEvent(object sender, string fileName, ref long offset, byte[] buffer, ref int count, bool isCached, ref IntPtr onDiskObjPtr, ref bool cancel);
    public delegate void CbFltEnumerateDirectoryEvent(object sender, string directoryName, string searchPattern, ref DateTime creationTime, ref DateTime lastAccessTime, ref DateTime lastWriteTime, ref long endOfFile, ref long allocationSize, ref long fileId, ref uint fileAttributes, int lastStatus, ref IntPtr fsContext, ref IntPtr onDiskObjPtr, ref bool cancel);
    public delegate void CbFltOpenFileEvent(object sender, string fileName, ref uint requestedOps, ref uint createDispo, ref ushort domainVersion, ref uint domainSessionId, ref ushort fileTagForVersioning, ref bool hideExtensionFromCaller, ref bool useCallTimedoutInsteadOfBlockingAV);
    public delegate void CbFltPostOpenFileEvent(object sender, string fileName, uint requestedOps, uint createDispo, ushort domainVersion, uint domainSessionId, ushort fileTagForVersioning, int openStatus, ref IntPtr onDiskObjPtr);
    public delegate void CbFltFileObjectEvent(object sender, string fileName, ref IntPtr onDiskObjPtr);
    public delegate void CbFltPostGetFileSizesEvent(object sender, string fileName, ref long onDiskFileSize, ref long fileSize, int lastStatus, ref IntPtr onDiskObjPtr);
    public delegate void CbFltFilterDetachEvent(object sender);
    public delegate void CbFltPostCanFileBeDeletedEvent(object sender, string fileName, int status, ref IntPtr onDiskObjPtr);
}
