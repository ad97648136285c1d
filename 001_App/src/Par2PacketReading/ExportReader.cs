using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Crypto;
using Par2FileRecords;

namespace Par2PacketReading
{
    /// <summary>
    /// Reads the file-description packets of a PAR2 file (the public PAR 2.0 packet format):
    /// each maps the MD5 of a file's first 16 KiB to its real name, so a file posted under
    /// another name can be recognised and renamed.
    /// </summary>
    public static class ExportReader
    {
        private static readonly byte[] Magic = { (byte)'P', (byte)'A', (byte)'R', (byte)'2', 0, (byte)'P', (byte)'K', (byte)'T' };
        private static readonly byte[] FileDescType = Encoding.ASCII.GetBytes("PAR 2.0\0FileDesc");

        public static Dictionary<string, DownloadRecord> NNnKCchdfA(string path)
        {
            Dictionary<string, DownloadRecord> records = new Dictionary<string, DownloadRecord>();
            using (BinaryReader reader = new BinaryReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                long fileLength = reader.BaseStream.Length;
                // packet header: magic 8, length 8, packet MD5 16, set id 16, type 16 (64 bytes)
                while (reader.BaseStream.Position + 64 <= fileLength)
                {
                    long start = reader.BaseStream.Position;
                    if (!Same(reader.ReadBytes(8), Magic))
                    {
                        break;
                    }
                    long length = reader.ReadInt64();
                    if (length < 64 || start + length > fileLength)
                    {
                        break;
                    }
                    reader.ReadBytes(32);
                    byte[] type = reader.ReadBytes(16);
                    if (Same(type, FileDescType) && length >= 64 + 56)
                    {
                        reader.ReadBytes(16);
                        string fullHash = Hasher.ToHex(reader.ReadBytes(16));
                        string headHash = Hasher.ToHex(reader.ReadBytes(16));
                        long fileSize = reader.ReadInt64();
                        string name = Encoding.UTF8.GetString(reader.ReadBytes((int)(length - 64 - 56))).TrimEnd('\0');
                        if (!records.ContainsKey(headHash))
                        {
                            records.Add(headHash, new DownloadRecord(name, headHash, fullHash, fileSize));
                        }
                    }
                    reader.BaseStream.Position = start + length;
                }
            }
            return records;
        }

        private static bool Same(byte[] a, byte[] b)
        {
            if (a.Length != b.Length) return false;
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i]) return false;
            }
            return true;
        }
    }
}
