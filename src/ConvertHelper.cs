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
            main.Wlh = inv.WLH;
            main.InvoiceCategory = ConvertFpzl(inv.FPZL);//发票种类代码
            main.InvoiceCode = inv.FPDM == null ? "" : inv.FPDM; //发票代码
            main.InvoiceNumber = inv.FPHM; //发票号码
            main.BuyerName = inv.GFMC == null ? "" : inv.GFMC;//购方名称
            main.BuyerTaxId = inv.GFSH == null ? "" : inv.GFSH;//购方税号
            main.BuyerAddressPhone = inv.GFDZDH == null ? "" : inv.GFDZDH;//购方地址电话            
            main.BuyerBankAccount = inv.GFYHZH == null ? "" : inv.GFYHZH;//购方银行             
            main.SellerName = inv.XFMC == null ? "" : inv.XFMC; //销方名称
            main.SellerTaxId = inv.XFSH == null ? "" : inv.XFSH;//销方税号
            main.SellerAddressPhone = inv.XFDZDH == null ? "" : inv.XFDZDH; //销方地址电话
            main.SellerBankAccount = inv.XFYHZH == null ? "" : inv.XFYHZH;//销方银行
            main.IssueDate = inv.KPRQ; //开票日期
            main.TaxPeriod = inv.SSYF; //所属月份
            main.Jshj = inv.JSHJ;//金额
            main.TotalAmount = inv.HJJE;//合计金额
            main.Hjse = inv.HJSE;//合计税额
            main.Marks = inv.BZ == null ? "" : inv.BZ; //备注
            main.Mxs = new List<InvoiceDetail>();//明细列表            
            inv.FPMXS.ForEach(delegate(BwInvoiceLine c)
            {
                InvoiceDetail detail = new InvoiceDetail();
                detail.LineNumber = c.XH;
                detail.ItemName = c.SPMC;
                detail.Specification = c.GGXH == null ? "" : c.GGXH;
                detail.Unit = c.JLDW == null ? "" : c.JLDW;
                detail.Amount = c.JE;
                detail.UnitPrice = c.DJ;
                detail.TaxRate = c.SLV;
                detail.TaxAmount = c.SE;                
                detail.TaxCategoryName = c.FLBM;
                detail.TaxCategoryFlag = c.HSJBZ; 
                main.Mxs.Add(detail);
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
            main.Wlh = inv.IssuingDeviceNumber.ToString();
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
            main.Jshj = inv.TotalAmount + inv.HJSE;//金额
            main.TotalAmount = inv.TotalAmount;//合计金额
            main.Hjse = inv.HJSE;//合计税额
            main.Marks = "";                   
            main.Mxs = new List<InvoiceDetail>();//明细列表            
            inv.LineItems.ForEach(delegate(LineItem c)
            {
                InvoiceDetail detail = new InvoiceDetail();
                detail.LineNumber = 0;
                detail.ItemName = c.ItemName;
                detail.Specification = c.Specification == null ? "" : c.Specification;
                detail.Unit = c.Unit == null ? "" : c.Unit;
                detail.Amount = c.Amount;
                detail.UnitPrice = c.UnitPrice;
                detail.TaxRate = c.TaxRate;
                detail.TaxAmount = c.TaxAmount;
                detail.TaxCategoryName = "-";
                detail.TaxCategoryFlag = c.TaxCategoryFlag == "Y" ? "1" : "0";
                main.Mxs.Add(detail);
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
            switch (type)
            {
                case INVOICETYPE.ZYFP:
                    result = "004";
                    break;
                case INVOICETYPE.PTFP:
                    result = "007";
                    break;
                case INVOICETYPE.JDCFP:
                    result = "020";
                    break;
                case INVOICETYPE.DZZP:
                    result = "026";
                    break;
            }
            return result;
        }
    }
}
