using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Dorneno.DornenoApp;
using Dorneno.MiraTix;
using Xunit;

// Loading the PDF libraries (iText 4, PdfPig and their System.Memory) while other classes load theirs
// fails now and then under Mono ("Method has zero rva"): the classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DocumentLibraries.Tests
{
    public class MiraTixTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "e3-miratix-" + Guid.NewGuid().ToString("N"));

        public MiraTixTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void PdfaWriter_turns_a_scanned_page_into_a_pdf_holding_the_scan()
        {
            string scan = Path.Combine(_folder, "page1.jpg");
            using (var bmp = new Bitmap(850, 1100))
            {
                bmp.SetResolution(100, 100);
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.FillRectangle(Brushes.Black, 100, 100, 400, 60);
                }
                bmp.Save(scan, ImageFormat.Jpeg);
            }
            string pdf = Path.Combine(_folder, "scan.pdf");

            using (var writer = new PdfaWriter(pdf))
            {
                writer.PdfConversionPdfACompliance = PdfACompliance.A_1b;
                writer.DisplayHeaders = false;
                writer.SkipInputImageDeletion = true;
                writer.BeginDocument();
                Assert.True(writer.NewPage(scan));
                Assert.True(writer.SetPageImage(scan));
                writer.ClearPageImage();
                writer.EndDocument();
            }

            Assert.Equal(ColorType.Pdf, ImageTransform.GetColorType(pdf));
            Assert.False(File.Exists(pdf + ".creating"));
            System.Drawing.Image[] images;
            System.Text.StringBuilder text;
            bool isColor;
            Assert.True(DornenoPDFGetContent.GetPdfPageContent(pdf, 1, PdfContentType.Images | PdfContentType.Text, out images, out text, out isColor));
            var image = Assert.Single(images);
            Assert.Equal(850, image.Width);
            Assert.Equal(1100, image.Height);
        }
    }
}
