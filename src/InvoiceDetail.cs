/*
 * Holds one invoice line in the shared shape that ConvertHelper fills from either BwInvoiceLine or
 * LineItem. It has no serialization attributes and no behaviour; each property only stores a
 * value, so every default and placeholder comes from the converter.
 */
namespace BriveLin.InvoiceComponent
{
    public class InvoiceDetail
    {
        /// <summary>
        /// The Hx path always sets 0 here; only the Bw path copies a line number from its source.
        /// </summary>
        private int lineNumber;

        /// <summary>
        /// Net amount: the Bw path copies the tax-exclusive amount, while the Hx path copies JE as
        /// it stands.
        /// </summary>
        private decimal amount;

        /// <summary>
        /// Rates and prices are strings copied verbatim from the source, so no rounding or
        /// conversion happens here.
        /// </summary>
        private string taxRate;

        private decimal taxAmount;

        private string itemName;

        private string specification;

        private string unit;

        private string quantity;

        private string unitPrice;

        /// <summary>
        /// The Hx path sets "1" or "0", but the Bw path copies the source flag unchanged, so the
        /// form of this value can differ between sources.
        /// </summary>
        private string taxCategoryFlag;

        /// <summary>
        /// Holds the goods category code from Bw lines, or "-" for every Hx line.
        /// </summary>
        private string taxCategoryName;

        public int LineNumber
        {
            get
            {
                return this.lineNumber;
            }
            set
            {
                this.lineNumber = value;
            }
        }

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

        public decimal TaxAmount
        {
            get
            {
                return this.taxAmount;
            }
            set
            {
                this.taxAmount = value;
            }
        }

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

        public string TaxCategoryFlag
        {
            get
            {
                return this.taxCategoryFlag;
            }
            set
            {
                this.taxCategoryFlag = value;
            }
        }

        public string TaxCategoryName
        {
            get
            {
                return this.taxCategoryName;
            }
            set
            {
                this.taxCategoryName = value;
            }
        }
    }
}
