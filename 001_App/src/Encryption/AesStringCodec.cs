/*
 * Encrypts a string to Base64 and back using Rijndael in CBC mode, with a key derived from a
 * password and an IV built from a fixed resource string. Encryption writes UTF-8 bytes through a
 * CryptoStream into memory, then Base64-encodes them. Decryption reverses each step. Both
 * directions derive the key the same way, so only the same password recovers the text. Each
 * internal helper casts its object arguments back to their real types and makes one library call.
 */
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
        public static string EncryptString(string plainText, string password)
        {
            // The IV comes from the same resource entry as in DecryptString. Its bytes must be
            // exactly one block, which is 16 for the default 128-bit block size.
            byte[] iv = ((Encoding)GetUtf8Encoding()).GetBytes(Resources2.ResourceStrings.GetString2(0x34674));
            byte[] plainBytes = ((Encoding)GetUtf8Encoding()).GetBytes(plainText);
            // With a null salt, the derived bytes depend only on the password. This lets
            // DecryptString rebuild the same 32-byte (256-bit) key.
            PasswordDeriveBytes deriveBytes = new PasswordDeriveBytes(password, null);
            byte[] key = deriveBytes.GetBytes(0x20);
            RijndaelManaged rijndael = new RijndaelManaged {
                Mode = CipherMode.CBC
            };
            ICryptoTransform transform = rijndael.CreateEncryptor(key, iv);
            MemoryStream output = new MemoryStream();
            CryptoStream stream = new CryptoStream(output, transform, CryptoStreamMode.Write);
            stream.Write(plainBytes, 0, plainBytes.Length);
            // Pads and writes the final block. A 20-byte input comes out as 32 bytes of
            // ciphertext.
            stream.FlushFinalBlock();
            byte[] cipherBytes = (byte[])StreamToArray(output);
            output.Close();
            CloseStream(stream);
            return Convert.ToBase64String(cipherBytes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string DecryptString(string cipherText, string password)
        {
            // Encoded as ASCII here. This matches the UTF-8 bytes from EncryptString only while
            // the resource string contains only characters below 128.
            byte[] iv = System.Text.Encoding.ASCII.GetBytes(Resources2.ResourceStrings.GetString2(0x34674));
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            PasswordDeriveBytes deriveBytes = new PasswordDeriveBytes(password, null);
            byte[] key = (byte[])DeriveKeyBytes(deriveBytes, 0x20);
            RijndaelManaged rijndael = new RijndaelManaged {
                Mode = CipherMode.CBC
            };
            ICryptoTransform transform = (ICryptoTransform)CreateDecryptor2(rijndael, key, iv);
            MemoryStream input = new MemoryStream(cipherBytes);
            CryptoStream stream = new CryptoStream(input, transform, CryptoStreamMode.Read);
            // Once padding is removed, the plaintext is never longer than the ciphertext, so this
            // buffer is large enough.
            byte[] plainBytes = new byte[cipherBytes.Length];
            int length = 0, read;
            // Read can return fewer bytes than asked, so the loop stops only when it returns 0.
            // For 32 bytes of ciphertext made from 20 bytes of text, length ends at 20.
            while ((read = ReadStream(stream, plainBytes, length, plainBytes.Length - length)) > 0)
                length += read;
            input.Close();
            CloseStream(stream);
            return (string)GetStringFromBytes(System.Text.Encoding.UTF8, plainBytes, 0, length);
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
