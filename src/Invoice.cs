/*
 * Maps one invoice XML document onto a flat object for System.Xml.Serialization.XmlSerializer:
 * each property binds to the child element of the Fp root named in its attribute, and repeated
 * Fpmx elements fill the line-item list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;

namespace BriveLin.InvoiceComponent
{
	/// <summary>
	/// On read, the serializer rejects a document whose root element is not named Fp.
	/// </summary>
	[XmlRoot("Fp", IsNullable = false)]
	public class Invoice
	{
		[XmlElement("fpzl")]
		public string InvoiceType { get; set; }

		[XmlElement("fpzt")]
		public string InvoiceStatus { get; set; }

		/// <summary>
		/// Dates and times are kept as raw strings, so no format is checked on read.
		/// </summary>
		[XmlElement("kprq")]
		public string IssueDate { get; set; }

		/// <summary>
		/// Decimal properties are parsed in XML Schema number format, not the current culture; an
		/// empty or non-numeric element makes deserialization fail, while an absent one leaves 0.
		/// </summary>
		[XmlElement("je")]
		public decimal Amount { get; set; }

		[XmlElement("se")]
		public decimal TaxAmount { get; set; }

		[XmlElement("zgswjgdm")]
		public string TaxAuthorityCode { get; set; }

		[XmlElement("xhfsbh")]
		public string SellerTaxId { get; set; }

		[XmlElement("ghfsbh")]
		public string BuyerTaxId { get; set; }

		[XmlElement("kpsj")]
		public string IssueTime { get; set; }

		[XmlElement("zfrq")]
		public string VoidDate { get; set; }

		[XmlElement("zfsj")]
		public string VoidTime { get; set; }

		[XmlElement("zfr")]
		public string VoidPerson { get; set; }

		[XmlElement("fpdm")]
		public string InvoiceCode { get; set; }

		[XmlElement("fphm")]
		public string InvoiceNumber { get; set; }

		[XmlElement("lzfpdm")]
		public string BlueInvoiceCode { get; set; }

		[XmlElement("lzfphm")]
		public string BlueInvoiceNumber { get; set; }

		[XmlElement("hztzdh")]
		public string RedNoticeNumber { get; set; }

		[XmlElement("jqbh")]
		public string MachineNumber { get; set; }

		[XmlElement("shrmc")]
		public string ReceiverName { get; set; }

		[XmlElement("gfmc")]
		public string BuyerName { get; set; }

		[XmlElement("gfdzdh")]
		public string BuyerAddressPhone { get; set; }

		[XmlElement("gfyhzh")]
		public string BuyerBankAccount { get; set; }

		[XmlElement("xfmc")]
		public string SalesPartyName { get; set; }

		[XmlElement("xhfdzjdh")]
		public string SellerAddressPhone { get; set; }

		[XmlElement("xhfyhjzh")]
		public string SellerBankAccount { get; set; }

		/// <summary>
		/// The rate is text, not a number, so any value is accepted.
		/// </summary>
		[XmlElement("sl")]
		public string TaxRate { get; set; }

		[XmlElement("hjje")]
		public decimal TotalAmount { get; set; }

		[XmlElement("zysp")]
		public string MainItem { get; set; }

		[XmlElement("xhfmc")]
		public string SellerName { get; set; }

		[XmlElement("swjgmc")]
		public string TaxAuthorityName { get; set; }

		[XmlElement("kpr")]
		public string Issuer { get; set; }

		[XmlElement("fhr")]
		public string Reviewer { get; set; }

		[XmlElement("skr")]
		public string Payee { get; set; }

		[XmlElement("sssq")]
		public string TaxPeriod { get; set; }

		/// <summary>
		/// There is no wrapper element: each Fpmx element sits directly under Fp and becomes one
		/// list entry, in document order.
		/// </summary>
		[XmlElement("Fpmx", IsNullable = false)]
		public List<BwInvoiceLine> InvoiceItems { get; set; }

		[XmlElement("bz")]
		public string Remark { get; set; }

		/// <summary>
		/// Read and written as plain text; nothing here decodes it.
		/// </summary>
		[XmlElement("mw")]
		public string CipherText { get; set; }
	}
}
