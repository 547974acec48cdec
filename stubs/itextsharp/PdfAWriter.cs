// Stand-in for the PDF/A writer and the producer setting of iTextSharp 5, which is not served here:
// the served iTextSharp.LGPLv2.Core (iText 4) writes the document; PDF/A-1a and -2a are declared as
// PDF/A-1a, PDF/A-1b and -2b as PDF/A-1b, the two PDF/A levels that iText 4 knows; the producer name
// is kept for the code to read, iText 4 writes its own.
using System.IO;
using iTextSharp.text;

namespace iTextSharp.text.pdf
{
    public enum PdfAConformanceLevel
    {
        PDF_A_1A, PDF_A_1B, PDF_A_2A, PDF_A_2B
    }

    public static class PdfAWriter
    {
        public static PdfWriter GetInstance(Document document, Stream os, PdfAConformanceLevel conformanceLevel)
        {
            PdfWriter writer = PdfWriter.GetInstance(document, os);
            bool levelA = conformanceLevel == PdfAConformanceLevel.PDF_A_1A || conformanceLevel == PdfAConformanceLevel.PDF_A_2A;
            writer.PdfxConformance = levelA ? PdfWriter.PDFA1A : PdfWriter.PDFA1B;
            return writer;
        }
    }
}

namespace iTextSharp.text
{
    /// <summary>
    /// The producer name that the code sets for the iTextSharp 5 build it was written for. iText 4
    /// has no such setting and writes its own producer; the name is kept here for the code to read.
    /// </summary>
    public static class Version
    {
        public static string Producer { get; set; }
    }
}
