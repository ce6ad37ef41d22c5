/*
 * Command-line example that registers the tax-card control and then lists one tax id's special and
 * ordinary VAT invoices, one line per invoice, between two yyyyMMdd dates. Registration runs
 * before the reader is built. Its result is only printed, so a failed registration does not stop
 * the run.
 */
using System;
using AxbjwxInvoiceProj1;
using BriveLin.InvoiceComponent;

namespace ReadInvoices
{
    /// <summary>
    /// 示例：注册税控卡控件，读取一个税号的专票和普票
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Windows Forms and ActiveX controls need a single-threaded apartment.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("用法: ReadInvoices <税号> <开始日期yyyyMMdd> <结束日期yyyyMMdd> [解锁密码]");
                // Exit code 2 marks a usage error.
                return 2;
            }

            bool registered = OcxHelper.RegControl(typeof(AxbjwxInvoiceX).Assembly.Location, typeof(AxbjwxInvoiceX).GUID.ToString());
            Console.WriteLine("控件已注册: " + registered);

            // The fourth argument, when given, is the unlock password; otherwise an empty one is
            // passed.
            using (readBwData reader = new readBwData(args.Length > 3 ? args[3] : ""))
            {
                foreach (INVOICETYPE type in new[] { INVOICETYPE.SpecialVatInvoice, INVOICETYPE.OrdinaryInvoice })
                {
                    foreach (InvoiceMain inv in reader.GetInvoices(args[0], "", args[1], args[2], type))
                    {
                        // kprq is declared on VatSpecial and VatOrdinary, so it is read through
                        // the concrete type.
                        DateTime kprq = inv is VatSpecial ? ((VatSpecial)inv).kprq : ((VatOrdinary)inv).kprq;
                        Console.WriteLine("{0} {1} {2} {3:yyyy-MM-dd} 销方:{4} 购方:{5} 金额:{6} 税额:{7} 价税合计:{8}",
                            type, inv.InvoiceCode, inv.InvoiceNumber, kprq, inv.SellerName, inv.BuyerName, inv.TotalAmount, inv.HJSE, inv.Jshj);
                    }
                }
            }
            return 0;
        }
    }
}
