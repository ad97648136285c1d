using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using DownloadManager;
using Downloads;
using Par2Recovery;
using Resources;
namespace Catalog
{
	public partial class JobDispatcher : IDisposable
	{
		#region Properties
		public bool Encrypted
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return isEncrypted;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				isEncrypted = value;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GetNeedsRecheck()
		{
			return needsRecheck;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetNeedsRecheck(bool a)
		{
			needsRecheck = a;
		}
		public bool Compressed
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return isCompressed;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				isCompressed = value;
			}
		}
		public bool Streamable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return isStreamable;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				isStreamable = value;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GetNoCache()
		{
			return noCache;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetNoCache(bool a)
		{
			noCache = a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GetBypassProxy()
		{
			return bypassProxy;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetBypassProxy(bool a)
		{
			bypassProxy = a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetUserAgent()
		{
			return userAgent;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetUserAgent(string a)
		{
			userAgent = a;
		}
		#endregion
		#region Methds
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FileEntry GetSession()
		{
			return session;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSession(FileEntry a)
		{
			session = a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ProcessPendingSegments()
		{
			foreach (DownloadItem objectEntry in Entries)
			{
				ProcessEntry(objectEntry);
			}
			FinishPendingSegments();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GetActive()
		{
			return isActive;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetStateCode()
		{
			return stateCode;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int AddFlags(StateFlags.DownloadFlags a)
		{
			if ((1 & (int)a) == 1)
			{
				throw new InvalidOperationException(Resources2.ResourceStrings.GetString2(52398));
			}
			// Any flag other than Repairing clears bit 1 when it is set, so that bit survives only
			// while a repair is being flagged.
			if (a != StateFlags.DownloadFlags.Repairing && (1 & LoadFlags) == 1)
			{
				LoadFlags ^= 1;
			}
			// The old word is kept so the queue is told only about real changes; adding a flag
			// that is already set causes no update and no notice.
			int num = LoadFlags;
			LoadFlags |= (int)a;
			if (num != LoadFlags)
			{
				Host.GetQueue().UpdateItem(this);
				// The completion notice appears only when Completed is newly set and the job was
				// already Repaired or Extracted; a plain completion stays silent.
				if (a == StateFlags.DownloadFlags.Completed && (HasFlag(StateFlags.DownloadFlags.Repaired) || HasFlag(StateFlags.DownloadFlags.Extracted)))
				{
					ShowMessage(LocalizedStrings.GetLocalizedText06(), BalloonIcon.BalloonIconType.Info);
				}
			}
			// SetFinished runs on every Completed call, even when the flag was already set and
			// nothing else changed.
			if (a == StateFlags.DownloadFlags.Completed)
			{
				SetFinished(true);
			}
			return LoadFlags;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int RemoveFlags(StateFlags.DownloadFlags a)
		{
			if ((1 & (int)a) == 1)
			{
				throw new InvalidOperationException(Resources2.ResourceStrings.GetString2(52398));
			}
			int num = LoadFlags;
			// The flag is toggled off only when all of its bits are set; for a multi-bit value
			// that is only partly set, nothing changes.
			if ((int)a == (LoadFlags & (int)a))
			{
				LoadFlags ^= (int)a;
			}
			if (num != LoadFlags)
			{
				Host.GetQueue().UpdateItem(this);
			}
			// A job never stays with an empty flag word: it falls back to Stopped and clears the
			// notice. The queue is updated a second time from the nested AddFlags call.
			if (LoadFlags == 0)
			{
				AddFlags(StateFlags.DownloadFlags.Stopped);
				ShowMessage("", BalloonIcon.BalloonIconType.None);
			}
			return LoadFlags;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JobDispatcher CloneJob()
		{
			JobDispatcher job = new JobDispatcher(this.FilePath, this.Host, this.GetSource());
			this.Host.GetQueue().AddItem(job);
			return job;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsActiveState()
		{
			return HasFlag(StateFlags.DownloadFlags.Downloading) || HasFlag(StateFlags.DownloadFlags.Repairing);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsFinished()
		{
			return HasFlag(StateFlags.DownloadFlags.Stopped) || HasFlag(StateFlags.DownloadFlags.Completed) || HasFlag(StateFlags.DownloadFlags.Failed);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool HasFlag(StateFlags.DownloadFlags a)
		{
			return (int)a == (LoadFlags & (int)a);
		}
		#endregion
		#region Fields
		/// <summary>
		/// Gives the raw flag word for read only. Changes go through AddFlags and RemoveFlags so
		/// the queue is kept up to date.
		/// </summary>
		public int Status
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return LoadFlags;
			}
		}
		private string displayName;
		internal object SyncLock;
		private object lockObject;
		private bool disposed2;
		internal DownloadManager2 Host;
		internal bool isPaused;
		internal bool isStarted;
		internal bool isCompleted;
		internal bool isVerified;
		internal bool isChecked;
		internal bool isStopping;
		internal bool AllowEmpty;
		internal long FileCount;
		internal string FilePath;
		private string localPath;
		private string tempPath;
		private bool isEnabled;
		internal bool allowResume;
		internal bool isAutoRetry;
		internal string FolderPath;
		internal string hashValue;
		internal string Title;
		private bool isRunning;
		private bool isActive;
		internal Hashtable ItemTable;
		internal Dictionary<string, DownloadRecord> records;
		internal List<DownloadItem> peers;
		private bool disposed;
		private object QueueLock;
		private Thread mainThread;
		private Thread[] workerThreads;
		private Thread[] listenerThreads;
		private Thread monitorThread;
		internal long bytesSent;
		internal long bytesReceived;
		private int stateCode;
		internal long TotalSize;
		internal long TotalBytes;
		internal long startOffset;
		internal long ItemCount;
		internal long lastActivityTicks;
		/// <summary>
		/// Flag word made from StateFlags.DownloadFlags values. Bit 1 is never set through
		/// AddFlags; only the Repairing path leaves it set.
		/// </summary>
		private int LoadFlags;
		internal bool isDirty;
		private bool isLocked;
		internal TraceSink scheduler;
		internal bool IsClosing;
		internal TransferOptions options;
		internal readonly ChunkBuffer Counters;
		internal readonly ChunkBuffer Throttle;
		internal bool isConnected;
		internal TransferPolicy transferPolicy;
		internal Hashtable metadata;
		internal List<DownloadItem> Entries;
		private List<DownloadItem> completedSegments;
		private List<DownloadItem> QueuedItems;
		private List<DownloadItem> ActiveItems;
		private List<Spans.Dependency> Spans;
		private PriorityMap<int, int> rangeMap;
		private PriorityMap<int, int> offsetMap;
		private List<int> retryCounts;
		private OrderedDictionary groupedIds;
		private List<int> deferredIds;
		private long CompletedBytes;
		private long ActiveCount;
		internal SortedList<string, string> sortedProperties;
		internal SortedList<string, DownloadItem> sortedSegments;
		internal SortedList<string, DownloadItem> NamedSections;
		internal bool isMultipart;
		internal Hashtable WaitingTable;
		private Hashtable requestHeaders;
		private Hashtable responseHeaders;
		private Hashtable Sessions;
		internal long totalSize;
		public Color highlightColor;
		private static int colorCursor;
		private static Color[] colorPalette;
		public bool Verbose;
		internal Dictionary<string, int> WordCounts;
		internal static string[] Separators;
		private ChangeHandler stateChanged;
		internal AutoResetEvent SegmentAvailable;
		private int activeCount;
		private readonly object queueLock;
		private readonly List<RepairJob> Entries2;
		private object completedLock;
		private int PendingWorkers;
		private Par2Runner.Par2Worker Channel;
		internal int priorityLevel;
		public bool IsShutdown;
		internal bool isCancelled;
		private object fileLock;
		private FileStream outputStream;
		private bool isOpen;
		private ArchiveType protocolHandler;
		internal bool isSecure;
		internal string proxyAddress;
		private string refererUrl;
		private string contentType;
		private FileEntry session;
		private bool isEncrypted;
		private bool needsRecheck;
		private bool isCompressed;
		private bool isStreamable;
		private bool noCache;
		private bool bypassProxy;
		private string userAgent;
		private bool isSuspended;
		#endregion
	}
}
