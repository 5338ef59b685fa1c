/*
 * AES encryption of the values the program stores (saved password, trial dates and counters in the
 * registry, scanner settings): AES-256 in CBC mode with PKCS7 padding, text as UTF-8, the result as
 * Base64. Without a key of the caller's, the class's own key is used.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace General.Utility
{
    public class EncryptHelper
    {
        private const string DefaultKey = "EleInvoAcct#Fyb@2019!StoredData!";
        private static readonly byte[] Iv = Encoding.UTF8.GetBytes("Fyb@EleInvo#2019");

        /// <summary>
        /// AES加密，返回Base64字符串
        /// </summary>
        /// <param name="plainText">明文</param>
        /// <param name="key">密钥，为空时用默认密钥</param>
        public string AESEncrypt(string plainText, string key = null)
        {
            byte[] data = Encoding.UTF8.GetBytes(plainText ?? string.Empty);
            using (Aes aes = CreateAes(key))
            using (ICryptoTransform enc = aes.CreateEncryptor())
            {
                return Convert.ToBase64String(enc.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// AES解密；空字符串解密为空字符串，不是本类加密的数据时抛出异常
        /// </summary>
        /// <param name="cipherText">Base64密文</param>
        /// <param name="key">密钥，为空时用默认密钥</param>
        public string AESDecrypt(string cipherText, string key = null)
        {
            if (string.IsNullOrEmpty(cipherText))
            {
                return string.Empty;
            }
            byte[] data = Convert.FromBase64String(cipherText.Trim());
            using (Aes aes = CreateAes(key))
            using (ICryptoTransform dec = aes.CreateDecryptor())
            {
                return Encoding.UTF8.GetString(dec.TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static Aes CreateAes(string key)
        {
            string keyStr = string.IsNullOrEmpty(key) ? DefaultKey : key;
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = Encoding.UTF8.GetBytes(keyStr.PadRight(32, '0').Substring(0, 32));
            aes.IV = Iv;
            return aes;
        }
    }
}
