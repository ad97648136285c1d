using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Dispatching;
using Downloads;
using Par2Recovery;

namespace Catalog
{
	public partial class JobDispatcher : IDisposable
	{
		/// <summary>
		/// Subscribers are added and removed without a lock: each pass builds a new delegate from
		/// the value just read and stores it only if the field still holds that value, so two
		/// threads subscribing at once cannot overwrite each other's handler.
		/// </summary>
		public event ChangeHandler StateChanged
		{
			add
			{
				ChangeHandler current = stateChanged;
				ChangeHandler previous;
				do
				{
					previous = current;
					ChangeHandler combined = (ChangeHandler)Delegate.Combine(previous, value);
					// CompareExchange returns the value the field held before the call; if that
					// differs from previous, another thread changed the field first, and the loop
					// retries using that newer value.
					current = Interlocked.CompareExchange(ref stateChanged, combined, previous);
				}
				while ((object)current != (object)previous);
			}
			remove
			{
				ChangeHandler current = stateChanged;
				ChangeHandler previous;
				do
				{
					previous = current;
					ChangeHandler reduced = (ChangeHandler)Delegate.Remove(previous, value);
					current = Interlocked.CompareExchange(ref stateChanged, reduced, previous);
				}
				while ((object)current != (object)previous);
			}
		}

		/// <summary>
		/// Walks every item's segments to build a list of (offset, kind) runs and to count present
		/// and missing segments for data and archive files. It shows the confirmation dialog when
		/// needed and returns false only if the user cancels; any exception is swallowed and yields
		/// true.
		/// </summary>
		private bool ValidateSegments(bool prompt)
		{
			try
			{
				List<Segments.ConfirmationItem> list = new List<Segments.ConfirmationItem>(Spans.Count);
				long offset = 0L;
				SegmentBar.SegmentKind kind = SegmentBar.SegmentKind.Data;
				SegmentBar.SegmentKind lastKind = kind;
				// The run list always opens with a Data run at offset zero, so later runs only
				// need to mark where the kind changes.
				list.Add(new Segments.ConfirmationItem(0L, kind));
				long missingData = 0L;
				long missingArchive = 0L;
				long lastNumber = -1L;
				bool isArchive = false;
				long expected = -1L;
				long seen = 0L;
				long blockSize = -1L;
				long total = 0L;
				long dataCount = 0L;
				long archiveCount = 0L;
				foreach (DownloadItem item in Entries)
				{
					lastNumber = -1L;
					seen = 0L;
					// RightToLeft makes the first match the last occurrence in the subject.
					MatchCollection matchCollection = Regex.Matches(item.Subject, Resources2.ResourceStrings.GetString2(52508), RegexOptions.RightToLeft);
					int count = matchCollection.Count;
					if (count > 0)
					{
						// The text after '/' in the first capture becomes the expected segment
						// count, so a capture of 3/10 gives 10.
						expected = long.Parse(matchCollection[0].Groups[1].Captures[0].Value.Split('/')[1]);
						total += expected;
					}
					else
					{
						expected = -1L;
						// Without a count in the subject, the total uses only the segments
						// actually present.
						total += item.GetSegments().Count;
					}
					isArchive = item.IsArchiveFile();
					if (isArchive)
					{
						if (kind != SegmentBar.SegmentKind.Archive)
						{
							kind = SegmentBar.SegmentKind.Archive;
						}
						if (expected != -1L)
						{
							archiveCount += expected;
						}
					}
					else
					{
						kind = SegmentBar.SegmentKind.Data;
						if (expected != -1L)
						{
							dataCount += expected;
						}
					}
					foreach (Spans.Dependency segment in item.GetSegments())
					{
						seen++;
						if (lastKind != kind)
						{
							list.Add(new Segments.ConfirmationItem(offset, kind));
							lastKind = kind;
						}
						offset += segment.Size;
						blockSize = segment.Size;
						// For an item's first segment, every number below it counts as missing, so
						// a first number of 4 adds 3 leading missing segments; no Missing run is
						// added to the list for these.
						if (lastNumber <= -1L)
						{
							if (segment.Number > 1L)
							{
								long leading = segment.Number - 1L;
								seen += leading;
								if (isArchive)
								{
									missingArchive += leading;
								}
								else
								{
									missingData += leading;
								}
								// With no expected count, missing segments are also added to the
								// totals so the dialog's counts include them.
								if (expected == -1L)
								{
									total += leading;
									if (isArchive)
									{
										archiveCount += leading;
									}
									else
									{
										dataCount += leading;
									}
								}
							}
						}
						else if (segment.Number > lastNumber + 1L)
						{
							// A jump in numbering opens a Missing run at the offset after the
							// current segment's size has been added; lastNumber 5 and Number 9
							// give a gap of 3.
							if (kind != SegmentBar.SegmentKind.Missing)
							{
								kind = SegmentBar.SegmentKind.Missing;
								list.Add(new Segments.ConfirmationItem(offset, kind));
								lastKind = kind;
							}
							long gap = segment.Number - (lastNumber + 1L);
							seen += gap;
							if (isArchive)
							{
								missingArchive += gap;
							}
							else
							{
								missingData += gap;
							}
							if (expected == -1L)
							{
								total += gap;
								if (isArchive)
								{
									archiveCount += gap;
								}
								else
								{
									dataCount += gap;
								}
							}
						}
						else if (segment.Number == lastNumber + 1L && kind == SegmentBar.SegmentKind.Missing)
						{
							// Only a strictly consecutive number ends a Missing run and restores
							// the item's own kind.
							kind = isArchive ? SegmentBar.SegmentKind.Archive : SegmentBar.SegmentKind.Data;
							list.Add(new Segments.ConfirmationItem(offset, kind));
							lastKind = kind;
						}
						lastNumber = segment.Number;
					}
					// A shortfall against the expected count adds a trailing Missing run whose
					// byte width is estimated from the last segment size, or 262144 if no segment
					// was seen; expected 10, seen 7 and 500000-byte segments advance offset by
					// 1500000.
					if (expected > -1 && seen < expected)
					{
						kind = SegmentBar.SegmentKind.Missing;
						list.Add(new Segments.ConfirmationItem(offset, kind));
						lastKind = kind;
						if (blockSize == -1L)
						{
							blockSize = 262144L;
						}
						long missing = expected - seen;
						if (isArchive)
						{
							missingArchive += missing;
						}
						else
						{
							missingData += missing;
						}
						long missingBytes = missing * blockSize;
						offset += missingBytes;
					}
				}
				// The fallback takes seen from the last item only, not a sum across items.
				if (dataCount == 0L && expected == -1)
				{
					dataCount = seen;
				}
				string path = Resources2.ResourceStrings.GetString2(53412);
				string text = Resources2.ResourceStrings.GetString2(53438);
				// The dialog appears when verbose, when data segments are missing, or when no data
				// segments were counted at all.
				if (Verbose || missingData > 0 || dataCount == 0)
				{
					text = PathHelper.Combine(PathHelper.GetDataFolder() + Resources2.ResourceStrings.GetString2(53474), Name);
					path = Name;
					if (MissingArticlePrompt.ConfirmationForm.GetInstance().Confirm(this, path, text, list, offset, dataCount, missingData, missingArchive, archiveCount) == DialogResult.Cancel)
					{
						return false;
					}
				}
			}
			catch (Exception)
			{
			}
			return true;
		}

