using System;
using System.Globalization;
using System.IO;
using Checksum;

namespace Base64Codec
{
    /// <summary>
    /// Reads one yEnc-encoded article body: the =ybegin line (part, line, size, name), the
    /// =ypart line (begin, end) of a multi-part post, the data lines, which Base64Decoder turns
    /// back into bytes, and the =yend line (size, part, pcrc32 / crc32) the result is checked
    /// against.
    /// </summary>
    public class YencPartReader
    {
        public string Name;
        public long Size;
        public int Part;
        public int LineLength;
        public long Begin = 1L;
        public long End;
        public long EndSize = -1L;
        public uint? ExpectedCrc;
        public long Written;
        public uint Crc;

        /// <summary>True when the trailer's size and CRC (if given) agree with the data.</summary>
        public bool IsValid
        {
            get
            {
                if (EndSize >= 0L && EndSize != Written)
                {
                    return false;
                }
                return !ExpectedCrc.HasValue || ExpectedCrc.Value == Crc;
            }
        }

        /// <summary>
        /// Decodes the body into output. Throws InvalidDataException when the body holds no
        /// =ybegin line or ends without =yend.
        /// </summary>
        public void Decode(Stream body, Stream output)
        {
            Base64Decoder decoder = new Base64Decoder();
            uint crc = 0xFFFFFFFFu;
            bool inData = false;
            bool ended = false;
            byte[] decoded = new byte[8192];
            byte[] line;
            while ((line = ReadLine(body)) != null)
            {
                if (!inData)
                {
                    if (StartsWith(line, "=ybegin "))
                    {
                        string text = Text(line);
                        Part = (int)Number(text, "part", 0L);
                        LineLength = (int)Number(text, "line", 0L);
                        Size = Number(text, "size", 0L);
                        int name = text.IndexOf(" name=", StringComparison.Ordinal);
                        if (name >= 0)
                        {
                            Name = text.Substring(name + 6).Trim();
                        }
                        End = Size;
                        inData = true;
                    }
                    continue;
                }
                if (StartsWith(line, "=ypart "))
                {
                    string text = Text(line);
                    Begin = Number(text, "begin", 1L);
                    End = Number(text, "end", Size);
                    continue;
                }
                if (StartsWith(line, "=yend"))
                {
                    string text = Text(line);
                    EndSize = Number(text, "size", -1L);
                    string crcText = Value(text, Part > 0 ? "pcrc32" : "crc32") ?? Value(text, "crc32");
                    uint expected;
                    if (crcText != null && uint.TryParse(crcText, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out expected))
                    {
                        ExpectedCrc = expected;
                    }
                    ended = true;
                    break;
                }
                if (decoded.Length < line.Length)
                {
                    decoded = new byte[line.Length];
                }
                int count = decoder.DecodeBytes(line, 0, line.Length, decoded, 0, false);
                crc = Crc32.UpdateCrc(crc, decoded, 0, count);
                output.Write(decoded, 0, count);
                Written += count;
            }
            if (!inData || !ended)
            {
                throw new InvalidDataException(inData ? "=yend" : "=ybegin");
            }
            Crc = crc ^ 0xFFFFFFFFu;
        }

        private static byte[] ReadLine(Stream body)
        {
            MemoryStream line = new MemoryStream();
            int b;
            while ((b = body.ReadByte()) >= 0)
            {
                if (b == 10)
                {
                    break;
                }
                if (b != 13)
                {
                    line.WriteByte((byte)b);
                }
            }
            if (b < 0 && line.Length == 0)
            {
                return null;
            }
            return line.ToArray();
        }

        private static bool StartsWith(byte[] line, string prefix)
        {
            if (line.Length < prefix.Length)
            {
                return false;
            }
            for (int i = 0; i < prefix.Length; i++)
            {
                if (line[i] != prefix[i])
                {
                    return false;
                }
            }
            return true;
        }

        private static string Text(byte[] line)
        {
            return System.Text.Encoding.GetEncoding(28591).GetString(line);
        }

        private static string Value(string text, string key)
        {
            string[] words = text.Split(' ');
            foreach (string word in words)
            {
                if (word.StartsWith(key + "=", StringComparison.Ordinal))
                {
                    return word.Substring(key.Length + 1);
                }
            }
            return null;
        }

        private static long Number(string text, string key, long def)
        {
            long value;
            string word = Value(text, key);
            if (word != null && long.TryParse(word, out value))
            {
                return value;
            }
            return def;
        }
    }
}
