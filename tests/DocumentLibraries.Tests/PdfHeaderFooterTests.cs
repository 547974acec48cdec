using System;
using System.IO;
using Dorneno.MiraTix;
using Dorneno.Pdf;
using Xunit;

namespace DocumentLibraries.Tests
{
    public class PdfHeaderFooterTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "e3-pdfheader-" + Guid.NewGuid().ToString("N"));

        public PdfHeaderFooterTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void AddHeaderFooterToPDF_stamps_the_header_and_the_numbered_footer_on_every_page()
        {
            string pdf = Path.Combine(_folder, "doc.pdf");
            using (var fs = new FileStream(pdf, FileMode.Create))
            {
                var document = new iTextSharp.text.Document();
                iTextSharp.text.pdf.PdfWriter.GetInstance(document, fs);
                document.Open();
                document.Add(new iTextSharp.text.Paragraph("first"));
                document.NewPage();
                document.Add(new iTextSharp.text.Paragraph("second"));
                document.Close();
            }

            using (var doc = new DornenoPdfHeaderFooter().AddHeaderFooterToPDF(pdf, "Dossier 2026-17", "*<BARCODE>*Scan [SCANPAGE] / [SCANPAGES]"))
            {
                Assert.NotNull(doc);
                doc.Save(pdf);
            }

            string text = DornenoPDFGetContent.GetPdfPageText(pdf);
            Assert.Contains("first", text);
            Assert.Contains("second", text);
            Assert.Equal(2, CountOf(text, "Dossier 2026-17"));
            Assert.Contains("Scan 1 / 2", text);
            Assert.Contains("Scan 2 / 2", text);
            Assert.DoesNotContain("BARCODE", text);
            Assert.Null(new DornenoPdfHeaderFooter().AddHeaderFooterToPDF(Path.Combine(_folder, "missing.pdf"), "h", "f"));
        }

        private static int CountOf(string text, string part)
        {
            int count = 0;
            for (int i = text.IndexOf(part, StringComparison.Ordinal); i >= 0; i = text.IndexOf(part, i + 1, StringComparison.Ordinal))
                count++;
            return count;
        }
    }
}
