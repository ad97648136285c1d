using System;
using System.IO;
using Xunit;

namespace App.Tests.Download
{
    public class NewsClientTests
    {
        [Fact]
        public void ArticleFromNewsServerDecodesWithItsCrc()
        {
            var file = new byte[70000];
            new Random(7).NextBytes(file);
            file[0] = (byte)('.' - 42); // first data line starts with '.', so it travels dot-stuffed
            string id = Guid.NewGuid().ToString("N") + "@test";
            NewsServer.Post(id, "test file (1/2)", NewsServer.YencPart(file, "file.bin", 1, 2, 0, 40000));

            using (var connection = new DownloadEngine.NntpConnection(NewsServer.Server()))
            {
                connection.Connect();
                Assert.True(connection.Group(NewsServer.Group));
                var body = new MemoryStream();
                Assert.Equal(222, connection.Body(id, body));
                body.Position = 0;
                var output = new MemoryStream();
                var reader = new Base64Codec.YencPartReader();
                reader.Decode(body, output);

                Assert.True(reader.IsValid);
                Assert.Equal("file.bin", reader.Name);
                Assert.Equal(1L, reader.Begin);
                Assert.Equal(40000L, reader.End);
                Assert.Equal(new ArraySegment<byte>(file, 0, 40000), new ArraySegment<byte>(output.ToArray()));
                // a missing article is answered 430 and the connection stays usable
                Assert.Equal(430, connection.Body("missing-" + id, new MemoryStream()));
                Assert.True(connection.Group(NewsServer.Group));
            }
        }

        [Fact]
        public void DamagedPartFailsItsCrc()
        {
            var file = new byte[3000];
            new Random(3).NextBytes(file);
            byte[] body = NewsServer.YencPart(file, "f.bin", 1, 1, 0, file.Length);
            body[200] ^= 0x01; // a data byte changed in transit
            var reader = new Base64Codec.YencPartReader();
            reader.Decode(new MemoryStream(body), new MemoryStream());
            Assert.False(reader.IsValid);
            Assert.Throws<InvalidDataException>(() => new Base64Codec.YencPartReader().Decode(new MemoryStream(new byte[] { 65, 13, 10 }), new MemoryStream()));
        }
    }
}
