/*
 * Converts text to and from Base64 through a caller-named encoding, so a value must be decoded
 * with the same code_type it was encoded with.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace BriveLin.InvoiceComponent
{
    /// <summary>
    /// Base64编码助手
    /// </summary>
    public class Base64Helper
    {
        /**
         * 字符串转换为 base64 以后的
         */
        public static string EncodeBase64(string code_type,string code)
        {
            // An unknown encoding name throws ArgumentException; with "utf-8", "ab" gives bytes
            // 0x61 0x62 and then "YWI=".
            byte[] encbuff = System.Text.Encoding.GetEncoding(code_type).GetBytes(code);
            return System.Convert.ToBase64String(encbuff);
        }

        /**
         * base64 转换到字符串
         */
        public static string DecodeBase64(string code_type,string code)
        {
            byte[] decbuff = Convert.FromBase64String(code);
            return System.Text.Encoding.GetEncoding(code_type).GetString(decbuff);
        }
    }
}
