/*
 * Encrypts strings with AES under a fixed key and IV and returns Base64, and reverses that. Both
 * methods build their transforms from the same two arrays, so only text encrypted here decrypts
 * here.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace DataClass.EncryptStr
{
    /// <summary>
    /// 题目内容的加密与解密（AES，Base64）。
    /// </summary>
    public static class EncryptStr
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("ExamSystemTitle!");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("ExamSystemBank16");

        public static string Encrypt(string str)
        {
            // Aes.Create defaults to CBC with PKCS7 padding, so the output is the UTF-8 length
            // rounded up to the next multiple of 16 bytes: 5 bytes become 16, and 16 bytes become
            // 32.
            using (var aes = Aes.Create())
            using (var enc = aes.CreateEncryptor(Key, IV))
            {
                byte[] data = Encoding.UTF8.GetBytes(str);
                return Convert.ToBase64String(enc.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// 解密；不是 Encrypt 产生的文本会抛出异常。
        /// </summary>
        public static string Decrypt(string str)
        {
            using (var aes = Aes.Create())
            using (var dec = aes.CreateDecryptor(Key, IV))
            {
                byte[] data = Convert.FromBase64String(str);
                // The strict UTF8Encoding throws on invalid bytes instead of inserting replacement
                // characters, so bad input fails rather than yielding garbled text.
                return new UTF8Encoding(false, true).GetString(dec.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
