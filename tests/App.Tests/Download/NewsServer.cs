using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace App.Tests.Download
{
    // Posts test articles to the local news server (.ci/hosts/inn2.sh: inn2 on 127.0.0.1:119,
    // group alt.binaries.test) the way a poster does: NNTP POST of a yEnc body.
    internal static class NewsServer
    {
        public const string Host = "127.0.0.1";
        public const int Port = 119;
        public const string Group = "alt.binaries.test";

        public static NewsServers.ConfigEntry Server()
        {
            return new NewsServers.ConfigEntry(Host, null, Port, false, null, null, 2, false, true, 0, "local", 0L, false);
        }

        // yEnc part as posted: header, part line, data lines of 128, trailer with the part CRC.
        public static byte[] YencPart(byte[] file, string name, int part, int total, long begin, int length)
        {
            var data = new byte[length];
            Array.Copy(file, begin, data, 0, length);
            uint crc = Checksum.Crc32.UpdateCrc(0xFFFFFFFF, data, 0, data.Length) ^ 0xFFFFFFFF;
            var body = new MemoryStream();
            void Line(string text) { var b = Encoding.ASCII.GetBytes(text + "\r\n"); body.Write(b, 0, b.Length); }
            Line($"=ybegin part={part} total={total} line=128 size={file.Length} name={name}");
            Line($"=ypart begin={begin + 1} end={begin + length}");
            byte[] encoded = YencTests.Encode(data, 128);
            body.Write(encoded, 0, encoded.Length);
            if (encoded.Length > 0 && encoded[encoded.Length - 1] != 10) Line("");
            Line($"=yend size={length} part={part} pcrc32={crc:x8}");
            return body.ToArray();
        }

        public static void Post(string messageId, string subject, byte[] body)
        {
            using (var client = new TcpClient(Host, Port))
            using (var stream = client.GetStream())
            {
                var reader = new StreamReader(stream, Encoding.ASCII);
                Expect(reader, "20");
                Send(stream, "MODE READER\r\n");
                Expect(reader, "20");
                Send(stream, "POST\r\n");
                Expect(reader, "340");
                var article = new MemoryStream();
                var head = Encoding.ASCII.GetBytes($"From: poster@example.test\r\nNewsgroups: {Group}\r\nSubject: {subject}\r\nMessage-ID: <{messageId}>\r\n\r\n");
                article.Write(head, 0, head.Length);
                // dot-stuffing: a line that starts with '.' gets another one
                bool lineStart = true;
                foreach (byte b in body)
                {
                    if (lineStart && b == (byte)'.') article.WriteByte((byte)'.');
                    article.WriteByte(b);
                    lineStart = b == 10;
                }
                var end = Encoding.ASCII.GetBytes(".\r\n");
                article.Write(end, 0, end.Length);
                stream.Write(article.ToArray(), 0, (int)article.Length);
                Expect(reader, "240");
                Send(stream, "QUIT\r\n");
            }
        }

        private static void Send(Stream stream, string text)
        {
            var b = Encoding.ASCII.GetBytes(text);
            stream.Write(b, 0, b.Length);
        }

        private static void Expect(StreamReader reader, string code)
        {
            string line = reader.ReadLine();
            if (line == null || !line.StartsWith(code)) throw new IOException("news server: " + line);
        }
    }
}
