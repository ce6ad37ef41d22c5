using System.Collections.Generic;
using System.Xml.Serialization;

namespace BriveLin.InvoiceComponent
{
    /// <summary>
    /// 百旺发票信息
    /// </summary>
    [XmlRoot("Fpxx", IsNullable = false)]
    public class InvoiceList
    {
        /// <summary>
        /// 明细
        /// </summary>
        [XmlElement("Fp", IsNullable = false)]
        public List<Invoice> Invoices { get; set; }
    }
}
