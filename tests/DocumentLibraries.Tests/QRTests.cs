using System.Drawing;
using Dorneno.QR;
using Xunit;
using ZXing;

namespace DocumentLibraries.Tests
{
    public class QRTests
    {
        [Fact]
        public void GenerateQRCode_draws_a_code_that_reads_back_as_the_text()
        {
            const string url = "http://127.0.0.1/item?key=0123456789ABCDEF0123456789ABCDEF";
            using (Bitmap bitmap = QRCode.GenerateQRCode(url))
            {
                Assert.NotNull(bitmap);
                var result = new BarcodeReader().Decode(bitmap);
                Assert.NotNull(result);
                Assert.Equal(BarcodeFormat.QR_CODE, result.BarcodeFormat);
                Assert.Equal(url, result.Text);
            }
            Assert.Null(QRCode.GenerateQRCode(new string('x', 1852)));
        }
    }
}
