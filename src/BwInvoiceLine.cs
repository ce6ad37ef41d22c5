/*
 * Maps one Fpmx line-item element of the invoice XML onto a plain object for XmlSerializer; each
 * property is bound to the child element named in its attribute.
 */
using System.Xml.Serialization;

namespace BriveLin.InvoiceComponent
{
    /// <summary>
    /// 百旺明细
    /// </summary>
    [XmlRoot("Fpmx", IsNullable = false)]
    public class BwInvoiceLine
    {
        [XmlElement("mxxh")]
        public int LineNumber { get; set; }
        [XmlElement("hsbz")]
        public string TaxIncludedFlag { get; set; }
        [XmlElement("bhsje")]
        public decimal AmountExcludingTax { get; set; }
        /// <summary>
        /// Tax rate, quantity and unit price are strings, so their text is kept as written, while
        /// the decimal fields must hold parseable numbers or deserialization throws.
        /// </summary>
        [XmlElement("sl")]
        public string TaxRate { get; set; }
        [XmlElement("se")]
        public decimal TaxAmount { get; set; }
        [XmlElement("hwmc")]
        public string GoodsName { get; set; }
        [XmlElement("ggxh")]
        public string Specification { get; set; }
        [XmlElement("jldw")]
        public string Unit { get; set; }
        [XmlElement("shl")]
        public string Quantity { get; set; }
        [XmlElement("dj")]
        public string UnitPrice { get; set; }
        [XmlElement("spflbm")]
        public string GoodsCategoryCode { get; set; }
    }
}
