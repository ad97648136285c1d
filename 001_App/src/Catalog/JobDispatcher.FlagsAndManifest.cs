/*
 * Describes the dispatcher's flags as localized status text, deletes a working directory when the
 * object is finalized, and loads a download manifest from XML into entries and segments that are
 * then tallied and sorted. DescribeFlags tries an exact match of LoadFlags first, then single
 * flags in a fixed priority, then a joined list of several flags. LoadManifest reads FilePath
 * element by element and keeps the latest entry in a local, so later child elements attach to it.
 * Its totals feed TotalSize, GCfliDO0U3 and FileCount. BuildWordIndex counts separator repeats in
 * entry names and sorts entries and their segments.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml;
using App.Monitoring;
using Downloads;
using Resources;
using XmlSupport;
using DownloadFlags = StateFlags.DownloadFlags;

namespace Catalog
{
	public partial class JobDispatcher : IDisposable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public string DescribeFlags()
		{
			// Matches only when LoadFlags equals one of these exact values, e.g. 3 or 2048 matches
			// no case and falls through to the flag tests below.
			switch (LoadFlags)
			{
			case 1:
				return LocalizedStrings.GetLocalizedText01();
			case 2:
				return LocalizedStrings.GetLocalizedText08();
			case 4:
				return (string)GetPausedText();
			case 8:
				return LocalizedStrings.ResourceText222();
			case 16:
				return LocalizedStrings.GetLocalizedText56();
			case 32:
				return (string)GetCompletedText();
			case 64:
				return LocalizedStrings.DefaultResourceString14();
			case 128:
				return LocalizedStrings.GetLocalizedText61();
			case 256:
				return LocalizedStrings.ResourceText43();
			case 512:
				return LocalizedStrings.ResourceText362();
			case 1024:
				return (string)GetDownloadingText();
			case 4096:
				return LocalizedStrings.GetText25();
			case 8192:
				return LocalizedStrings.ResourceText55();
			case 16384:
				return LocalizedStrings.ResourceText502();
			}
			// The first flag found in this order wins, so an item that is both Cancelled and
			// Completed reports the Cancelled text.
			if (HasFlag(DownloadFlags.Cancelled))
			{
				return LocalizedStrings.ResourceText502();
			}
			if (HasFlag(DownloadFlags.Scheduled))
			{
				return (string)GetScheduledText();
			}
			if (HasFlag(DownloadFlags.Extracting))
			{
				return (string)GetExtractingText();
			}
			if (HasFlag(DownloadFlags.Connecting))
			{
				return LocalizedStrings.ResourceText362();
			}
			if (HasFlag(DownloadFlags.Verifying))
			{
				return LocalizedStrings.DefaultResourceString14();
			}
			if (HasFlag(DownloadFlags.Completed))
			{
				return LocalizedStrings.GetLocalizedText09();
			}
			if (HasFlag(DownloadFlags.Queued))
			{
				if (HasFlag(DownloadFlags.Shared) && IsSharingAvailable())
				{
					return Resources2.ResourceStrings.GetString2(52430);
				}
				return LocalizedStrings.GetLocalizedText08();
			}
			string a = string.Empty;
			if (HasFlag(DownloadFlags.Queued))
			{
				if (HasFlag(DownloadFlags.Shared) && MainForm.IsGloballyEnabled())
				{
					a += Resources2.ResourceStrings.GetString2(52452);
				}
				else
				{
					a += LocalizedStrings.GetLocalizedText08() + Resources2.ResourceStrings.GetString2(52476);
				}
			}
			// Each set flag appends its text followed by the separator string, e.g. Paused plus
			// Stopped gives paused text, separator, stopped text, separator.
			if (HasFlag(DownloadFlags.Scheduled))
			{
				a += LocalizedStrings.ResourceText55() + Resources2.ResourceStrings.GetString2(52476);
			}
			if (HasFlag(DownloadFlags.Failed) && !HasFlag(DownloadFlags.Silent))
			{
				a += (string)GetFailedText() + Resources2.ResourceStrings.GetString2(52476);
			}
			if (HasFlag(DownloadFlags.Paused))
			{
				a += (string)GetPausedText() + Resources2.ResourceStrings.GetString2(52476);
			}
			if (HasFlag(DownloadFlags.Stopped))
			{
				a += (string)GetStoppedText() + Resources2.ResourceStrings.GetString2(52476);
			}
			if (HasFlag(DownloadFlags.Downloading))
			{
				a += LocalizedStrings.ResourceText392() + Resources2.ResourceStrings.GetString2(52476);
			}
			if (HasFlag(DownloadFlags.Waiting))
			{
				a += LocalizedStrings.GetText25() + Resources2.ResourceStrings.GetString2(52476);
			}
			if (HasFlag(DownloadFlags.Completed))
			{
				a += (string)GetCompletedText() + Resources2.ResourceStrings.GetString2(52476);
			}
			if (!string.IsNullOrEmpty(a))
			{
				// Drops one trailing character from the joined text before returning it.
				a = a.Substring(0, a.Length - 1);
				return a;
			}
			if (HasFlag(DownloadFlags.Extracting))
			{
				return LocalizedStrings.GetLocalizedText61();
			}
			if (HasFlag(DownloadFlags.Merging))
			{
				return LocalizedStrings.ResourceText43();
			}
			// Reached when no exact value, single flag or listed flag applies.
			return string.Empty;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		~JobDispatcher()
		{
			// Exceptions are swallowed because an exception escaping a finalizer ends the process;
			// a directory that cannot be deleted is left in place.
			try
			{
				if (Directory.Exists(hashValue))
				{
					// Recursive delete removes the directory named by hashValue together with
					// everything inside it.
					Directory.Delete(hashValue, true);
				}
			}
			catch (Exception)
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool IsEnabled()
		{
			return isEnabled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetEnabled(bool a)
		{
			isEnabled = a;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadManifest()
		{
			DownloadItem item = null;
			// Holds hash codes of entry names already read, so a repeated entry element is
			// skipped.
			Hashtable hashtable = new Hashtable();
			// Holds segment texts already read across the whole manifest, not per entry, so one
			// text is accepted only once in the file.
			Hashtable hashtable2 = new Hashtable();
			// True while the current entry's file exists on disk and is marked finished; reset at
			// each entry element and read when its segments are added.
			bool flag = false;
			XmlTextReader xmlTextReader = new XmlTextReader(FilePath);
			try
			{
				// With no resolver the reader fetches no external DTDs or entities while parsing.
				xmlTextReader.XmlResolver = null;
				while (xmlTextReader.Read())
				{
					if (xmlTextReader.NodeType == XmlNodeType.Element)
					{
						// The header element supplies Title and BOIlyaUsmh; empty attributes leave
						// the current values untouched.
						if (xmlTextReader.IsStartElement() && xmlTextReader.Name == Resources2.ResourceStrings.GetString2(49026) && xmlTextReader.HasAttributes)
						{
							string attribute = XmlAttributes.GetString(xmlTextReader, Resources2.ResourceStrings.GetString2(45002), string.Empty);
							if (!string.IsNullOrEmpty(attribute))
							{
								Title = attribute;
							}
							string attribute2 = XmlAttributes.GetString(xmlTextReader, Resources2.ResourceStrings.GetString2(53210), string.Empty);
							if (!string.IsNullOrEmpty(attribute2))
							{
								BOIlyaUsmh = attribute2;
								UpdateInfo(BOIlyaUsmh);
							}
						}
						if (xmlTextReader.IsStartElement() && xmlTextReader.Name == Resources2.ResourceStrings.GetString2(53222) && xmlTextReader.HasAttributes)
						{
							flag = false;
							string attribute3 = XmlAttributes.GetString(xmlTextReader, Resources2.ResourceStrings.GetString2(53234), string.Empty);
							int hashCode = attribute3.GetHashCode();
							// A repeated name sets item to null, so the child branches below,
							// which all require item, ignore that entry's children.
							if (!hashtable.Contains(hashCode))
							{
								hashtable.Add(hashCode, null);
								item = new DownloadItem(this, attribute3);
								Entries.Add(item);
							}
							else
							{
								item = null;
								continue;
							}
							if (item != null)
							{
								string attribute4 = XmlAttributes.GetString(xmlTextReader, Resources2.ResourceStrings.GetString2(53252), Resources2.ResourceStrings.GetString2(50082));
								long length = 0L;
								// A missing or unparsable value leaves length at 0, and only a
								// positive length sets the segment span.
								long.TryParse(attribute4, out length);
								if (length > 0L)
								{
									item.SetSegmentSpan(length);
								}
								string attribute5 = XmlAttributes.GetString(xmlTextReader, Resources2.ResourceStrings.GetString2(45002), string.Empty);
								if (!string.IsNullOrEmpty(attribute5))
								{
									try
									{
										// The finished flag is read only when the file named by
										// the attribute exists; any exception during these checks
										// is swallowed with flag left as it stood.
										if (File.Exists(attribute5))
										{
											flag = ReadBooleanAttribute(xmlTextReader, Resources2.ResourceStrings.GetString2(53280), false);
										}
										else
										{
											flag = false;
										}
										if (flag)
										{
											item.SetTargetPath(attribute5);
											item.isFinished = true;
										}
									}
									catch
									{
									}
								}
							}
						}
						else if (item != null && xmlTextReader.IsStartElement() && xmlTextReader.Name == Resources2.ResourceStrings.GetString2(45030))
						{
							// Passing a null array to TrimEnd trims trailing white space.
							string text = xmlTextReader.ReadString().TrimEnd(default(char[]));
							if (text != null && text.Length > 0)
							{
								item.parts.Add(new BranchGuards(item, text));
							}
						}
						else if (item != null && xmlTextReader.IsStartElement() && string.Equals(xmlTextReader.Name, Resources2.ResourceStrings.GetString2(53300)) && xmlTextReader.HasAttributes)
						{
							long attribute6 = XmlAttributes.GetInt64(xmlTextReader, Resources2.ResourceStrings.GetString2(49988), 0);
							long attribute7 = XmlAttributes.GetInt64(xmlTextReader, Resources2.ResourceStrings.GetString2(53318), 0);
							string text2 = xmlTextReader.ReadString().TrimEnd(default(char[]));
							// A segment is kept only when its text is non-empty, its first numeric
							// attribute is positive and its text is new to this file.
							if (text2 != null && text2.Length > 0 && attribute6 > 0 && !hashtable2.Contains(text2))
							{
								hashtable2.Add(text2, null);
								Spans.Dependency dependency = new Spans.Dependency(item, text2, attribute6, attribute7);
								// For a finished entry each segment is recorded as done at once:
								// its size is added to the dispatcher totals and the entry's
								// counters rise by one.
								if (flag)
								{
									Interlocked.Add(ref item.dispatcher.TotalBytes, attribute6);
									Interlocked.Increment(ref item.dispatcher.ItemCount);
									Interlocked.Increment(ref item.bytesDownloaded);
									Interlocked.Increment(ref item.completedSegmentCount);
									dependency.State = EntryState.Completed;
								}
								item.AddSegment(dependency);
							}
						}
					}
				}
				xmlTextReader.Close();
			}
			finally
			{
				if (xmlTextReader != null)
				{
					xmlTextReader.Close();
				}
			}
			if (item != null && !hashtable.Contains(item.Name.GetHashCode()))
			{
				hashtable.Add(item.Name.GetHashCode(), null);
				Entries.Add(item);
			}
			long num = 0L;
			long num2 = 0L;
			int num3 = 0;
			long num4 = 0L;
			long num5 = 0L;
			// Archive entries feed num2 and num5, every other entry feeds num and num4.
			foreach (DownloadItem entry in Entries)
			{
				if (entry.IsArchiveFile())
				{
					num3 += entry.ParseResumeCount();
					num2++;
					num5 += entry.Size;
				}
				else
				{
					num++;
					num4 += entry.Size;
				}
			}
			TotalSize = num5;
			if (num4 > 0L)
			{
				// Archive size as a percentage of non-archive size, e.g. 50 and 200 give 25; with
				// no non-archive size but some archive size it is 100, and with both zero it keeps
				// its value.
				GCfliDO0U3 = (int)(num5 * 100L / num4);
			}
			else if (num5 > 0L)
			{
				GCfliDO0U3 = 100;
			}
			// With no non-archive entries the load throws when there were no entries at all, and
			// otherwise marks the dispatcher disposed and shows a warning.
			if (num == 0L)
			{
				if (num2 == 0L)
				{
					throw new Exception((string)FormatText((string)GetEmptyManifestText(), FilePath));
				}
				disposed = true;
				ShowNotice(string.Format((string)GetArchiveOnlyText(), FilePath), BalloonIcon.IconKind.Warning);
			}
			// Any archive entry allows an empty state and sets FileCount to the archive count.
			if (num2 > 0L)
			{
				AllowEmpty = true;
				FileCount = num2;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BuildWordIndex()
		{
			PropertyComparers.PropertyComparer<DownloadItem> comparer = new PropertyComparers.PropertyComparer<DownloadItem>(Resources2.ResourceStrings.GetString2(53334));
			// Every separator starts at 1 before names are scanned.
			WordCounts.Clear();
			string[] separators = Separators;
			for (int index = 0; index < separators.Length; index++)
			{
				WordCounts.Add(separators[index], 1);
			}
			foreach (DownloadItem item in Entries)
			{
				foreach (string text3 in Separators)
				{
					// The first match only sets the start; each later match adds one, e.g. "a_b_c"
					// with "_" adds 1.
					int position = item.Name.IndexOf(text3, 0, StringComparison.InvariantCultureIgnoreCase);
					if (position < 0)
					{
						continue;
					}
					position += text3.Length;
					while (position > 0 && position < item.Name.Length)
					{
						position = item.Name.IndexOf(text3, position, StringComparison.InvariantCultureIgnoreCase);
						// IndexOf returns -1 when no further match exists, which ends the scan for
						// this separator.
						if (position <= 0)
						{
							break;
						}
						WordCounts[text3] = WordCounts[text3] + 1;
						position += text3.Length;
					}
				}
			}
			// Entries are sorted by the property named for the comparer, then each entry sorts its
			// own segments with a second property comparer.
			Entries.Sort(comparer.Compare);
			PropertyComparers.PropertyComparer<Spans.Dependency> segmentComparer = new PropertyComparers.PropertyComparer<Spans.Dependency>(Resources2.ResourceStrings.GetString2(53388));
			foreach (DownloadItem item2 in Entries)
			{
				item2.SortSegments(segmentComparer);
			}
		}
	}
}
