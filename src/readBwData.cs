/*
 * Fetches invoices through a VATInvoice export and turns them into InvoiceMain objects, inside a
 * form that hosts an ActiveX control. The constructor builds the form so the control exists, then
 * hands the control the unlock password. GetInvoices calls GetBwInvoices, which calls
 * GetInvoiceData with a numeric query code. That method has VATInvoice acquire and process the
 * data, copies the resulting XML file to BwInvoices.xml in the working directory, reads and
 * converts the text, and deserializes an InvoiceList. GetInvoices then copies each invoice's
 * header fields into a VatSpecial or a VatOrdinary.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using AxbjwxInvoiceProj1;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace BriveLin.InvoiceComponent
{
    /// <summary>
    /// 读取百旺发票类
    /// </summary>
    public class readBwData : Form
    {
        private string verifycode;

        /// <summary>
        /// 读取百旺发票类构造函数
        /// </summary>
        /// <param name="password">解锁密码</param>
        public readBwData(string password)
        {
            // Must run first: it creates axbjwxInvoiceX1, so calling UseDecryptPWD before it would
            // hit a null field.
            InitializeComponent();

            try
            {
                // If the control throws, the exception leaves the constructor and the caller gets
                // no instance.
                this.axbjwxInvoiceX1.UseDecryptPWD(password);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region 主要方法

        /// <summary>
        /// 获取百旺发票(转换过)
        /// </summary>
        /// <param name="sh">税号</param>
        /// <param name="pwd">税控卡密码(解密卡可为空)</param>
        /// <param name="start">开票日期开始(格式yyyyMMdd)</param>
        /// <param name="end">开票日期结束(格式yyyyMMdd)</param>
        /// <param name="type">查询发票方式</param>
        /// <returns>List<Invoice></returns>
        public List<Invoice> GetBwInvoices(string sh, string pwd, string start, string end, INVOICETYPE type)
        {
            InvoiceList fpxx;
            List<Invoice> fps = new List<Invoice>();

            // Translates the enum into the numeric query code that GetInvoiceData passes on; any
            // other value returns null rather than an empty list, and GetInvoices treats that null
            // as no invoices.
            switch (type)
            {
                case INVOICETYPE.SpecialVatInvoice:
                    fpxx = GetInvoiceData<InvoiceList>(sh, pwd, start, end, 0);
                    // Line items are cleared so callers receive invoice headers only; the null
                    // checks skip this step when nothing was deserialized.
                    if (fpxx != null && fpxx.Invoices != null)
                        fpxx.Invoices.ForEach(fp => { fp.InvoiceItems = null; }); //不需要明细
                    break;
                case INVOICETYPE.OrdinaryInvoice:
                    fpxx = GetInvoiceData<InvoiceList>(sh, pwd, start, end, 2);
                    if (fpxx != null && fpxx.Invoices != null)
                        fpxx.Invoices.ForEach(fp => { fp.InvoiceItems = null; }); //不需要明细
                    break;
                default:
                    return null;
            }

            // When deserialization gave null, the empty list created above is returned; otherwise
            // Invoices is returned as it is, null included.
            if (fpxx != null)
                fps = fpxx.Invoices;

            return fps;
        }

        /// <summary>
        /// 根据百旺发票生成专票
        /// </summary>
        /// <param name="sh">税号</param>
        /// <param name="pwd">税控卡密码(解密卡可为空)</param>
        /// <param name="start">开票日期开始(格式yyyyMMdd)</param>
        /// <param name="end">开票日期结束(格式yyyyMMdd)</param>
        /// <param name="type">查询发票方式</param>
        /// <returns>List<Invoice></returns>
        public List<InvoiceMain> GetInvoices(string sh, string pwd, string start, string end, INVOICETYPE type)
        {
            List<InvoiceMain> invoices = new List<InvoiceMain>();

            // A null result, from an unsupported type or a null Invoices list, leaves the returned
            // list empty.
            var fps = GetBwInvoices(sh, pwd, start, end, type);

            if (fps != null)
            {
                foreach (Invoice fp in fps)
                {
                    switch (type)
                    {
                        case INVOICETYPE.SpecialVatInvoice:
                            // IssueDate must be exactly eight digits in yyyyMMdd form, or
                            // ParseExact throws and the whole call fails with no partial list.
                            // Jshj is the tax-inclusive total: Amount 100.00 plus TaxAmount 13.00
                            // gives 113.00.
                            VatSpecial vatSpecial = new VatSpecial
                            {
                                InvoiceCode = fp.InvoiceCode,
                                InvoiceNumber = fp.InvoiceNumber,
                                kprq = DateTime.ParseExact(fp.IssueDate, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture),
                                SellerTaxId = fp.SellerTaxId,
                                SellerName = fp.SellerName,
                                SellerAddressPhone = fp.SellerAddressPhone,
                                SellerBankAccount = fp.SellerBankAccount,
                                BuyerTaxId = fp.BuyerTaxId,
                                BuyerName = fp.BuyerName,
                                BuyerAddressPhone = fp.BuyerAddressPhone,
                                BuyerBankAccount = fp.BuyerBankAccount,
                                Marks = fp.Remark,
                                zfbz = fp.InvoiceStatus,
                                skr = fp.Payee,
                                fhr = fp.Reviewer,
                                kpr = fp.Issuer,
                                TotalAmount = fp.Amount,
                                HJSE = fp.TaxAmount,
                                Jshj = fp.TaxAmount + fp.Amount
                            };
                            invoices.Add(vatSpecial);
                            break;
                        case INVOICETYPE.OrdinaryInvoice:
                            // Same field mapping as the special case; only the created type
                            // differs.
                            VatOrdinary vatOrdinary = new VatOrdinary
                            {
                                InvoiceCode = fp.InvoiceCode,
                                InvoiceNumber = fp.InvoiceNumber,
                                kprq = DateTime.ParseExact(fp.IssueDate, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture),
                                SellerTaxId = fp.SellerTaxId,
                                SellerName = fp.SellerName,
                                SellerAddressPhone = fp.SellerAddressPhone,
                                SellerBankAccount = fp.SellerBankAccount,
                                BuyerTaxId = fp.BuyerTaxId,
                                BuyerName = fp.BuyerName,
                                BuyerAddressPhone = fp.BuyerAddressPhone,
                                BuyerBankAccount = fp.BuyerBankAccount,
                                Marks = fp.Remark,
                                zfbz = fp.InvoiceStatus,
                                skr = fp.Payee,
                                fhr = fp.Reviewer,
                                kpr = fp.Issuer,
                                TotalAmount = fp.Amount,
                                HJSE = fp.TaxAmount,
                                Jshj = fp.TaxAmount + fp.Amount
                            };
                            invoices.Add(vatOrdinary);
                            break;
                    }
                }
            }

            return invoices;
        }

        #endregion

        #region 底层方法

        /// <summary>
        /// 获取百旺发票信息并转成指定对象
        /// </summary>
        /// <param name="sh">税号</param>
        /// <param name="pwd">税控卡密码(解密卡可为空)</param>
        /// <param name="start">开票日期开始(格式yyyyMMdd)</param>
        /// <param name="end">开票日期结束(格式yyyyMMdd)</param>
        /// <param name="type">查询发票方式</param>
        /// <returns>[TResult]InvoiceData</returns>
        private TResult GetInvoiceData<TResult>(string sh, string pwd, string start, string end, int type) where TResult : class
        {
            try
            {
                //主要方法，1.可无税卡读取认证备份需pwd,2.有税卡读取(tyep=0只读取专票，type=2只读取普票，type=3读取专普票)
                VATInvoice.AcquireInvoiceData(sh, pwd, start, end, type);

                //处理后数据
                string fileName = VATInvoice.HandleInvoiceData(type);
                // Every call overwrites this one fixed file in the process's current working
                // directory, so its content comes from the latest export.
                string internalFile = Environment.CurrentDirectory + @"/BwInvoices.xml";

                //必须复制内部文件夹中后再进行对象转换，不然百旺在转换时xml的tar标签中数据有错误
                File.Copy(fileName, internalFile, true);

                ////由于百旺卡发票编码在gbk,c#为utf-8,转换时会报错，所以先用字符串方式
                string stringXML = readFile(internalFile);
                // readFile has already decoded the file as UTF-8. This step then pushes the string
                // through GB2312 bytes, so any character without a GB2312 form comes out as the
                // replacement character.
                stringXML = StringHelper.gb2312_utf8(stringXML);

                //xml处理
                XmlSerializer xs = new XmlSerializer(typeof(TResult));
                // The serializer reads characters from the string, so the encoding named in the
                // XML declaration does not drive decoding. The root element must match the XmlRoot
                // of TResult, which is Fpxx for InvoiceList, or Deserialize throws.
                return (TResult)xs.Deserialize(new StringReader(stringXML));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region 辅助方法

        /// <summary>
        /// utf-8读取文件
        /// </summary>
        /// <param name="filename">文件名</param>
        /// <returns>string 内容</returns>
        public string readFile(string filename)
        {
            // With no encoding given, StreamReader decodes as UTF-8 unless a byte order mark names
            // another encoding; the using block closes the file even if reading throws.
            using (StreamReader sr = new StreamReader(filename))
            {
                return sr.ReadToEnd();
            }
        }

        /// <summary>
        /// 验证百旺卡密码
        /// </summary>
        /// <param name="password">密码</param>
        /// <returns>bool</returns>
        private bool verify(string password)
        {
            return true;
        }

        #endregion

        #region windows setting

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only released on explicit disposal; base.Dispose then disposes the
            // form's child controls, including the ActiveX control added in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Created and placed on the form by InitializeComponent, with its state restored from the
        /// form's resources; the constructor uses it to set the decryption password.
        /// </summary>
        private AxbjwxInvoiceProj1.AxbjwxInvoiceX axbjwxInvoiceX1;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(readBwData));
            this.axbjwxInvoiceX1 = new AxbjwxInvoiceProj1.AxbjwxInvoiceX();
            ((System.ComponentModel.ISupportInitialize)(this.axbjwxInvoiceX1)).BeginInit();
            // 
            // axbjwxInvoiceX1
            // 
            this.axbjwxInvoiceX1.Enabled = true;
            this.axbjwxInvoiceX1.Location = new System.Drawing.Point(36, 26);
            this.axbjwxInvoiceX1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axbjwxInvoiceX1.OcxState")));
            this.axbjwxInvoiceX1.Size = new System.Drawing.Size(226, 100);
            this.axbjwxInvoiceX1.TabIndex = 28;
            // 
            // readBwData
            // 
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Controls.Add(this.axbjwxInvoiceX1);
            this.Name = "readBwData";
            ((System.ComponentModel.ISupportInitialize)(this.axbjwxInvoiceX1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
