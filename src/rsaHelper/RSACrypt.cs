/*
 * RSA encryption of authorisation codes and licence data. Keys are .NET XML key strings
 * (RSAKeyValue). Data longer than one RSA block is cut into blocks (PKCS#1 v1.5 padding); the
 * encrypted blocks are joined and given as Base64. A key that is empty or not a usable key, or data
 * that the key cannot decrypt, throws: callers treat that as an invalid code.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace rsaHelper
{
    public static class RSACrypt
    {
        /// <summary>
        /// 用公钥加密
        /// </summary>
        /// <param name="data">明文</param>
        /// <param name="publicKey">XML格式公钥</param>
        /// <param name="encoding">明文编码，如 UTF-8</param>
        public static string encryptData(string data, string publicKey, string encoding)
        {
            using (RSACryptoServiceProvider rsa = LoadKey(publicKey))
            {
                byte[] plain = Encoding.GetEncoding(encoding).GetBytes(data ?? string.Empty);
                int blockSize = rsa.KeySize / 8 - 11;
                using (MemoryStream ms = new MemoryStream())
                {
                    for (int pos = 0; pos < plain.Length || pos == 0; pos += blockSize)
                    {
                        byte[] block = new byte[Math.Min(blockSize, plain.Length - pos)];
                        Array.Copy(plain, pos, block, 0, block.Length);
                        byte[] enc = rsa.Encrypt(block, false);
                        ms.Write(enc, 0, enc.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        /// <summary>
        /// 用私钥解密
        /// </summary>
        /// <param name="data">Base64密文</param>
        /// <param name="privateKey">XML格式私钥</param>
        /// <param name="encoding">明文编码，如 UTF-8</param>
        public static string decryptData(string data, string privateKey, string encoding)
        {
            using (RSACryptoServiceProvider rsa = LoadKey(privateKey))
            {
                if (rsa.PublicOnly)
                {
                    throw new CryptographicException("解密需要私钥");
                }
                byte[] cipher = Convert.FromBase64String((data ?? string.Empty).Trim());
                int blockSize = rsa.KeySize / 8;
                if (cipher.Length == 0 || cipher.Length % blockSize != 0)
                {
                    throw new CryptographicException("密文长度不正确");
                }
                using (MemoryStream ms = new MemoryStream())
                {
                    for (int pos = 0; pos < cipher.Length; pos += blockSize)
                    {
                        byte[] block = new byte[blockSize];
                        Array.Copy(cipher, pos, block, 0, blockSize);
                        byte[] dec = rsa.Decrypt(block, false);
                        ms.Write(dec, 0, dec.Length);
                    }
                    return Encoding.GetEncoding(encoding).GetString(ms.ToArray());
                }
            }
        }

        private static RSACryptoServiceProvider LoadKey(string xmlKey)
        {
            if (string.IsNullOrWhiteSpace(xmlKey))
            {
                throw new CryptographicException("未设定密钥");
            }
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            try
            {
                rsa.FromXmlString(xmlKey);
            }
            catch (Exception ex)
            {
                rsa.Dispose();
                throw new CryptographicException("密钥无效：" + ex.Message);
            }
            return rsa;
        }
    }
}
