using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using DFPPDF;

namespace EvdaBex
{
    /// <summary>
    /// The converter on Aspose: word-processing files through Aspose.Words, PDF files as they are.
    /// Without a licence Aspose runs in its evaluation mode.
    /// </summary>
    public class AsposePrinter : DornenoPrinter
    {
        private static readonly string[] WordExtensions = { "doc", "docx", "docm", "dot", "dotx", "dotm", "rtf", "odt", "ott", "txt", "htm", "html", "mht", "mhtml", "xml" };
        private static bool s_bLicenceTried;

        public AsposePrinter(string sSourcePath, string sTargetPath)
            : base(sSourcePath, sTargetPath)
        {
            SetLicence();
        }

        /// <summary>True when the Aspose.Words assembly can be loaded.</summary>
        public static bool IsInstalled()
        {
            try
            {
                return typeof(Aspose.Words.Document).Assembly != null;
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
                return false;
            }
        }

        private static void SetLicence()
        {
            if (s_bLicenceTried)
                return;
            s_bLicenceTried = true;
            try
            {
                new Aspose.Words.License().SetLicense("Aspose.Total.lic");
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        public PdfConvertErrorAction PdfAConversionErrorAction { get; set; }

        public string PdfConversionPdfA1bFileExtensions { get; set; }

        public PdfACompliance PdfConversionPdfACompliance { get; set; }

        public PdfVersion PdfConversionPdfVersion { get; set; }

        public bool SaveConvertedPdfAsUtf8 { get; set; }

        public string PdfConversionCustomFontsFolder { get; set; }

        public bool WordCorrectHiddenTableRowHeights { get; set; }

        public bool UseITextSharpForPdfToPdfConversion { get; set; }

        /// <summary>PDF files are converted too when they must be made PDF/A compliant.</summary>
        public bool ConvertPdfToPdf => PdfConversionPdfACompliance != PdfACompliance.NotSet && PdfConversionPdfACompliance != PdfACompliance.None;

        protected override bool CanConvert(string sExt)
        {
            return sExt == "pdf" || WordExtensions.Contains(sExt);
        }

        public override bool SaveAsPDF(string sSourceFile, string sTargetFile, bool bDeleteSource)
        {
            try
            {
                string sExt = Path.GetExtension(sSourceFile).TrimStart('.').ToLowerInvariant();
                if (sExt == "pdf")
                    File.Copy(sSourceFile, sTargetFile, true);
                else
                    new Aspose.Words.Document(sSourceFile).Save(sTargetFile, Aspose.Words.SaveFormat.Pdf);
                if (bDeleteSource)
                    File.Delete(sSourceFile);
                return true;
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
                return false;
            }
        }

        /// <summary>Writes PDF content (bytes or a stream) to the target file.</summary>
        public bool SavePdf(object oPdfData, string sTargetFile, bool bOverwrite)
        {
            try
            {
                if (!bOverwrite && File.Exists(sTargetFile))
                    return false;
                if (oPdfData is byte[] abData)
                    File.WriteAllBytes(sTargetFile, abData);
                else if (oPdfData is Stream stream)
                    using (var fs = File.Create(sTargetFile))
                        stream.CopyTo(fs);
                else
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
                return false;
            }
        }
    }
}
