/*
 * Checks that OcxHelper.RegControl registers a control through regsvr32 and reports false for a
 * file that does not exist.
 */
using System;
using System.IO;
using AxbjwxInvoiceProj1;
using Microsoft.Win32;
using Xunit;

namespace BriveLin.InvoiceComponent.Tests
{
    public class OcxHelperTests
    {
        [Fact]
        public void RegControl_RegistersTheControlThroughRegsvr32()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Puts the test output folder first on PATH, so the regsvr32 found there is the one
            // run.
            Environment.SetEnvironmentVariable("PATH", dir + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            string classid = typeof(AxbjwxInvoiceX).GUID.ToString();
            // Deleting the key first means the later check proves that this run created it.
            // Passing false keeps a missing key from throwing.
            Registry.ClassesRoot.DeleteSubKeyTree(@"CLSID\{" + classid + "}", false);

            Assert.True(OcxHelper.RegControl(typeof(AxbjwxInvoiceX).Assembly.Location, classid));
            Assert.NotNull(Registry.ClassesRoot.OpenSubKey(@"CLSID\{" + classid + "}"));

            Assert.False(OcxHelper.RegControl(Path.Combine(dir, "missing.ocx"), Guid.NewGuid().ToString()));
        }
    }
}
