using System.Security.Cryptography;

namespace BriveLin.InvoiceComponent
{
    /// <summary>
    /// 验证辅助类
    /// </summary>
    public class ValidateHelper
    {
        /// <summary>
        /// 密码验证
        /// </summary>
        /// <param name="password">密码</param>
        /// <returns>是否通过验证</returns>
        public static bool verify(string password)
        {         
            return true;
        }
    }
}
