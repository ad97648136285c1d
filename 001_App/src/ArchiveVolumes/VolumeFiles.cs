/*
 * Turns archive input into a lazy sequence of loaders, one per volume. Streams are wrapped as
 * given. A file is opened, and the next volume's path is then derived from a next-volume entry and
 * the archive's numbering flag, repeating until no such entry is found. Paths are derived either
 * by bumping a two-digit number in the extension or a zero-padded number in the name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ArchiveVolumes {
	internal static class VolumeFiles {
		/// <summary>
		/// This is lazy: a stream that is not both readable and seekable throws only when
		/// enumeration reaches it, after the earlier loaders were already yielded.
		/// </summary>
		internal static IEnumerable<Loaders.SourceLoader> EnumerateStreams(IEnumerable<Stream> streams)
		{
			foreach(var chain in streams)
				if(!chain.CanRead
				||	!chain.CanSeek)
					throw new ArgumentException(Resources2.ResourceStrings.GetString2(228070));
				else
				{
					var extractor=new Records.RecordSource(chain);
					extractor.ProcessItems();

					yield return extractor;
				}
		}

		internal static IEnumerable<Loaders.SourceLoader> EnumerateFile(FileInfo fileInfo)
		{
			var extractor=new FileLoaders.FileLoader(fileInfo);
			extractor.ProcessItems();

			yield return extractor;

			// The flags of the first volume's archive source decide the naming scheme for every
			// later volume.
			var archiveSource=extractor.CurrentItem();
			var nextEntry=FindNextVolumeEntry(extractor);

			while(nextEntry!=null)
			{
				// Tests the current file's extension, so a match ends the chain before any further
				// volume is opened.
				if(fileInfo.Extension.Equals(Resources2.ResourceStrings.GetString2(46494), StringComparison.InvariantCultureIgnoreCase))
					yield break;

				fileInfo=ResolveEntryPath(archiveSource, nextEntry);

				extractor=new FileLoaders.FileLoader(fileInfo);
				extractor.ProcessItems();
				nextEntry=FindNextVolumeEntry(extractor);

				yield return extractor;
			}
		}

		static FileSources.FileSourceEntry FindNextVolumeEntry(FileLoaders.FileLoader extractor)
		{
			// Gives null when no entry qualifies or the match is not a file entry; more than one
			// match throws.
			return extractor.GetEntries().Where(IsNextVolumeEntry).SingleOrDefault() as FileSources.FileSourceEntry;
		}

		static FileInfo ResolveEntryPath(Handles4.ArchiveSource metadata, FileSources.FileSourceEntry nextEntry)
		{
			// Extension numbering applies unless the new-numbering flag is set and the entry is
			// not loaded.
			if(!Comparison.BitFlagUtil.HasFlag(metadata.GetFlags(), ArchiveFlags.NewNumbering)
			||	nextEntry.Options().GetIsLoaded())
				return NextVolumeName(nextEntry.File());

			return IncrementPartName(nextEntry.File());
		}

		internal static FileInfo ResolveVolumePath(Handles4.ArchiveSource metadata, FileInfo fileInfo, VolumeHeader chainGroup)
		{
			if(!Comparison.BitFlagUtil.HasFlag(metadata.GetFlags(), ArchiveFlags.NewNumbering)
			||	((IEnumerable<Sources.SourceEntry>)chainGroup.Entries).First().Options().GetIsLoaded())
				return NextVolumeName(fileInfo);

			return IncrementPartName(fileInfo);
		}

		static FileInfo NextVolumeName(FileInfo fileInfo)
		{
			var extension=fileInfo.Extension.Substring(1);

			var name=new StringBuilder(fileInfo.FullName.Length);
			name.Append(fileInfo.FullName.Substring(0, fileInfo.FullName.Length-extension.Length));

			if(string.Compare(extension, Resources2.ResourceStrings.GetString2(52290), true)==0)
			{
				name.Append(Resources2.ResourceStrings.GetString2(52300));

				return new FileInfo(name.ToString());
			}

			var partNumber=0;

			// Reads the two characters after the first, so extension "x05" gives 5, which becomes
			// 6 and "r06". If they do not parse, the name ends at the dot with no extension.
			if(!int.TryParse(extension.Substring(1, 2), out partNumber))
				return new FileInfo(name.ToString());

			partNumber++;

			name.Append('r');

			if(partNumber<10)
				name.Append('0');

			name.Append(partNumber);

			return new FileInfo(name.ToString());
		}

		static FileInfo IncrementPartName(FileInfo fileInfo)
		{
			var extension=fileInfo.Extension;

			if(string.Compare(extension, Resources2.ResourceStrings.GetString2(46586), true)!=0)
				throw new ArgumentException(Resources2.ResourceStrings.GetString2(52310)+fileInfo.FullName);

			var firstPartIndex=fileInfo.FullName.LastIndexOf(Resources2.ResourceStrings.GetString2(52384));

			var fileName=new StringBuilder(fileInfo.FullName.Length);
			fileName.Append(fileInfo.FullName, 0, firstPartIndex);

			var partNumber=0;
			// Digits start five characters past the marker and run to the next dot, so "009"
			// becomes "010". The width grows only on overflow, as 999 to 1000. If the digits do
			// not parse, the marker is followed directly by the extension.
			var partText=fileInfo.FullName.Substring(firstPartIndex+5, fileInfo.FullName.IndexOf('.', firstPartIndex+5)-firstPartIndex-5);

			fileName.Append(Resources2.ResourceStrings.GetString2(52384));

			if(int.TryParse(partText, out partNumber))
			{
				partNumber++;

				fileName.Append(partNumber.ToString().PadLeft(partText.Length, '0'));
			}

			fileName.Append(Resources2.ResourceStrings.GetString2(46586));

			return new FileInfo(fileName.ToString());
		}

		static bool IsNextVolumeEntry(Sources.SourceEntry a)
		{
			// The cast throws if the location is not a Location2.
			return Comparison.BitFlagUtil.HasFlag(((Locations.Location2)a.Location()).GetKind(), Kinds.CandidateKind.NextVolume);
		}
	}
}
