/*
 * Checks that ConvertHelper maps two XML shapes onto InvoiceMain entities with their line items:
 * the lowercase Fpxx/Fp form and the uppercase FPXX/FP form. It also checks that invoice types map
 * onto category codes. Each case first deserializes a literal with XmlSerializer into InvoiceList
 * or HxInvoiceBatch, then converts that object's Invoices list. These literals therefore depend on
 * how those types name their elements.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Xunit;

namespace BriveLin.InvoiceComponent.Tests
{
    public class ConvertHelperTests
    {
        /// <summary>
        /// XmlSerializer throws InvalidOperationException when the XML does not fit T, and that
        /// fails the test.
        /// </summary>
        private static T Read<T>(string xml)
        {
            return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
        }

        [Fact]
        public void ConvertBwToEntities_CarriesHeaderAndLines()
        {
            var list = Read<InvoiceList>("<Fpxx><Fp><fpzl>004</fpzl><kprq>20230105</kprq><je>100.00</je><se>13.00</se>"
                + "<hjje>100.00</hjje><fpdm>1100</fpdm><fphm>01</fphm><jqbh>499</jqbh><gfmc>购方</gfmc><ghfsbh>9122B</ghfsbh>"
                + "<xhfmc>销方</xhfmc><xhfsbh>9111A</xhfsbh><sssq>202301</sssq>"
                + "<Fpmx><mxxh>1</mxxh><hsbz>0</hsbz><bhsje>60.00</bhsje><sl>0.13</sl><se>7.80</se><hwmc>纸</hwmc><dj>6</dj><spflbm>1060</spflbm></Fpmx>"
                + "<Fpmx><mxxh>2</mxxh><bhsje>40.00</bhsje><se>5.20</se><hwmc>笔</hwmc></Fpmx></Fp></Fpxx>");

            // Assert.Single checks that the one Fp gives exactly one entity, and it returns that
            // entity.
            var main = Assert.Single(ConvertHelper.ConvertBwToEntities(list.Invoices));
            Assert.Equal("004", main.InvoiceCategory);
            Assert.Equal("499", main.Wlh);
            Assert.Equal("1100", main.InvoiceCode);
            Assert.Equal("购方", main.BuyerName);
            // The XML has no address/phone element, and the test expects an empty string rather
            // than null.
            Assert.Equal("", main.BuyerAddressPhone);
            Assert.Equal("9111A", main.SellerTaxId);
            Assert.Equal("20230105", main.IssueDate);
            Assert.Equal("202301", main.TaxPeriod);
            Assert.Equal(100.00m, main.TotalAmount);
            Assert.Equal(13.00m, main.HJSE);
            // Jshj is the total amount plus the tax: 100.00 + 13.00 = 113.00.
            Assert.Equal(113.00m, main.Jshj);
            Assert.Equal("", main.Marks);
            // Both Fpmx elements become lines in document order; the second Fpmx carries only a
            // few fields.
            Assert.Equal(2, main.DETAILS.Count);
            var line = main.DETAILS[0];
            Assert.Equal(1, line.LineNumber);
            Assert.Equal("纸", line.ItemName);
            Assert.Equal(60.00m, line.Amount);
            Assert.Equal(7.80m, line.TaxAmount);
            Assert.Equal("0.13", line.TaxRate);
            Assert.Equal("6", line.UnitPrice);
            // In the lowercase form, the classification code spflbm lands in TaxCategoryName.
            Assert.Equal("1060", line.TaxCategoryName);
            // hsbz 0 is carried into the flag as the same string.
            Assert.Equal("0", line.TaxCategoryFlag);
            // The second line has no unit element, so Unit comes back empty.
            Assert.Equal("", main.DETAILS[1].Unit);
        }

        [Fact]
        public void ConvertHxToEntities_CarriesHeaderAndLines()
        {
            var batch = Read<HxInvoiceBatch>("<FPXX><FP><FPZL>s</FPZL><FPDM>3200</FPDM><FPHM>07</FPHM><GFMC>购方</GFMC>"
                + "<KPRQ>20230108</KPRQ><HJJE>200.00</HJJE><HJSE>26.00</HJSE><KPJH>3</KPJH>"
                + "<FPMXS><FPMX><JE>200.00</JE><SLV>0.13</SLV><SE>26.00</SE><SPMC>电脑</SPMC><HSJBZ>Y</HSJBZ></FPMX></FPMXS></FP></FPXX>");

            var main = Assert.Single(ConvertHelper.ConvertHxToEntities(batch.Invoices));
            Assert.Equal("s", main.InvoiceCategory);
            // In the uppercase form, Wlh comes from KPJH.
            Assert.Equal("3", main.Wlh);
            Assert.Equal("3200", main.InvoiceCode);
            Assert.Equal("购方", main.BuyerName);
            Assert.Equal("", main.SellerName);
            Assert.Equal(200.00m, main.TotalAmount);
            Assert.Equal(26.00m, main.HJSE);
            // 200.00 + 26.00 = 226.00.
            Assert.Equal(226.00m, main.Jshj);
            var line = Assert.Single(main.DETAILS);
            Assert.Equal("电脑", line.ItemName);
            Assert.Equal(26.00m, line.TaxAmount);
            // With no classification code in the FPMX, TaxCategoryName is expected to be a dash,
            // and HSJBZ Y is expected to become flag 1.
            Assert.Equal("-", line.TaxCategoryName);
            Assert.Equal("1", line.TaxCategoryFlag);
        }

        [Fact]
        public void NullOrEmptyLists_GiveEmptyResults()
        {
            // Null input is treated like an empty list: the result is empty, with no exception.
            Assert.Empty(ConvertHelper.ConvertBwToEntities(null));
            Assert.Empty(ConvertHelper.ConvertBwToEntities(new List<Invoice>()));
            Assert.Empty(ConvertHelper.ConvertHxToEntities(null));
            Assert.Empty(ConvertHelper.ConvertHxToEntities(new List<HxInvoice>()));
        }

        /// <summary>
        /// TicketInvoice has no category code and maps to an empty string.
        /// </summary>
        [Theory]
        [InlineData(INVOICETYPE.SpecialVatInvoice, "004")]
        [InlineData(INVOICETYPE.OrdinaryInvoice, "007")]
        [InlineData(INVOICETYPE.MotorVehicleInvoice, "020")]
        [InlineData(INVOICETYPE.OtherInvoice, "026")]
        [InlineData(INVOICETYPE.TicketInvoice, "")]
        public void ConvertFpzl_GivesTheInvoiceCategoryCode(INVOICETYPE type, string code)
        {
            Assert.Equal(code, ConvertHelper.ConvertFpzl(type));
        }
    }
}
