/*
 * Maps two invoice shapes onto the shared InvoiceMain and InvoiceDetail entities: Invoice with
 * BwInvoiceLine lines, and the XML-bound HxInvoice with LineItem lines. Each list method calls its
 * single-invoice method once per element, keeping input order. The Bw path parses its numeric type
 * and passes it through ConvertFpzl to get a category code string, while the Hx path copies its
 * code directly. Most optional text fields become empty strings instead of null. Every method is
 * static and no state is kept between calls.
 */
using System.Collections.Generic;

namespace BriveLin.InvoiceComponent
{
    public class ConvertHelper
    {               
        /// <summary>
        /// 百望发票转换为发票实体
        /// </summary>
        /// <param name="inv">百望发票</param>
        /// <returns>发票实体</returns>
        public static InvoiceMain ConvertBwToEntity(Invoice inv)
        {            
            InvoiceMain main = new InvoiceMain();
            main.Wlh = inv.MachineNumber;
            // int.Parse throws on a null or non-numeric InvoiceType, which aborts the whole
            // conversion; a number with no case in ConvertFpzl yields an empty category.
            main.InvoiceCategory = ConvertFpzl((INVOICETYPE)int.Parse(inv.InvoiceType));//发票种类代码
            main.InvoiceCode = inv.InvoiceCode == null ? "" : inv.InvoiceCode; //发票代码
            // InvoiceNumber, IssueDate and TaxPeriod are copied without the null-to-empty guard,
            // so a null there stays null.
            main.InvoiceNumber = inv.InvoiceNumber; //发票号码
            main.BuyerName = inv.BuyerName == null ? "" : inv.BuyerName;//购方名称
            main.BuyerTaxId = inv.BuyerTaxId == null ? "" : inv.BuyerTaxId;//购方税号
            main.BuyerAddressPhone = inv.BuyerAddressPhone == null ? "" : inv.BuyerAddressPhone;//购方地址电话            
            main.BuyerBankAccount = inv.BuyerBankAccount == null ? "" : inv.BuyerBankAccount;//购方银行             
            main.SellerName = inv.SellerName == null ? "" : inv.SellerName; //销方名称
            main.SellerTaxId = inv.SellerTaxId == null ? "" : inv.SellerTaxId;//销方税号
            main.SellerAddressPhone = inv.SellerAddressPhone == null ? "" : inv.SellerAddressPhone; //销方地址电话
            main.SellerBankAccount = inv.SellerBankAccount == null ? "" : inv.SellerBankAccount;//销方银行
            main.IssueDate = inv.IssueDate; //开票日期
            main.TaxPeriod = inv.TaxPeriod; //所属月份
            // Jshj is net amount plus tax: Amount 100 and TaxAmount 13 give 113.
            main.Jshj = inv.Amount + inv.TaxAmount;//金额
            main.TotalAmount = inv.TotalAmount;//合计金额
            main.HJSE = inv.TaxAmount;//合计税额
            main.Marks = inv.Remark == null ? "" : inv.Remark; //备注
            // DETAILS is always created, and a null InvoiceItems is treated as having no lines, so
            // the result holds an empty list rather than null.
            main.DETAILS = new List<InvoiceDetail>();//明细列表            
            (inv.InvoiceItems ?? new List<BwInvoiceLine>()).ForEach(delegate(BwInvoiceLine c)
            {
                InvoiceDetail detail = new InvoiceDetail();
                detail.LineNumber = c.LineNumber;
                detail.ItemName = c.GoodsName;
                detail.Specification = c.Specification == null ? "" : c.Specification;
                detail.Unit = c.Unit == null ? "" : c.Unit;
                detail.Amount = c.AmountExcludingTax;
                detail.UnitPrice = c.UnitPrice;
                detail.TaxRate = c.TaxRate;
                detail.TaxAmount = c.TaxAmount;                
                // The goods category code goes into TaxCategoryName and the source flag is copied
                // unchanged, whereas the Hx path writes "-" and a normalised "1" or "0".
                detail.TaxCategoryName = c.GoodsCategoryCode;
                detail.TaxCategoryFlag = c.TaxIncludedFlag; 
                // Details are appended as ForEach visits them, so DETAILS keeps the order of
                // InvoiceItems.
                main.DETAILS.Add(detail);
            });
            return main;
        }

        /// <summary>
        /// 百望返回发票列表转换为发票实体数组
        /// </summary>
        /// <param name="invs">百望发票列表</param>
        /// <returns>发票实体数组</returns>
        public static List<InvoiceMain> ConvertBwToEntities(List<Invoice> invs)
        {
            List<InvoiceMain> mains = new List<InvoiceMain>();
            // A null or empty input gives a new empty list, never null; otherwise an exception
            // from any one invoice propagates and no partial list is returned.
            if (invs == null || invs.Count == 0) return mains;
            invs.ForEach(delegate(Invoice inv)
            {
                mains.Add(ConvertBwToEntity(inv));
            });
            return mains;
        }

