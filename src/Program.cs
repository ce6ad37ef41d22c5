/*
 * Holds an empty STA entry point and StringHelper, whose two static methods re-encode a string in
 * three steps: turn it into bytes of one encoding, convert those bytes to the other encoding, then
 * decode the result.
 */
using System;
using System.Windows.Forms;

namespace BriveLin.InvoiceComponent
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
        }
    }

    /// <summary>
    /// 字符串处理类
    /// </summary>
    public class StringHelper
    {
        /// <summary>
        /// string gb2312转utf-8
        /// </summary>
        /// <param name="text">需要转的文本</param>
        /// <returns>string</returns>
        public static string gb2312_utf8(string text)
        {
            System.Text.Encoding utf8;
            System.Text.Encoding gb2312;
            // Characters GB2312 cannot represent are swapped for the encoder's default replacement
            // when GetBytes runs, before any conversion; a null text throws from GetBytes.
            gb2312 = System.Text.Encoding.GetEncoding("gb2312");
            utf8 = System.Text.Encoding.GetEncoding("utf-8");
            byte[] gb;
            gb = gb2312.GetBytes(text);
            gb = System.Text.Encoding.Convert(gb2312, utf8, gb);
            //返回转换后的字符
            return utf8.GetString(gb);
        }

        /// <summary>
        /// string utf-8 转gb2312
        /// </summary>
        /// <param name="text">需要转的文本</param>
        /// <returns>string</returns>
        public static string utf8_gb2312(string text)
        {
            System.Text.Encoding utf8;
            System.Text.Encoding gb2312;
            gb2312 = System.Text.Encoding.GetEncoding("gb2312");
            utf8 = System.Text.Encoding.GetEncoding("utf-8");
            byte[] temp;
            // UTF-8 can encode every string character, so here any substitution happens in
            // Convert, where characters with no GB2312 form get the replacement.
            temp = utf8.GetBytes(text);
            temp = System.Text.Encoding.Convert(utf8, gb2312, temp);
            //返回转换后的字符 
            return gb2312.GetString(temp);
        } 
    }
}
