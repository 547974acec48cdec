/*
 * Stamps an optional header and a per-page footer onto every page of a PDF read from disk and
 * returns the resulting Aspose document. A static constructor loads the Aspose license from an
 * embedded resource before the class is first used, and failures there are only traced. The footer
 * is rebuilt for each page so its placeholders get that page's number and the total page count. On
 * any error the document is disposed and null is returned, and a collection helper runs afterwards
 * in every case.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Aspose.Pdf;
using Dorneno.MiraTix;
using Error = Dorneno.Pdf.Global.Error;

namespace Dorneno.Pdf
{
    public class DornenoPdfHeaderFooter
    {
        internal const string AsposeLicResource = "Dorneno.Pdf.Aspose.Total.lic";

        static DornenoPdfHeaderFooter()
        {
            try
            {
                System.Diagnostics.Trace.WriteLine("Setting Aspose.Pdf.License");
                var asposeLicense = new Aspose.Pdf.License();
                using (Stream licStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(AsposeLicResource))
                {
                    asposeLicense.SetLicense(licStream);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Add Header Footer To PDF.
        /// </summary>
        /// <param Name="sourcePath">The source path.</param>
        /// <returns>Document</returns>
        public Document AddHeaderFooterToPDF(string sourcePath, string sHeaderText, string sFooterText)
        {
            Document docPdf = null;
            try
            {
                docPdf = new Document(sourcePath);
                if (!string.IsNullOrEmpty(sHeaderText))
                {
                    // A single stamp object carries the same header text and is added to every
                    // page.
                    TextStamp textstampHeader = new TextStamp(sHeaderText);
                    textstampHeader.TopMargin = 5;
                    textstampHeader.BottomMargin = 10;
                    textstampHeader.HorizontalAlignment = HorizontalAlignment.Center;
                    textstampHeader.VerticalAlignment = VerticalAlignment.Top;
                    foreach (Page pdfPage in docPdf.Pages)
                        pdfPage.AddStamp(textstampHeader);
                }

                if (!string.IsNullOrEmpty(sFooterText))
                    foreach (Page pdfPage in docPdf.Pages)
                    {
                        // The builder starts from the original footer text on each page, so
                        // earlier substitutions never carry over. For example, "Page [SCANPAGE] of
                        // [SCANPAGES]" on page 2 of 5 becomes "Page 2 of 5".
                        StringBuilder sb = new StringBuilder(sFooterText);
                        sb.Replace("<SCANSEQUENCE> - Scan page", "page");
                        sb.Replace("[SCANPAGE]", pdfPage.Number.ToString());
                        sb.Replace("[SCANPAGES]", docPdf.Pages.Count().ToString());
                        // The marker is searched for in the unmodified footer text, ignoring case.
                        int iBarcode = sFooterText.IndexOf("<BARCODE>",
                            StringComparison.InvariantCultureIgnoreCase);
                        if (iBarcode > -1 && iBarcode < sb.Length)
                        {
                            // The starred form is removed first so that its asterisks go with it.
                            sb.Replace("*<BARCODE>*", string.Empty);
                            sb.Replace("<BARCODE>", string.Empty);
                        }

                        TextStamp textstampFooter = new TextStamp(sb.ToString());
                        textstampFooter.TopMargin = 10;
                        textstampFooter.BottomMargin = 5;
                        textstampFooter.HorizontalAlignment = HorizontalAlignment.Center;
                        textstampFooter.VerticalAlignment = VerticalAlignment.Bottom;

                        // Add stamp to particular page
                        pdfPage.AddStamp(textstampFooter);
                    }

                return docPdf;
            }
            catch (Exception ex)
            {
                // Sets the shared out-of-memory flag before cleanup and tracing.
                if (ex is OutOfMemoryException) Error.OutOfMemory = true;
                // The caller gets null, so a partly stamped document is disposed here.
                if (docPdf != null) docPdf.Dispose();
                System.Diagnostics.Trace.Write(ex);
                return null;
            }
            finally
            {
                // Runs after both the success path and the failure path.
                ImagingGCCollect.GCCollect(0, true, true, true);
            }
        }
    }
}
