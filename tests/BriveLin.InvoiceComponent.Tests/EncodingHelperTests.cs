/*
 * Round-trip checks for the DES and GB2312 Base64 helpers. It also checks the GB2312 conversions,
 * which turn characters the code page lacks into question marks.
 */
using System;
using Xunit;

namespace BriveLin.InvoiceComponent.Tests
{
    public class EncodingHelperTests
    {
        [Fact]
        public void DESHelper_RoundTripsAndRejectsNonBase64()
        {
            string encrypted = DESHelper.EncryptDES("税号9111A");
            Assert.NotEqual("税号9111A", encrypted);
            Assert.Equal("税号9111A", DESHelper.DecryptDES(encrypted));
            // DecryptDES expects Base64 input; any other text gives FormatException.
            Assert.Throws<FormatException>(() => DESHelper.DecryptDES("not base64!"));
        }

        [Fact]
        public void Base64Helper_RoundTripsInGb2312()
        {
            string encoded = Base64Helper.EncodeBase64("gb2312", "发票");
            Assert.Equal("t6LGsQ==", encoded);
            Assert.Equal("发票", Base64Helper.DecodeBase64("gb2312", encoded));
        }

        [Fact]
        public void StringHelper_TurnsCharactersOutsideGb2312IntoQuestionMarks()
        {
            // The euro sign has no GB2312 code, so both directions turn it into a question mark.
            Assert.Equal("发票?", StringHelper.gb2312_utf8("发票€"));
            Assert.Equal("发票?", StringHelper.utf8_gb2312("发票€"));
        }
    }
}
