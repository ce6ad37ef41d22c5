// Stand-in for the tax-card control's VATInvoice calls. The card of tax id sh is the file
// <sh>.xml in the folder named by BW_CARD_DIR (else the current directory), in Fpxx/Fp form.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace AxbjwxInvoiceProj1
{
    /// <summary>
    /// 税控卡发票读取(替身)
    /// </summary>
    public static class VATInvoice
    {
        private static readonly Dictionary<int, List<XElement>> acquired = new Dictionary<int, List<XElement>>();

        /// <summary>
        /// 读取税控卡发票(type=0专票，type=2普票，type=3专普票)
        /// </summary>
        public static void AcquireInvoiceData(string sh, string pwd, string start, string end, int type)
        {
            string dir = Environment.GetEnvironmentVariable("BW_CARD_DIR") ?? Environment.CurrentDirectory;
            XDocument card = XDocument.Load(Path.Combine(dir, sh + ".xml"));
            acquired[type] = card.Root.Elements("Fp").Where(fp =>
            {
                string kprq = (string)fp.Element("kprq") ?? "";
                string fpzl = (string)fp.Element("fpzl");
                bool fits = (fpzl == "004" && (type == 0 || type == 3)) || (fpzl == "007" && (type == 2 || type == 3));
                return fits && string.CompareOrdinal(kprq, start) >= 0 && string.CompareOrdinal(kprq, end) <= 0;
            }).ToList();
        }

        /// <summary>
        /// 把已读取的发票写入xml文件
        /// </summary>
        /// <returns>文件路径</returns>
        public static string HandleInvoiceData(int type)
        {
            if (!acquired.ContainsKey(type))
                throw new InvalidOperationException("No invoice data acquired for type " + type);
            string fileName = Path.Combine(Path.GetTempPath(), "bw_fpxx_" + type + ".xml");
            new XDocument(new XElement("Fpxx", acquired[type])).Save(fileName);
            return fileName;
        }
    }
}
