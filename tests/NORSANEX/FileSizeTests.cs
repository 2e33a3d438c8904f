/*
 * Checks the strings FileSize.StringForDataSizeAppleFlavor returns for byte counts from bytes to
 * megabytes.
 */
using System.Globalization;
using System.Threading;
using NORSANEX.Helpers;
using Xunit;

namespace DiskAid.Tests.NORSANEX
{
    public class FileSizeTests
    {
        [Fact]
        public void AppleFlavorRoundsKilobytesAndPicksTheUnit()
        {
            // Fixes the culture so the expected strings use a period as decimal separator on any
            // machine.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            Assert.Equal("999 B", FileSize.StringForDataSizeAppleFlavor(999));
            // Expects 2500 bytes as 2.0 KB, not 2.5 KB.
            Assert.Equal("2.0 KB", FileSize.StringForDataSizeAppleFlavor(2500));
            Assert.Equal("1.0 MB", FileSize.StringForDataSizeAppleFlavor(999500));
            Assert.Equal("123.5 MB", FileSize.StringForDataSizeAppleFlavor(123456789));
        }
    }
}
