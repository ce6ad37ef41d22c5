/*
 * Exercises readBwData against card files written to a fresh temp folder named by BW_CARD_DIR,
 * where each card is <taxid>.xml in Fpxx/Fp form. Card 9111A holds three special (004) and two
 * ordinary (007) invoices, dated both inside and outside the tested ranges. Card 9111B holds one
 * invoice with a nine-digit issue date. xUnit builds a new instance per test, so each test gets
 * its own folder and reader, and Dispose disposes the reader and deletes the folder.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace BriveLin.InvoiceComponent.Tests
{
    public class ReadBwDataTests : IDisposable
    {
        private readonly string cardDir = Path.Combine(Path.GetTempPath(), "bwcard_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so the reader exists before
        /// BW_CARD_DIR is set. AcquireInvoiceData reads that variable only when invoices are
        /// fetched.
        /// </summary>
        private readonly readBwData reader = new readBwData("unlock");

        public ReadBwDataTests()
        {
            Directory.CreateDirectory(cardDir);
            Environment.SetEnvironmentVariable("BW_CARD_DIR", cardDir);
            File.WriteAllText(Path.Combine(cardDir, "9111A.xml"), "<Fpxx>"
                + Fp("004", "1100", "01", "20230105", "100.00", "13.00")
                + Fp("004", "1100", "02", "20230120", "200.00", "26.00")
                + Fp("004", "1100", "03", "20230301", "300.00", "39.00")
                + Fp("007", "1200", "11", "20230110", "50.00", "1.50")
                + Fp("007", "1200", "12", "20230131", "80.00", "2.40")
                + "</Fpxx>");
            File.WriteAllText(Path.Combine(cardDir, "9111B.xml"), "<Fpxx>" + Fp("004", "1100", "21", "202301155", "1", "0") + "</Fpxx>");
        }

        /// <summary>
        /// Builds one Fp with a single line item whose net amount and tax equal the header's. The
        /// remark ends with the invoice number, so each invoice's remark can be told apart.
        /// </summary>
        private static string Fp(string fpzl, string fpdm, string fphm, string kprq, string je, string se)
        {
            return "<Fp><fpzl>" + fpzl + "</fpzl><fpzt>0</fpzt><kprq>" + kprq + "</kprq><je>" + je + "</je><se>" + se + "</se>"
                + "<xhfsbh>9111A</xhfsbh><ghfsbh>9122B</ghfsbh><fpdm>" + fpdm + "</fpdm><fphm>" + fphm + "</fphm>"
                + "<gfmc>购方公司</gfmc><xhfmc>销方公司</xhfmc><kpr>张三</kpr><fhr>李四</fhr><skr>王五</skr><bz>备注" + fphm + "</bz>"
                + "<Fpmx><mxxh>1</mxxh><hwmc>办公用品</hwmc><bhsje>" + je + "</bhsje><se>" + se + "</se></Fpmx></Fp>";
        }

        public void Dispose()
        {
            reader.Dispose();
            Directory.Delete(cardDir, true);
        }

        [Fact]
        public void GetInvoices_ReadsSpecialAndOrdinaryInvoicesInTheDateRange()
        {
            var special = reader.GetInvoices("9111A", "", "20230101", "20230131", INVOICETYPE.SpecialVatInvoice);
            // Number 03 is dated after the range end, and the 007 rows are filtered out by type,
            // which leaves 01 and 02 in card order.
            Assert.Equal(new[] { "01", "02" }, special.Select(i => i.InvoiceNumber));
            var first = Assert.IsType<VatSpecial>(special[0]);
            // The yyyyMMdd string becomes a DateTime.
            Assert.Equal(new DateTime(2023, 1, 5), first.kprq);
            Assert.Equal("1100", first.InvoiceCode);
            Assert.Equal("购方公司", first.BuyerName);
            Assert.Equal("9122B", first.BuyerTaxId);
            Assert.Equal("销方公司", first.SellerName);
            Assert.Equal("9111A", first.SellerTaxId);
            Assert.Equal("备注01", first.Marks);
            // Every generated row has fpzt 0, which is expected to appear in zfbz.
            Assert.Equal("0", first.zfbz);
            Assert.Equal("张三", first.kpr);
            Assert.Equal("李四", first.fhr);
            Assert.Equal("王五", first.skr);
            Assert.Equal(100.00m, first.TotalAmount);
            Assert.Equal(13.00m, first.HJSE);
            Assert.Equal(113.00m, first.Jshj);

            var ordinary = reader.GetInvoices("9111A", "", "20230101", "20230131", INVOICETYPE.OrdinaryInvoice);
            Assert.Equal(new[] { "11", "12" }, ordinary.Select(i => i.InvoiceNumber));
            Assert.All(ordinary, i => Assert.IsType<VatOrdinary>(i));
            // Invoice 12: 80.00 + 2.40 = 82.40.
            Assert.Equal(82.40m, ordinary[1].Jshj);
        }

        [Fact]
        public void GetBwInvoices_DropsLineItems()
        {
            // The year-wide range takes in all three special invoices.
            var fps = reader.GetBwInvoices("9111A", "", "20230101", "20231231", INVOICETYPE.SpecialVatInvoice);
            Assert.Equal(3, fps.Count);
            // Every row in the card has a line item, yet InvoiceItems is null, so this call keeps
            // headers only.
            Assert.All(fps, fp => Assert.Null(fp.InvoiceItems));
            Assert.Equal(300.00m, fps[2].Amount);
        }

        [Fact]
        public void OtherInvoiceTypes_GiveNullRecordsAndNoInvoices()
        {
            // For types other than special and ordinary, GetBwInvoices gives null while
            // GetInvoices gives an empty list.
            Assert.Null(reader.GetBwInvoices("9111A", "", "20230101", "20231231", INVOICETYPE.MotorVehicleInvoice));
            Assert.Empty(reader.GetInvoices("9111A", "", "20230101", "20231231", INVOICETYPE.OtherInvoice));
        }

        [Fact]
        public void MalformedIssueDateOrMissingCard_Throws()
        {
            // The nine-digit value compares ordinally between both bounds, so the card filter
            // keeps the row. Turning it into a date then gives FormatException.
            Assert.Throws<FormatException>(() => reader.GetInvoices("9111B", "", "20230101", "20231231", INVOICETYPE.SpecialVatInvoice));
            // No 9199Z.xml exists in the card folder, so loading the card throws
            // FileNotFoundException.
            Assert.Throws<FileNotFoundException>(() => reader.GetInvoices("9199Z", "", "20230101", "20231231", INVOICETYPE.SpecialVatInvoice));
        }
    }
}
