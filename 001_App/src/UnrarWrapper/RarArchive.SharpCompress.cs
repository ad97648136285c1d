using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SharpCompress.Archives;

namespace UnrarWrapper
{
    // The pieces of RarArchive the first commit lacks. The native unrar library the class was
    // written against is not available, so the checks and the unpacking run on the managed
    // SharpCompress library, and the stored-entry offsets that FileExtractor copies from while
    // an archive is still downloading come from a small reader of RAR 4 block headers.
    public partial class RarArchive
    {
        /// <summary>Archive flags as the unrar library reports them (RAROpenArchiveDataEx.Flags).</summary>
        [Flags]
        public enum RarArchiveFlags : uint
        {
            ROADF_VOLUME = 0x0001,
            ROADF_COMMENT = 0x0002,
            ROADF_LOCK = 0x0004,
            ROADF_SOLID = 0x0008,
            ROADF_NEWNUMBERING = 0x0010,
            ROADF_SIGNED = 0x0020,
            ROADF_RECOVERY = 0x0040,
            ROADF_ENCHEADERS = 0x0080,
            ROADF_FIRSTVOLUME = 0x0100,
            Encrypted = ROADF_ENCHEADERS
        }

        public enum RarOperation
        {
            RAR_OM_LIST = 0,
            RAR_OM_EXTRACT = 1,
            RAR_OM_LIST_INCSPLIT = 2
        }

        public enum RarErrorCode
        {
            ERAR_END_ARCHIVE = 10,
            ERAR_NO_MEMORY = 11,
            ERAR_BAD_DATA = 12,
            ERAR_BAD_ARCHIVE = 13,
            ERAR_UNKNOWN_FORMAT = 14,
            ERAR_EOPEN = 15,
            ERAR_ECREATE = 16,
            ERAR_ECLOSE = 17,
            ERAR_EREAD = 18,
            ERAR_EWRITE = 19,
            ERAR_SMALL_BUF = 20,
            ERAR_UNKNOWN = 21,
            ERAR_MISSING_PASSWORD = 22
        }

        /// <summary>One file header of a RAR 4 archive and where its packed data lies.</summary>
        public struct RarBlockHeader
        {
            public string FileName;
            public uint Flags;
            public uint Method;
            public uint DataOffsetLow;
            public uint DataOffsetHigh;
            public uint PackSizeLow;
            public uint PackSizeHigh;
            public uint UnpSizeLow;
            public uint UnpSizeHigh;
        }

        public static long MakeLong(uint low, uint high)
        {
            return CombineSize(low, high);
        }

        public string FileName
        {
            get { return GetArchiveName(); }
        }

        private static readonly byte[] Rar4Marker = { 0x52, 0x61, 0x72, 0x21, 0x1A, 0x07, 0x00 };