        /// <summary>
        /// 航信发票转换为发票实体
        /// </summary>
        /// <param name="inv">航信发票</param>
        /// <returns>发票实体</returns>
        public static InvoiceMain ConvertHxToEntity(HxInvoice inv)
        {
            InvoiceMain main = new InvoiceMain();
            // The int device number becomes its digits as text, so 3 becomes "3".
            main.Wlh = inv.IssuingDeviceNumber.ToString();
            // FPZL is copied as it stands and does not pass through ConvertFpzl.
            main.InvoiceCategory = inv.InvoiceTypeCode;//发票种类代码
            main.InvoiceCode = inv.InvoiceCode == null ? "" : inv.InvoiceCode; //发票代码
            main.InvoiceNumber = inv.InvoiceNumber; //发票号码
            main.BuyerName = inv.BuyerName == null ? "" : inv.BuyerName;//购方名称
            main.BuyerTaxId = inv.BuyerTaxId == null ? "" : inv.BuyerTaxId;//购方税号
            main.BuyerAddressPhone = inv.BuyerAddressPhone == null ? "" : inv.BuyerAddressPhone;//购方地址电话            
            main.BuyerBankAccount = inv.BuyerBankAccount == null ? "" : inv.BuyerBankAccount;//购方银行             
            main.SellerName = inv.SellerName == null ? "" : inv.SellerName; //销方名称
            main.SellerTaxId = inv.SellerTaxId == null ? "" : inv.SellerTaxId;//销方税号
            main.SellerAddressPhone = inv.SellerAddressPhone == null ? "" : inv.SellerAddressPhone; //销方地址电话
            main.SellerBankAccount = inv.SellerBankAccount == null ? "" : inv.SellerBankAccount;//销方银行
            main.IssueDate = inv.IssueDate; //开票日期
            main.TaxPeriod = inv.TaxPeriod; //所属月份
            // Here the net figure is TotalAmount: TotalAmount 200 and HJSE 26 give Jshj 226.
            main.Jshj = inv.TotalAmount + inv.HJSE;//金额
            main.TotalAmount = inv.TotalAmount;//合计金额
            main.HJSE = inv.HJSE;//合计税额
            // HxInvoice has no remark property, so Marks is set to an empty string.
            main.Marks = "";                   
            main.DETAILS = new List<InvoiceDetail>();//明细列表            
            (inv.LineItems ?? new List<LineItem>()).ForEach(delegate(LineItem c)
            {
                InvoiceDetail detail = new InvoiceDetail();
                // Hx lines carry no line number, so every detail gets 0 and only its position in
                // DETAILS gives its order.
                detail.LineNumber = 0;
                detail.ItemName = c.ItemName;
                detail.Specification = c.Specification == null ? "" : c.Specification;
                detail.Unit = c.Unit == null ? "" : c.Unit;
                detail.Amount = c.Amount;
                detail.UnitPrice = c.UnitPrice;
                detail.TaxRate = c.TaxRate;
                detail.TaxAmount = c.TaxAmount;
                detail.TaxCategoryName = "-";
                // Only the exact string "Y" maps to "1"; "y", "N", null and anything else become
                // "0".
                detail.TaxCategoryFlag = c.TaxIncludedFlag == "Y" ? "1" : "0";
                main.DETAILS.Add(detail);
            });
            return main;
        }

        /// <summary>
        /// 航信返回发票列表转换为发票实体数组
        /// </summary>
        /// <param name="invs">航信发票列表</param>
        /// <returns>发票实体数组</returns>
        public static List<InvoiceMain> ConvertHxToEntities(List<HxInvoice> invs)
        {
            List<InvoiceMain> mains = new List<InvoiceMain>();
            // Same contract as ConvertBwToEntities: an empty list for null or empty input,
            // otherwise one entity per invoice in order.
            if (invs == null || invs.Count == 0) return mains;
            invs.ForEach(delegate(HxInvoice inv)
            {
                mains.Add(ConvertHxToEntity(inv));
            });
            return mains;
        }

        /// <summary>
        /// 转换发票种类
        /// </summary>
        /// <param name="type">发票种类值</param>
        /// <returns>发票种类值</returns>
        public static string ConvertFpzl(INVOICETYPE type)
        {
            string result = "";
            // The four listed members map to three-digit code strings; any other value matches no
            // case and returns the empty string set above.
            switch (type)
            {
                case INVOICETYPE.SpecialVatInvoice:
                    result = "004";
                    break;
                case INVOICETYPE.OrdinaryInvoice:
                    result = "007";
                    break;
                case INVOICETYPE.MotorVehicleInvoice:
                    result = "020";
                    break;
                case INVOICETYPE.OtherInvoice:
                    result = "026";
                    break;
            }
            return result;
        }
    }
}
