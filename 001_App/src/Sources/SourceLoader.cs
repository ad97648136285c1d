/*
 * Turns a loaded sequence of items into readable source entries. ProcessItems loads and stores the
 * items in memory and records the first ArchiveSource among them. GetEntries then walks that list
 * in order and pairs each location not flagged as ignored with the most recent ReadableBlock
 * before it. It asks the subclass to build an entry for each such pair. The file-based loader
 * reads its items from one file, and each file entry reopens that file and seeks to a position
 * taken from its location when a stream is requested.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Locations;
using Iteration;
using icb4styp3ALNPdILFfi;
using Parsing;
using Items2;
using Kinds;
using Handles4;
using Comparison;

namespace Sources {
    internal abstract class SourceEntry {
        private ReadableBlock options;
        private Location2 location;

        internal abstract Stream OpenStream();

        internal ReadableBlock Options() { return options; }
        private void SetOptions(ReadableBlock a) { options = a; }
        internal Location2 Location() { return location; }
        private void SetLocation(Location2 a) { location = a; }
    }
}

namespace FileSources {
    using Sources;

    internal class FileSourceEntry : SourceEntry {
        private FileInfo file;

        internal FileInfo File() { return file; }
        private void SetFile(FileInfo a) { file = a; }

        internal override Stream OpenStream() {
            // ReadWrite sharing allows the open even if other handles are writing to the file; the
            // returned stream is not disposed here, so the caller must dispose it.
            Stream a = File().Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            a.Position = Location().vBWbY4aiNL();
            return a;
        }
    }
}

namespace Loaders {
    using Sources;

    internal abstract class SourceLoader {
        private List<Item> items;
        private ArchiveSource currentItem;

        protected abstract IEnumerable<Item> LoadItems();

        internal abstract SourceEntry CreateEntry(Location2 p0, ReadableBlock p1);

        internal ArchiveSource CurrentItem() { return currentItem; }
        private void SetCurrentItem(ArchiveSource a) { currentItem = a; }

        /// <summary>
        /// ProcessItems must run first, or items is still null when enumeration begins. Locations
        /// that come before any ReadableBlock get null options.
        /// </summary>
        internal IEnumerable<SourceEntry> GetEntries() {
            ReadableBlock options = null;

            foreach (var item in items) {
                Location2 location;

                switch (item.Lt1VDYdCO9()) {
                case ItemKind.ReadableBlock: options = item as ReadableBlock; break;
                case ItemKind.Location:
                    location = item as Location2;

                    if (BitFlagUtil.HasFlag(location.opDbz0WOvq(), CandidateKind.Ignored)) {
                        continue;
                    }

                    yield return CreateEntry(location, options);
                    break;
                }
            }
        }

        internal void ProcessItems() {
            items = LoadItems().ToList();

            foreach (var item in items) {
                // The loop stops at the first ArchiveSource. If there is none, the last failed
                // cast leaves CurrentItem null, and an empty list leaves it unchanged.
                SetCurrentItem(item as ArchiveSource);

                if (CurrentItem() != null)
                    break;
            }
        }
    }
}

namespace FileLoaders {
    using Parsing;
    using Loaders;
    using Sources;
    using FileSources;

    internal class FileLoader : SourceLoader {
        private FileInfo file;

        internal FileInfo File() { return file; }
        private void SetFile(FileInfo a) { file = a; }

        internal override SourceEntry CreateEntry(Location2 a, ReadableBlock b) {
            return new FileSourceEntry(b, a, File());
        }

        protected override IEnumerable<Item> LoadItems() {
            using (var a = File().Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
                // ToList reads every record before the using block disposes the stream; returning
                // the lazy sequence would defer reading until after the stream is closed.
                return RecordReader.EnumerateRecords(a).ToList();
            }
        }
    }
}
