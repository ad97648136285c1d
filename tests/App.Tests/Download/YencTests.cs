using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace App.Tests.Download
{
    public class YencTests
    {
        // Encodes as a poster would: each byte + 42, critical ones escaped with '=' and + 64, lines split by CRLF.
        internal static byte[] Encode(byte[] data, int lineLength = 128)
        {
            var output = new System.IO.MemoryStream();
            int column = 0;
            foreach (byte b in data)
            {
                byte e = (byte)(b + 42);
                if (e == 0 || e == 10 || e == 13 || e == 61)
                {
                    output.WriteByte(61);
                    e = (byte)(e + 64);
                    column++;
                }
                output.WriteByte(e);
                if (++column >= lineLength)
                {
                    output.WriteByte(13);
                    output.WriteByte(10);
                    column = 0;
                }
            }
            return output.ToArray();
        }

        [Fact]
        public void DecoderRestoresEveryByteValue()
        {
            var data = new byte[512];
            for (int i = 0; i < data.Length; i++) data[i] = (byte)(i * 7);
            ICryptoTransform decoder = new Base64Codec.Base64Decoder();
            byte[] encoded = Encode(data, 61);

            Assert.Equal(data, decoder.TransformFinalBlock(encoded, 0, encoded.Length));
        }

        [Fact]
        public void EscapeSplitAcrossBlocksIsCarried()
        {
            byte[] encoded = Encode(new byte[] { 214, 1, 2 }); // 214 + 42 = 0: escaped
            var decoder = new Base64Codec.Base64Decoder();
            var output = new byte[3];
            int n = decoder.DecodeBytes(encoded, 0, 1, output, 0, false);
            n += decoder.DecodeBytes(encoded, 1, encoded.Length - 1, output, n, true);

            Assert.Equal(new byte[] { 214, 1, 2 }, output);
            Assert.Equal(3, n);
        }

        [Fact]
        public void Crc32OfCheckStringIsStandardValue()
        {
            byte[] check = Encoding.ASCII.GetBytes("123456789");
            uint crc = Checksum.Crc32.UpdateCrc(uint.MaxValue, check, 0, check.Length) ^ uint.MaxValue;

            Assert.Equal(0xCBF43926u, crc);
        }
    }
}
