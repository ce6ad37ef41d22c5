// Stand-in for the tax-card ActiveX control's interop wrapper (AxbjwxInvoiceProj1.AxbjwxInvoiceX).
// The real control drives a tax-card device and can't be had here; this one only keeps what
// readBwData hands it so the form can be built.
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxbjwxInvoiceProj1
{
    /// <summary>
    /// 税控卡控件(替身)
    /// </summary>
    [Guid("6C1F2A4E-3B7D-4E59-9A8C-2D5F0B7E1A93")]
    public class AxbjwxInvoiceX : Control, ISupportInitialize
    {
        /// <summary>
        /// 控件状态
        /// </summary>
        public AxHost.State OcxState { get; set; }

        private string decryptPWD;

        /// <summary>
        /// 使用解锁密码
        /// </summary>
        /// <param name="password">解锁密码</param>
        public void UseDecryptPWD(string password)
        {
            // 替身只保存密码，不校验
            decryptPWD = password;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
