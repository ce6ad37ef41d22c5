/*
 * Binds one FP element of the invoice XML to properties, each mapped by XmlSerializer to the child
 * element named in its attribute. Values stay as text except the two amounts, read as decimal, and
 * the device number, read as int. A malformed value in one of those makes deserialization fail
 * before any conversion runs. Nested FPMX elements under an FPMXS wrapper fill LineItems. The
 * class holds no logic; ConvertHxToEntity reads it and replaces null text with empty strings.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BriveLin.InvoiceComponent
{
    [XmlRoot("FP", IsNullable=false)]
    public class HxInvoice
    {
        /// <summary>
        /// Backing fields start as null or zero, and XmlSerializer sets only those whose element
        /// appears, so an absent element leaves its default.
        /// </summary>
        private string invoiceTypeCode;

        private string invoiceCode;

        private string invoiceNumber;

        private string buyerName;

        private string buyerTaxId;

        private string buyerAddressPhone;

        private string buyerBankAccount;

        private string sellerName;

        private string sellerTaxId;

        private string sellerAddressPhone;

        private string sellerBankAccount;

        /// <summary>
        /// Dates are kept as unparsed strings, so whatever format the XML holds passes unchanged
        /// into InvoiceMain.
        /// </summary>
        private string issueDate;

        private string taxPeriod;

        /// <summary>
        /// totalAmount is the net total; ConvertHxToEntity adds hjse to it to get Jshj.
        /// </summary>
        private decimal totalAmount;

        private string taxRate;

        private decimal hjse;

        private int issuingDeviceNumber;

        private List<LineItem> lineItems;

        /// <summary>
        /// XML element names are matched case-sensitively, so FPZL and fpzl are different elements.
        /// </summary>
        [XmlElement("FPZL")]
        public string InvoiceTypeCode
        {
            get
            {
                return this.invoiceTypeCode;
            }
            set
            {
                this.invoiceTypeCode = value;
            }
        }

        [XmlElement("FPDM")]
        public string InvoiceCode
        {
            get
            {
                return this.invoiceCode;
            }
            set
            {
                this.invoiceCode = value;
            }
        }

        [XmlElement("FPHM")]
        public string InvoiceNumber
        {
            get
            {
                return this.invoiceNumber;
            }
            set
            {
                this.invoiceNumber = value;
            }
        }

        [XmlElement("GFMC")]
        public string BuyerName
        {
            get
            {
                return this.buyerName;
            }
            set
            {
                this.buyerName = value;
            }
        }

        [XmlElement("GFSH")]
        public string BuyerTaxId
        {
            get
            {
                return this.buyerTaxId;
            }
            set
            {
                this.buyerTaxId = value;
            }
        }

        [XmlElement("GFDZDH")]
        public string BuyerAddressPhone
        {
            get
            {
                return this.buyerAddressPhone;
            }
            set
            {
                this.buyerAddressPhone = value;
            }
        }

        [XmlElement("GFYHZH")]
        public string BuyerBankAccount
        {
            get
            {
                return this.buyerBankAccount;
            }
            set
            {
                this.buyerBankAccount = value;
            }
        }

        [XmlElement("XFMC")]
        public string SellerName
        {
            get
            {
                return this.sellerName;
            }
            set
            {
                this.sellerName = value;
            }
        }

        [XmlElement("XFSH")]
        public string SellerTaxId
        {
            get
            {
                return this.sellerTaxId;
            }
            set
            {
                this.sellerTaxId = value;
            }
        }

        [XmlElement("XFDZDH")]
        public string SellerAddressPhone
        {
            get
            {
                return this.sellerAddressPhone;
            }
            set
            {
                this.sellerAddressPhone = value;
            }
        }

        [XmlElement("XFYHZH")]
        public string SellerBankAccount
        {
            get
            {
                return this.sellerBankAccount;
            }
            set
            {
                this.sellerBankAccount = value;
            }
        }

        [XmlElement("KPRQ")]
        public string IssueDate
        {
            get
            {
                return this.issueDate;
            }
            set
            {
                this.issueDate = value;
            }
        }

        [XmlElement("SSYF")]
        public string TaxPeriod
        {
            get
            {
                return this.taxPeriod;
            }
            set
            {
                this.taxPeriod = value;
            }
        }

        /// <summary>
        /// An empty HJJE element cannot be read as a decimal and fails deserialization, while a
        /// missing one leaves 0.
        /// </summary>
        [XmlElement("HJJE")]
        public decimal TotalAmount
        {
            get
            {
                return this.totalAmount;
            }
            set
            {
                this.totalAmount = value;
            }
        }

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
        /// Without an XmlElement attribute, XmlSerializer binds this property to an element named
        /// after it, HJSE, so renaming the property changes the XML it expects.
        /// </summary>
        public decimal HJSE
        {
            get
            {
                return this.hjse;
            }
            set
            {
                this.hjse = value;
            }
        }

        /// <summary>
        /// Text in KPJH that is not a valid integer fails deserialization; the converter later
        /// turns the number back into a string for Wlh.
        /// </summary>
        [XmlElement("KPJH")]
        public int IssuingDeviceNumber
        {
            get
            {
                return this.issuingDeviceNumber;
            }
            set
            {
                this.issuingDeviceNumber = value;
            }
        }

        /// <summary>
        /// Items sit inside one FPMXS wrapper, each as an FPMX element; without the wrapper the
        /// list stays null, which ConvertHxToEntity treats as no lines.
        /// </summary>
        [XmlArray("FPMXS")]
        [XmlArrayItem("FPMX")]
        public List<LineItem> LineItems
        {
            get
            {
                return this.lineItems;
            }
            set
            {
                this.lineItems = value;
            }
        }
    }
}
