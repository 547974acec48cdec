/*
 * Builds one PDF, either plain or PDF/A, from scanned page images and existing PDFs using
 * iTextSharp. It writes to a ".creating" temp file beside the target and moves that file into
 * place when the document ends. A caller constructs the writer for a target path, checks
 * DuplicatePdfCreation and calls BeginDocument. For each page it then calls NewPage(file),
 * followed by SetPageImage for image pages, and may add header, footer, OCR text, sticky notes or
 * rectangles before finishing with EndDocument or Dispose. Page size, zoom factor and the current
 * image are instance state carried from NewPage into SetPageImage and the annotation methods,
 * while CopyPdf is a separate static page copier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using iTextSharp.text.pdf ;
using iTextSharp.text;
using System.Collections.Specialized ;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Dorneno.DornenoApp;

namespace Dorneno.MiraTix
{

    /// <summary>
    /// Most public methods trace exceptions and return false or nothing instead of throwing, so
    /// callers learn about failures only through return values. Instance fields are used without
    /// locks; only the static counter is guarded.
    /// </summary>
    public class PdfaWriter : IDisposable
    {
        #region Constructor/Destructor

        /// <summary>
        /// Runs once, before the first instance or static member is used, so this call precedes
        /// every PDF that a writer or CopyPdf creates.
        /// </summary>
        static PdfaWriter()
        {
            DornenoPDFFile.SetDornenoITextSharpProducer();
        }

        public bool DisplayBarcode
        {
            get { return m_bHasBarcode; }
            set { m_bHasBarcode = value; }
        }

        /// <summary>
        /// True only when the flag is on and a header or footer text is non-empty.
        /// TotalVerticalMargin, HeaderSize, header layout and the scaling of appended PDF pages all
        /// read it at the time they run, so changing header texts between pages changes the margins
        /// used for later pages.
        /// </summary>
        public bool DisplayHeaders
        {
            get
            {
                return
                    m_bHasHeaders &&
                    ((m_sPageHeaderText != null && m_sPageHeaderText.Length > 0) ||
                    (m_sPageFooterText != null && m_sPageFooterText.Length > 0));
            }
            set { m_bHasHeaders = value; }
        }

        /// <summary>
        /// Paper size against which GetPageSizeFromScan sets m_fZoomFactor, which scales the
        /// header, barcode and OCR font sizes. None keeps the factor at 1, and None is also the
        /// field's default because it is the enum's first member.
        /// </summary>
        public AutoScale AutoScaleFonts
        {
            get { return m_asFonts; }
            set { m_asFonts = value; }
        }

        /// <summary>
        /// Paper size that every scan page is scaled to fit into while keeping its proportions.
        /// None keeps the size derived from the scan resolution, and the default is A4.
        /// </summary>
        public AutoScale AutoScalePage
        {
            get { return m_asPage; }
            set { m_asPage = value; }
        }

        /// <summary>
        /// PDF/A level read by BeginDocument, so it must be set before that call. Any value but
        /// None selects a PdfAWriter and ignores PdfConversionPdfVersion.
        /// </summary>
        public PdfACompliance PdfConversionPdfACompliance
        {
            get { return m_PdfConversionPdfACompliance; }
            set { m_PdfConversionPdfACompliance = value; }
        }

        /// <summary>
        /// Only used when PdfConversionPdfACompliance is None; v1_4 or any unlisted value leaves
        /// version 1.4.
        /// </summary>
        public PdfVersion PdfConversionPdfVersion
        {
            get { return m_PdfConversionPdfVersion; }
            set { m_PdfConversionPdfVersion = value; }
        }


        /// <summary>
        /// Target path; the PDF only appears there when EndDocument moves the temp file in.
        /// </summary>
        string m_sFilename = String.Empty;
        /// <summary>
        /// Target path plus ".creating". Its existence on disk marks a creation in progress, and it
        /// is checked by this constructor, by AlreadyCreatingPdf and by the startup cleanup,
        /// including by other processes sharing the directory.
        /// </summary>
        string m_sTempFilename = String.Empty;

        bool m_bHasBarcode = true;
        /// <summary>
        /// Set once the barcode segment of a header or footer has been drawn, and never reset, so
        /// one writer draws at most one barcode per document.
        /// </summary>
        bool m_bBarcodeWritten = false;
        bool m_bHasHeaders = true;

        /// <summary>
        /// Image currently loaded for the page. Together with m_sPageImageFile it lets SetPageImage
        /// reuse the image that NewPage(file) already loaded.
        /// </summary>
        Image m_imgCurrent;

        AutoScale m_asPage = AutoScale.A4;

        /// <summary>
        /// Multiplier for header, barcode and OCR font sizes and for the header band height. Only
        /// GetPageSizeFromScan changes it, so appended PDF pages reuse the value left by the last
        /// scan, or 1.
        /// </summary>
        float m_fZoomFactor = 1.0f;

        Document m_pdfDocument;
        PdfWriter m_pdfWriter;
        /// <summary>
        /// Kept so EndDocument can close the stream itself before moving the temp file.
        /// </summary>
        FileStream m_fsPdfFile;
        /// <summary>
        /// True only between a successful BeginDocument and EndDocument; Dispose ends the document
        /// only when it is set.
        /// </summary>
        bool m_bDocumentIsOpen;

        /// <summary>
        /// Sizes in points, before multiplying by m_fZoomFactor: OCR text font, header and footer
        /// font, barcode font, and the height of one header band.
        /// </summary>
        const int m_iPageTextSize = 2;
        const int m_iHeaderTextSize = 6;
        const int m_iBarcodeTextSize = 24;
        const int m_iYPageMargin = 0;
        const int m_iYHeaderSize = 8;
        const int m_iYBarcodeHeaderSize = 8;

        /// <summary>
        /// Font file names looked up in the system fonts folder by GetBaseFont; the barcode font
        /// falls back to the Arial file when it is absent.
        /// </summary>
        const string m_sFontFile = "arial.ttf";
        const string m_sBarcodeFontFile = "decosbar.ttf";

        AutoScale m_asFonts;

        /// <summary>
        /// Invalid together with size -1 means the current file has not been classified yet, and
        /// IsCurrentPageImage then classifies it lazily.
        /// </summary>
        ColorType m_ctCurrentPageImageType = ColorType.Invalid;
        Int32 m_iCurrentPageImageSize = -1;

        string m_sPageImageFile;

        /// <summary>
        /// Reusable read buffer for image files, reallocated only when a file of a different length
        /// is read.
        /// </summary>
        private byte[] m_abImageBuffer;

        /// <summary>
        /// Source PDFs appended so far, deleted in Dispose unless SkipInputImageDeletion is set.
        /// </summary>
        private StringCollection m_scPageInputFiles;

        /// <summary>
        /// Set when a creation of the same target was already in progress at construction. Such a
        /// writer has no Document, so its page methods do nothing and return false.
        /// </summary>
        private bool m_bDuplicatePdfCreation = false;
        /// <summary>
        /// Count of non-duplicate writers constructed in this process, guarded by m_oLockObject. It
        /// is only ever incremented, so the stale temp file cleanup runs only for the very first
        /// such writer.
        /// </summary>
        private static long m_lPdfaWriterActions = 0;
        private static object m_oLockObject = new Object();

        private PdfACompliance m_PdfConversionPdfACompliance = PdfACompliance.A_1a;
        private PdfVersion m_PdfConversionPdfVersion = PdfVersion.v1_4;

        public PdfaWriter(string file)
        {
            // Only decides between duplicate and new and prepares a Document; the temp file itself
            // is created later, in BeginDocument. Exceptions are traced, which can leave the
            // writer without a Document.
            try
            {
                m_sFilename = file;

                m_sTempFilename = PdfCreationTempFile(file);
                // An existing temp file means another writer is creating this target or an
                // abandoned one remains. AlreadyCreatingPdf deletes one that is older than 15
                // minutes.
                if (File.Exists(m_sTempFilename))
                {
                    Trace.WriteLine(file + " is already being created");
                    m_bDuplicatePdfCreation = true;
                }
                else
                {
                    lock (m_oLockObject)
                    {
                        if (m_lPdfaWriterActions == 0)
                        {
                            // Cleanup looks in the target file's directory.
                            CleanupPdfaCreationFiles(System.IO.Path.GetDirectoryName(file));

                        }
                        m_lPdfaWriterActions++;
                    }

                    m_pdfDocument = new Document();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        private void CreatePdfWriter()
        {
            // Opens the temp file and attaches a plain or PDF/A writer to the Document, so it must
            // run before Document.Open. Example: compliance None with v1_6 gives the char '6' and
            // PdfVersion16, while compliance A_2b gives PDF_A_2B with SetPdfVersion 1.7 and leaves
            // the char property at '4'.
            if (m_pdfDocument != null)
            {
                // FileMode.Create overwrites a temp file of the same name, and FileShare.None
                // keeps other openers out while the PDF is written.
                var fileStream = m_fsPdfFile = new FileStream(m_sTempFilename, FileMode.Create, FileAccess.ReadWrite, FileShare.None);

                char pdfVersionNumeric = '4';
                var pdfVersion = iTextSharp.text.pdf.PdfWriter.PdfVersion14;
                if (PdfConversionPdfACompliance == PdfACompliance.None)
                {
                    switch (PdfConversionPdfVersion)
                    {
                        case PdfVersion.v1_5:
                            pdfVersionNumeric = '5';
                            pdfVersion = iTextSharp.text.pdf.PdfWriter.PdfVersion15;
                            break;
                        case PdfVersion.v1_6:
                            pdfVersionNumeric = '6';
                            pdfVersion = iTextSharp.text.pdf.PdfWriter.PdfVersion16;
                            break;
                        case PdfVersion.v1_7:
                            pdfVersionNumeric = '7';
                            pdfVersion = iTextSharp.text.pdf.PdfWriter.PdfVersion17;
                            break;
                    }
                    // Create regular pdf
                    m_pdfWriter = iTextSharp.text.pdf.PdfWriter.GetInstance(m_pdfDocument, fileStream);

                }
                else
                {
                    PdfAConformanceLevel conformanceLevel;
                    switch(PdfConversionPdfACompliance)
                    {
                        case PdfACompliance.A_1a:
                            conformanceLevel = PdfAConformanceLevel.PDF_A_1A;
                            break;
                        case PdfACompliance.A_1b:
                            conformanceLevel = PdfAConformanceLevel.PDF_A_1B;
                            break;
                        case PdfACompliance.A_2a:
                            conformanceLevel = PdfAConformanceLevel.PDF_A_2A;
                            pdfVersion = iTextSharp.text.pdf.PdfWriter.PdfVersion17;
                            break;
                        case PdfACompliance.A_2b:
                            conformanceLevel = PdfAConformanceLevel.PDF_A_2B;
                            pdfVersion = iTextSharp.text.pdf.PdfWriter.PdfVersion17;
                            break;
                        // An unlisted compliance value falls back to PDF/A-1a.
                        default:
                            conformanceLevel = PdfAConformanceLevel.PDF_A_1A;
                            break;
                    }
                    m_pdfWriter = iTextSharp.text.pdf.PdfAWriter.GetInstance(m_pdfDocument, fileStream, conformanceLevel);
                    // PDF/A requires XMP metadata, so it is requested only from the PDF/A writer.
                    m_pdfWriter.CreateXmpMetadata();
                }

                m_pdfWriter.PdfVersion = pdfVersionNumeric; // don't know the difference between these two, but to be on the safe side..
                m_pdfWriter.SetPdfVersion(pdfVersion); // don't know the difference between these two, but to be on the safe side..

                // Both kinds of writer get the PDF/X-3:2002 setting and tagged output.
                m_pdfWriter.PdfxConformance = PdfWriter.PDFX32002;
                m_pdfWriter.SetTagged();
            }
        }

        /// <summary>
        /// Cleanup abandoned file.extension.creating when first called. ( From ASP.NET)
        /// </summary>
        /// <param name="sDirectory"></param>
        static void CleanupPdfaCreationFiles(string sDirectory)
        {
            // Deletes every "*.pdf.creating" file in the directory, but only when the entry
            // assembly is null, as when unmanaged code hosts the runtime, or its name contains
            // "w3wp". Other hosts only log their entry assembly name. A file that cannot be
            // deleted is traced and skipped, and the logged total counts the files found, not the
            // files deleted.
            try
            {
                Assembly m = System.Reflection.Assembly.GetEntryAssembly() ;
                if ((m == null) || ( m.GetName().Name.ToLower().IndexOf("w3wp") >= 0))
                {
                    var arTemp = Directory.GetFiles(sDirectory, "*.pdf" + PDFCREATIONTEMPEXTENSION);
                    foreach (string f in arTemp)
                    {
                        try
                        {
                            File.Delete(f);
                        }
                        catch(Exception ex)
                        {
                            Trace.Write(ex);
                        }
                    }
                    Trace.WriteLine(string.Format("Deleted {0} pdf creation file(s) at first call to PdfaWriter from directory {1}.", arTemp.Length, sDirectory));
                }
                else if (m != null)
                {
                    Trace.WriteLine("PdfaWriter called from " + m.GetName().Name) ;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// Should be checked right after construction, because a duplicate writer produces no PDF.
        /// </summary>
        public bool DuplicatePdfCreation { get { return m_bDuplicatePdfCreation; } }

        const string PDFCREATIONTEMPEXTENSION = ".creating" ;

        static string PdfCreationTempFile(string sFile)
        {
            // The temp name is the full target path plus the extension, so "C:\out\a.pdf" becomes
            // "C:\out\a.pdf.creating", which the cleanup pattern "*.pdf.creating" matches.
            return sFile + PDFCREATIONTEMPEXTENSION;
        }

        public static bool AlreadyCreatingPdf(string sFile, int iWaitSeconds)
        {
            try
            {
                // Returns true when a temp file for sFile exists and was written within the last
                // 15 minutes, after polling once a second for up to iWaitSeconds seconds for it to
                // vanish; the result is true even if the file is still there when the wait ends.
                // An older temp file counts as abandoned: it is deleted and false is returned.
                // Example: iWaitSeconds 5 with a 2-minute-old temp file that stays means five
                // 1-second sleeps, then true.
                string sTempFile = PdfCreationTempFile(sFile);

                if (File.Exists(sTempFile))
                {
                    // The age comes from the temp file's last write time, not its creation time.
                    double iCreationMinutes = DateTime.Now.Subtract(File.GetLastWriteTime(sTempFile)).TotalMinutes;
                    if (iCreationMinutes > 15)
                    {
                        Trace.WriteLine(string.Format("PDF creation for {0} running for {1} minutes, restarting ...", Path.GetFileName(sFile), Math.Floor(iCreationMinutes)));
                        File.Delete(sTempFile);
                    }
                    else
                    {
                        while (iWaitSeconds > 0 && File.Exists(sTempFile))
                        {
                            System.Threading.Thread.Sleep(1000);
                            iWaitSeconds--;
                        };
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return false;
        }

        ~PdfaWriter()
        {
            // Lets a writer that was never disposed still end its document and delete appended
            // inputs when it is collected.
            Dispose();
        }

        #endregion Constructor/Desctructor

        #region IDisposable

        public void Dispose()
        {
            // Ends an open document, which moves the temp file to the target, and then deletes
            // appended source PDFs. A repeated call does not end the document again because the
            // fields are cleared, and files already gone are skipped. The current page image file
            // is not deleted here; only ClearPageImage does that.
            try
            {
                if (m_bDocumentIsOpen && m_pdfDocument != null)
                {
                    EndDocument();
                    m_pdfDocument = null;
                    m_pdfWriter = null;
                    m_abImageBuffer = null;
                }

                // delete any appended input pdf files, so the source files get deleted when the pdf writing goes out of scope
                if (m_scPageInputFiles != null && !SkipInputImageDeletion)
                {
                    foreach (string sFile in m_scPageInputFiles)
                    {
                        try
                        {
                            if (File.Exists(sFile))
                            {
                                File.Delete(sFile);
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.Write(ex);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Trace.Write(ex);
            }
        }

        #endregion IDisposable

        #region EndOfPageZoom

        public void BeginDocument()
        {
            // Creates the temp file and the writer, then opens the Document, so the PdfConversion
            // properties must be set before this call. It does nothing for a duplicate writer, and
            // a failure is only traced, leaving m_bDocumentIsOpen false.
            try
            {
                if (m_pdfDocument != null)
                {
                    CreatePdfWriter();
                    m_pdfDocument.Open();
                    m_bDocumentIsOpen = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        public void EndDocument()
        {
            // Closes the document and then publishes the temp file. A missing target receives the
            // temp file by a move, and an empty target of length 0 is overwritten by a copy. A
            // non-empty target is kept with a trace line while the temp file is deleted. It uses
            // the writer created by BeginDocument; without one the call throws and is only traced.
            try
            {
                if (m_pdfDocument != null)
                {
                    // The sRGB output intent from the embedded ICC resource, which PDF/A expects,
                    // is set before Close while the writer still accepts document-level entries.
                    using (Stream iccStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Dorneno.MiraTix.sRGB_IEC61966-2-1.icc"))
                    {
                        if (iccStream != null)
                        {
                            byte[] ar1 = new byte[iccStream.Length];
                            iccStream.Read(ar1, 0, ar1.Length);
                            var icc_profile = IccProfile.GetInstance(ar1);
                            m_pdfWriter.SetOutputIntents("sRGB IEC61966-2.1", string.Empty, "http://www.color.org", "sRGB IEC61966-2.1", icc_profile);
                        }
                    }

                    m_pdfDocument.Close();
                    // iText 4 leaves the stream it was given open: it is closed here, before the move.
                    m_fsPdfFile?.Dispose();
                }
                // Cleared even without a Document, so Dispose never ends the document twice.
                m_bDocumentIsOpen = false;
                if (File.Exists(m_sTempFilename))
                {
                    if (File.Exists(m_sFilename))
                    {
                        FileInfo fi = new FileInfo(m_sFilename);
                        if (fi.Length > 0)
                        {
                            Trace.WriteLine("Target file already exists: " + m_sFilename + ". Last write time: " + File.GetLastWriteTime(m_sFilename).ToString());
                        }
                        else
                        {
                            File.Copy(m_sTempFilename, m_sFilename, true);
                        }
                        File.Delete(m_sTempFilename);
                    }
                    else
                    {
                        File.Move(m_sTempFilename, m_sFilename);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        public bool NewPage()
        {
            // Starts a new page at the current page size and discards the current image, deleting
            // its file unless SkipInputImageDeletion is set.
            try
            {
                if (m_pdfDocument != null)
                {
                    m_pdfDocument.NewPage();
                    ClearPageImage();
                    return true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return false;
        }

        /// <summary>
        /// NewPage() in SetPageImage() zandt voordat de pagina met image is gekozen, waardoor er achteraan weer een extra lege pagina gemaakt werdt ..
        /// </summary>
        /// <param name="sImageFile"></param>
        /// <returns></returns>
        public bool NewPage(string sImageFile)
        {
            // Clears the previous image, deleting its file, before classifying the new file, so
            // the stored type and size describe sImageFile. A PDF has its pages appended as
            // finished pages. For an image, the page size is set from the scan first and NewPage
            // follows, so the new page takes that size; the image itself is drawn later by
            // SetPageImage, which finds it already loaded.
            ClearPageImage();

            m_ctCurrentPageImageType = ImageTransform.GetColorType(sImageFile, out m_iCurrentPageImageSize);
            bool bIsPdf = (m_ctCurrentPageImageType == ColorType.Pdf);

            try
            {
                if (bIsPdf)
                {
                    // AppendPdfPages returns -1 on failure and 0 for a PDF without pages; both
                    // fall through to the image path.
                    if (AppendPdfPages(sImageFile) > 0)
                    {
                        return true;
                    }
                    bIsPdf = false;
                    Trace.WriteLine("NewPage failed to add PDF pages from " + sImageFile);
                }

                if (!bIsPdf && SetPageImageInternal(sImageFile))
                {
                    // Header, footer and pending OCR text go on right after the page starts,
                    // before SetPageImage adds the scan.
                    m_pdfDocument.NewPage();
                    AddPageText();
                    return true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return false;
        }

        public bool PageImageIsPdf
        {
            // Reflects the file classified by the latest NewPage(file); after ClearPageImage it is
            // false.
            get { return m_ctCurrentPageImageType == ColorType.Pdf; }
        }

        private bool IsCurrentPageImage(string sImageFile)
        {
            // True when an image is loaded and its file name equals sImageFile, ignoring case. As
            // a side effect it classifies the file while the type is still Invalid, which
            // GetImageInstance needs for its size and TIFF checks.
            if (m_ctCurrentPageImageType == ColorType.Invalid)
                m_ctCurrentPageImageType = ImageTransform.GetColorType(sImageFile, out m_iCurrentPageImageSize);

            return m_imgCurrent != null && string.Compare(m_sPageImageFile, sImageFile, true) == 0;
        }

        private bool SetPageImageInternal(string sImageFile)
        {
            // Loads sImageFile unless it is already the current image, and sizes the page to the
            // scan plus TotalVerticalMargin, which takes effect on the next NewPage. If loading
            // throws, CorrectImageFile repairs the file in place and it is reclassified and loaded
            // again. m_sPageImageFile is recorded even when loading fails, and the result tells
            // whether an image is held.
            try
            {
                if (IsCurrentPageImage(sImageFile) == false)
                {
                    float pageWidth, pageHeight;

                    try
                    {
                        m_imgCurrent = GetImageInstance(sImageFile);
                        if (m_imgCurrent != null)
                        {
                            GetPageSizeFromScan(m_imgCurrent, out pageWidth, out pageHeight);
                            // TotalVerticalMargin is read after GetPageSizeFromScan, so it uses
                            // this scan's zoom; a 595 × 842 point scan with headers at zoom 1
                            // gives a 595 × 858 page.
                            m_pdfDocument.SetPageSize(new iTextSharp.text.Rectangle(pageWidth, pageHeight + TotalVerticalMargin));
                        }
                    }
                    catch (Exception exImage)
                    {
                        Trace.Write(exImage);
                        Trace.WriteLine("Corrupt image file detected: " + sImageFile);
                        if (CorrectImageFile(sImageFile, m_ctCurrentPageImageType, (int)m_iCurrentPageImageSize))
                        {
                            // Reclassified because the repair rewrites the file, which can change
                            // its type and size.
                            m_ctCurrentPageImageType = ImageTransform.GetColorType(sImageFile, out m_iCurrentPageImageSize);
                            m_imgCurrent = GetImageInstance(sImageFile);
                            GetPageSizeFromScan(m_imgCurrent, out pageWidth, out pageHeight);
                            m_pdfDocument.SetPageSize(new iTextSharp.text.Rectangle(pageWidth, pageHeight + TotalVerticalMargin));
                        }
                    }

                    m_sPageImageFile = sImageFile;
                }

                return (m_imgCurrent != null);
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return false;
        }

        private Image GetImageInstance(string sImageFile)
        {
            // Returns null for a missing file or one classified with a size of 0 or less, so the
            // caller must set type and size first. TIFF files over 100000 bytes are first
            // rewritten in place by Imaging.SaveForPdf. The file is opened with
            // FileShare.ReadWrite, read whole into the shared buffer and handed to iText.
            if (System.IO.File.Exists(sImageFile))
            {
                bool bTiff = (m_ctCurrentPageImageType == ColorType.Tiff);
                if (m_iCurrentPageImageSize <= 0)
                {
                    Trace.WriteLine("Empty image file: " + sImageFile);
                    return null;
                }

                if (bTiff && m_iCurrentPageImageSize > 100000)
                {
                    Imaging img = new Imaging(); // uses Aspose to determine scan size and resolution
                    if (img.BitmapOpen(sImageFile, true, ColorType.Tiff))
                    {
                        img.SaveForPdf(sImageFile);
                        img.BitmapClose();
                    }
                }

                using (var f = new System.IO.FileStream(sImageFile, System.IO.FileMode.Open, System.IO.FileAccess.Read, FileShare.ReadWrite))
                {
                    SetImageBufferSize((int)f.Length);
                    f.Read(m_abImageBuffer, 0, (int)f.Length);
                    return Image.GetInstance(m_abImageBuffer);
                }
            }
            return null;
        }

        public Int32 SetImageBufferSize(Int32 iSize)
        {
            // Keeps the buffer when its length already equals iSize and replaces it otherwise. Two
            // 2000-byte files share one array, and a following 3000-byte file gets a new one.
            if (m_abImageBuffer == null || m_abImageBuffer.Length != iSize)
            {
                m_abImageBuffer = new byte[iSize];
            }
            return m_abImageBuffer.Length;
        }

        public enum ImageCorruptionCheckResult
        {
            NoCorruptionDetected,
            Corrected,
            FailedToCorrect,
            FileNotFound
        }

        public static ImageCorruptionCheckResult CheckImageCorruption(string sImageFile)
        {
            // Does not detect corruption first: CorrectImageFile rewrites any existing file,
            // giving Corrected or FailedToCorrect, so NoCorruptionDetected is never returned. A
            // missing file gives FileNotFound, and an exception gives FailedToCorrect.
            try
            {
                if (System.IO.File.Exists(sImageFile))
                {
                    Int32 iFileSize;
                    ColorType ct = ImageTransform.GetColorType(sImageFile, out iFileSize);
                    if (CorrectImageFile(sImageFile, ct, (int)iFileSize))
                        return ImageCorruptionCheckResult.Corrected;
                    else
                        return ImageCorruptionCheckResult.FailedToCorrect;
                }
                else
                    return ImageCorruptionCheckResult.FileNotFound;
            }
            catch(Exception ex)
            {
                Trace.Write(ex);
            }

            return ImageCorruptionCheckResult.FailedToCorrect;
        }

        private static bool CorrectImageFile(string sImageFile, ColorType ct, int iFileSize)
        {
            // Reopens the image as TIFF, or as JPEG for any other type, and saves page 0 to a temp
            // file in the same directory. On success the original is deleted and the temp file
            // moved to its name, so only that first page remains. The result, logged either way,
            // becomes true as soon as the save returned a valid type.
            bool bResult = false;
            try
            {
                // check image file
                bool bTiff = (ct == ColorType.Tiff);
                Imaging img = new Imaging(); // uses Aspose to determine scan size and resolution
                if ( img.BitmapOpen(sImageFile, true, bTiff ? ColorType.Tiff : ColorType.Jpeg))
                {
                    string sTempFile = EvtaDorFile.GetTempFileName(System.IO.Path.GetDirectoryName(sImageFile));
                    if (img.BitmapPageLock(0))
                    {
                        if (img.BitmapSavePage(sTempFile, !bTiff) != ColorType.Invalid)
                        {
                            bResult = true;
                        }
                        img.BitmapPageUnlock();
                    }
                    img.BitmapClose();
                    if (bResult)
                    {
                        System.IO.File.Delete(sImageFile);
                        System.IO.File.Move(sTempFile, sImageFile);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            Trace.WriteLine(((bResult ? "Successfully corrected" : "Failed to correct") + " image file: " + sImageFile));
            return bResult;
        }

        private int AppendPdfPages(string sSource)
        {
            // Imports every page of sSource as a template, each on a new page of the source page's
            // rotated size with header, footer and a white background between the header bands.
            // Returns the source page count, or -1 for an empty path or an error. The source path
            // is queued for deletion in Dispose only after all its pages were added.
            int iSourcePageCount = -1;

            try
            {
                if (sSource.Length > 0)
                {
                    PdfContentByte cb = m_pdfWriter.DirectContent;

                    PdfReader reader = new PdfReader(new RandomAccessFileOrArray(sSource), null);
                    iSourcePageCount = reader.NumberOfPages;

                    for (int pg = 1; pg <= iSourcePageCount; pg++)
                    {
                        System.Text.StringBuilder sbPageText;
                        DornenoPDFGetContent.GetPdfPageText(reader, pg, out sbPageText);
                        // A page that already carries text gets no pending OCR text, since
                        // clearing PageOcrText makes AddPageText skip it.
                        if (sbPageText != null && sbPageText.Length > 0)
                        {
                            PageOcrText = null; // can't insert page text ?
                        }

                        m_pdfDocument.SetPageSize(reader.GetPageSizeWithRotation(pg));
                        m_pdfDocument.NewPage();
                        AddPageText();
                        SetPageBackground();

                        PdfImportedPage importedPage = m_pdfWriter.GetImportedPage(reader, pg);
                        // With headers at zoom 1, fDy = 6 × 1 × 1.5 = 9 points and fScale = (100 −
                        // 4.5) / 100 = 0.955, so each page is shrunk slightly and lifted to clear
                        // the footer band.
                        float fDy = DisplayHeaders ? m_iHeaderTextSize * m_fZoomFactor * 1.5f : 0;
                        float fScale = (100.0f - fDy / 2.0f) / 100.0f;
                        Rectangle ri = reader.GetPageSizeWithRotation(pg);
                        // The matrices undo the source rotation. For 90 the origin goes to the top
                        // left at ri.Height − fDy with x running downward; for 270 it goes to
                        // ri.Width, fDy; for 180 both axes flip from the top right corner.
                        switch (ri.Rotation)
                        {
                            case 90:
                                cb.AddTemplate(importedPage, 0, -fScale, fScale, 0, 0, ri.Height - fDy);
                                break;
                            case 180:
                                cb.AddTemplate(importedPage, -fScale, 0, 0, -fScale, ri.Width, ri.Height - fDy);
                                break;
                            case 270:
                                cb.AddTemplate(importedPage, 0, fScale, -fScale, 0, ri.Width, fDy);
                                break;
                            default:
                                cb.AddTemplate(importedPage, fScale, 0, 0, fScale, 0, fDy);
                                break;
                        }
                    }
                    reader.Close();

                    if (m_scPageInputFiles == null)
                        m_scPageInputFiles = new StringCollection();
                    m_scPageInputFiles.Add(sSource);
                }
            }
            catch(Exception ex)
            {
                Trace.WriteLine(ex);
            }

            return iSourcePageCount;
        }

        private void AddPageText()
        {
            // Draws the header at the top and the footer at the bottom when DisplayHeaders is
            // true, then writes pending OCR text once. Plain text becomes a white paragraph, and
            // hOCR goes through HOcrToPdf against the whole page with no image. PageOcrText is
            // consumed, so it applies to one page only, and the hOCR path also resets the type to
            // PlainText.
            if (DisplayHeaders)
            {
                if (string.IsNullOrEmpty(PageHeaderText) == false)
                {
                    SetHeaderOrFooter(PageHeaderText, false);
                }

                if (string.IsNullOrEmpty(PageFooterText) == false)
                {
                    SetHeaderOrFooter(PageFooterText, true);
                }
            }

            if (string.IsNullOrEmpty(PageOcrText) == false && PageOcrTextType == OcrTextType.PlainText)
            {
                SetPageOcrText(PageOcrText);
                PageOcrText = null;
            }
            else if (string.IsNullOrEmpty(PageOcrText) == false && PageOcrTextType == OcrTextType.hOcr)
            {
                using (HOcrToPdf hOcr = new HOcrToPdf(m_pdfDocument, m_pdfWriter))
                {
                    hOcr.WriteHOcrForPageImage(null, new Rectangle(0, 0, m_pdfDocument.PageSize.Width, m_pdfDocument.PageSize.Height), PageOcrText,
                        0,
                        GetBaseFont());
                }

                PageOcrText = null;
                PageOcrTextType = OcrTextType.PlainText;
            }
        }

        private void SetPageOcrText(string sText)
        {
            // White text at 2 points times zoom. iMaxLines counts lines of 1.5 times the font size
            // between the margins: an 842-point page with 36-point margins at zoom 1 gives
            // floor(770 / 3) = 256 lines, and FitLines adapts longer text.
            try
            {
                var f = new iTextSharp.text.Font(GetBaseFont(), m_iPageTextSize * m_fZoomFactor);
                f.Color = BaseColor.White;
                int iMaxLines = (int)Math.Floor( (m_pdfDocument.PageSize.Height - m_pdfDocument.TopMargin - m_pdfDocument.BottomMargin) / (f.CalculatedSize * 1.5) );
                FitLines(ref sText, ref f, iMaxLines);
                Paragraph paragraph = new Paragraph(
                    sText, 
                    f);
                paragraph.KeepTogether = true;
                m_pdfDocument.Add(paragraph);
            }
            catch(Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        private void FitLines(ref string sText, ref Font f, int iMaxLines)
        {
            // Counts lines after turning \r\n and lone \r into \n, and leaves text within
            // iMaxLines unchanged, not even normalized. Below twice the limit, the font becomes a
            // white 1-point-times-zoom font, halving the line height. At twice the limit or more,
            // every break becomes a space so the text wraps as one block. With 256 lines allowed,
            // 300 lines get the small font and 512 are joined.
            StringBuilder sb = new StringBuilder(sText);

            sb.Replace("\r\n", "\n");
            sb.Replace('\r', '\n');

            int iLines = sb.ToString().Split('\n').Length;
            if (iLines > iMaxLines)
            {
                if (iLines < 2 * iMaxLines)
                {
                    f = new iTextSharp.text.Font(GetBaseFont(), 1 * m_fZoomFactor);
                    f.Color = BaseColor.White;
                }
                else
                {
                    sb.Replace('\n', ' ');
                }
                sText = sb.ToString();
            }
        }

        public bool SetPageImage(string sImageFile)
        {
            // Draws the image loaded by NewPage(file), or loads another file, on the current page.
            // The image is fitted to the width and to the height minus both header bands,
            // corrected for unequal horizontal and vertical resolution, and placed above the
            // footer band. Pending hOCR text is written first, given the placed image, and then
            // the image is added to the direct content.
            try
            {
                if (SetPageImageInternal(sImageFile) == true)
                {
                    m_imgCurrent.Alignment = Element.ALIGN_CENTER;

                    // The scan is drawn opaque: iText 4 cannot take a mask off an image, and a scan
                    // file is read without one.

                    float width = m_pdfDocument.PageSize.Width;
                    float hoogte = m_pdfDocument.PageSize.Height;

                    m_imgCurrent.ScaleToFit(width, hoogte - TotalVerticalMargin);

                    // Same ratio bands as GetPageSizeFromScan: 200 × 100 dpi gives a ratio of 2,
                    // so a plain height of 300 becomes 600, while a ratio of 0.5 doubles the width
                    // instead. Ratios from 0.75 to 1.5, or outside 0.2 to 5, are left alone.
                    if (m_imgCurrent.DpiX > 50 && m_imgCurrent.DpiY > 50)
                    {
                        double fAspectRatio = (double)m_imgCurrent.DpiX / (double)m_imgCurrent.DpiY;
                        if (fAspectRatio > 1.5 && fAspectRatio < 5.0)
                        {
                            m_imgCurrent.ScaleAbsoluteHeight((float)((int)(m_imgCurrent.PlainHeight * fAspectRatio)));
                        }
                        else if (fAspectRatio < 0.75 && fAspectRatio > 0.2)
                        {
                            m_imgCurrent.ScaleAbsoluteWidth((float)((int)(m_imgCurrent.PlainWidth / fAspectRatio)));
                        }
                    }

                    // x 0 and y HeaderSize put the lower left corner on top of the footer band.
                    m_imgCurrent.SetAbsolutePosition(0, HeaderSize);

                    if (PageOcrTextType == OcrTextType.hOcr)
                    {
                        using (HOcrToPdf hOcr = new HOcrToPdf(m_pdfDocument, m_pdfWriter))
                        {
                            hOcr.WriteHOcrForPageImage(m_imgCurrent, null, PageOcrText, 0,
                                GetBaseFont());
                        }

                        PageOcrText = null;
                        PageOcrTextType = OcrTextType.PlainText;
                    }

                    m_pdfWriter.DirectContent.AddImage(m_imgCurrent);

                    return true;
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            return false;
        }

        public bool SetPageQRImage(System.Drawing.Bitmap bmpQRCode)
        {
            try
            {
                // Converts the bitmap to PNG bytes for iText and fits it into 50 × 50 points, 20
                // points in from the left with its top edge 20 points below the page top. It
                // replaces m_imgCurrent without changing m_sPageImageFile.
                MemoryStream msQRCode = new MemoryStream();
                bmpQRCode.Save(msQRCode, System.Drawing.Imaging.ImageFormat.Png);
                m_imgCurrent = Image.GetInstance(msQRCode.ToArray());

                m_imgCurrent.Alignment = Element.ALIGN_LEFT;



                float width = 50;
                float Heigth = 50;
                m_imgCurrent.ScaleToFit(width, Heigth);
                var absoluteYPosition = m_pdfWriter.PageSize.Top;              
                // Calculate Absolute X, Y Positions      
                var absoluteXPosition = 20;
                m_imgCurrent.SetAbsolutePosition(absoluteXPosition, absoluteYPosition - Heigth - 20);

                m_pdfWriter.DirectContent.AddImage(m_imgCurrent);

                return true;
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }

            return false;
        }

        public void ClearPageImage()
        {
            // Deletes the current image's file unless SkipInputImageDeletion is set, and resets
            // the image, file name, size (-1) and type (Invalid) so the next file is classified
            // afresh. A failed delete throws to the caller.
            if (string.IsNullOrEmpty(m_sPageImageFile) == false && System.IO.File.Exists(m_sPageImageFile) &&
                SkipInputImageDeletion == false)
            {
                System.IO.File.Delete(m_sPageImageFile);
            }
            m_sPageImageFile = null;
            m_imgCurrent = null;
            m_iCurrentPageImageSize = -1;
            m_ctCurrentPageImageType = ColorType.Invalid;
        }

        #endregion

        #region HeaderFooter

        private string m_sPageHeaderText;
        private string m_sPageFooterText;
        private string m_sPageOcrText;

        public enum OcrTextType
        {
            PlainText,
            hOcr,
            // The object model's names: the memo's plain text, and its OCRTEXT XML word layout.
            Plain = PlainText,
            Xml = hOcr
        }
        /// <summary>
        /// Defaults to PlainText, the first member.
        /// </summary>
        private OcrTextType m_ottPageOcrTextType;

        public string PageHeaderText
        {
            get { return m_sPageHeaderText; }
            set { m_sPageHeaderText = value; }
        }
        public string PageFooterText
        {
            get { return m_sPageFooterText; }
            set { m_sPageFooterText = value; }
        }
        public string PageOcrText
        {
            // Text for the next page only: AddPageText or SetPageImage consumes it and sets it to
            // null.
            get { return m_sPageOcrText; }
            set { m_sPageOcrText = value; }
        }
        public OcrTextType PageOcrTextType
        {
            get { return m_ottPageOcrTextType; }
            set { m_ottPageOcrTextType = value; }
        }

        #endregion

        #region Sticky Note

        public void AddStickyNote(string text, float left, float top)
        {
            try
            {
                // Transform to PDF coordinates
                float x = left * m_pdfDocument.PageSize.Width / 10000.0f;
                float y = (10000.0f - top) * (m_pdfDocument.PageSize.Height - TotalVerticalMargin) / 10000.0f;
                y += HeaderSize;
                y -= 26.0f;

                iTextSharp.text.Rectangle rect = new iTextSharp.text.Rectangle(x, y, x + 22.0f, y + 26.0f);
                PdfAnnotation note = PdfAnnotation.CreateText(m_pdfWriter, rect, null, text, true, null);

                m_pdfWriter.AddAnnotation(note);
            }
            catch(Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        public void AddRectangle(float left, float top, float width, float height)
        {
            try
            {
                // Transform to PDF coordinates
                float x = left * m_pdfDocument.PageSize.Width / 10000.0f;
                float y = (10000.0f - top) * (m_pdfDocument.PageSize.Height - TotalVerticalMargin) / 10000.0f;
                y += HeaderSize;

                float w = width * m_pdfDocument.PageSize.Width / 10000.0f;
                float h = height * (m_pdfDocument.PageSize.Height - TotalVerticalMargin) / 10000.0f;
                y -= h;

                iTextSharp.text.Rectangle rect = new iTextSharp.text.Rectangle(x, y, x + w, y + h);
                PdfAnnotation note = PdfAnnotation.CreateSquareCircle(m_pdfWriter, rect, null, true);
                note.Color = BaseColor.Red;

                m_pdfWriter.AddAnnotation(note);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        #endregion Sticky Note

        #region Input image cleanup behavior

        private bool m_bSkipInputImageDeletion = false;

        /// <summary>
        /// When true, neither ClearPageImage nor Dispose deletes page images or appended PDFs,
        /// leaving those inputs to the caller.
        /// </summary>
        public bool SkipInputImageDeletion
        {
            get { return m_bSkipInputImageDeletion; }
            set { m_bSkipInputImageDeletion = value; }
        }

        #endregion Input image cleanup behavior

        #region Internals

        private void SetHeaderOrFooter(string sText, bool bVoet)
        {
            // Writes sText as a one-row borderless table in the under content, beneath the scan.
            // With DisplayBarcode, the part from the first '*' (or first '!' when there is none)
            // to the last '*' (or last '!' when no '*' follows the start) uses the barcode font,
            // and the text around it goes into normal cells. Example: "Doc 12 *A1* p1" gives "Doc
            // 12 ", "*A1*" and " p1". After the barcode is written, later texts get only their
            // side cells, or the whole text when those are empty.
            try
            {
                iTextSharp.text.Font fBase = new iTextSharp.text.Font(GetBaseFont(), m_iHeaderTextSize * m_fZoomFactor);
                fBase.Color = BaseColor.Black;

                iTextSharp.text.Paragraph paLeft = null;
                iTextSharp.text.Paragraph paCenter = null;
                iTextSharp.text.Paragraph paRight = null;
                iTextSharp.text.Paragraph paSingle = null;
                int pCount = 0;

                if (DisplayBarcode)
                {
                    iTextSharp.text.Font fBarcode = new iTextSharp.text.Font(GetBaseFont(m_sBarcodeFontFile), m_iBarcodeTextSize * m_fZoomFactor);
                    fBarcode.Color = BaseColor.Black;

                    int iBeginSterren = sText.IndexOf("*");
                    if (iBeginSterren == -1)
                        iBeginSterren = sText.IndexOf("!");
                    if (iBeginSterren > -1)
                    {
                        int iEindSterren = sText.LastIndexOf("*");
                        if (iEindSterren <= iBeginSterren)
                            iEindSterren = sText.LastIndexOf("!");

                        if (iEindSterren > iBeginSterren)
                        {
                            int iCount = iEindSterren + 1 - iBeginSterren;

                            string sLinks = sText.Substring(0, iBeginSterren);
                            if (sLinks.Length > 0)
                            {
                                paLeft = new iTextSharp.text.Paragraph(sLinks, fBase);
                                pCount = pCount + 1;
                            }
                            string sCenter = sText.Substring(iBeginSterren, iCount);
                            if (m_bBarcodeWritten == false && sCenter.Length > 0)
                            {
                                paCenter = new iTextSharp.text.Paragraph(sCenter, fBarcode);
                                pCount = pCount + 1;
                            }
                            string sRight = sText.Substring(iEindSterren + 1);
                            if (sRight.Length > 0)
                            {
                                paRight = new iTextSharp.text.Paragraph(sRight, fBase);
                                pCount = pCount + 1;
                            }
                        }
                    }
                }

                if (paLeft == null && paCenter == null && paRight == null)
                {
                    paSingle = new Paragraph(sText, fBase);
                    pCount = 1;
                }

                // pCount matches the cells added below: one per non-empty side plus one for an
                // unwritten barcode, or 1 for the single paragraph.
                iTextSharp.text.pdf.PdfPTable t = new iTextSharp.text.pdf.PdfPTable(pCount);
                t.TotalWidth = m_pdfDocument.PageSize.Width / 2.0f;

                if (DisplayBarcode && paSingle == null)
                {
                    if (paLeft != null && paLeft.Content.Length > 0)
                    {
                        t.AddCell(GetPCell(paLeft));
                    }

                    if (m_bBarcodeWritten == false && paCenter != null && paCenter.Content.Length > 0)
                    {
                        t.AddCell(GetPCell(paCenter));
                        m_bBarcodeWritten = true;
                    }

                    if (paRight != null && paRight.Content.Length > 0)
                    {
                        t.AddCell(GetPCell(paRight));
                    }
                }
                else
                {
                    t.AddCell(GetPCell(paSingle));
                }

                // A half-width table starting a quarter in is centered. Headers hang from 1 point
                // above the page top, and footers from HeaderSize + 1 points above the bottom.
                float fLeft = m_pdfDocument.PageSize.Width / 4.0f;

                float fTop = m_pdfDocument.PageSize.Height + 1;

                if (bVoet)
                {
                    fTop = 0 + HeaderSize + 1;
                }

                t.WriteSelectedRows(0, -1, fLeft, fTop, m_pdfWriter.DirectContentUnder);

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        private void SetPageBackground()
        {
            // Paints a white rectangle across the full width, from fHeaderSize above the bottom to
            // fHeaderSize below the top; with headers at zoom 1 that is 9 to height − 9 points.
            float fHeaderSize = DisplayHeaders ? m_iHeaderTextSize * m_fZoomFactor * 1.5f : 0;

            PdfContentByte cb = m_pdfWriter.DirectContentUnder;
            cb.SetColorFill(BaseColor.White);
            cb.Rectangle(0, fHeaderSize, m_pdfDocument.PageSize.Width, m_pdfDocument.PageSize.Height - 2 * fHeaderSize);
            cb.Fill();
        }

        private void GetPageSizeFromScan(Image scanImage, out float fWidth, out float fHeight)
        {
            // Derives the page size in points from pixel size and resolution, optionally fits it
            // into A4 or Letter, and sets m_fZoomFactor from AutoScaleFonts. The current page size
            // is only a default, and every branch below overwrites it. Example: 2480 × 3508 pixels
            // at 300 dpi gives 72 × 2480 / 300 = 595.2 by 842 points.
            fWidth = m_pdfDocument.PageSize.Width;
            fHeight = m_pdfDocument.PageSize.Height;

            // When a rotation is set but the scaled width-to-height proportion differs from the
            // plain one, the rotation is dropped.
            if (scanImage.InitialRotation != 0 &&
                10f != 10f * (scanImage.PlainHeight * scanImage.ScaledWidth) / (scanImage.PlainWidth * scanImage.ScaledHeight))
            {
                // proper raster not yet detected, so reset rotation as well
                scanImage.InitialRotation = 0;
            }

            float dpmX = scanImage.DpiX;
            float dpmY = scanImage.DpiY;
            float scanheight = scanImage.Height;
            float scanWidth = scanImage.Width;

            float fAspectRatio;

            // Unequal resolutions are evened out by raising the lower one and stretching the pixel
            // count on that axis by the same ratio, so the division below still yields the true
            // size.
            if (dpmX > 50 && dpmY > 50)
            {
                fAspectRatio = dpmX / dpmY;
                if (fAspectRatio > 1.5f && fAspectRatio < 5.0f)
                {
                    dpmY = dpmX;
                    scanheight = fAspectRatio * scanheight;
                }
                else if (fAspectRatio < 0.75f && fAspectRatio > 0.2f)
                {
                    dpmX = dpmY;
                    scanWidth = scanWidth / fAspectRatio;
                }
            }

            // Without a resolution, the dpi is guessed as if the scan were an A4 page. Portrait
            // heights are divided by 116.929 (ten times 11.6929 inches) and landscape by 82.677,
            // then rounded and multiplied by 10, so 3508 portrait pixels give 300 dpi.
            if (dpmX == 0 && dpmY == 0)
            {
                if (scanImage.Width < scanImage.Height)
                {
                    dpmY = 10 * (long)(.5 + (scanImage.Height) / 116.929);
                }
                else
                {
                    // Landscape 1:1.414: // =297/210 ~ height/width
                    dpmY = 10 * (long)(.5 + (scanImage.Height) / 82.677);
                }
                dpmX = dpmY;
            }

            if (dpmX > 50 && dpmY > 50)
            {
                fWidth = 72f * scanWidth / dpmX;
                fHeight = 72f * scanheight / dpmY;
            }
            else if (dpmX < 0 && dpmY < 0)	// Try to solve some invalid tag resolutions ...
            {
                fWidth = scanImage.Width;
                fHeight = dpmY * fWidth / dpmX;
            }
            else
            {
                fWidth = 0.48f * scanImage.Width;
                fHeight = 0.48f * scanImage.Height;
            }

            // Fits inside the paper, oriented like the scan, keeping proportions: a 1200 × 1700
            // point scan in A4 (595 × 842) uses min(595/1200, 842/1700) ≈ 0.495.
            if (AutoScalePage != AutoScale.None)
            {
                iTextSharp.text.Rectangle rect = GetZoomRect(AutoScalePage, (scanWidth > scanheight));

                float fFactor = rect.Width / fWidth;
                if (fFactor > (rect.Height / fHeight))
                    fFactor = rect.Height / fHeight;

                fWidth *= fFactor;

                fHeight *= fFactor;
            }

            if (AutoScaleFonts == AutoScale.None)
            {
                m_fZoomFactor = 1.0f;
                return;
            }

            // The zoom is the larger of the width and height ratios to the reference paper, so an
            // A4-sized page gives 1.0 and one twice that size gives 2.0.
            Rectangle autoFontRect = GetZoomRect(AutoScaleFonts, (scanWidth > scanheight));

            m_fZoomFactor = fWidth / autoFontRect.Width;
            if (m_fZoomFactor < (fHeight / autoFontRect.Height))
                m_fZoomFactor = fHeight / autoFontRect.Height;
        }

        private Rectangle GetZoomRect(AutoScale autoscale, bool bLandscape)
        {
            // Letter for AutoScale.Letter and A4 for any other value, taken from iText's portrait
            // rectangles and swapped when the scan is wider than tall.
            Rectangle rect;
            if (autoscale == AutoScale.Letter)
                rect = iTextSharp.text.PageSize.Letter;
            else
                rect = iTextSharp.text.PageSize.A4;

            // Normalize to landscape
            if (bLandscape)
                rect = new Rectangle(rect.Height, rect.Width);

            return rect;
        }

        public enum AutoScale
        {
            None,
            A4,	// Landscape 297 by 210 mm 11.6929 x 8.26772 in, 842 x 596 points
            Letter,	// Landscape 279 by 216 mm 11 x 8,5 in, 792 x 612 points
        }

        private float TotalVerticalMargin
        {
            // Both header bands together, 2 × m_iYHeaderSize × zoom: 16 points at zoom 1 whether
            // or not a barcode is shown, and 0 without headers.
            get
            {
                if (DisplayHeaders)
                {
                    return DisplayBarcode ? ((m_bBarcodeWritten ? 0 : 0) + 0 + (2 * m_iYHeaderSize)) * m_fZoomFactor : (m_iYHeaderSize * 2) * m_fZoomFactor;
                }
                else
                    return 0;
            }
        }

        private float HeaderSize
        {
            // One band, 8 points at zoom 1; it lifts the scan, the footer and the annotations
            // above the bottom edge.
            get
            {
                return DisplayHeaders ? (float)m_iYHeaderSize * m_fZoomFactor : 0.0f;
            }
        }

        private static BaseFont GetBaseFont()
        {
            return GetBaseFont(m_sFontFile);
        }

        private static BaseFont GetBaseFont(string fontfile)
        {
            // Looks in the "fonts" folder beside the system directory, such as C:\Windows\Fonts,
            // falling back to the Arial file when the requested one is missing. The font is
            // embedded with the CP1252 encoding, so only characters of that code page are drawn.
            string sFontSourceDir = Directory.GetParent(Environment.SystemDirectory).FullName;
            sFontSourceDir = System.IO.Path.Combine(sFontSourceDir, "fonts");

            string fontfilepath = System.IO.Path.Combine(sFontSourceDir, fontfile);
            if (File.Exists(fontfilepath) == false)
                fontfilepath = System.IO.Path.Combine(sFontSourceDir, m_sFontFile); // ArialUnicodeMS doesn't embed

            BaseFont bfArial = iTextSharp.text.pdf.BaseFont.CreateFont(fontfilepath, BaseFont.CP1252, BaseFont.EMBEDDED);
            return bfArial;
        }

        private static PdfPCell GetPCell(iTextSharp.text.Phrase p)
        {
            // Borderless, centered, top-aligned cell that never wraps, keeping a barcode or header
            // on one line.
            iTextSharp.text.pdf.PdfPCell c = new iTextSharp.text.pdf.PdfPCell(p);
            c.Border = iTextSharp.text.Rectangle.NO_BORDER;
            c.HorizontalAlignment = Element.ALIGN_CENTER;
            c.VerticalAlignment = iTextSharp.text.pdf.PdfPCell.ALIGN_TOP;
            c.NoWrap = true;
            return c;
        }

        #endregion Internals

        #region

        /// <summary>
        /// Copy existing pdf, stripping some of the meta data / producer name along the way. ( No lossy image conversions! )
        /// </summary>
        /// <param name="inputPdfPath"></param>
        /// <param name="outputPdfPath"></param>
        /// <returns></returns>
        public static bool CopyPdf(string inputPdfPath, string outputPdfPath, PdfCopyOptions copyOptions = PdfCopyOptions.None, PdfACompliance pdfACompliance = PdfACompliance.None)
        {
            // Copies every page, optionally removing form fields and per-page annotations first.
            // With a PDF/A level, pages are redrawn as templates through a PdfAWriter set up like
            // CreatePdfWriter, with the same sRGB output intent; otherwise PdfCopy copies them as
            // they are. Returns whether the output file exists afterwards. Errors are traced and
            // give false, and the reader is always closed.
            PdfReader pdfReader = null;
            try
            {
                PdfAConformanceLevel? pdfAConformanceLevel = ToPdfAConformanceLevel(pdfACompliance);

                pdfReader = new PdfReader(inputPdfPath);

                if (copyOptions.HasFlag(PdfCopyOptions.RemoveFormFields))
                {
                    pdfReader.RemoveFields();
                }

                using (FileStream stream = new FileStream(outputPdfPath, FileMode.Create, FileAccess.Write))
                {
                    if (pdfAConformanceLevel.HasValue)
                    {
                        Document document = new Document();
                        var pdfAWriter = PdfAWriter.GetInstance(document, stream, pdfAConformanceLevel.Value);
                        pdfAWriter.CreateXmpMetadata();
                        // Levels ordered at or after PDF_A_2A in the library's enum get 1.7, and
                        // the PDF/A-1 levels get 1.4.
                        pdfAWriter.SetPdfVersion(pdfAConformanceLevel >= PdfAConformanceLevel.PDF_A_2A ? PdfWriter.PdfVersion17 : PdfWriter.PdfVersion14);
                        pdfAWriter.PdfxConformance = PdfWriter.PDFX32002;
                        pdfAWriter.SetTagged();

                        document.Open();

                        PdfContentByte cb = pdfAWriter.DirectContent;
                        for (int i = 1; i <= pdfReader.NumberOfPages; i++)
                        {
                            if (copyOptions.HasFlag(PdfCopyOptions.RemoveAnnotations))
                            {
                                PdfDictionary pageDic = pdfReader.GetPageN(i);
                                pageDic.Remove(PdfName.Annots);
                            }

                            Rectangle pageSize = pdfReader.GetPageSizeWithRotation(i);
                            document.SetPageSize(pageSize);
                            document.NewPage();
                            PdfImportedPage page = pdfAWriter.GetImportedPage(pdfReader, i);

                            // Each template is placed at the origin without scaling, on a page of
                            // the source page's rotated size.
                            cb.AddTemplate(page, 0, 0);
                        }
                        using (System.IO.Stream iccStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Dorneno.MiraTix.sRGB_IEC61966-2-1.icc"))
                        {
                            if (iccStream != null)
                            {
                                byte[] ar1 = new byte[iccStream.Length];
                                iccStream.Read(ar1, 0, ar1.Length);
                                var icc_profile = IccProfile.GetInstance(ar1);
                                pdfAWriter.SetOutputIntents("sRGB IEC61966-2.1", string.Empty, "http://www.color.org", "sRGB IEC61966-2.1", icc_profile);
                            }
                        }

                        document.Close();
                    }
                    else
                    {
                        Document document = new Document();
                        PdfCopy pdfCopy = new PdfCopy(document, stream);
                        document.Open();

                        for (int i = 1; i <= pdfReader.NumberOfPages; i++)
                        {
                            if (copyOptions.HasFlag(PdfCopyOptions.RemoveAnnotations))
                            {
                                PdfDictionary pageDic = pdfReader.GetPageN(i);
                                pageDic.Remove(PdfName.Annots);
                            }
                            Rectangle pageSize = pdfReader.GetPageSizeWithRotation(i);
                            document.SetPageSize(pageSize);
                            document.NewPage();
                            PdfImportedPage page = pdfCopy.GetImportedPage(pdfReader, i);

                            pdfCopy.AddPage(page);
                        }
                        document.Close();
                    }
                }


                return File.Exists(outputPdfPath);
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
            finally
            {
                try
                {
                    if (pdfReader != null)
                    {
                        pdfReader.Close();
                    }
                }
                catch (Exception ex)
                {
                    Trace.Write(ex);
                }
            }


            return false;
        }

        private static PdfAConformanceLevel? ToPdfAConformanceLevel(PdfACompliance compliance)
        {
            // Null for None or any unlisted value, which makes CopyPdf take the plain PdfCopy
            // path.
            switch (compliance)
            {
                case PdfACompliance.A_1a:
                    return PdfAConformanceLevel.PDF_A_1A;
                case PdfACompliance.A_1b:
                    return PdfAConformanceLevel.PDF_A_1B;
                case PdfACompliance.A_2a:
                    return PdfAConformanceLevel.PDF_A_2A;
                case PdfACompliance.A_2b:
                    return PdfAConformanceLevel.PDF_A_2B;
                default:
                    return null;

            }
        }

        #endregion
    }
}
