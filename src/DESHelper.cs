/*
 * Encrypts and decrypts strings with DES using a built-in key and an eight-byte IV, and passes
 * ciphertext around as Base64 text. Both methods derive the key the same way and write through a
 * CryptoStream into memory. DecryptDES therefore reverses EncryptDES only while the key string and
 * rgbIV stay unchanged.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace BriveLin.InvoiceComponent
{
    /// <summary>
    /// DES加解密算法助手类
    /// </summary>
    public class DESHelper
    {
        /// <summary>
        /// 加密秘钥
        /// </summary>        
        private static readonly string encryptKey = "nuonuan1";

        /// <summary>
        /// 密钥向量
        /// </summary>
        static byte[] rgbIV = {0x7C, 0x2F, 0x16, 0x1B, 0x99, 0x82,0xF1, 0xF2 };

        /// <summary>
        /// 加密字符串
        /// </summary>
        /// <param name="encryptString">字符串</param>
        /// <returns>加密后字符串</returns>
        public static string EncryptDES(string encryptString)
        {            
            // DES needs an 8-byte key, so the first eight characters must encode to exactly eight
            // UTF-8 bytes.
            byte[] rgbKey = System.Text.Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));            
            byte[] inputByteArray = System.Text.Encoding.UTF8.GetBytes(encryptString);
            using (DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider())
            using (ICryptoTransform transform = dCSP.CreateEncryptor(rgbKey, rgbIV))
            using (MemoryStream mStream = new MemoryStream())
            using (CryptoStream cStream = new CryptoStream(mStream, transform, CryptoStreamMode.Write))
            {
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                // FlushFinalBlock writes the last padded block; with the default PKCS7 padding a
                // 5-byte input becomes 8 bytes of ciphertext and an 8-byte input becomes 16.
                cStream.FlushFinalBlock();
                return Convert.ToBase64String(mStream.ToArray());
            }
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="decryptString">被加密字符串</param>
        /// <returns>解密后字符串</returns>
        public static string DecryptDES(string decryptString)
        {
            byte[] rgbKey = System.Text.Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));            
            byte[] inputByteArray = Convert.FromBase64String(decryptString);
            using (DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider())
            using (ICryptoTransform transform = DCSP.CreateDecryptor(rgbKey, rgbIV))
            using (MemoryStream mStream = new MemoryStream())
            using (CryptoStream cStream = new CryptoStream(mStream, transform, CryptoStreamMode.Write))
            {
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                // Invalid Base64 already fails above with FormatException; a wrong key or damaged
                // ciphertext usually fails here with CryptographicException when the padding is
                // checked.
                cStream.FlushFinalBlock();
                return System.Text.Encoding.UTF8.GetString(mStream.ToArray());
            }
        }       
    }
}
