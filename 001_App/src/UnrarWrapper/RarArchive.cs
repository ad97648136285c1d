/*
 * Wraps a native unrar library through P/Invoke so managed code can open a RAR archive, walk its
 * entries and skip, test or extract each one. An instance owns one native handle: Open fills it
 * and registers the callback and password. ReadHeader then positions the cursor and rebuilds
 * currentFile, and Skip, Test or an Extract method must follow before the next ReadHeader. Close
 * releases the handle and may delete a temporary file. Static helpers open a short-lived handle of
 * their own to probe or list an archive, native result codes become exceptions in ThrowError, and
 * most On* methods raise an event and turn the subscriber's answer into 1 or -1.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

using BufferModel;
using RecordModel;
using ResultModel;
using StateModel;
using StatisticsModel;
using StatusModel;
using Transfers;

namespace UnrarWrapper {
    public partial class RarArchive : IDisposable {

        /// <summary>
        /// Header layout with fixed 260-character name fields and no StructLayout attribute, so its
        /// strings marshal with the default ANSI character set.
        /// </summary>
        private struct RarHeaderData {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string ArcName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string FileName;
            public uint Flags;
            public uint PackSize;
            public uint UnpSize;
            public uint HostOS;
            public uint FileCRC;
            public uint FileTime;
            public uint UnpVer;
            public uint Method;
            public uint FileAttr;
            [MarshalAs(UnmanagedType.LPStr)]
            public string CmtBuf;
            public uint CmtBufSize;
            public uint CmtSize;
            public uint CmtState;

            /// <summary>
            /// Allocates a zero-filled 65536-character comment buffer and sets CmtBufSize to the
            /// same count, so the size reported to the library matches the string length.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void InitCommentBuffer() {
                CmtBuf = new string('\0', 65536);
                CmtBufSize = 65536;
            }
        }

        /// <summary>
        /// Unicode-charset header layout in which each name has a narrow copy (512 characters) and
        /// a wide copy (1024 characters), and 64-bit sizes arrive split into low and high halves
        /// that CombineSize joins.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct RarHeaderDataEx {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
            public string ArcName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string ArcNameW;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
            public string FileName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string FileNameW;
            /// <summary>
            /// Per-entry bit field that ReadHeader maps onto TransferMetrics: bit values 2 and 4
            /// and the 0xE0 mask.
            /// </summary>
            public uint Flags;
            /// <summary>
            /// Low 32 bits only; PackSizeHigh holds the upper half.
            /// </summary>
            public uint PackSize;
            public uint PackSizeHigh;
            public uint UnpSize;
            public uint UnpSizeHigh;
            public uint HostOS;
            public uint FileCRC;
            /// <summary>
            /// ExtraInfo1 and ExtraInfo2 are copied into RetryCount and ElapsedTicks by ReadHeader.
            /// </summary>
            public uint ExtraInfo1;
            public uint ExtraInfo2;
            /// <summary>
            /// Packed DOS date and time, decoded by DosDateTimeToDateTime.
            /// </summary>
            public uint FileTime;

            public uint UnpVer;
            public uint Method;
            public uint FileAttr;
            /// <summary>
            /// Marshaled as a narrow-character pointer even though the struct's charset is Unicode.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string CmtBuf;
            public uint CmtBufSize;
            public uint CmtSize;
            public uint CmtState;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
            public uint[] Reserved; // reserved

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void InitCommentBuffer() {
                CmtBuf = new string('\0', 65536);
                CmtBufSize = 65536;
            }
        }

        /// <summary>
        /// Older open-request layout with a 260-character archive name; Open, OpenArchive and
        /// CheckArchive use RarOpenArchiveDataEx instead.
        /// </summary>
        public struct RarOpenArchiveData {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string ArcName;
            public uint OpenMode;
            public uint OpenResult;

            [MarshalAs(UnmanagedType.LPStr)]
            public string CmtBuf;
            public uint CmtBufSize;

            public uint CmtSize;
            public uint CmtState;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void InitCommentBuffer() {
                CmtBuf = new string('\0', 65536);
                CmtBufSize = 65536;
            }
        }

        /// <summary>
        /// Request and reply in one struct: the caller fills ArcName, ArcNameW, OpenMode and the
        /// comment buffer, and after RAROpenArchiveEx returns, OpenResult, Flags, CmtState and
        /// CmtBuf carry the outcome.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct RarOpenArchiveDataEx {
            [MarshalAs(UnmanagedType.LPStr)]
            public string ArcName;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string ArcNameW;
            public uint OpenMode;
            public uint OpenResult;
            [MarshalAs(UnmanagedType.LPStr)]
            public string CmtBuf;

            public uint CmtBufSize;
            public uint CmtSize;
            public uint CmtState;
            public uint Flags;

            /// <summary>
            /// Left zero by every caller here; Open registers the callback afterwards through
            /// RARSetCallback instead.
            /// </summary>
            public IntPtr Callback;
            public Int32 UserData;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
            public uint[] Reserved;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Initialize() {
                CmtBuf = new string('\0', 65536);
                CmtBufSize = 65536;
                Reserved = new uint[28];
            }
        }

        /// <summary>
        /// Native callback signature; UserData receives the value given to RARSetCallback, which
        /// Open sets to this object's GetHashCode().
        /// </summary>
        protected delegate int UnrarCallback(uint msg, int UserData, IntPtr p1, int p2);

        // Dll Imports

        [DllImport("btunrar.dll")]
        private static extern IntPtr RAROpenArchive(ref RarOpenArchiveData p0);

        /// <summary>
        /// Success is judged by the OpenResult field written back into the struct, not by the
        /// returned pointer.
        /// </summary>
        [DllImport("btunrar.dll")]
        private static extern IntPtr RAROpenArchiveEx(ref RarOpenArchiveDataEx p0);
        [DllImport("btunrar.dll")]
        private static extern int RARCloseArchive(IntPtr p0);

        [DllImport("btunrar.dll")]
        private static extern int RARReadHeader(IntPtr p0, ref RarHeaderData p1);
        [DllImport("btunrar.dll")]
        private static extern int RARReadHeaderEx(IntPtr p0, ref RarHeaderDataEx p1);

        /// <summary>
        /// The integer selects the operation (RAR_SKIP, RAR_TEST, RAR_EXTRACT, or the value 4 used
        /// by ListHeaders), and the two strings are a destination directory and a destination file
        /// name.
        /// </summary>
        [DllImport("btunrar.dll")]
        private static extern int RARProcessFileW(IntPtr p0, int p1,
        [MarshalAs(UnmanagedType.LPWStr)] string p2,
        [MarshalAs(UnmanagedType.LPWStr)] string p3);
        [DllImport("btunrar.dll")]
        private static extern void RARSetCallback(IntPtr p0, UnrarCallback p1, int p2);
        /// <summary>
        /// The password is marshaled as a narrow-character string.
        /// </summary>
        [DllImport("btunrar.dll")]
        private static extern void RARSetPassword(IntPtr p0, [MarshalAs(UnmanagedType.LPStr)] string p1);
        /// <summary>
        /// Exposed to callers through GetDllVersion.
        /// </summary>
        [DllImport("btunrar.dll")]
        private static extern int RARNorriNiaVer();

        // Class Constants
        private const int RAR_SKIP = 0;
        private const int RAR_TEST = 1;
        private const int RAR_EXTRACT = 2;

        // Class Variables
        private NotificationEventHandler dataAvailableHandler;
        /// <summary>
        /// Like dataAvailableHandler above, this and the next four delegate fields back the public
        /// events. Each stays null until a handler is added and is replaced atomically by the event
        /// accessors.
        /// </summary>
        private ProgressEventHandler progressHandler;
        private EntryEventHandler inputRequestedHandler;
        private SelectionChangedEventHandler newFileHandler;
        private SelectionChangedHandler newVolumeHandler;
        private ProgressChangedHandler missingVolumeHandler;
        protected string archiveName;
        /// <summary>
        /// IntPtr.Zero means no archive is open; Close, Open and SetPassword test it, and
        /// ReadHeader refuses to run without it.
        /// </summary>
        protected IntPtr handle;
        /// <summary>
        /// When true, Open gives the library a 65536-character comment buffer and copies the
        /// archive comment into comment if CmtState comes back as 1.
        /// </summary>
        protected bool readComment;
        /// <summary>
        /// Must be non-null before Open, which reads its Length; an empty value means no password
        /// is sent.
        /// </summary>
        protected string password;
        protected string comment;
        protected RarArchiveFlags archiveFlags;
        /// <summary>
        /// Last entry header read by ReadHeader; it is reallocated on every call.
        /// </summary>
        protected RarHeaderDataEx header;
        protected string destinationPath;
        /// <summary>
        /// Metrics for the entry under the cursor; null before the first ReadHeader and after a
        /// ReadHeader that reaches the end or fails.
        /// </summary>
        protected TransferMetrics currentFile;
        /// <summary>
        /// Passed to RARSetCallback by Open; holding it in a field keeps the delegate referenced
        /// for as long as this object lives.
        /// </summary>
        protected UnrarCallback callback;
        /// <summary>
        /// When true and tempFileName is set, Close deletes that file after releasing the handle.
        /// </summary>
        protected bool deleteTempFile;
        protected string tempFileName;

        // Class destructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        ~RarArchive() {
            // Releases the native handle if Dispose was never called; exceptions are swallowed
            // because an exception escaping a finalizer ends the process.
            try { Close(); } catch (Exception) { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Close() {
            // Once handle is zero, further calls do nothing.
            if (handle != IntPtr.Zero) {
                int result = RARCloseArchive(handle);
                // The handle is cleared even when closing fails, before any error is reported.
                handle = IntPtr.Zero;

                // The temp file is removed before any close error is raised, so a failing close
                // still cleans up; DeleteFile ignores delete failures.
                if (deleteTempFile) {
                    if (tempFileName != null) {
                        DeleteFile(tempFileName);
                    }
                }
                // ProcessError throws for every nonzero result, so a close failure reaches the
                // caller as an exception after the object is already closed.
                if (result != 0) {
                    ProcessError(result);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose() {
            // Dispose and Close perform the same release.
            Close();
        }

        /// <summary>
        /// Opens fileName in the given mode and makes it the current archive. Any archive already
        /// open on this instance is closed first, so one instance never holds two handles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Open(string fileName, RarOperation mode) {
            IntPtr result;
            RarOpenArchiveDataEx openData;

            if (handle != IntPtr.Zero) { Close(); }

            // archiveName changes before the native call, so it is updated even if opening then
            // throws.
            SetArchiveName(fileName);

            openData = new RarOpenArchiveDataEx();
            openData.Initialize();
            // The narrow and wide names receive the same text plus a fixed resource suffix.
            openData.ArcName = archiveName + Resources2.ResourceStrings.GetString2(57792);
            openData.ArcNameW = archiveName + Resources2.ResourceStrings.GetString2(57792);
            openData.OpenMode = (uint)mode;

            // Without readComment the buffer is set to null and size 0, so no comment is
            // requested.
            if (readComment) {
                openData.CmtBuf = new string('\0', 65536);
                openData.CmtBufSize = 65536;
            } else {
                openData.CmtBuf = null;
                openData.CmtBufSize = 0;
            }

            result = RAROpenArchiveEx(ref openData);

            // Four open results get their own messages. Any other nonzero result is reported
            // through ThrowError.
            if (openData.OpenResult != 0) {
                switch ((RarErrorCode)openData.OpenResult) {
                    case RarErrorCode.ERAR_NO_MEMORY: throw (new OutOfMemoryException(Resources2.ResourceStrings.GetString2(57798)));
                    case RarErrorCode.ERAR_BAD_DATA: throw (new IOException(Resources2.ResourceStrings.GetString2(57884)));
                    case RarErrorCode.ERAR_BAD_ARCHIVE: throw (new IOException(Resources2.ResourceStrings.GetString2(57930)));
                    case RarErrorCode.ERAR_EOPEN: throw (new IOException(Resources2.ResourceStrings.GetString2(57990)));
                    default: ThrowError((int)openData.OpenResult); break;
                }
            }

            // Reached only on success: every nonzero OpenResult throws above, so a failed open
            // leaves handle at IntPtr.Zero.
            handle = result;

            archiveFlags = (RarArchiveFlags)openData.Flags;

            // Registers the callback field, with this object's hash code as the user data value.
            RARSetCallback(handle, callback, GetHashCode());
            if (openData.CmtState == 1) {
                comment = openData.CmtBuf.ToString();
            }

            // A password set before Open is applied here; SetPassword applies later changes
            // directly to the open handle.
            if (password.Length != 0) { RARSetPassword(handle, password); }

            // Raises NewVolume for the opened volume; its 1 or -1 return value is not used here.
            OnNewVolume(archiveName);
        }

        /// <summary>
        /// Opens a standalone handle without touching any instance state. Returns IntPtr.Zero with
        /// flags 0 when opening fails; a nonzero result must later be released with CloseArchive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IntPtr OpenArchive(string fileName, RarOperation mode, out RarArchiveFlags flags) {
            IntPtr result;
            RarOpenArchiveDataEx openData;

            result = IntPtr.Zero;
            flags = 0;

            openData = new RarOpenArchiveDataEx();
            openData.Initialize();
            openData.ArcName = fileName + Resources2.ResourceStrings.GetString2(57792);
            openData.ArcNameW = fileName + Resources2.ResourceStrings.GetString2(57792);
            openData.OpenMode = (uint)mode;
            openData.CmtBuf = null;
            openData.CmtBufSize = 0;

            result = RAROpenArchiveEx(ref openData);

            if (openData.OpenResult != 0) {
                return IntPtr.Zero;
            }

            flags = (RarArchiveFlags)(openData.Flags);

            return result;
        }

        /// <summary>
        /// Returns the raw native result without converting it to an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int CloseArchive(IntPtr archiveHandle) {
            int result;

            result = RARCloseArchive(archiveHandle);

            return result;
        }

        /// <summary>
        /// Runs the same test as CheckArchive and discards the volume and encryption answers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsArchive(string fileName) {
            bool isFirstVolume;
            bool isEncrypted;

            isFirstVolume = false;
            isEncrypted = false;

            return CheckArchive(fileName, out isFirstVolume, out isEncrypted);
        }

        /// <summary>
        /// Returns true only when the name passes the suffix check and the library opens it. The
        /// probe handle is closed before returning, and both out values stay false whenever the
        /// result is false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckArchive(string fileName, out bool isFirstVolume, out bool isEncrypted) {
            IntPtr archiveHandle = IntPtr.Zero;
            RarOpenArchiveDataEx openData;
            RarArchiveFlags flags;

            isFirstVolume = false;
            isEncrypted = false;

            // Names ending in either of two resource-defined suffixes are rejected without opening
            // the file; the comparison ignores case using the current culture.
            if (fileName.EndsWith(Resources2.ResourceStrings.GetString2(58044), StringComparison.CurrentCultureIgnoreCase)
                || fileName.EndsWith(Resources2.ResourceStrings.GetString2(58056), StringComparison.CurrentCultureIgnoreCase)) return false;

            openData = new RarOpenArchiveDataEx();
            openData.Initialize();
            openData.ArcName = fileName + Resources2.ResourceStrings.GetString2(57792);
            openData.ArcNameW = fileName + Resources2.ResourceStrings.GetString2(57792);
            openData.OpenMode = (uint)2;
            openData.CmtBuf = null;
            openData.CmtBufSize = 0;

            archiveHandle = RAROpenArchiveEx(ref openData);

            if (openData.OpenResult != 0) return false;

            flags = (RarArchiveFlags)(openData.Flags);

            isFirstVolume = ((flags & RarArchiveFlags.ROADF_FIRSTVOLUME) == 0) ? false : true;
            // isEncrypted reflects the ROADF_ENCHEADERS flag alone.
            isEncrypted = ((flags & RarArchiveFlags.ROADF_ENCHEADERS) == 0) ? false : true;
            // An archive outside a volume set counts as a first volume: flags with neither
            // ROADF_FIRSTVOLUME nor ROADF_VOLUME give true, while ROADF_VOLUME without
            // ROADF_FIRSTVOLUME gives false.
            if (!isFirstVolume) {
                isFirstVolume = (flags & RarArchiveFlags.ROADF_VOLUME) == 0;
            }

            CloseArchive(archiveHandle);

            return true;
        }

        /// <summary>
        /// Collects every entry header using a private handle. Returns null when the archive cannot
        /// be opened, or when firstVolumeOnly is set and the archive is not marked as a first
        /// volume.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<RarHeaderDataEx> ListHeaders(string fileName, out RarArchiveFlags flags, bool firstVolumeOnly = false) {
            IntPtr archiveHandle = OpenArchive(fileName, RarOperation.RAR_OM_LIST_INCSPLIT, out flags);

            if (archiveHandle == IntPtr.Zero) {
                return null;
            }

            if (firstVolumeOnly && ((flags & RarArchiveFlags.ROADF_FIRSTVOLUME) != RarArchiveFlags.ROADF_FIRSTVOLUME)) {
                CloseArchive(archiveHandle);
                return null;
            }

            List<RarHeaderDataEx> fileHeader = new List<RarHeaderDataEx>();
            RarHeaderDataEx entry;
            entry = new RarHeaderDataEx();
            entry.InitCommentBuffer();

            // If this first read returns nonzero, the loop never runs and an empty list is
            // returned rather than an exception.
            int result = RARReadHeaderEx(archiveHandle, ref entry);

            while (result == 0) {

                // The struct is added by value, and the same variable is reused for the next read.
                fileHeader.Add(entry);

                // Every header is followed by a process call with operation value 4 before the
                // next read. A result of 10 ends the walk, and ThrowError returns only for 0.
                result = RARProcessFileW(archiveHandle, 4, null, null);

                if (result == 10) {
                    break;
                }

                ThrowError(result);

                result = RARReadHeaderEx(archiveHandle, ref entry);

            }

            CloseArchive(archiveHandle);

            return fileHeader;
        }

        /// <summary>
        /// Returns false at the end of the archive and throws on other native errors. Otherwise it
        /// rebuilds currentFile from the header and raises NewFile. Skip, Test or an Extract method
        /// must follow before the next call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReadHeader() {
            int hresult;

            if (handle == IntPtr.Zero) {
                throw (new IOException(Resources2.ResourceStrings.GetString2(58078)));
            }

            // A fresh header with its own comment buffer is built on every call, and currentFile
            // is cleared first so that it is null if the read ends or fails.
            header = new RarHeaderDataEx();
            header.InitCommentBuffer();
            currentFile = null;
            hresult = RARReadHeaderEx(handle, ref header);
            // Code 10 marks the end of the archive and is the normal way the read loop stops.
            // Codes 24 and 12 get their own messages, and every other nonzero code is reported
            // through ProcessError.
            if (hresult == 10) {
                return false;
            }
            if (hresult == 24) {
                throw (new IOException(Resources2.ResourceStrings.GetString2(58122)));
            }
            if (hresult == 12) {
                throw (new IOException(Resources2.ResourceStrings.GetString2(58152)));
            }
            if (hresult != 0) {
                ProcessError(hresult);
            }

            currentFile = new TransferMetrics();
            // The wide FileNameW becomes the entry name; the narrow FileName is not read.
            currentFile.Description = header.FileNameW.ToString();

            // Flag bit value 2 sets IsFinished and bit value 4 sets IsResumable.
            if ((header.Flags & 2) > 0) {
                currentFile.IsFinished = true;
            }
            if ((header.Flags & 4) > 0) {
                currentFile.IsResumable = true;
            }
            // Any method value other than 0x30 marks the entry as IsVerified.
            if (header.Method != 0x30) {
                currentFile.IsVerified = true;
            }

            // StartOffset receives the packed size and TotalBytes the unpacked size, each joined
            // from two 32-bit halves.
            currentFile.StartOffset = CombineSize(header.PackSize, header.PackSizeHigh);
            currentFile.TotalBytes = CombineSize(header.UnpSize, header.UnpSizeHigh);

            // The remaining header fields are copied as they are, cast to int where needed.
            // BytesTransferred starts at 0 and grows in OnDataAvailable.
            currentFile.RetryCount = (int)header.ExtraInfo1;
            currentFile.ElapsedTicks = header.ExtraInfo2;
            currentFile.StartedAt = DosDateTimeToDateTime(header.FileTime);
            currentFile.Priority = (int)header.UnpVer;
            currentFile.SegmentCount = (int)header.Method;
            currentFile.ErrorCode = (int)header.FileAttr;
            currentFile.BytesTransferred = 0L;

            // All three bits of the 0xE0 mask must be set, so a flags value with only 0x60 of them
            // leaves IsCancelled false.
            if ((header.Flags & 0xE0) == 0xE0) {
                currentFile.IsCancelled = true;
            }

            // NewFile subscribers receive the fully populated currentFile.
            OnNewFile();
            return true;
        }

        /// <summary>
        /// Walks the rest of the archive from the current position and returns the names of
        /// non-directory entries. The cursor ends past the last entry, so another listing or
        /// extraction needs a new Open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string[] ListFiles() {
            ArrayList names;
            string[] result;

            names = new ArrayList();

            while (ReadHeader()) {
                if (currentFile.IsCancelled) { // Let's not return directory entries
                    Skip();
                    continue;
                }
                names.Add(currentFile.Description);
                // Skip must follow every header so that the next ReadHeader moves on to the next
                // entry.
                Skip();
            }

            // An archive with no file entries yields an empty array, not null.
            result = new string[names.Count];
            names.CopyTo(result);

            return result;
        }

        // skip current file
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Skip() {
            int result;

            // Empty strings are passed because skipping uses no destination; any nonzero result
            // throws.
            result = RARProcessFileW(handle, RAR_SKIP, string.Empty, string.Empty);
            if (result != 0) {
                ProcessError(result);
            }
        }

        // test current file
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Test() {
            int result;

            // Any nonzero result throws through ProcessError, so a failed test reaches the caller
            // as an exception.
            result = RARProcessFileW(handle, RAR_TEST, string.Empty, string.Empty);
            if (result != 0) {
                ProcessError(result);
            }
        }

        /// <summary>
        /// Uses the directory stored by SetDestinationPath.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Extract() {
            ExtractTo(destinationPath, string.Empty);
        }

        /// <summary>
        /// Passes fileName as the destination name with an empty directory, so the given name, not
        /// a directory, decides where the entry goes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExtractAs(string fileName) {
            ExtractTo(string.Empty, fileName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExtractToDirectory(string path) {
            ExtractTo(path, string.Empty);
        }

        /// <summary>
        /// Shared by the three extract methods. It must follow a successful ReadHeader, and a
        /// nonzero result throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void ExtractTo(string path, string fileName) {
            int result;

            result = RARProcessFileW(handle, RAR_EXTRACT, path, fileName);
            if (result != 0) {
                ProcessError(result);
            }
        }

        // Helpers
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long CombineSize(uint low, uint high) {
            // The multiplier is 2^32 (int.MaxValue + 1, doubled), computed in long arithmetic. For
            // example, high 1 and low 5 give 4294967301, and high 0 returns low unchanged.
            return ((high != 0) ? (high * ((long)(int.MaxValue) + 1) * 2 + low) : low);
        }

        /// <summary>
        /// The upper 16 bits hold the DOS date and the lower 16 bits the time. If the fields form
        /// an invalid DateTime, the constructor throws and the current local time is returned
        /// instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DateTime DosDateTimeToDateTime(uint value) {
            DateTime result = DateTime.Now;
            try {
                ushort dosDate = (ushort)((value & 0xFFFF0000) >> 16);
                ushort dosTime = (ushort)(value & 0xFFFF);

                // The year is stored in the top seven bits as an offset from 1980, so it ranges up
                // to 2107.
                int year = ((dosDate & 0xFE00) >> 9) + 1980;
                int mon = (dosDate & 0x1E0) >> 5;

                // Month and day values of 0 are raised to 1, so a zero date field still builds a
                // valid DateTime.
                if (mon == 0) {
                    mon++;
                }

                int day = dosDate & 0x1F;

                if (day == 0) {
                    day++;
                }

                // Seconds are stored halved, so the time half 0x6C6F decodes to hour 13, minute
                // 35, second 30.
                int hor = (dosTime & 0xF800) >> 11;
                int min = (dosTime & 0x7E0) >> 5;
                int sec = 2 * (dosTime & 0x1f);

                result = new DateTime(
                    year,
                    mon,
                    day,
                    hor,
                    min,
                    sec);
            } catch { }
            return result;
        }

        /// <summary>
        /// Any exception from File.Delete is swallowed, so Close never fails because of the temp
        /// file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void DeleteFile(string path) {
            try {
                File.Delete(path);
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Forwards to ThrowError, which throws for any nonzero code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessError(int code) {
            ThrowError(code);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ThrowError(int code) {
            RarErrorCode error;

            if (code == 0) { return; }

            error = (RarErrorCode)code;

            switch (error) {
                case RarErrorCode.ERAR_UNKNOWN_FORMAT: throw (new OutOfMemoryException(Resources2.ResourceStrings.GetString2(58204)));
                case RarErrorCode.ERAR_BAD_DATA: throw (new IOException(Resources2.ResourceStrings.GetString2(58254)));
                case RarErrorCode.ERAR_BAD_ARCHIVE: throw (new IOException(Resources2.ResourceStrings.GetString2(57930)));
                case RarErrorCode.ERAR_EOPEN: throw (new IOException(Resources2.ResourceStrings.GetString2(57990)));
                case RarErrorCode.ERAR_ECREATE: throw (new IOException(Resources2.ResourceStrings.GetString2(58274), new Exception(Resources2.ResourceStrings.GetString2(58330))));
                case RarErrorCode.ERAR_ECLOSE: throw (new IOException(Resources2.ResourceStrings.GetString2(58374)));
                case RarErrorCode.ERAR_EREAD: throw (new IOException(Resources2.ResourceStrings.GetString2(58412)));
                case RarErrorCode.ERAR_EWRITE: throw (new IOException(Resources2.ResourceStrings.GetString2(58448)));
                case RarErrorCode.ERAR_NO_MEMORY: throw (new OutOfMemoryException(Resources2.ResourceStrings.GetString2(57798)));

                default:
                    throw (new IOException(string.Format(Resources2.ResourceStrings.GetString2(58486), code)));
            }
        }

        /// <summary>
        /// Wraps currentFile in a RecordHolder only when NewFile has subscribers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnNewFile() {
            RecordHolder record;

            if (newFileHandler != null) {
                record = new RecordHolder(currentFile);

                newFileHandler(this, record);
            }
        }

        /// <summary>
        /// Asks MissingVolume subscribers for a replacement volume name and writes it into the
        /// native buffer. Returns 1 when a name was written and -1 otherwise, and throws when there
        /// is no subscriber.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual int OnMissingVolume(IntPtr buffer, int size, bool unicode) {
            int result;
            TextState state;
            byte[] bytes;

            result = -1;

            if (missingVolumeHandler != null) {
                state = new TextState();
                missingVolumeHandler(this, state);

                // A state is used only when it is marked dirty and has a non-empty Title.
                if (state.IsDirty) {
                    if (state.Title.Length > 0) {

                        // The unicode flag chooses UTF-16 bytes or the system default code page.
                        if (unicode) {
                            bytes = System.Text.Encoding.Unicode.GetBytes(state.Title);
                        } else {
                            bytes = System.Text.Encoding.Default.GetBytes(state.Title);
                        }

                        Marshal.Copy(bytes, 0, buffer, bytes.Length);

                        // Two zero bytes follow the text so it is terminated in either encoding.
                        // For "abc" in UTF-16, the text fills bytes 0 to 5 and the zeros go at 6
                        // and 7.
                        Marshal.WriteByte(buffer, bytes.Length, 0);
                        Marshal.WriteByte(buffer, bytes.Length + 1, 0);
                        result = 1;
                    }
                }
            } else {
                throw (new IOException(Resources2.ResourceStrings.GetString2(58530)));
            }

            return result;
        }

        /// <summary>
        /// Handles one block of size bytes: counts it toward currentFile, offers a copy to
        /// DataAvailable subscribers, then reports progress. Returns 1 to continue and -1 when a
        /// subscriber declines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual int OnDataAvailable(IntPtr buffer, int size) {
            int result;
            byte[] data;
            BufferHolder holder;
            StatsSnapshot snapshot;

            result = 1;

            if (currentFile != null) { currentFile.BytesTransferred += size; }

            if (dataAvailableHandler != null) {
                // The native buffer is copied into a new managed array before subscribers see it.
                data = new byte[size];
                Marshal.Copy(buffer, data, 0, size);
                holder = new BufferHolder(data);
                dataAvailableHandler(this, holder);
                // A holder left unloaded makes the result -1, but progress is still reported
                // below.
                if (!holder.IsLoaded) { result = -1; }
            }

            // Without a progress subscriber or a current entry, the data result is returned
            // unchanged.
            if (progressHandler == null || currentFile == null) { return result; }

            snapshot = new StatsSnapshot();
            snapshot.Name = currentFile.Description;
            // Offset receives the entry's total unpacked size and Length the bytes counted so far.
            snapshot.Offset = currentFile.TotalBytes;
            snapshot.Length = currentFile.BytesTransferred;
            snapshot.Ratio = currentFile.GetPercent();
            progressHandler(this, snapshot);
            // A snapshot the handler leaves without IsComplete makes the method return -1. A
            // complete snapshot returns the data result, which may already be -1.
            if (snapshot.IsComplete) { return result; }

            return -1;
        }

        /// <summary>
        /// Returns 1 when there is no subscriber or the subscriber marks the status ready, and -1
        /// otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual int OnNewVolume(string volumeName) {
            int result;
            StatusFlags status;

            result = 1;

            if (newVolumeHandler == null) { return result; }

            status = new StatusFlags(volumeName);
            newVolumeHandler(this, status);
            if (status.IsReady) { return result; }

            return -1;
        }

        /// <summary>
        /// Returns the subscriber's Caption only when the holder is marked visible; otherwise,
        /// including when there is no subscriber, it returns an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual string OnInputRequested(string prompt) {
            string result;
            ResultHolder holder;

            result = string.Empty;

            if (inputRequestedHandler == null) { return result; }

            holder = new ResultHolder(prompt);
            inputRequestedHandler(this, holder);
            if (holder.IsVisible) {
                result = holder.Caption;
            }

            return result;
        }

        // API

        public event NotificationEventHandler DataAvailable {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add {
                // Lock-free add: the value read is combined with the new handler, and
                // CompareExchange stores the result only if the field still holds the value read.
                // A concurrent change makes the exchange return a different value, and the loop
                // retries with it.
                NotificationEventHandler h, j;
                h = dataAvailableHandler;
                do {
                    j = h;
                    h = Interlocked.CompareExchange<NotificationEventHandler>(ref dataAvailableHandler, (NotificationEventHandler)Delegate.Combine(j, value), j);
                } while (h != j);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove {
                // Same retry loop using Delegate.Remove; removing a handler that was never added
                // leaves the field unchanged.
                NotificationEventHandler h, j;
                h = dataAvailableHandler;
                do {
                    j = h;
                    h = Interlocked.CompareExchange<NotificationEventHandler>(ref dataAvailableHandler, (NotificationEventHandler)Delegate.Remove(j, value), j);
                } while (h != j);
            }
        }

        /// <summary>
        /// Same compare-and-swap pattern as DataAvailable; here j holds the latest field value and
        /// l the value the new delegate was built from.
        /// </summary>
        public event ProgressEventHandler Progress {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add {
                ProgressEventHandler j, l;
                j = progressHandler;
                do {
                    l = j;
                    j = Interlocked.CompareExchange<ProgressEventHandler>(ref progressHandler, (ProgressEventHandler)Delegate.Combine(l, value), l);
                } while (j != l);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove {
                ProgressEventHandler j, l;
                j = progressHandler;
                do {
                    l = j;
                    j = Interlocked.CompareExchange<ProgressEventHandler>(ref progressHandler, (ProgressEventHandler)Delegate.Remove(l, value), l);
                } while (j != l);
            }
        }

        /// <summary>
        /// Subscribers answer through the ResultHolder passed by OnInputRequested.
        /// </summary>
        public event EntryEventHandler InputRequested {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add {
                EntryEventHandler h, j;
                h = inputRequestedHandler;
                do {
                    j = h;
                    h = Interlocked.CompareExchange<EntryEventHandler>(ref inputRequestedHandler, (EntryEventHandler)Delegate.Combine(j, value), j);
                } while (h != j);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove {
                EntryEventHandler h, j;
                h = inputRequestedHandler;
                do {
                    j = h;
                    h = Interlocked.CompareExchange<EntryEventHandler>(ref inputRequestedHandler, (EntryEventHandler)Delegate.Remove(j, value), j);
                } while (h != j);
            }
        }

        /// <summary>
        /// Raised by ReadHeader through OnNewFile once for each entry read.
        /// </summary>
        public event SelectionChangedEventHandler NewFile {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add {
                SelectionChangedEventHandler h, j;
                h = newFileHandler;
                do {
                    j = h;
                    h = Interlocked.CompareExchange<SelectionChangedEventHandler>(ref newFileHandler, (SelectionChangedEventHandler)Delegate.Combine(j, value), j);
                } while (h != j);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove {
                SelectionChangedEventHandler h, j;
                h = newFileHandler;
                do {
                    j = h;
                    h = Interlocked.CompareExchange<SelectionChangedEventHandler>(ref newFileHandler, (SelectionChangedEventHandler)Delegate.Remove(j, value), j);
                } while (h != j);
            }
        }

        /// <summary>
        /// Raised by Open through OnNewVolume with the archive name.
        /// </summary>
        public event SelectionChangedHandler NewVolume {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add {
                SelectionChangedHandler h, j;
                h = newVolumeHandler;
                do {
                    j = h;
                    h = Interlocked.CompareExchange<SelectionChangedHandler>(ref newVolumeHandler, (SelectionChangedHandler)Delegate.Combine(j, value), j);
                } while (h != j);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove {
                SelectionChangedHandler h, j;
                h = newVolumeHandler;
                do {
                    j = h;
                    h = Interlocked.CompareExchange<SelectionChangedHandler>(ref newVolumeHandler, (SelectionChangedHandler)Delegate.Remove(j, value), j);
                } while (h != j);
            }
        }

        /// <summary>
        /// A subscriber must be attached while a missing-volume notification is handled, because
        /// OnMissingVolume throws when none is attached.
        /// </summary>
        public event ProgressChangedHandler MissingVolume {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add {
                ProgressChangedHandler h, j;
                h = missingVolumeHandler;
                do {
                    j = h;
                    h = Interlocked.CompareExchange<ProgressChangedHandler>(ref missingVolumeHandler, (ProgressChangedHandler)Delegate.Combine(j, value), j);
                } while (h != j);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove {
                ProgressChangedHandler h, j;
                h = missingVolumeHandler;
                do {
                    j = h;
                    h = Interlocked.CompareExchange<ProgressChangedHandler>(ref missingVolumeHandler, (ProgressChangedHandler)Delegate.Remove(j, value), j);
                } while (h != j);
            }
        }

        /// <summary>
        /// Returns the name Close deletes when deleteTempFile is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetTempFileName() {
            return tempFileName;
        }

        /// <summary>
        /// Only stores the name; it takes effect at the next Open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetArchiveName(string name) {
            archiveName = name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetArchiveName() {
            return archiveName;
        }

        /// <summary>
        /// The value is stored for later Opens and also applied immediately when an archive is
        /// open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPassword(string value) {
            password = value;

            if (handle != IntPtr.Zero) {
                RARSetPassword(handle, value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetPassword() {
            return password;
        }

        /// <summary>
        /// Read by Extract as its destination directory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDestinationPath(string path) {
            destinationPath = path;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetDestinationPath() {
            return destinationPath;
        }

        /// <summary>
        /// Holds the archive comment only after an Open with readComment set and CmtState 1;
        /// otherwise it keeps its previous value.
        /// </summary>
        public string Comment { [MethodImpl(MethodImplOptions.NoInlining)] get { return comment; } }

        /// <summary>
        /// Null until ReadHeader has produced an entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TransferMetrics GetCurrentFile() {
            return currentFile;
        }

        /// <summary>
        /// Opens the stored archive name in RAR_OM_EXTRACT mode. An empty name throws an
        /// IOException, and a name that was never set makes the Length check throw a
        /// NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Open() {
            if (GetArchiveName().Length == 0) {
                throw (new IOException(Resources2.ResourceStrings.GetString2(57728)));
            } else {
                Open(GetArchiveName(), RarOperation.RAR_OM_EXTRACT);
            }
        }

        /// <summary>
        /// Same name check as Open(), with the mode supplied by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Open(RarOperation mode) {
            if (GetArchiveName().Length == 0) {
                throw (new IOException(Resources2.ResourceStrings.GetString2(57728)));
            } else {
                Open(GetArchiveName(), mode);
            }
        }

        /// <summary>
        /// Returns the raw integer from RARNorriNiaVer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetDllVersion() {
            return RARNorriNiaVer();
        }
    }
}
