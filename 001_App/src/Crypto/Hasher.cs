using System.Security.Cryptography;
using System.Text;

namespace Crypto
{
    /// <summary>
    /// MD5 as lower-case hex, the form PAR2 file records are compared in.
    /// </summary>
    public static class Hasher
    {
        public static string ComputeHash(byte[] data)
        {
            using (MD5 md5 = MD5.Create())
            {
                return ToHex(md5.ComputeHash(data));
            }
        }

        public static string ComputeHash(string text)
        {
            return ComputeHash(Encoding.UTF8.GetBytes(text));
        }

        internal static string ToHex(byte[] hash)
        {
            StringBuilder builder = new StringBuilder(hash.Length * 2);
            foreach (byte b in hash)
            {
                builder.Append(b.ToString("x2"));
            }
            return builder.ToString();
        }
    }
}
