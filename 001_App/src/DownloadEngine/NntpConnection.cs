using System;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using NewsServers;

namespace DownloadEngine
{
    /// <summary>
    /// One reader connection to a news server (NNTP, RFC 3977): greeting, AUTHINFO USER/PASS,
    /// GROUP, BODY by message-id with the multi-line answer dot-unstuffed, QUIT. Each of the
    /// engine's connection workers holds one.
    /// </summary>
    public class NntpConnection : IDisposable
    {
        private readonly ConfigEntry server;
        private TcpClient client;
        private Stream stream;
        private readonly byte[] buffer = new byte[65536];
        private int bufferPos;
        private int bufferLen;

        public ConnectionStatus Status;

        public NntpConnection(ConfigEntry server)
        {
            this.server = server;
        }

        /// <summary>
        /// Opens the connection and logs in. Throws NntpException when the server refuses.
        /// </summary>
        public void Connect()
        {
            Status = ConnectionStatus.Connecting;
            try
            {
                client = new TcpClient();
                client.Connect(server.Address, server.Port);
                client.ReceiveTimeout = 60000;
                stream = client.GetStream();
                if (server.SSL)
                {
                    SslStream ssl = new SslStream(stream, false);
                    ssl.AuthenticateAsClient(server.Address);
                    stream = ssl;
                }
                string greeting = ReadLine();
                int code = Code(greeting);
                if (code != 200 && code != 201)
                {
                    throw new NntpException(code, greeting);
                }
                // A server that greets in transit mode hands readers over on MODE READER; one
                // that does not know the command answers 5xx, which is fine.
                Command("MODE READER");
                if (server.Auth && !string.IsNullOrEmpty(server.User))
                {
                    string answer = Command("AUTHINFO USER " + server.User);
                    code = Code(answer);
                    if (code == 381)
                    {
                        answer = Command("AUTHINFO PASS " + server.Password);
                        code = Code(answer);
                    }
                    if (code != 281)
                    {
                        throw new NntpException(code, answer);
                    }
                }
                server.ConnectionOpened();
                Status = ConnectionStatus.Connected;
            }
            catch
            {
                Status = ConnectionStatus.Failed;
                Close();
                throw;
            }
        }

        /// <summary>Selects a newsgroup; false when the server does not carry it (411).</summary>
        public bool Group(string name)
        {
            string answer = Command("GROUP " + name);
            int code = Code(answer);
            if (code == 211)
            {
                return true;
            }
            if (code == 411)
            {
                return false;
            }
            throw new NntpException(code, answer);
        }

        /// <summary>
        /// Fetches an article's body into output, each line ending CRLF, dot-stuffing removed.
        /// Returns 222 when it came, 430 (or 423) when the server has no such article.
        /// </summary>
        public int Body(string messageId, Stream output)
        {
            if (!messageId.StartsWith("<"))
            {
                messageId = "<" + messageId + ">";
            }
            string answer = Command("BODY " + messageId);
            int code = Code(answer);
            if (code == 430 || code == 423)
            {
                return code;
            }
            if (code != 222)
            {
                throw new NntpException(code, answer);
            }
            while (true)
            {
                int start, length;
                ReadRawLine(out byte[] line, out start, out length);
                if (length == 1 && line[start] == (byte)'.')
                {
                    break;
                }
                if (length > 0 && line[start] == (byte)'.')
                {
                    start++;
                    length--;
                }
                output.Write(line, start, length);
                output.WriteByte(13);
                output.WriteByte(10);
            }
            return code;
        }

        public void Quit()
        {
            try
            {
                if (stream != null)
                {
                    Command("QUIT");
                }
            }
            catch (Exception)
            {
            }
            Close();
        }

        private void Close()
        {
            if (Status == ConnectionStatus.Connected)
            {
                server.ConnectionClosed();
            }
            Status = ConnectionStatus.Idle;
            if (stream != null)
            {
                stream.Dispose();
                stream = null;
            }
            if (client != null)
            {
                client.Close();
                client = null;
            }
        }

        public void Dispose()
        {
            Quit();
        }

        private string Command(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text + "\r\n");
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
            return ReadLine();
        }

        private static int Code(string answer)
        {
            int code;
            if (answer != null && answer.Length >= 3 && int.TryParse(answer.Substring(0, 3), out code))
            {
                return code;
            }
            return 0;
        }

        private string ReadLine()
        {
            int start, length;
            ReadRawLine(out byte[] line, out start, out length);
            return Encoding.GetEncoding(28591).GetString(line, start, length);
        }

        private byte[] lineBuffer = new byte[8192];

        /// <summary>One line without its CRLF (a lone LF ends a line too).</summary>
        private void ReadRawLine(out byte[] line, out int start, out int length)
        {
            int count = 0;
            while (true)
            {
                if (bufferPos >= bufferLen)
                {
                    bufferLen = stream.Read(buffer, 0, buffer.Length);
                    bufferPos = 0;
                    if (bufferLen <= 0)
                    {
                        throw new IOException("connection closed by the server");
                    }
                }
                byte b = buffer[bufferPos++];
                if (b == 10)
                {
                    break;
                }
                if (count == lineBuffer.Length)
                {
                    Array.Resize(ref lineBuffer, lineBuffer.Length * 2);
                }
                lineBuffer[count++] = b;
            }
            if (count > 0 && lineBuffer[count - 1] == 13)
            {
                count--;
            }
            line = lineBuffer;
            start = 0;
            length = count;
        }
    }
}
