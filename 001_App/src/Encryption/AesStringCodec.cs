namespace Encryption
{
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Text;

    public static class AesStringCodec
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EncryptString(string a, string b)
        {
            byte[] buffer4 = ((Encoding)GetUtf8Encoding()).GetBytes(Resources2.ResourceStrings.GetString2(0x34674));
            byte[] buffer2 = ((Encoding)GetUtf8Encoding()).GetBytes(a);
            PasswordDeriveBytes bytes3 = new PasswordDeriveBytes(b, null);
            byte[] buffer = bytes3.GetBytes(0x20);
            RijndaelManaged managed = new RijndaelManaged {
                Mode = CipherMode.CBC
            };
            ICryptoTransform transform = managed.CreateEncryptor(buffer, buffer4);
            MemoryStream o = new MemoryStream();
            CryptoStream stream = new CryptoStream(o, transform, CryptoStreamMode.Write);
            stream.Write(buffer2, 0, buffer2.Length);
            stream.FlushFinalBlock();
            byte[] bytes = (byte[])StreamToArray(o);
            o.Close();
            CloseStream(stream);
            return Convert.ToBase64String(bytes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string DecryptString(string a, string b)
        {
            byte[] buffer = System.Text.Encoding.ASCII.GetBytes(Resources2.ResourceStrings.GetString2(0x34674));
            byte[] buffer2 = Convert.FromBase64String(a);
            PasswordDeriveBytes bytes = new PasswordDeriveBytes(b, null);
            byte[] key = (byte[])DeriveKeyBytes(bytes, 0x20);
            RijndaelManaged managed = new RijndaelManaged {
                Mode = CipherMode.CBC
            };
            ICryptoTransform transform = (ICryptoTransform)CreateDecryptor2(managed, key, buffer);
            MemoryStream o = new MemoryStream(buffer2);
            CryptoStream stream = new CryptoStream(o, transform, CryptoStreamMode.Read);
            byte[] buffer5 = new byte[buffer2.Length];
            int num2 = 0, num3;
            while ((num3 = ReadStream(stream, buffer5, num2, buffer5.Length - num2)) > 0)
                num2 += num3;
            o.Close();
            CloseStream(stream);
            return (string)GetStringFromBytes(System.Text.Encoding.UTF8, buffer5, 0, num2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUtf8Encoding()
        {
            return System.Text.Encoding.UTF8;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StreamToArray(object a)
        {
            return ((MemoryStream)a).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseStream(object a)
        {
            ((Stream)a).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DeriveKeyBytes(object a, int b)
        {
            return ((DeriveBytes)a).GetBytes(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateDecryptor2(object a, object b, object c)
        {
            return ((SymmetricAlgorithm)a).CreateDecryptor((byte[])b, (byte[])c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReadStream(object a, object b, int c, int d)
        {
            return ((Stream)a).Read((byte[])b, c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStringFromBytes(object a, object b, int c, int d)
        {
            return ((Encoding)a).GetString((byte[])b, c, d);
        }
    }
}
