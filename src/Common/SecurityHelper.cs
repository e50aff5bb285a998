/*
 * Provides AES-CBC string encryption and decryption with Base64 text, plus an uppercase hex MD5
 * digest. Encrypt and decrypt both build their cipher through the Aes helper, so text encrypted
 * with a key string decrypts only with that same string. Text is UTF-8 on both sides.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Common
{
    public static class SecurityHelper
    {
        private static RijndaelManaged Aes(string key)
        {
            byte[] k = new byte[32];
            byte[] b = Encoding.UTF8.GetBytes(key);
            // Key bytes fill the 32-byte buffer from the start: a 5-byte key sets bytes 0–4 and
            // leaves the rest zero, and a 40-byte key keeps only its first 32.
            Array.Copy(b, k, Math.Min(b.Length, 32));
            RijndaelManaged aes = new RijndaelManaged();
            aes.Key = k;
            byte[] iv = new byte[16];
            Array.Copy(k, iv, 16);
            aes.IV = iv;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            return aes;
        }

        /// <summary>AES 解密（Base64 密文）；无法解密时返回空串</summary>
        public static string AESDecrypt(string cipherText, string key)
        {
            // Bad Base64, a wrong key that breaks the padding, or any other exception all give an
            // empty string, the same result as decrypting an encrypted empty string.
            try
            {
                byte[] data = Convert.FromBase64String(cipherText);
                using (RijndaelManaged aes = Aes(key))
                {
                    return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>AES 加密，返回 Base64 密文</summary>
        public static string AESEncrypt(string plainText, string key)
        {
            // Null is treated as empty text; with PKCS7 an empty input still produces one 16-byte
            // block, which is 24 Base64 characters.
            byte[] data = Encoding.UTF8.GetBytes(plainText ?? "");
            using (RijndaelManaged aes = Aes(key))
            {
                return Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>MD5（32 位大写十六进制）</summary>
        public static string MD5Encrypt(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                // Each of the 16 hash bytes becomes two uppercase hex digits, giving 32
                // characters.
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")))
                {
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }
    }
}
