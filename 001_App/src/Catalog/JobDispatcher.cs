/*
 * Holds one download job's state: a bit field of status flags, the job's files and segment spans,
 * several lock objects and its working folders. The constructor builds the collections, works out
 * a temp folder and a download folder from the settings, calls LoadManifest and then marks the job
 * Queued. Start sets the running flags and hands off to Shutdown(true, true), and Cancel signals
 * SegmentAvailable so a waiting thread wakes. Every flag change after construction goes through
 * AddFlags or RemoveFlags, which report real changes to the host queue. Every message goes through
 * ShowMessage, which stores it, may forward it to the host and raises the change event.
 */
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
using TransferCounters;
using Par2FileRecords;
using DownloadEngine;
using JobTracing;
using App.Tasks.Views;
namespace Catalog
{
	public partial class JobDispatcher : IDisposable
	{
		#region Properties
		/// <summary>
		/// Encrypted, Compressed, Streamable and the Get/Set pairs down to SetUserAgent only read
		/// or write a backing field. None of them calls NotifyChanged or updates the host queue, so
		/// a displayed row does not refresh from these setters alone.
		/// </summary>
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
		/// <summary>
		/// IsSharingAvailable returns this value, so setting Streamable also changes that answer.
		/// </summary>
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
		/// <summary>
		/// ProcessEntry runs over every file first, closing short files and marking them
		/// NeedsRepair. Only after that are the deferred spans marked Missing under SyncLock.
		/// Entries is walked with foreach, so a change to the list during the loop throws
		/// InvalidOperationException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ProcessPendingSegments()
		{
			foreach (DownloadItem objectEntry in Entries)
			{
				ProcessEntry(objectEntry);
			}
			FinishPendingSegments();
		}
		/// <summary>
		/// Start sets isActive to true and SetFinished clears it.
		/// </summary>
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
		/// <summary>
		/// A flag with the lowest bit set is refused. The lowest bit of LoadFlags is dropped when
		/// any flag other than Repairing is added, so that bit only survives next to Repairing.
		/// Example: LoadFlags 12 and a = 8 leaves 12 unchanged, so the queue is not told; a = 16
		/// gives 28, so UpdateItem runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int AddFlags(StateFlags.DownloadFlags a)
		{
			if ((1 & (int)a) == 1)
			{
				throw new InvalidOperationException(Resources2.ResourceStrings.GetString2(52398));
			}
			if (a != StateFlags.DownloadFlags.Repairing && (1 & LoadFlags) == 1)
			{
				LoadFlags ^= 1;
			}
			int num = LoadFlags;
			LoadFlags |= (int)a;
			if (num != LoadFlags)
			{
				Host.GetQueue().UpdateItem(this);
				// This check runs before SetFinished, so it depends on Repaired or Extracted
				// having been added earlier.
				if (a == StateFlags.DownloadFlags.Completed && (HasFlag(StateFlags.DownloadFlags.Repaired) || HasFlag(StateFlags.DownloadFlags.Extracted)))
				{
					ShowMessage(LocalizedStrings.GetLocalizedText06(), BalloonIcon.IconKind.Info);
				}
			}
			// Runs even when Completed was already set, so SetFinished and its change event fire
			// on every Completed call.
			if (a == StateFlags.DownloadFlags.Completed)
			{
				SetFinished(true);
			}
			return LoadFlags;
		}
		/// <summary>
		/// Bits are cleared only when every bit of a is present. Example: LoadFlags 6 and a = 6
		/// gives 0, while LoadFlags 2 and a = 6 leaves 2 untouched. The same lowest-bit rule as
		/// AddFlags applies.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int RemoveFlags(StateFlags.DownloadFlags a)
		{
			if ((1 & (int)a) == 1)
			{
				throw new InvalidOperationException(Resources2.ResourceStrings.GetString2(52398));
			}
			int num = LoadFlags;
			if ((int)a == (LoadFlags & (int)a))
			{
				LoadFlags ^= (int)a;
			}
			if (num != LoadFlags)
			{
				Host.GetQueue().UpdateItem(this);
			}
			// Holds even when LoadFlags was already 0 on entry. The empty text clears lastMessage
			// and raises the change event without reaching Host.AddMessage.
			if (LoadFlags == 0)
			{
				AddFlags(StateFlags.DownloadFlags.Stopped);
				ShowMessage("", BalloonIcon.IconKind.None);
			}
			return LoadFlags;
		}
		/// <summary>
		/// The copy re-reads the NZB from the same path with the same fromQueue value, so it gets a
		/// new temp folder, colour and Queued state. Progress, flags, password and options are not
		/// carried over.
		/// </summary>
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
		/// <summary>
		/// Cancelled is not among these flags, so a job that only went through Cancel reports false
		/// here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsFinished()
		{
			return HasFlag(StateFlags.DownloadFlags.Stopped) || HasFlag(StateFlags.DownloadFlags.Completed) || HasFlag(StateFlags.DownloadFlags.Failed);
		}
		/// <summary>
		/// True only when all bits of a are set. A zero-valued flag always matches.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool HasFlag(StateFlags.DownloadFlags a)
		{
			return (int)a == (LoadFlags & (int)a);
		}
		#endregion
		#region Job life
		/// <summary>
		/// Primary and Secondary share values with Sequential and Grouped, so comparisons cannot
		/// tell them apart.
		/// </summary>
		public enum SelectionMode
		{
			Sequential,
			Grouped,
			Deferred,
			Primary = Sequential,
			Secondary = Grouped
		}
		/// <summary>
		/// Start, Initial and First are all 0; Extracting is 1 and Finished is 2.
		/// </summary>
		public enum ChainPhase
		{
			Start,
			Initial = Start,
			First = Start,
			Extracting,
			Finished
		}
		/// <summary>
		/// Reads the NZB at path into a job. fromQueue marks a job restored from the saved
		/// queue; the files and segments come from LoadManifest, the download folder is the
		/// job's name under the settings' download folder.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JobDispatcher(string path, DownloadManager2 host, bool fromQueue)
		{
			// Five separate lock objects. Code that locks one does not exclude code that locks
			// another.
			SyncLock = new object();
			lockObject = new object();
			queueLock = new object();
			completedLock = new object();
			fileLock = new object();
			Host = host;
			FilePath = path;
			source = fromQueue;
			isEnabled = true;
			allowResume = true;
			ItemTable = new Hashtable();
			records = new Dictionary<string, DownloadRecord>();
			peers = new List<DownloadItem>();
			Entries = new List<DownloadItem>();
			completedSegments = new List<DownloadItem>();
			QueuedItems = new List<DownloadItem>();
			ActiveItems = new List<DownloadItem>();
			Spans = new List<Spans.Dependency>();
			rangeMap = new PriorityMap<int, int>();
			offsetMap = new PriorityMap<int, int>();
			retryCounts = new List<int>();
			groupedIds = new OrderedDictionary();
			deferredIds = new List<int>();
			sortedProperties = new SortedList<string, string>();
			sortedSegments = new SortedList<string, DownloadItem>();
			NamedSections = new SortedList<string, DownloadItem>();
			WaitingTable = new Hashtable();
			requestHeaders = new Hashtable();
			responseHeaders = new Hashtable();
			Sessions = new Hashtable();
			metadata = new Hashtable();
			O5a2IkitJx = new Hashtable();
			WordCounts = new Dictionary<string, int>();
			// Starts unsignalled. Each Set releases one waiting thread and then resets.
			SegmentAvailable = new AutoResetEvent(false);
			Entries2 = new List<RepairJob>();
			Counters = new ChunkBuffer();
			Throttle = new ChunkBuffer();
			scheduler = new TraceSink();
			options = new TransferOptions();
			transferPolicy = new TransferPolicy();
			Configuration2.AppSettings settings = Configuration2.AppSettings.Load();
			// A null or empty DL_TEMP_Folder falls back to the system temp path. Each job gets its
			// own folder named by a GUID in 32-digit "N" form. Start creates it and Cleanup
			// deletes it.
			string temp = string.IsNullOrEmpty(settings.DL_TEMP_Folder) ? Path.GetTempPath() : settings.DL_TEMP_Folder;
			hashValue = Path.Combine(temp, Guid.NewGuid().ToString("N"));
			// With an empty DL_Folder, the folder sits beside the NZB. Example: C:\nzb\show.nzb
			// gives C:\nzb\show.
			FolderPath = Path.Combine(string.IsNullOrEmpty(settings.DL_Folder) ? Path.GetDirectoryName(Path.GetFullPath(path)) : settings.DL_Folder, Path.GetFileNameWithoutExtension(path));
			// colorCursor is shared by all jobs. The first job gets SteelBlue, the sixth
			// CadetBlue, and the seventh SteelBlue again.
			highlightColor = colorPalette[colorCursor++ % colorPalette.Length];
			LoadManifest();
			if (!string.IsNullOrEmpty(Title))
			{
				// Keeps the parent folder and swaps the last part for the sanitized Title.
				// Example: C:\nzb\show with a Title becomes C:\nzb\ followed by the sanitized
				// title.
				FolderPath = Path.Combine(Path.GetDirectoryName(FolderPath), FileNames.FileNameSanitizer.Sanitize(Title));
			}
			foreach (DownloadItem item in Entries)
			{
				// Files restored with a target path keep it. Only files without one are placed in
				// FolderPath under their own name.
				if (item.GetTargetPath() == null)
				{
					item.SetTargetPath(Path.Combine(FolderPath, item.Name));
				}
			}
			// Assigned directly rather than through AddFlags, so no queue update or message
			// happens while the job is built.
			LoadFlags = (int)StateFlags.DownloadFlags.Queued;
		}
		static JobDispatcher()
		{
			colorPalette = new Color[] { Color.SteelBlue, Color.SeaGreen, Color.Peru, Color.SlateBlue, Color.IndianRed, Color.CadetBlue };
			Separators = new string[] { ".", "-", "_", " " };
		}
		/// <summary>The job's name: the NZB's title, else its file name.</summary>
		public string Name
		{
			// The order is displayName, then Title, then the NZB file name without its extension.
			// Setting Name to null or empty brings back the fallbacks.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (!string.IsNullOrEmpty(displayName))
				{
					return displayName;
				}
				return string.IsNullOrEmpty(Title) ? Path.GetFileNameWithoutExtension(FilePath) : Title;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				displayName = value;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GetSource()
		{
			return source;
		}
		/// <summary>Articles (segments) of the job.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public long GetSize()
		{
			// A count of spans, not bytes, even though it returns a long.
			return Spans.Count;
		}
		/// <summary>Bytes of all the job's articles as the NZB gives them.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public long GetByteCount()
		{
			// Interlocked.Read keeps the 64-bit read whole on 32-bit processes while other threads
			// add to the total.
			return Interlocked.Read(ref TotalBytes);
		}
		/// <summary>Bytes fetched from the server so far.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public long GetDoneBytes()
		{
			return Interlocked.Read(ref Counters.bytesReceived);
		}
		/// <summary>Bytes of the articles the server did not have.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public long GetMissingBytes()
		{
			// Sums Size over spans in the Missing state. Returns 0 when there are none.
			long missing = 0L;
			lock (Spans)
			{
				foreach (Spans.Dependency segment in Spans)
				{
					if (segment.State == EntryState.Missing)
						missing += segment.Size;
				}
			}
			return missing;
		}
		internal void SetMessage(string text, BalloonIcon.IconKind kind) { ShowMessage(text, kind); }
		/// <summary>Ends the job at once (the list calls it when a row is deleted).</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Abort()
		{
			// Only cancels. The temp folder and open files stay until Cleanup or Dispose.
			Cancel();
		}
		/// <summary>Bytes of every file of the job, recovery volumes included.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public long GetTotalSize()
		{
			// SegmentBytes wraps the totalSize field, which is separate from TotalSize. The result
			// is the sum of the two.
			return SegmentBytes + TotalSize;
		}
		/// <summary>
		/// Starts the download: the folders are made, the segment list is checked with the user
		/// when articles are missing, then one worker per server connection and the writer
		/// threads start.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Start()
		{
			// The check and the set happen under lockObject, so concurrent calls run the body
			// once. Once set here, isStarted stays true even when Start fails or is cancelled, so
			// a later Start or Resume returns at once.
			lock (lockObject)
			{
				if (isStarted || HasFlag(StateFlags.DownloadFlags.Cancelled))
				{
					return;
				}
				isStarted = true;
			}
			try
			{
				EnsureStoragePaths();
				Directory.CreateDirectory(hashValue);
				// A false result cancels the job before any running flags are added.
				if (!ValidateSegments(true))
				{
					Cancel();
					return;
				}
				// Queued is removed before the running flags are added.
				RemoveFlags(StateFlags.DownloadFlags.Queued);
				AddFlags(StateFlags.DownloadFlags.Started);
				AddFlags(StateFlags.DownloadFlags.Downloading);
				AddFlags(StateFlags.DownloadFlags.SequentialPending);
				isActive = true;
				autoRepair = true;
				// Also under the try, so an exception here marks the job Failed and shows the
				// exception text as an error.
				Shutdown(true, true);
			}
			catch (Exception ex)
			{
				AddFlags(StateFlags.DownloadFlags.Failed);
				ShowMessage(ex.Message, BalloonIcon.IconKind.Error);
			}
		}
		/// <summary>Continues a paused job.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Resume()
		{
			// Start runs only when the job has never been started. An already started job just
			// loses its Paused flag.
			RemoveFlags(StateFlags.DownloadFlags.Paused);
			if (!isStarted)
			{
				Start();
			}
		}
		/// <summary>Stops the job: workers leave before their next article.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Cancel()
		{
			// isCancelled is set first, so a thread that checks it sees the stop before it is
			// woken. Repeated calls do not update the queue again, because the flag is already
			// set.
			isCancelled = true;
			AddFlags(StateFlags.DownloadFlags.Cancelled);
			CloseChannel();
			SegmentAvailable.Set();
		}
		/// <summary>Removes the job's spent segment files and closes its files.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Cleanup()
		{
			// Cancel comes first so the files are released after the stop has been signalled.
			// Delete errors are swallowed so Dispose still reaches the event close.
			Cancel();
			foreach (DownloadItem item in Entries)
			{
				item.ReleaseResources();
			}
			try
			{
				if (Directory.Exists(hashValue))
				{
					Directory.Delete(hashValue, true);
				}
			}
			catch (Exception)
			{
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			// Cleanup must come before the close, because Cancel inside it calls
			// SegmentAvailable.Set on the event.
			Cleanup();
			SegmentAvailable.Close();
		}
		/// <summary>
		/// Writes the job as the NZB it came from, with each file's target path and whether it
		/// is complete, in the element and attribute names LoadManifest reads.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteXml(System.Xml.XmlWriter writer)
		{
			// Element and attribute names come from numbered resource lookups. The same name key
			// is used for the job's Title and for each file's target path, on different elements.
			writer.WriteStartElement(Resources2.ResourceStrings.GetString2(49026));
			if (!string.IsNullOrEmpty(Title))
			{
				writer.WriteAttributeString(Resources2.ResourceStrings.GetString2(45002), Title);
			}
			if (!string.IsNullOrEmpty(BOIlyaUsmh))
			{
				writer.WriteAttributeString(Resources2.ResourceStrings.GetString2(53210), BOIlyaUsmh);
			}
			foreach (DownloadItem item in Entries)
			{
				writer.WriteStartElement(Resources2.ResourceStrings.GetString2(53222));
				writer.WriteAttributeString(Resources2.ResourceStrings.GetString2(53234), item.Subject);
				writer.WriteAttributeString(Resources2.ResourceStrings.GetString2(53252), item.GetSegmentSpan().ToString());
				if (!string.IsNullOrEmpty(item.GetTargetPath()))
				{
					writer.WriteAttributeString(Resources2.ResourceStrings.GetString2(45002), item.GetTargetPath());
				}
				// Written as bool.TrueString or bool.FalseString, which bool.TryParse in
				// ReadBooleanAttribute accepts.
				writer.WriteAttributeString(Resources2.ResourceStrings.GetString2(53280), item.AllSegmentsDone() ? bool.TrueString : bool.FalseString);
				foreach (BranchGuards group in item.parts)
				{
					writer.WriteElementString(Resources2.ResourceStrings.GetString2(45030), group.Group);
				}
				// Each segment becomes an element with its size and number as attributes and its
				// message id as text.
				foreach (Spans.Dependency segment in item.GetSegments())
				{
					writer.WriteStartElement(Resources2.ResourceStrings.GetString2(53300));
					writer.WriteAttributeString(Resources2.ResourceStrings.GetString2(49988), segment.Size.ToString());
					writer.WriteAttributeString(Resources2.ResourceStrings.GetString2(53318), segment.Number.ToString());
					writer.WriteString(segment.MessageId);
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
			}
			// Only the job element is written. The caller opens and closes the document around it.
			writer.WriteEndElement();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ReadBooleanAttribute(System.Xml.XmlReader reader, string name, bool def)
		{
			bool value;
			// A missing attribute gives null and text such as "yes" fails to parse; both return
			// def. The parse ignores case, so "TRUE" counts as true.
			if (bool.TryParse(reader.GetAttribute(name), out value))
			{
				return value;
			}
			return def;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateInfo(string info)
		{
			// Uses the same key lookup that WriteXml uses for the attribute written from
			// BOIlyaUsmh. WriteXml reads that field, not this metadata entry.
			metadata[Resources2.ResourceStrings.GetString2(53210)] = info;
		}
		/// <summary>
		/// Hands out the live dictionary, so callers change the job's own records.
		/// </summary>
		internal Dictionary<string, DownloadRecord> Records
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return records;
			}
		}
		/// <summary>
		/// The job's one message call: the queue shows it on the job's row and the host as a
		/// balloon. An empty text clears it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ShowMessage(string text, BalloonIcon.IconKind kind)
		{
			// lastMessage is stored even when Host is null. The host gets the text only when it is
			// non-empty and the kind is not Hidden. The change event fires on every call.
			lastMessage = text;
			if (Host != null && !string.IsNullOrEmpty(text) && kind != BalloonIcon.IconKind.Hidden)
			{
				Host.AddMessage(text, kind);
			}
			NotifyChanged();
		}
		/// <summary>
		/// These forward unchanged to ShowMessage.
		/// </summary>
		internal void ShowBalloon(string text, BalloonIcon.IconKind kind) { ShowMessage(text, kind); }
		internal void WriteLog(string text, BalloonIcon.IconKind kind) { ShowMessage(text, kind); }
		internal void ShowNotice(string text, BalloonIcon.IconKind kind) { ShowMessage(text, kind); }
		internal void SetStatus(string text, BalloonIcon.IconKind kind) { ShowMessage(text, kind); }
		internal void cFrpjIwghu(string text, BalloonIcon.IconKind kind) { ShowMessage(text, kind); }
		public string GetLastMessage()
		{
			return lastMessage;
		}
		/// <summary>Marks the job done; successful tells whether its files came out whole.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetFinished(bool successful)
		{
			// AddFlags(Completed) reaches this. It sets isCompleted, clears isActive and raises
			// the change event.
			isCompleted = true;
			isActive = false;
			NotifyChanged();
		}
		/// <summary>
		/// Both forward to SetFinished. Append shows its text with the Info kind.
		/// </summary>
		internal void DV5p8k40bi(bool successful) { SetFinished(successful); }
		internal void MarkComplete(bool successful) { SetFinished(successful); }
		internal void Append(string text) { ShowMessage(text, BalloonIcon.IconKind.Info); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void NotifyChanged()
		{
			// Each raise wraps this job in a new Dispatching.Dispatcher. Nothing happens when
			// there are no subscribers.
			if (stateChanged != null)
			{
				stateChanged(this, new Dispatching.Dispatcher(this));
			}
		}
		/// <summary>
		/// Every segment is either written or given up as missing: the job is closed as if the
		/// last article had been written.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnQueueDrained()
		{
			Close();
		}
		/// <summary>
		/// A file that is still short of segments when the download ends (missing articles) is
		/// closed and given its name so par2 can repair it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ProcessEntry(DownloadItem item)
		{
			// Skipped: archive files, files whose segments are all done, and files without a
			// target path.
			if (item.IsArchiveFile() || item.AllSegmentsDone() || item.GetTargetPath() == null)
			{
				return;
			}
			// The output stream is closed before CommitFile.
			item.CloseOutputStream();
			// NeedsRepair is set only when the commit succeeds and some bytes arrived. A committed
			// file with zero bytes is not marked.
			if (item.CommitFile() && item.GetDownloadedBytes() > 0L)
			{
				item.NeedsRepair = true;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FinishPendingSegments()
		{
			lock (SyncLock)
			{
				// deferredIds are indexes into Spans. An index outside the list throws
				// ArgumentOutOfRangeException.
				foreach (int index in deferredIds)
				{
					Spans[index].State = EntryState.Missing;
				}
			}
		}
		/// <summary>Hands a file's segments back to the queue to be fetched again.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ReleaseItem(DownloadItem item)
		{
			// Only spans not yet written go back. A fully written file passes an empty list.
			List<Spans.Dependency> segments = new List<Spans.Dependency>();
			foreach (Spans.Dependency segment in item.GetSegments())
			{
				if (!segment.IsWritten)
				{
					segments.Add(segment);
				}
			}
			RequeueSegments(segments);
		}
		/// <summary>Fetches a file again after repair or extraction asked for it.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ResumeItem(DownloadItem item)
		{
			// Unlike ReleaseItem, this queues the whole file rather than only its unwritten spans.
			Enqueue(item);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsSharingAvailable()
		{
			return Streamable;
		}
		internal bool ExtractWhileDownloading
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return extractWhileDownloading;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				extractWhileDownloading = value;
			}
		}
		public string Password
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return password;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				password = value;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ApplyPassword(string value)
		{
			// If AwaitingPassword was the last flag, RemoveFlags leaves LoadFlags at 0 and adds
			// Stopped.
			Password = value;
			RemoveFlags(StateFlags.DownloadFlags.AwaitingPassword);
		}
		private static object FormatText(string format, string value)
		{
			return string.Format(format, value);
		}
		/// <summary>
		/// Each lookup uses the method's own name as the resource key. The first seven return null
		/// when the key is missing.
		/// </summary>
		private object GetPausedText() { return LocalizedStrings.ResourceManager.GetString(nameof(GetPausedText), LocalizedStrings.Culture); }
		private object GetCompletedText() { return LocalizedStrings.ResourceManager.GetString(nameof(GetCompletedText), LocalizedStrings.Culture); }
		private object GetDownloadingText() { return LocalizedStrings.ResourceManager.GetString(nameof(GetDownloadingText), LocalizedStrings.Culture); }
		private object GetScheduledText() { return LocalizedStrings.ResourceManager.GetString(nameof(GetScheduledText), LocalizedStrings.Culture); }
		private object GetExtractingText() { return LocalizedStrings.ResourceManager.GetString(nameof(GetExtractingText), LocalizedStrings.Culture); }
		private object GetFailedText() { return LocalizedStrings.ResourceManager.GetString(nameof(GetFailedText), LocalizedStrings.Culture); }
		private object GetStoppedText() { return LocalizedStrings.ResourceManager.GetString(nameof(GetStoppedText), LocalizedStrings.Culture); }
		/// <summary>
		/// These two fall back to "{0}", so FormatText returns the value unchanged when the
		/// resource is absent.
		/// </summary>
		private object GetEmptyManifestText() { return LocalizedStrings.ResourceManager.GetString(nameof(GetEmptyManifestText), LocalizedStrings.Culture) ?? "{0}"; }
		private object GetArchiveOnlyText() { return LocalizedStrings.ResourceManager.GetString(nameof(GetArchiveOnlyText), LocalizedStrings.Culture) ?? "{0}"; }
		// Obfuscator proxies the repair code calls.
		private static object ihqPY1iIWDJ02Z7npqI(DownloadItem item) { return item.Name; }
		private static object ajOUYuiYuOoJi6EdPUe(DownloadItem item) { return item.GetFileName(); }
		private static bool tQd5e4iZrpFOentmpHJ(DownloadItem item) { return item.IsFileReady(); }
		private static bool j1xq4XiqtYlNFwPB8DX(DownloadItem item) { return item.GetIsStopped(); }
		private static bool AhTkYjib2IGHJvSvULS(DownloadItem item) { return item.IsArchiveFile(); }
		private static long DlvLuGisXyEwCa32RLi(DownloadItem item) { return item.ParseResumeCount(); }
		private static object c1WEtvimwvdmREWn4lV() { return ServerPool.GetServers(); }
		private static int hJU6jcixc1Q4CL89sKT(NewsServers.ConfigEntry server) { return server.GetConnections(); }
		private static void piCfvAiLFyNCvyL8w4D(TraceSink sink, JobTracing.TraceSink.Info2 level, object text) { sink.f0iIOToFrB(level, (string)text); }
		private static object DWpIYeivlvf7E32ha4P() { return LocalizedStrings.FailureText(); }
		private static string Eio0l2idE8wl9AYlKEo(string path) { return Path.GetFileName(path); }
		private bool IsVerified
		{
			get { return isVerified; }
			set { isVerified = value; }
		}
		private Dictionary<string, DownloadRecord> c0dlDqCTOG
		{
			get { return records; }
		}
		private long SegmentBytes
		{
			get { return totalSize; }
			set { totalSize = value; }
		}
		private void QueueItem(DownloadItem item) { Enqueue(item); }
		private void ApplyEnabled(bool enabled) { SetEnabled(enabled); }
		private void SetActive(bool active) { isActive = active; }
		/// <summary>
		/// Both lists change under SyncLock. An item in neither list is a no-op, because
		/// List.Remove just returns false.
		/// </summary>
		private void RemoveFromQueues(DownloadItem item)
		{
			lock (SyncLock)
			{
				QueuedItems.Remove(item);
				ActiveItems.Remove(item);
			}
		}
		#endregion
		#region Fields
		/// <summary>
		/// The raw LoadFlags bits, for callers to test against StateFlags.DownloadFlags.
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
		/// <summary>
		/// Guards deferredIds, QueuedItems and ActiveItems.
		/// </summary>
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
		private Thread mainThread;
		private Thread[] workerThreads;
		private Thread[] listenerThreads;
		private Thread monitorThread;
		internal long bytesSent;
		internal long bytesReceived;
		private int stateCode;
		internal long TotalSize;
		/// <summary>
		/// Read through Interlocked.Read in GetByteCount.
		/// </summary>
		internal long TotalBytes;
		internal long startOffset;
		internal long ItemCount;
		internal long lastActivityTicks;
		/// <summary>
		/// Changed through AddFlags and RemoveFlags, and assigned directly only in the constructor.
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
		/// <summary>
		/// Static and shared across every job, so the palette cycles in the order jobs are built.
		/// </summary>
		private static int colorCursor;
		private static Color[] colorPalette;
		public bool Verbose;
		internal Dictionary<string, int> WordCounts;
		internal static string[] Separators;
		private ChangeHandler stateChanged;
		/// <summary>
		/// Cancel sets it to wake a waiting thread. Dispose closes it after Cleanup.
		/// </summary>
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
		private bool source;
		private string lastMessage;
		/// <summary>
		/// Starts true, so a new job extracts while downloading unless the setter turns it off.
		/// </summary>
		private bool extractWhileDownloading = true;
		private string password;
		internal Hashtable O5a2IkitJx;
		internal bool autoRepair;
		internal int GCfliDO0U3;
		internal string BOIlyaUsmh;
		#endregion
	}
}
