using System.Collections.Generic;

namespace BriveLin.InvoiceComponent
{
    /// <summary>
    /// Holds one invoice's header data and its list of lines as plain mutable state; each property
    /// reads or writes its backing field directly, with no validation, trimming or cross-checking
    /// between fields, so callers must supply consistent values themselves.
    /// </summary>
    public class InvoiceMain
    {
        /// <summary>
        /// Every string field starts as null until assigned, and nothing checks them for empty or
        /// null, so readers of an unpopulated instance must allow for null.
        /// </summary>
        private string invoiceCategory;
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
        /// Dates are kept as raw text, so no format is enforced and any string, including null or
        /// empty, is accepted.
        /// </summary>
        private string issueDate;
        private string taxPeriod;
        /// <summary>
        /// The decimal totals are stored independently: nothing here sums the detail lines or
        /// recomputes one total from another, so a caller who edits DETAILS must update these
        /// values too.
        /// </summary>
        private decimal totalAmount;
        /// <summary>
        /// The rate is text rather than a number, so nothing here parses it or uses it to compute
        /// the tax total.
        /// </summary>
        private string taxRate;
        private decimal totalTax;
        /// <summary>
        /// Defaults to 0 when never set; negative values are accepted as given.
        /// </summary>
        private int issuingMachineNo;
        /// <summary>
        /// Stays null after construction because the constructor creates no list, so code that adds
        /// lines must first assign a list.
        /// </summary>
        private List<InvoiceDetail> details;
        private string wlh;
        private decimal jshj;
        private string marks;

        public string InvoiceCategory
        {
            get
            {
                return invoiceCategory;
            }
            set
            {
                invoiceCategory = value;
            }
        }

        public string InvoiceCode
        {
            get
            {
                return invoiceCode;
            }
            set
            {
                invoiceCode = value;
            }
        }

        public string InvoiceNumber
        {
            get
            {
                return invoiceNumber;
            }
            set
            {
                invoiceNumber = value;
            }
        }

        public string BuyerName
        {
            get
            {
                return buyerName;
            }
            set
            {
                buyerName = value;
            }
        }

        public string BuyerTaxId
        {
            get
            {
                return buyerTaxId;
            }
            set
            {
                buyerTaxId = value;
            }
        }

        public string BuyerAddressPhone
        {
            get
            {
                return buyerAddressPhone;
            }
            set
            {
                buyerAddressPhone = value;
            }
        }

        public string BuyerBankAccount
        {
            get
            {
                return buyerBankAccount;
            }
            set
            {
                buyerBankAccount = value;
            }
        }

        public string SellerName
        {
            get
            {
                return sellerName;
            }
            set
            {
                sellerName = value;
            }
        }

        public string SellerTaxId
        {
            get
            {
                return sellerTaxId;
            }
            set
            {
                sellerTaxId = value;
            }
        }

        public string SellerAddressPhone
        {
            get
            {
                return sellerAddressPhone;
            }
            set
            {
                sellerAddressPhone = value;
            }
        }

        public string SellerBankAccount
        {
            get
            {
                return sellerBankAccount;
            }
            set
            {
                sellerBankAccount = value;
            }
        }

        public string IssueDate
        {
            get
            {
                return issueDate;
            }
            set
            {
                issueDate = value;
            }
        }

        public string TaxPeriod
        {
            get
            {
                return taxPeriod;
            }
            set
            {
                taxPeriod = value;
            }
        }

        public decimal TotalAmount
        {
            get
            {
                return totalAmount;
            }
            set
            {
                totalAmount = value;
            }
        }

        public string TaxRate
        {
            get
            {
                return taxRate;
            }
            set
            {
                taxRate = value;
            }
        }

        /// <summary>
        /// Exposes the totalTax field under this name; reads and writes go straight to totalTax.
        /// </summary>
        public decimal HJSE
        {
            get
            {
                return totalTax;
            }
            set
            {
                totalTax = value;
            }
        }

        public int IssuingMachineNo
        {
            get
            {
                return issuingMachineNo;
            }
            set
            {
                issuingMachineNo = value;
            }
        }

        /// <summary>
        /// The getter hands out the stored list reference itself, so adding or removing lines
        /// through it changes this invoice's lines, and the setter keeps the caller's list, so
        /// later changes to that list show up here.
        /// </summary>
        public List<InvoiceDetail> DETAILS
        {
            get
            {
                return details;
            }
            set
            {
                details = value;
            }
        }

        public string Wlh
        {
            get
            {
                return wlh;
            }
            set
            {
                wlh = value;
            }
        }

        /// <summary>
        /// Stores whatever decimal is assigned, with no relation enforced to TotalAmount, HJSE or
        /// the detail lines.
        /// </summary>
        public decimal Jshj
        {
            get
            {
                return jshj;
            }
            set
            {
                jshj = value;
            }
        }

        public string Marks
        {
            get
            {
                return marks;
            }
            set
            {
                marks = value;
            }
        }

        /// <summary>
        /// Sets nothing, so all fields keep their defaults: strings and the detail list are null,
        /// decimals are 0 and the machine number is 0.
        /// </summary>
        public InvoiceMain()
        {
        }
    }
}