		/// <summary>
		/// Matches a pattern built around key, narrows the match with a second pattern when that
		/// one matches, replaces a substring and sanitizes the result for use as a file name;
		/// returns null when the first pattern fails.
		/// </summary>
		private static string ExtractCapture(string input, string key)
		{
			string text = null;
			Match match = new Regex(Resources2.ResourceStrings.GetString2(53486) + key + Resources2.ResourceStrings.GetString2(53526), RegexOptions.IgnoreCase).Match(input);
			if (!match.Success)
			{
				return text;
			}
			text = match.Captures[0].Value;
			match = new Regex(Resources2.ResourceStrings.GetString2(53534), RegexOptions.IgnoreCase).Match(text);
			if (match.Success)
			{
				text = match.Captures[0].Value;
			}
			text = text.Replace(Resources2.ResourceStrings.GetString2(53572), Resources2.ResourceStrings.GetString2(52476));
			text = FileNames.FileNameSanitizer.Sanitize(text);
			return text;
		}

		/// <summary>
		/// Same extraction as ExtractCapture but with different outer patterns and without
		/// file-name sanitizing.
		/// </summary>
		private static string FindMatchingValue(string input, string key)
		{
			string text = null;
			Match match = new Regex(Resources2.ResourceStrings.GetString2(53578) + key + Resources2.ResourceStrings.GetString2(53620), RegexOptions.IgnoreCase).Match(input);
			if (match.Success)
			{
				text = match.Captures[0].Value;
				match = new Regex(Resources2.ResourceStrings.GetString2(53534), RegexOptions.IgnoreCase).Match(text);
				if (match.Success)
				{
					text = match.Captures[0].Value;
				}
				text = text.Replace(Resources2.ResourceStrings.GetString2(53572), Resources2.ResourceStrings.GetString2(52476));
			}
			return text;
		}