        /// <summary>
        /// Reads the file headers of a RAR 4 archive, as far as the file holds them yet (it may
        /// still be downloading). Null when the file is no RAR 4 archive, when its headers are
        /// encrypted (flags then carry Encrypted), or, with firstVolumeOnly, when it is a later
        /// volume of a set.
        /// </summary>
        public static List<RarBlockHeader> ReadFileHeaders(string path, out RarArchiveFlags flags, bool firstVolumeOnly)
        {
            flags = 0;
            List<RarBlockHeader> headers = new List<RarBlockHeader>();
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            using (BinaryReader reader = new BinaryReader(stream))
            {
                long length = stream.Length;
                byte[] marker = reader.ReadBytes(7);
                if (marker.Length < 7)
                {
                    return null;
                }
                for (int i = 0; i < 7; i++)
                {
                    if (marker[i] != Rar4Marker[i])
                    {
                        return null;
                    }
                }
                long position = 7L;
                while (position + 7 <= length)
                {
                    stream.Position = position;
                    reader.ReadUInt16();
                    byte type = reader.ReadByte();
                    ushort blockFlags = reader.ReadUInt16();
                    ushort headSize = reader.ReadUInt16();
                    if (headSize < 7 || position + headSize > length)
                    {
                        break;
                    }
                    long addSize = 0L;
                    if ((blockFlags & 0x8000) != 0 && type != 0x74)
                    {
                        addSize = reader.ReadUInt32();
                    }
                    if (type == 0x73)
                    {
                        if ((blockFlags & 0x0001) != 0) flags |= RarArchiveFlags.ROADF_VOLUME;
                        if ((blockFlags & 0x0008) != 0) flags |= RarArchiveFlags.ROADF_SOLID;
                        if ((blockFlags & 0x0080) != 0) flags |= RarArchiveFlags.ROADF_ENCHEADERS;
                        if ((blockFlags & 0x0100) != 0 || (blockFlags & 0x0001) == 0) flags |= RarArchiveFlags.ROADF_FIRSTVOLUME;
                        if ((flags & RarArchiveFlags.ROADF_ENCHEADERS) != 0)
                        {
                            return null;
                        }
                        if (firstVolumeOnly && (flags & RarArchiveFlags.ROADF_FIRSTVOLUME) == 0)
                        {
                            return null;
                        }
                    }
                    else if (type == 0x74)
                    {
                        RarBlockHeader header = new RarBlockHeader();
                        header.PackSizeLow = reader.ReadUInt32();
                        header.UnpSizeLow = reader.ReadUInt32();
                        reader.ReadByte();
                        reader.ReadUInt32();
                        reader.ReadUInt32();
                        reader.ReadByte();
                        header.Method = reader.ReadByte();
                        ushort nameSize = reader.ReadUInt16();
                        reader.ReadUInt32();
                        if ((blockFlags & 0x0100) != 0)
                        {
                            header.PackSizeHigh = reader.ReadUInt32();
                            header.UnpSizeHigh = reader.ReadUInt32();
                        }
                        byte[] name = reader.ReadBytes(nameSize);
                        int end = Array.IndexOf(name, (byte)0);
                        header.FileName = Encoding.UTF8.GetString(name, 0, end < 0 ? name.Length : end).Replace('\\', Path.DirectorySeparatorChar);
                        header.Flags = blockFlags;
                        long dataOffset = position + headSize;
                        header.DataOffsetLow = (uint)(dataOffset & 0xFFFFFFFF);
                        header.DataOffsetHigh = (uint)(dataOffset >> 32);
                        headers.Add(header);
                        addSize = CombineSize(header.PackSizeLow, header.PackSizeHigh);
                    }
                    else if (type == 0x7B)
                    {
                        break;
                    }
                    position += headSize + addSize;
                }
            }
            return headers;
        }

        /// <summary>
        /// Whether path is a RAR archive SharpCompress can read; isMultiVolume tells whether it
        /// is one volume of a set, isEncrypted whether its entries need a password.
        /// </summary>
        public static bool TryInspect(string path, out bool isMultiVolume, out bool isEncrypted)
        {
            isMultiVolume = false;
            isEncrypted = false;
            try
            {
                using (SharpCompress.Archives.Rar.RarArchive archive = SharpCompress.Archives.Rar.RarArchive.Open(path))
                {
                    RarArchiveFlags flags;
                    ReadFileHeaders(path, out flags, false);
                    isMultiVolume = (flags & RarArchiveFlags.ROADF_VOLUME) != 0;
                    foreach (SharpCompress.Archives.Rar.RarArchiveEntry entry in archive.Entries)
                    {
                        isEncrypted |= entry.IsEncrypted;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Unpacks every entry of the archive (its first volume; the others are found beside it)
        /// into folder, keeping each entry inside folder. Returns the paths written.
        /// </summary>
        public static List<string> ExtractAll(string path, string folder, string password)
        {
            List<string> written = new List<string>();
            SharpCompress.Readers.ReaderOptions options = new SharpCompress.Readers.ReaderOptions { Password = password };
            string root = Path.GetFullPath(folder + Path.DirectorySeparatorChar);
            using (SharpCompress.Archives.Rar.RarArchive archive = SharpCompress.Archives.Rar.RarArchive.Open(new FileInfo(path), options))
            {
                foreach (SharpCompress.Archives.Rar.RarArchiveEntry entry in archive.Entries)
                {
                    if (entry.IsDirectory)
                    {
                        continue;
                    }
                    string target = Path.GetFullPath(Path.Combine(folder, entry.Key.Replace('\\', Path.DirectorySeparatorChar)));
                    if (!target.StartsWith(root, StringComparison.Ordinal))
                    {
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    using (Stream input = entry.OpenEntryStream())
                    using (FileStream output = new FileStream(target, FileMode.Create, FileAccess.Write))
                    {
                        input.CopyTo(output);
                    }
                    written.Add(target);
                }
            }
            return written;
        }
    }
}
