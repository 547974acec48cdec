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
            [Fact]
        public void CheckImageCorruption_rewrites_a_readable_scan_and_reports_what_it_cannot_read()
        {
            string tiff = Path.Combine(_folder, "page.tif");
            using (var bmp = new Bitmap(640, 480))
            {
                bmp.SetResolution(200, 200);
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.FillEllipse(Brushes.Blue, 50, 50, 300, 200);
                }
                bmp.Save(tiff, ImageFormat.Tiff);
            }
            string text = Path.Combine(_folder, "page.jpg");
            File.WriteAllText(text, "not an image");

            Assert.Equal(PdfaWriter.ImageCorruptionCheckResult.Corrected, PdfaWriter.CheckImageCorruption(tiff));
            Assert.Equal(ColorType.Tiff, ImageTransform.GetColorType(tiff));
            using (var rewritten = new Bitmap(tiff))
            {
                Assert.Equal(640, rewritten.Width);
                Assert.Equal(480, rewritten.Height);
            }
            Assert.Equal(PdfaWriter.ImageCorruptionCheckResult.FailedToCorrect, PdfaWriter.CheckImageCorruption(text));
            Assert.Equal(PdfaWriter.ImageCorruptionCheckResult.FileNotFound, PdfaWriter.CheckImageCorruption(Path.Combine(_folder, "none.tif")));
        }
            [Fact]
        public void DornenoPDFFile_extracts_one_page_and_merges_files_in_order()
        {
            string source = Path.Combine(_folder, "three.pdf");
            using (var fs = new FileStream(source, FileMode.Create))
            {
                var document = new iTextSharp.text.Document();
                iTextSharp.text.pdf.PdfWriter.GetInstance(document, fs);
                document.Open();
                foreach (string page in new[] { "alpha", "bravo", "charlie" })
                {
                    document.NewPage();
                    document.Add(new iTextSharp.text.Paragraph(page));
                }
                document.Close();
            }
            string single = Path.Combine(_folder, "single.pdf");
            string merged = Path.Combine(_folder, "merged.pdf");

            using (var pdf = new DornenoPDFFile(source))
            {
                Assert.True(pdf.OpenPdf());
                Assert.Equal(3, pdf.Pages);
                Assert.True(pdf.ExtractAndSavePdfPage(2, single));
                Assert.True(pdf.MergePdfFiles(new[] { single, source }, merged));
            }

            Assert.Equal("bravo", DornenoPDFGetContent.GetPdfPageText(single).Trim());
            Assert.Equal("bravoalphabravocharlie", DornenoPDFGetContent.GetPdfPageText(merged).Replace(" ", ""));
        }

            [Fact]
        public void DornenoPDFFile_counts_the_pages_of_the_file_opened_last()
        {
            string three = Path.Combine(_folder, "three.pdf");
            string two = Path.Combine(_folder, "two.pdf");
            foreach (var file in new[] { Tuple.Create(three, 3), Tuple.Create(two, 2) })
            {
                using (var fs = new FileStream(file.Item1, FileMode.Create))
                {
                    var document = new iTextSharp.text.Document();
                    iTextSharp.text.pdf.PdfWriter.GetInstance(document, fs);
                    document.Open();
                    for (int i = 1; i <= file.Item2; i++)
                    {
                        document.NewPage();
                        document.Add(new iTextSharp.text.Paragraph("page " + i));
                    }
                    document.Close();
                }
            }

            using (var pdf = new DornenoPDFFile(three))
            {
                Assert.Equal(3, pdf.Pages);
                Assert.True(pdf.OpenPdf(two));
                Assert.Equal(2, pdf.Pages);
                Assert.Equal(2, pdf.SplitAllPdfPages().Split('|').Length);
            }
        }
    }
}
