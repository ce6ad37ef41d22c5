/*
 * Deserializes an FPXX root whose repeated FP children, without any wrapper element, become
 * Invoices, ready for ConvertHxToEntities.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BriveLin.InvoiceComponent
{
    [XmlRoot("FPXX", IsNullable=false)]
    public class HxInvoiceBatch
    {
        private List<HxInvoice> invoices;

        [XmlElement("FP", IsNullable=false)]
        public List<HxInvoice> Invoices
        {
            get
            {
                return this.invoices;
            }
            set
            {
                this.invoices = value;
            }
        }
    }
}
