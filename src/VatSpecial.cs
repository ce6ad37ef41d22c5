using System;

namespace BriveLin.InvoiceComponent
{
    /// <summary>
    /// 增值税专用发票
    /// </summary>
    public class VatSpecial : InvoiceMain
    {
        /// <summary>
        /// 开票日期
        /// </summary>
        public DateTime kprq { get; set; }

        /// <summary>
        /// 作废标志
        /// </summary>
        public string zfbz { get; set; }

        /// <summary>
        /// 收款人
        /// </summary>
        public string skr { get; set; }

        /// <summary>
        /// 复核人
        /// </summary>
        public string fhr { get; set; }

        /// <summary>
        /// 开票人
        /// </summary>
        public string kpr { get; set; }
    }
}
