/*
 * RSA encryption of short texts such as authorisation codes. The key is the XML form of an RSA
 * key (RSACryptoServiceProvider.ToXmlString); the cipher text is Base64. Texts longer than one
 * RSA block are split into blocks (PKCS#1 v1.5 padding). A key that is empty or not valid XML
 * makes both calls throw.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace rsaHelper
{
    public class RSACrypt
    {
        /// <summary>
        /// 公钥加密
        /// </summary>
        /// <param name="data">明文</param>
        /// <param name="publicKey">XML格式的公钥</param>
        /// <param name="encoding">明文的编码名，如UTF-8</param>
        /// <returns>Base64格式的密文</returns>
        public static string encryptData(string data, string publicKey, string encoding)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(publicKey);
                byte[] plain = Encoding.GetEncoding(encoding).GetBytes(data);
                int blockLen = rsa.KeySize / 8 - 11;
                List<byte> cipher = new List<byte>();
                for (int pos = 0; pos < plain.Length; pos += blockLen)
                {
                    byte[] block = new byte[Math.Min(blockLen, plain.Length - pos)];
                    Array.Copy(plain, pos, block, 0, block.Length);
                    cipher.AddRange(rsa.Encrypt(block, false));
                }
                return Convert.ToBase64String(cipher.ToArray());
            }
        }

        /// <summary>
        /// 私钥解密
        /// </summary>
        /// <param name="data">Base64格式的密文</param>
        /// <param name="privateKey">XML格式的私钥</param>
        /// <param name="encoding">明文的编码名，如UTF-8</param>
        /// <returns>明文</returns>
        public static string decryptData(string data, string privateKey, string encoding)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(privateKey);
                byte[] cipher = Convert.FromBase64String(data);
                int blockLen = rsa.KeySize / 8;
                List<byte> plain = new List<byte>();
                for (int pos = 0; pos < cipher.Length; pos += blockLen)
                {
                    byte[] block = new byte[Math.Min(blockLen, cipher.Length - pos)];
                    Array.Copy(cipher, pos, block, 0, block.Length);
                    plain.AddRange(rsa.Decrypt(block, false));
                }
                return Encoding.GetEncoding(encoding).GetString(plain.ToArray());
            }
        }
    }
}
