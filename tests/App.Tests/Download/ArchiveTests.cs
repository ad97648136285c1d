using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace App.Tests.Download
{
    public class ArchiveTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "dl-archive-" + Guid.NewGuid().ToString("N"));

        public ArchiveTests() { Directory.CreateDirectory(folder); }

        public void Dispose() { try { Directory.Delete(folder, true); } catch { } }

        private static uint Crc(byte[] data, int offset, int count) => Checksum.Crc32.UpdateCrc(0xFFFFFFFF, data, offset, count) ^ 0xFFFFFFFF;

        // A RAR 4 block: CRC16 (low half of the CRC32 of the rest), type, flags, size, body.
        private static void Block(Stream output, byte type, ushort flags, byte[] body)
        {
            var rest = new MemoryStream();
            rest.WriteByte(type);
            rest.Write(BitConverter.GetBytes(flags), 0, 2);
            rest.Write(BitConverter.GetBytes((ushort)(body.Length + 7)), 0, 2);
            rest.Write(body, 0, body.Length);
            byte[] r = rest.ToArray();
            output.Write(BitConverter.GetBytes((ushort)(Crc(r, 0, r.Length) & 0xFFFF)), 0, 2);
            output.Write(r, 0, r.Length);
        }

        // A RAR 4 archive holding each entry stored (method '0'), as "rar a -m0" writes it.
        internal static byte[] StoredRar(ushort mainFlags, params (string name, byte[] data, ushort fileFlags)[] entries)
        {
            var output = new MemoryStream();
            output.Write(new byte[] { 0x52, 0x61, 0x72, 0x21, 0x1A, 0x07, 0x00 }, 0, 7);
            Block(output, 0x73, mainFlags, new byte[6]);
            foreach (var (name, data, fileFlags) in entries)
                Entry(output, name, data, data, fileFlags, new byte[0]);
            Block(output, 0x7B, 0x4000, new byte[0]);
            return output.ToArray();
        }

        // A stored file block: its header (the salt after the name) and its packed data.
        private static void Entry(Stream output, string name, byte[] data, byte[] packed, ushort fileFlags, byte[] salt)
        {
            var body = new MemoryStream();
            var w = new BinaryWriter(body);
            byte[] nameBytes = Encoding.ASCII.GetBytes(name);
            w.Write((uint)packed.Length); w.Write((uint)data.Length); w.Write((byte)2);
            w.Write(Crc(data, 0, data.Length)); w.Write((uint)0x5A210000); w.Write((byte)29); w.Write((byte)0x30);
            w.Write((ushort)nameBytes.Length); w.Write((uint)0x20); w.Write(nameBytes); w.Write(salt);
            Block(output, 0x74, (ushort)(0x8000 | fileFlags), body.ToArray());
            output.Write(packed, 0, packed.Length);
        }

        // A RAR 3 archive holding one entry stored and encrypted (flags password 0x04, salt 0x400), as "rar a -m0 -p"
        // writes it: AES-128 in CBC over the data padded to 16 bytes, with the key and IV of 0x40000 SHA-1 rounds over
        // the password (UTF-16LE), the salt and the round number.
        internal static byte[] EncryptedRar(string name, byte[] data, string password)
        {
            byte[] salt = { 1, 2, 3, 4, 5, 6, 7, 8 };
            byte[] seed = Encoding.Unicode.GetBytes(password).Concat(salt).ToArray();
            var rounds = new MemoryStream();
            byte[] iv = new byte[16], key = new byte[16];
            using (var sha = SHA1.Create())
            {
                for (int i = 0; i < 0x40000; i++)
                {
                    rounds.Write(seed, 0, seed.Length);
                    rounds.Write(new[] { (byte)i, (byte)(i >> 8), (byte)(i >> 16) }, 0, 3);
                    if (i % 0x4000 == 0) iv[i / 0x4000] = sha.ComputeHash(rounds.GetBuffer(), 0, (int)rounds.Length)[19];
                }
                byte[] digest = sha.ComputeHash(rounds.GetBuffer(), 0, (int)rounds.Length);
                for (int i = 0; i < 16; i++) key[i] = digest[i / 4 * 4 + 3 - i % 4];
            }
            byte[] packed = new byte[(data.Length + 15) / 16 * 16];
            Array.Copy(data, packed, data.Length);
            using (var aes = Aes.Create())
            {
                aes.Mode = CipherMode.CBC; aes.Padding = PaddingMode.None;
                packed = aes.CreateEncryptor(key, iv).TransformFinalBlock(packed, 0, packed.Length);
            }
            var output = new MemoryStream();
            output.Write(new byte[] { 0x52, 0x61, 0x72, 0x21, 0x1A, 0x07, 0x00 }, 0, 7);
            Block(output, 0x73, 0, new byte[6]);
            Entry(output, name, data, packed, 0x0004 | 0x0400, salt);
            Block(output, 0x7B, 0x4000, new byte[0]);
            return output.ToArray();
        }

        [Fact]
        public void StoredRarHeadersGiveEntryDataOffsetsAndUnpack()
        {
            var first = new byte[300000]; new Random(1).NextBytes(first);
            var second = new byte[5000]; new Random(2).NextBytes(second);
            byte[] rar = StoredRar(0, ("movie.bin", first, 0), ("sub/notes.txt", second, 0));
            string path = Path.Combine(folder, "set.rar");
            File.WriteAllBytes(path, rar);

            var headers = UnrarWrapper.RarArchive.ReadFileHeaders(path, out var flags, true);
            Assert.Equal(2, headers.Count);
            Assert.Equal("movie.bin", headers[0].FileName);
            Assert.Equal(48u, headers[0].Method);
            long offset = UnrarWrapper.RarArchive.MakeLong(headers[1].DataOffsetLow, headers[1].DataOffsetHigh);
            Assert.Equal(second, new ArraySegment<byte>(rar, (int)offset, second.Length));
            Assert.Equal(second.Length, UnrarWrapper.RarArchive.MakeLong(headers[1].PackSizeLow, headers[1].PackSizeHigh));

            Assert.True(UnrarWrapper.RarArchive.TryInspect(path, out bool multi, out bool encrypted));
            Assert.False(multi);
            Assert.False(encrypted);
            string into = Path.Combine(folder, "out");
            UnrarWrapper.RarArchive.ExtractAll(path, into, null);
            Assert.Equal(first, File.ReadAllBytes(Path.Combine(into, "movie.bin")));
            Assert.Equal(second, File.ReadAllBytes(Path.Combine(into, "sub", "notes.txt")));
        }

        [Fact]
        public void RarWithEncryptedHeadersOrLaterVolumeYieldsNoHeaders()
        {
            string path = Path.Combine(folder, "enc.rar");
            File.WriteAllBytes(path, StoredRar(0x0080, ("a.bin", new byte[10], 0)));
            Assert.Null(UnrarWrapper.RarArchive.ReadFileHeaders(path, out var flags, true));
            Assert.Equal(UnrarWrapper.RarArchive.RarArchiveFlags.Encrypted, flags & UnrarWrapper.RarArchive.RarArchiveFlags.Encrypted);

            // second volume of a set (volume flag without first-volume flag)
            File.WriteAllBytes(path, StoredRar(0x0001 | 0x0010, ("a.bin", new byte[10], 0)));
            Assert.Null(UnrarWrapper.RarArchive.ReadFileHeaders(path, out flags, true));
            Assert.NotNull(UnrarWrapper.RarArchive.ReadFileHeaders(path, out flags, false));
            // a file that is no archive at all
            File.WriteAllBytes(path, new byte[100]);
            Assert.Null(UnrarWrapper.RarArchive.ReadFileHeaders(path, out flags, true));
        }

        private static void Par2(string arguments, string workingDirectory)
        {
            var start = new ProcessStartInfo("par2", arguments) { WorkingDirectory = workingDirectory, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var process = Process.Start(start))
            {
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
        }

        [Fact]
        public void Par2SetRepairsDamagedFileAndMapsItsHeadHashToItsName()
        {
            var data = new byte[200000]; new Random(5).NextBytes(data);
            string file = Path.Combine(folder, "video.bin");
            File.WriteAllBytes(file, data);
            Par2("create -q -s4096 -r10 -n1 set.par2 video.bin", folder);

            var records = Par2PacketReading.ExportReader.NNnKCchdfA(Path.Combine(folder, "set.par2"));
            var head = new byte[16384]; Array.Copy(data, head, head.Length);
            string key = Crypto.Hasher.ComputeHash(head);
            Assert.Equal("video.bin", records[key].FileName);
            Assert.Equal(Crypto.Hasher.ComputeHash(data), records[key].GetHash());

            byte[] damaged = (byte[])data.Clone();
            for (int i = 0; i < 16; i++) damaged[100000 + i] ^= 0xFF;
            File.WriteAllBytes(file, damaged);
            Par2("repair -q set.par2", folder);
            Assert.Equal(data, File.ReadAllBytes(file));
        }

        // A repair whose par2 tool is not there fails at once and gives its slots back, so the
        // next repair fails the same way instead of waiting forever.
        [Fact]
        public void Par2RepairWithoutTheToolFailsAndLeavesTheNextRepairFree()
        {
            for (int i = 0; i < 2; i++)
            {
                var worker = new Par2Runner.Par2Worker(folder);
                Assert.Throws<AggregateException>(() => Task.Run(() => worker.Repair(Path.Combine(folder, "set.par2"))).Wait(5000));
            }
        }
    }
}
