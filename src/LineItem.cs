/*
 * Binds one FPMX line element of the invoice XML, mapping each property to the child element named
 * in its attribute. Amount and TaxAmount are read as decimals, while the other values stay as the
 * raw text from the XML. HxInvoice collects these lines through its FPMXS array, and
 * ConvertHxToEntity copies them into InvoiceDetail.
 */
using System.Xml.Serialization;

namespace BriveLin.InvoiceComponent
{
    /// <summary>
    /// This root name applies only when a line is serialized on its own; inside HxInvoice, the
    /// XmlArrayItem name on LineItems decides the element name.
    /// </summary>
    [System.Xml.Serialization.XmlRoot("FPMX", IsNullable = false)]
    public class LineItem
    {
        /// <summary>
        /// Numeric fields default to 0 and strings to null when their element is absent.
        /// </summary>
        private decimal amount;

        private string taxRate;

        private decimal taxAmount;

        private string itemName;

        private string specification;

        private string unit;

        /// <summary>
        /// Quantity and unit price stay strings, so their text is kept exactly, including any
        /// trailing zeros.
        /// </summary>
        private string quantity;

        private string unitPrice;

        /// <summary>
        /// ConvertHxToEntity reads only the exact value "Y" as tax-included; every other value,
        /// including null, counts as not included.
        /// </summary>
        private string taxIncludedFlag;

        private string goodsCategoryCode;
        /// <summary>
        /// 金额
        /// </summary>
        [XmlElement("JE")]
        public decimal Amount
        {
            get
            {
                return this.amount;
            }
            set
            {
                this.amount = value;
            }
        }
        /// <summary>
        /// 税率
        /// </summary>
        [XmlElement("SLV")]
        public string TaxRate
        {
            get
            {
                return this.taxRate;
            }
            set
            {
                this.taxRate = value;
            }
        }
        /// <summary>
        /// 税额
        /// </summary>
        [XmlElement("SE")]
        public decimal TaxAmount
        {
            // An empty SE or JE element cannot be read as a decimal and fails deserialization of
            // the whole document.
            get
            {
                return this.taxAmount;
            }
            set
            {
                this.taxAmount = value;
            }
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        [XmlElement("SPMC")]
        public string ItemName
        {
            get
            {
                return this.itemName;
            }
            set
            {
                this.itemName = value;
            }
        }
        /// <summary>
        /// 规格型号
        /// </summary>
        [XmlElement("GGXH")]
        public string Specification
        {
            get
            {
                return this.specification;
            }
            set
            {
                this.specification = value;
            }
        }
        /// <summary>
        /// 计量单位
        /// </summary>
        [XmlElement("JLDW")]
        public string Unit
        {
            get
            {
                return this.unit;
            }
            set
            {
                this.unit = value;
            }
        }
        /// <summary>
        /// 数量
        /// </summary>
        [XmlElement("SL")]
        public string Quantity
        {
            get
            {
                return this.quantity;
            }
            set
            {
                this.quantity = value;
            }
        }
        /// <summary>
        /// 单价
        /// </summary>
        [XmlElement("DJ")]
        public string UnitPrice
        {
            get
            {
                return this.unitPrice;
            }
            set
            {
                this.unitPrice = value;
            }
        }
        /// <summary>
        /// 含税金额标志
        /// </summary>
        [XmlElement("HSJBZ")]
        public string TaxIncludedFlag
        {
            get
            {
                return this.taxIncludedFlag;
            }
            set
            {
                this.taxIncludedFlag = value;
            }
        }
        /// <summary>
        /// 分类编码
        /// </summary>
        [XmlElement("FLBM")]
        public string GoodsCategoryCode
        {
            get
            {
                return this.goodsCategoryCode;
            }
            set
            {
                this.goodsCategoryCode = value;
            }
        }
    }

}