		/// <summary>
		/// Throws ArgumentException when either path is empty or the file is absent; a missing
		/// folder is created instead.
		/// </summary>
		private void EnsureStoragePaths()
		{
			if (string.IsNullOrEmpty(FilePath))
			{
				throw new ArgumentException(Resources2.ResourceStrings.GetString2(53630));
			}
			if (string.IsNullOrEmpty(FolderPath))
			{
				throw new ArgumentException(Resources2.ResourceStrings.GetString2(53678));
			}
			if (!File.Exists(FilePath))
			{
				throw new ArgumentException(Resources2.ResourceStrings.GetString2(53748) + FilePath);
			}
			if (!Directory.Exists(FolderPath))
			{
				Directory.CreateDirectory(FolderPath);
			}
		}

		/// <summary>
		/// Does nothing until both selection modes are exhausted and the job is verified or the
		/// chain can advance. A cancelled job is only finished; otherwise the items leave the host,
		/// the active phase flag is cleared and listeners are told before the follow-up step is
		/// chosen.
		/// </summary>
		internal virtual void Close()
		{
			if (!IsExhausted(SelectionMode.Primary) || !IsExhausted(SelectionMode.Secondary))
			{
				return;
			}
			if (!IsVerified && !CanAdvance(ChainPhase.Start))
			{
				return;
			}
			if (HasFlag(StateFlags.DownloadFlags.Cancelled))
			{
				SetFinished(true);
				return;
			}
			foreach (DownloadItem item in Entries)
			{
				Host.Remove(item);
			}
			if (IsVerified)
			{
				// The Repairing flag is cleared on a verified job and the Downloading flag on an
				// unverified one.
				RemoveFlags(StateFlags.DownloadFlags.Repairing);
			}
			else
			{
				RemoveFlags(StateFlags.DownloadFlags.Downloading);
			}
			if (stateChanged != null)
			{
				stateChanged(this, new Dispatcher(this));
			}
			if (!disposed && autoRepair)
			{
				// Each job is marked silent before its session starts, so a later Close does not
				// start it again.
				if (IsVerified && Entries2.Count > 0)
				{
					lock (completedLock)
					{
						foreach (RepairJob job in Entries2)
						{
							if (job.IsSilent)
							{
								continue;
							}
							job.IsSilent = true;
							StartSession(job.ErrorMessage);
						}
					}
					return;
				}
				// Remaining items without AllowEmpty trigger a warning and ProcessItem(null)
				// instead of completion.
				if (ItemTable.Count > 0 && !AllowEmpty)
				{
					ShowBalloon(Resources2.ResourceStrings.GetString2(53836), BalloonIcon.IconKind.Warning);
					ProcessItem(null);
					return;
				}
				if (ItemTable.Count > 0 && AllowEmpty)
				{
					bool notified = false;
					// This blocks the calling thread, polling once a second while paused, and
					// shows the balloon only on the first pass.
					while (!HasFlag(StateFlags.DownloadFlags.Cancelled) && HasFlag(StateFlags.DownloadFlags.Paused))
					{
						if (!notified)
						{
							notified = true;
							ShowBalloon(Resources2.ResourceStrings.GetString2(53924), BalloonIcon.IconKind.None);
						}
						Thread.Sleep(1000);
					}
					if (!HasFlag(StateFlags.DownloadFlags.Cancelled))
					{
						RecoverItems();
					}
					return;
				}
				// A true result means items were released for another pass, so completion is not
				// reported now.
				if (SaveChanges())
				{
					return;
				}
				ShowBalloon(string.Format(Resources2.ResourceStrings.GetString2(53784), Name), BalloonIcon.IconKind.Info);
				AddFlags(StateFlags.DownloadFlags.Completed);
				IsVerified = true;
				SetFinished(true);
				return;
			}
			// When disposed, or when autoRepair is false, the job is marked completed but
			// SetFinished is not called.
			ShowBalloon(string.Format(Resources2.ResourceStrings.GetString2(53784), Name), BalloonIcon.IconKind.Info);
			AddFlags(StateFlags.DownloadFlags.Completed);
			IsVerified = true;
		}

		/// <summary>
		/// Acts only when named sections exist and at least one item is still active; it clears the
		/// sections and releases the active items.
		/// </summary>
		private bool SaveChanges()
		{
			if (NamedSections.Count > 0 && HasPendingSections())
			{
				NamedSections.Clear();
				ResetSections();
				return true;
			}
			return false;
		}

		private bool HasPendingSections()
		{
			foreach (DownloadItem item in Entries)
			{
				if (item.GetIsActive())
				{
					return true;
				}
			}
			return false;
		}

		private void ResetSections()
		{
			foreach (DownloadItem item in Entries)
			{
				if (!item.GetIsActive())
				{
					continue;
				}
				// Each active item is marked shared and deactivated before release; inactive items
				// are left alone.
				item.isShared = true;
				item.SetIsActive(false);
				ReleaseItem(item);
			}
		}
	}
}
