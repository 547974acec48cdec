/*
 * Wraps one PDF file so it can be split into single-page PDFs, merged with others, appended to,
 * rotated, or rendered to TIFF, PNG or JPEG images. iTextSharp's PdfReader is the main engine.
 * When iTextSharp reports the file as unsupported, or a page copy throws, the code falls back to
 * an Aspose.Pdf Document that AsposePdfCorrections has first normalised. The reader is opened
 * lazily: PDFReader reopens FileName on demand, and OpenPdf calls Dispose before opening a new
 * file and resets the cached page count. Rendering works in steps: it scans every object in the
 * file for image bit depth and size, derives a resolution from those sizes and the page
 * dimensions, caps that resolution by a pixel budget, and then lets an Aspose device write the
 * file. Most methods trace exceptions and return false, null or an empty string instead of
 * throwing.
 */
using iTextSharp.text;
using iTextSharp.text.exceptions;
using iTextSharp.text.pdf;

using Aspose.Pdf.Devices;
using System.Drawing.Imaging;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Dorneno.MiraTix
{
    /// <summary>
    /// Holds either an iTextSharp reader with its backing file, or an Aspose document when
    /// iTextSharp could not parse the file. Dispose releases whichever is held and can be called
    /// repeatedly.
    /// </summary>
    public class DornenoPDFFile : IDisposable
    {
        /// <summary>
        /// Manifest resource name read by the static constructor; it must match the embedded
        /// resource's full name, otherwise GetManifestResourceStream returns null.
        /// </summary>
        internal const string AsposeLicResource = "Dorneno.MiraTix.Aspose.Total.lic";

        /// <summary>
        /// Runs once, before the type is first used. Because both steps share one try block, a
        /// failure while loading the license also skips setting the producer, and the failure is
        /// only traced, so the type stays usable.
        /// </summary>
        static DornenoPDFFile()
        {
            try
            {
                Trace.WriteLine("Setting Aspose.Pdf.License");
                var lic = new Aspose.Pdf.License();
                using (var strm = Assembly.GetExecutingAssembly().GetManifestResourceStream(AsposeLicResource))
                {
                    lic.SetLicense(strm);
                }

                SetDornenoITextSharpProducer();
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

        }

        public static void SetDornenoITextSharpProducer()
        {
            // If the assembly carries no version, the null-conditional yields null and the string
            // is just the prefix.
            var producer = DornenoITextSharpPdfProducerPrefix + Assembly.GetExecutingAssembly().GetName().Version?.ToString();
            // Version.Producer is static, so every iTextSharp writer in the process sees this
            // value afterwards.
            iTextSharp.text.Version.Producer = producer;
            iTextSharp.text.Version.Producer = producer;
        }

        /// <summary>
        /// Stays null until OpenPdf succeeds with iTextSharp. Read it through PDFReader, which
        /// reopens FileName when it is null.
        /// </summary>
        PdfReader m_pdfReader;

        /// <summary>
        /// File handle the reader was built on; Dispose closes it separately from the reader.
        /// </summary>
        RandomAccessFileOrArray m_pdfReaderFile = null;
        bool m_bSplitPdfInTempFolder = false;
        /// <summary>
        /// Set only when iTextSharp threw UnsupportedPdfException; while it is set, m_pdfReader
        /// stays null.
        /// </summary>
        Aspose.Pdf.Document m_apdInput = null;

        public const string DornenoITextSharpPdfProducerPrefix = "Dorneno JOIN ";

        /// <summary>
        /// Open failures are only traced, so the new instance may hold no reader; check Pages or
        /// PDFReader before use.
        /// </summary>
        public DornenoPDFFile(string sFile)
        {
            OpenPdf(sFile);
        }

        /// <summary>
        /// Set FileName before using this instance; the first read of PDFReader then opens the
        /// file.
        /// </summary>
        public DornenoPDFFile()
        {
        }

        ~DornenoPDFFile()
        {
            Dispose();
        }

        /// <summary>
        /// Dispose iTextSharpPdf instance held by this object
        /// </summary>
        public void Dispose()
        {
            // Releases in this order: reader, then its file, then the Aspose document. Each field
            // is nulled, so a second call does nothing.
            if (m_pdfReader is object )
            {
                try
                {
                    // This goes through the property, but m_pdfReader is non-null here, so the
                    // getter returns it without reopening the file.
                    PDFReader.Close();
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e);
                }

                // With the field null, the next read of PDFReader reopens FileName, so the object
                // can be used again after Dispose.
                PDFReader = null;
            }

            if (m_pdfReaderFile is object )
            {
                try
                {
                    m_pdfReaderFile.Close();
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e);
                }

                m_pdfReaderFile = null;
            }

            if (m_apdInput is object)
            {
                m_apdInput.Dispose();
                m_apdInput = null;
            }

        }

        /// <summary>
        /// The values match the TIFF compression tag codes. Here the chosen value only decides the
        /// pixel budget in DoPageSizeCalculations.
        /// </summary>
        enum PDFToImageCompression
        {
            COMPRESSION_NONE = 1,	/* dump mode */
            COMPRESSION_CCITTRLE = 2,	/* CCITT modified Huffman RLE */
            COMPRESSION_CCITTFAX3 = 3,	/* CCITT Group 3 fax encoding */
            COMPRESSION_CCITTFAX4 = 4,	/* CCITT Group 4 fax encoding */
            COMPRESSION_LZW = 5,	/* Lempel-Ziv  & Welch */
            COMPRESSION_JPEG = 7,	/* %JPEG DCT compression */
            COMPRESSION_PACKBITS = 32773,	/* Macintosh RLE */
        };


        string m_sFilename = String.Empty;
        /// <summary>
        /// -1 means the count has not been read yet.
        /// </summary>
        int m_iPages = -1;

        public string FileName
        {
            get { return m_sFilename; }
            set { m_sFilename = value; }
        }

        public bool SplitPdfInTempFolder
        {
            get { return m_bSplitPdfInTempFolder; }
            set { m_bSplitPdfInTempFolder = value; }
        }

        /// <summary>
        /// After an Aspose fallback, OpenPdf has already stored the count, so the reader is not
        /// consulted. If nothing can be opened, the result stays -1.
        /// </summary>
        public int Pages
        {
            // The count is cached on first read. OpenPdf resets it when a file is opened.
            get { if (m_iPages == -1 && PDFReader is object) m_iPages = PDFReader.NumberOfPages; return m_iPages; }
        }

        public PdfReader PDFReader
        {
            // In the Aspose fallback state m_pdfReader stays null, so every read of this property
            // runs OpenPdf again; that disposes m_apdInput and loads it anew.
            get
            {
                // Ensure object is available
                if (m_pdfReader is null)
                {
                    // Reopen Pdf
                    OpenPdf(FileName);
                }

                return m_pdfReader; ;
            }
            set { m_pdfReader = value; }
        }

        /// <summary>
        ///  Open PDF specified by the FileName property
        /// </summary>
        /// <returns></returns>
        public bool OpenPdf()
        {
            return OpenPdf(FileName);
        }

        /// <summary>
        /// Returns true when iTextSharp opens the file, or when the Aspose fallback finds at least
        /// one page.
        /// </summary>
        public bool OpenPdf(string sFile)
        {
            bool bRet = false;
            try
            {
                // A missing path returns false without calling Dispose, so whatever was open
                // before stays open and FileName is unchanged.
                if (System.IO.File.Exists(sFile))
                {
                    // Closes the previous reader, file and Aspose document before the fields are
                    // overwritten.
                    Dispose();
                    m_sFilename = sFile;
                    m_iPages = -1;
                    m_pdfReaderFile = new RandomAccessFileOrArray(sFile);
                    // A null password opens the file with no owner password; a file needing one
                    // throws BadPasswordException, and the method returns false with no reader.
                    m_pdfReader = new PdfReader(m_pdfReaderFile, null);
                    bRet = true;
                }

            }
            catch (iTextSharp.text.exceptions.BadPasswordException)
            {
            }
            catch (UnsupportedPdfException)
            {
                // By this point Dispose has run and m_sFilename holds the new path, so Aspose
                // loads the same file that iTextSharp rejected.
                try
                {
                    m_apdInput = new Aspose.Pdf.Document(m_sFilename);
                    AsposePdfCorrections(m_apdInput);

                    m_iPages = m_apdInput.Pages.Count;
                    // A document Aspose can load but that has zero pages still counts as a
                    // failure.
                    bRet = m_iPages > 0;
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            return bRet;
        }

        /// <summary>
        /// Returns true only when repair was requested and the producer matched, which is when
        /// Repair was attempted. It returns false when bRepair is passed as false. For a null
        /// document it returns the flag unchanged (true by default).
        /// </summary>
        public static bool AsposePdfCorrections(Aspose.Pdf.Document pdf, bool bRepair = true)
        {
            try
            {
                if (pdf != null)
                {
                    if (bRepair)
                    {
                        var producer = pdf.Info.Producer;
                        // Repair is limited to files whose Producer starts with one fixed prefix;
                        // a missing Producer counts as no match.
                        if (producer is null || !producer.StartsWith("EXP Systems"))
                        {
                            bRepair = false;
                        }

                        if (bRepair)
                        {
                            pdf.Repair(new Aspose.Pdf.Document.RepairOptions()
                            {
                                RestoreIndirectObjectGenerations = true
                            });
                        }
                    }

                    pdf.RemoveMetadata(); //remove metadata
                    // Set on every document passed in, whether or not it was repaired.
                    pdf.IgnoreCorruptedObjects = true;

                    // Any form type other than Standard is switched to Standard.
                    if (pdf.Form is object && pdf.Form.Type != Aspose.Pdf.Forms.FormType.Standard)
                    {
                        pdf.Form.Type = Aspose.Pdf.Forms.FormType.Standard;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            finally
            {
                // Runs even after an exception, so every call forces a full collection, including
                // the per-page calls made while rendering.
                GC.Collect();
            }
            return bRepair;
        }

        /// <summary>
        /// Opens its own reader independently of any instance. Returns the Info dictionary's
        /// Producer entry, or null if that entry is absent or the file cannot be read.
        /// </summary>
        public static string GetPdfProducer(string pdfFilePath)
        {
            try
            {
                using (PdfReader pdfReader = new PdfReader(pdfFilePath))
                {
                    var docInfo = pdfReader.Info;
                    if (docInfo is object && docInfo.ContainsKey("Producer"))
                    {
                        return docInfo["Producer"];
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return null;
        }

        /// <summary>
        /// Dispose iTextSharpPdf instance
        /// </summary>
        public void ClosePdf()
        {
            // Same as Dispose; the object stays usable because PDFReader reopens FileName on the
            // next read.
            Dispose();
        }

        /// <summary>
        /// Extract PDF page and save it into new file
        /// </summary>
        /// <param name="iPageNumberToExtract"></param>
        /// <param name="sOutPdf"></param>
        /// <returns></returns>
        public bool ExtractAndSavePdfPage(int iPageNumberToExtract, string sOutPdf)
        {
            Document document = null;
            PdfCopy writer = null;
            PdfImportedPage page = null;

            try
            {
                // Reading PDFReader may reopen FileName. In the Aspose fallback state it returns
                // null, and the else branch is taken.
                if (PDFReader is object )
                {
                    // Page numbers are 1-based. Sizing the new document with rotation keeps the
                    // extracted page in its displayed orientation.
                    using (document = new Document(PDFReader.GetPageSizeWithRotation(iPageNumberToExtract)))
                    using (FileStream fileStream = new FileStream(sOutPdf, FileMode.Create))
                    using (writer = new PdfCopy(document, fileStream))
                    {
                        document.Open();
                        page = writer.GetImportedPage(PDFReader, iPageNumberToExtract);
                        writer.AddPage(page);
                        document.Close();
                        return true;
                    }
                }
                else if (m_apdInput is object)
                {
                    return ExtractAndSavePdfPageUsingAspose(iPageNumberToExtract, sOutPdf);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                // Any iTextSharp failure, such as a page number out of range, is retried with
                // Aspose; that path opens FileName itself when no Aspose document is held.
                return ExtractAndSavePdfPageUsingAspose(iPageNumberToExtract, sOutPdf);
            }

            // Reached only when there is neither a reader nor an Aspose document.
            return false;
        }

        private bool ExtractAndSavePdfPageUsingAspose(int iPageNumberToExtract, string sOutPdf)
        {
            Aspose.Pdf.Document doc = null;
            try
            {
                // Reuses the held Aspose document when there is one; otherwise it loads FileName
                // just for this call.
                doc = m_apdInput ?? new Aspose.Pdf.Document(m_sFilename);

                // The fixes are applied to doc, whether it is m_apdInput or was opened here.
                AsposePdfCorrections(doc);

                // Aspose pages are 1-based and only the upper bound is checked; a page number of
                // zero or less throws in the indexer, is traced, and the method returns false.
                if (doc.Pages.Count >= iPageNumberToExtract)
                {
                    using (Aspose.Pdf.Document newDocument = new Aspose.Pdf.Document())
                    {
                        newDocument.Pages.Add(doc.Pages[iPageNumberToExtract]);
                        newDocument.Save(sOutPdf);
                        Trace.WriteLine($"Succesfully saved page {iPageNumberToExtract } using Aspose.Pdf after iTextSharp failure");
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            finally
            {
                // Disposes only a document opened here; the held m_apdInput is kept for later
                // calls.
                if (m_apdInput is null && doc is object )
                {
                    doc.Dispose();
                }
            }
            return false;
        }

        /// <summary>
        /// Renders only the first page of the file into memory, as a quality-70 JPEG for colour or
        /// as PNG otherwise. The caller owns the returned stream; null means failure.
        /// </summary>
        public static MemoryStream ConvertUnsupportedPageImage(string sPdfFile, bool bColorImage)
        {
            try
            {
                using (Aspose.Pdf.Document doc = new Aspose.Pdf.Document(sPdfFile))
                {
                    AsposePdfCorrections(doc);

                    // Page sizes are in points, so multiplying by 4 gives the pixel count at 288
                    // dpi (288 / 72 = 4). These are pixels, not inches.
                    var iWidthInInch = Convert.ToInt32(doc.Pages[1].PageInfo.Width * 4);
                    var iHeightInInch = Convert.ToInt32(doc.Pages[1].PageInfo.Height * 4);

                    int iResolution = 288; // default resolution
                    long lWidthHeight = (long)iWidthInInch * (long)iHeightInInch;
                    if (lWidthHeight > 50000000) // 50 mega pixel
                    {
                        // Scales the resolution so the pixel count falls to about 50 million.
                        // Example: a 2000x3000-pt page gives 8000x12000 = 96M pixels, so
                        // sqrt(50/96) * 288 ≈ 207.85, which rounds to 208 dpi.
                        iResolution = Convert.ToInt32(Math.Sqrt(50000000.0 / lWidthHeight) * iResolution);
                    }

                    MemoryStream msStream = new MemoryStream();
                    if (bColorImage)
                    {
                        JpegDevice jpegDevice = new JpegDevice(new Resolution(iResolution), 70);
                        jpegDevice.Process(doc.Pages[1], msStream);
                    }
                    else
                    {
                        PngDevice pngDevice = new PngDevice(new Resolution(iResolution));
                        pngDevice.Process(doc.Pages[1], msStream);
                    }

                    return msStream;
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return null;
        }

        /// <summary>
        /// merge multiple input pdf's to one multipage pdf
        /// </summary>
        /// <param name="saSourcePdfs"></param>
        /// <param name="sOutputPdf"></param>
        /// <returns></returns>
        public bool MergePdfFiles(string[] saSourcePdfs, string sOutputPdf)
        {
            bool bRet = false;

            PdfReader reader = null;
            Document document = null;
            PdfImportedPage page = null;
            PdfCopy writer = null;
            FileStream outStream = null;
            int n = 0;
            int iPageAdded = 0;
            int iIndex = 0;
            List<System.util.INullValueDictionary<string, object>> iBookMarks = new List<System.util.INullValueDictionary<string, object>>();
            IList<System.util.INullValueDictionary<string, object>> bookmarks = null;

            // With fewer than two sources the method returns false and writes nothing.
            if (saSourcePdfs.Length > 1)
            {
                try
                {
                    for (iIndex = 0; iIndex < saSourcePdfs.Length; iIndex++)
                    {
                        // Read existing PDF 
                        reader = new PdfReader(saSourcePdfs[iIndex]);
                        // Turns named destinations into explicit ones so links and bookmarks still
                        // resolve after the pages are copied.
                        reader.ConsolidateNamedDestinations();
                        n = reader.NumberOfPages;
                        bookmarks = SimpleBookmark.GetBookmark(reader);

                        if (iIndex == 0) // First iteration
                        {
                            // The output document and file are created only while the first source
                            // is read, and the page size comes from that source's first page.
                            document = new Document(reader.GetPageSizeWithRotation(1));
                            writer = new PdfCopy(document, outStream = new FileStream(sOutputPdf, FileMode.Create));
                            document.Open();
                            iPageAdded = n;
                        }
                        else /// add page numbers except first iteration 
                        {
                            if (bookmarks is object)
                            {
                                // Moves this file's bookmarks past the pages already written.
                                // Example: if the first file has 3 pages, a bookmark to page 1 of
                                // the second file becomes page 4.
                                SimpleBookmark.ShiftPageNumbers(bookmarks, iPageAdded, null);
                            }

                            iPageAdded += n;
                        }

                        if (bookmarks is object)
                        {
                            iBookMarks.AddRange(bookmarks);
                        }

                        for (int page_number = 1; page_number <= n; page_number++)
                        {
                            page = writer.GetImportedPage(reader, page_number);
                            writer.AddPage(page);
                        }
                        reader.Close();
                        reader = null;
                    }

                    // Outlines are assigned once, after all pages are copied, so they hold every
                    // file's shifted bookmarks.
                    writer.Outlines = iBookMarks; // use the collected bookmarks
                    document.Close();
                    bRet = true;
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e);
                }
                finally
                {
                    // Closes a reader that an exception left open partway through the loop.
                    reader?.Close();
                    outStream?.Dispose();
                }
            }
            return bRet;
        }

        /// <summary>
        /// Split all PDF work folder
        /// </summary>
        /// <returns></returns>
        public string SplitAllPdfPages()
        {
            // -1 tells the overload to name the pages after the source file.
            return SplitAllPdfPages(-1);
        }

        /// <summary>
        /// Split all PDF work folder using Itext
        /// </summary>
        /// <returns></returns>
        public string SplitAllPdfPages(int iScanNumber)
        {
            // Result is the page file paths joined with '|', or empty when there is no reader or
            // an error occurs.
            string strRet = string.Empty;
            try
            {
                // In the Aspose fallback state PDFReader is null, so nothing is split even though
                // Aspose knows the pages.
                if ((object)PDFReader != null)
                {
                    string sNewPage = string.Empty;
                    for (int ii = 1; ii <= Pages; ii++)
                    {
                        if (iScanNumber == -1)
                        {
                            // The page index passed on is zero-based. Example: page 1 of
                            // "scan.pdf" becomes "scan.000", page 2 becomes "scan.001".
                            sNewPage = GetScanPageFileName(Path.GetFileNameWithoutExtension(FileName), ii - 1);
                        }
                        else
                        {
                            sNewPage = GetScanPageFileName(iScanNumber.ToString(), ii - 1);
                        }

                        if (SplitPdfInTempFolder)
                        {
                            sNewPage = Path.Combine(Path.GetTempPath(), sNewPage);
                        }
                        else
                        {
                            // Without the temp-folder option, pages are written next to the source
                            // file.
                            sNewPage = Path.Combine(Path.GetDirectoryName(FileName), sNewPage);
                        }

                        // The return value is not checked, so the list holds every planned path,
                        // whether or not its file was written.
                        ExtractAndSavePdfPage(ii, sNewPage);

                        strRet += sNewPage + "|";
                    }

                    if (strRet.Length > 0 && strRet.IndexOf("|") > 0)
                    {
                        // Drops the trailing separator; for example "a.000|a.001|" becomes
                        // "a.000|a.001".
                        strRet = strRet.Substring(0, strRet.Length - 1);
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return strRet;
        }

        private string GetScanPageFileName(string sFileName, int iExtension)
        {
            try
            {
                // Appends a dot and the index padded to at least three digits: 5 gives ".005" and
                // 1234 gives ".1234".
                sFileName += ".";
                sFileName += iExtension.ToString("000");
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return sFileName;
        }

        /// <summary>
        /// Extract and append page to existing pdf
        /// </summary>
        /// <param name="iPageNumber"></param>
        /// <param name="sOutPdf"></param>
        /// <returns></returns>
        public bool ExtractAndAppendPdfPage(int iPageNumber, string sOutPdf)
        {
            bool bRet = false;
            PdfReader existingPdfReader = null;
            try
            {
                // Both a reader and an existing output file are required; if sOutPdf does not
                // exist, nothing is created and the method returns false.
                if (PDFReader is object && File.Exists(sOutPdf))
                {
                    existingPdfReader = new PdfReader(sOutPdf);

                    // The combined PDF is built in memory because sOutPdf is also being read;
                    // writing straight to it would truncate the file while its pages are still
                    // being imported.
                    MemoryStream memoryStream = new MemoryStream();
                    // The output is sized from the existing file's first page.
                    Document doc = new Document(existingPdfReader.GetPageSizeWithRotation(1));
                    PdfCopy writer = new PdfCopy(doc, memoryStream);
                    doc.Open();
                    for (int page = 1; page <= existingPdfReader.NumberOfPages; page++)
                    {
                        writer.AddPage(writer.GetImportedPage(existingPdfReader, page));
                    }

                    PdfImportedPage newPageImported = writer.GetImportedPage(PDFReader, iPageNumber);
                    writer.AddPage(newPageImported);
                    doc.Close();
                    // The reader on sOutPdf is closed before the file is overwritten, so the file
                    // is no longer held open.
                    existingPdfReader.Close();
                    existingPdfReader = null;

                    // FileMode.Create truncates the file, and the old pages plus the new page are
                    // written back in one piece.
                    using (FileStream fileStream = new FileStream(sOutPdf, FileMode.Create, FileAccess.ReadWrite))
                    using (BinaryWriter binaryWriter = new BinaryWriter(fileStream))
                    {
                        binaryWriter.Write(memoryStream.ToArray());
                    }

                    bRet = true;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            finally
            {
                existingPdfReader?.Close();
            }
            return bRet;
        }

        /// <summary>
        ///  Convert input to image(.tif, .jpg., .png)
        /// </summary>
        /// <param name="sOutputFile"></param>
        /// <returns></returns>
        public string PDFToImageConvertor(string sOutputFile)
        {
            return PDFToImageConvertor(sOutputFile, false);
        }

        /// <summary>
        /// Convert input to image(.tif, .jpg., .png)
        /// </summary>
        /// <param name="sOutputFile"></param>
        /// <returns></returns>
        public string PDFToImageConvertor(string sOutputFile, bool bAlwaysCompressCCITTFAX4)
        {
            try
            {
                // GetPdfImageData supplies the largest embedded image size and bit depth, which
                // drive the resolution choice.
                if (PDFReader is object && GetPdfImageData(out _, out var iBitsPerPixel, out var iMaxWidth, out var iMaxHeight))
                {
                    // Only page 1 is rendered; Pages is passed as the last page, but that value
                    // does not come back out.
                    string sFileNameRet = PDFPageToImageConvertor(sOutputFile, 1, iBitsPerPixel, iMaxWidth, iMaxHeight, bAlwaysCompressCCITTFAX4, Pages);
                    // When sOutputFile was not written, the per-page name is returned instead; for
                    // example "out.tif" becomes "out0001.tif".
                    if (!File.Exists(sOutputFile) && File.Exists(sFileNameRet))
                    {
                        sOutputFile = sFileNameRet;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            return sOutputFile;
        }

        /// <summary>
        ///  Convert input page to image(.tif, .jpg., .png)
        /// </summary>
        /// <param name="iPage"></param>
        /// <param name="sOutputFile"></param>
        /// <returns></returns>
        public string PDFPageToImageConvertor(string sOutputFile, int iPage, int iBitsPerPixel, int iMaxWidth, int iMaxHeight)
        {
            return PDFPageToImageConvertor(sOutputFile, iPage, iBitsPerPixel, iMaxWidth, iMaxHeight, false);
        }

        /// <summary>
        ///  Convert input page to image(.tif, .jpg., .png)
        /// </summary>
        /// <param name="iPage"></param>
        /// <param name="sOutputFile"></param>
        /// <returns></returns>
        public string PDFPageToImageConvertor(string sOutputFile, int iPage, int iBitsPerPixel, int iMaxWidth, int iMaxHeight, bool bAlwaysCompressCCITTFAX4, int iLastPage = -1)
        {
            string sRet = string.Empty;
            Aspose.Pdf.Document pdfDoc = null;
            try
            {
                string sOutExt = Path.GetExtension(sOutputFile);
                // Directory plus file name without extension; the 4-digit page number and the
                // extension are added to it later.
                string sPagePrefix = Path.Combine(Path.GetDirectoryName(sOutputFile), Path.GetFileNameWithoutExtension(sOutputFile));

                PDFToImageCompression picCompression = PDFToImageCompression.COMPRESSION_NONE;
                // Compression is chosen only for .tif output, and the extension is compared
                // case-insensitively.
                if (String.Compare(sOutExt, ".tif", true) == 0)
                {
                    if (bAlwaysCompressCCITTFAX4)
                    {
                        picCompression = PDFToImageCompression.COMPRESSION_CCITTFAX4;
                    }
                    else
                    {
                        // Bilevel input (1 bit, or 0 when nothing was found) selects CCITT G4;
                        // anything deeper selects PackBits. The choice only changes the pixel
                        // budget.
                        picCompression = iBitsPerPixel > 1 ? PDFToImageCompression.COMPRESSION_PACKBITS : PDFToImageCompression.COMPRESSION_CCITTFAX4;
                    }
                }

                // 300 dpi is kept when no image size is known to derive a resolution from.
                int iRes = 300; // default value
                // Opens a fresh, corrected Aspose document on each call; the finally block
                // disposes it.
                pdfDoc = GetPageDimensions(iPage, out int pageWidthInPoints, out int pageHeightInPoints);

                string sPageFile = DoPageSizeCalculations(iPage, ref iBitsPerPixel, iMaxWidth, iMaxHeight, ref iLastPage, sOutExt, sPagePrefix, picCompression, ref iRes, pageWidthInPoints, pageHeightInPoints);

                AsposePdfToImageConverter(iPage, pdfDoc, iRes, sPageFile, sOutExt);

                System.Threading.Thread.Sleep(1); // Free thread time slice before continuing
                // If the page file was not produced but sOutputFile exists, sOutputFile is
                // reported as the result.
                if (File.Exists(sOutputFile) && !File.Exists(sPageFile))
                {
                    sPageFile = sOutputFile;
                }
                sRet = sPageFile;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
            finally
            {
                if (pdfDoc is object)
                {
                    pdfDoc.Dispose();
                }
            }

            // An empty string means rendering failed.
            return sRet;
        }

        /// <summary>
        /// Page width and height are in points, rounded to int. The caller owns the returned
        /// document and must dispose it.
        /// </summary>
        private Aspose.Pdf.Document GetPageDimensions(int iPage, out int iPageWidthInPoints, out int iPageHeightInPoints)
        {
            Aspose.Pdf.Document pdfDoc = new Aspose.Pdf.Document(FileName);
            AsposePdfCorrections(pdfDoc);

            iPageWidthInPoints = Convert.ToInt32(pdfDoc.Pages[iPage].PageInfo.Width);
            iPageHeightInPoints = Convert.ToInt32(pdfDoc.Pages[iPage].PageInfo.Height);
            return pdfDoc;
        }

        /// <summary>
        /// .tif and .png are matched case-insensitively; any other extension, including .jpg,
        /// produces JPEG data.
        /// </summary>
        private static void AsposePdfToImageConverter(int iPage, Aspose.Pdf.Document pdfDoc, int iRes, string sPageFile, string sExt)
        {
            using (FileStream fs = new FileStream(sPageFile, FileMode.Create))
            {
                Resolution resolution = new Resolution(iRes);

                if (String.Compare(sExt, ".tif", true) == 0)
                {
                    var tifDevice = new TiffDevice(resolution);
                    // The TIFF device takes a page range, so iPage..iPage writes the single page.
                    tifDevice.Process(pdfDoc, iPage, iPage, fs);
                }
                else if (String.Compare(sExt, ".png", true) == 0)
                {
                    PngDevice pngDevice = new PngDevice(resolution);
                    pngDevice.Process(pdfDoc.Pages[iPage], fs);
                }
                else
                {
                    JpegDevice jpegDevice = new JpegDevice(resolution);
                    jpegDevice.Process(pdfDoc.Pages[iPage], fs);
                }
            }
        }

        private static string DoPageSizeCalculations(int iPage, ref int iBitsPerPixel, int iMaxWidth, int iMaxHeight, ref int iLastPage, string sExt, string sPagePrefix,
            PDFToImageCompression picCompression, ref int iRes, int iPageWidthInPoints, int iPageHeightInPoints)
        {
            string sPageFile;
            //Aspose convertor
            if (iPage > 0 && iMaxWidth > 0 && iMaxHeight > 0 && iPageWidthInPoints > 0 && iPageHeightInPoints > 0)
            {
                int resolutionWidth = (iMaxWidth * 72) / iPageWidthInPoints;
                int resolutionHeight = (iMaxHeight * 72) / iPageHeightInPoints;

                iRes = Math.Max(resolutionWidth, resolutionHeight);
                // Integer rounding up to a multiple of 50: 300 stays 300, 301 becomes 350.
                iRes = 50 * ((iRes + 49) / 50); // round up to the next 50

            }

            if (iPageWidthInPoints > 0 && iPageHeightInPoints > 0)
            {
                int widthInPixels = iRes * iPageWidthInPoints / 72;
                int heightInPixels = iRes * iPageHeightInPoints / 72;

                if (string.Compare(sExt, ".tif", true) == 0 || string.Compare(sExt, ".jpg", true) == 0)
                {
                    // The budget is 200M pixels for G4 and 50M otherwise; it applies to .tif and
                    // .jpg, while PNG is capped per side below. Example: a 2384x3370-pt page at
                    // 300 dpi is 9933x14041 ≈ 139M pixels, which stays at 300 for G4 but drops to
                    // about 180 dpi otherwise.
                    long maxMP = picCompression == PDFToImageCompression.COMPRESSION_CCITTFAX4 ? 200 * 1000 * 1000 : 50 * 1000 * 1000; // for limits for AnyScan 
                    long quantityPixels = (long)widthInPixels * (long)heightInPixels;
                    if (quantityPixels > maxMP)
                    {
                        int newRes = Convert.ToInt32(Math.Sqrt(maxMP / (double)quantityPixels) * iRes);

                        // Megapixels rounded half up, for the trace message only.
                        int MpImage = (int)((quantityPixels + 499999) / 1000000); // round to whole numbers
                        Trace.WriteLine($"Image size is {widthInPixels} x {heightInPixels} pixels ({MpImage} MP), larger than the allowed maximum for {(maxMP == 200 * 1000 * 1000 ? "black & white" : "color")} images.");
                        Trace.WriteLine($"The image will be downsampled from {iRes} to {newRes} pixels per inch.");

                        iRes = newRes;
                    }
                }
                else
                {
                    // For png output each side is capped at 4096 pixels. When both sides are too
                    // large, the lower of the two resolutions is kept.
                    if (widthInPixels > 4096)
                    {
                        // Example: a 1000-pt-wide page at 300 dpi is 4166 px wide, so the
                        // resolution becomes 4096*72/1000 = 294.
                        iRes = 4096 * 72 / iPageWidthInPoints;
                    }
                    if (heightInPixels > 4096)
                    {
                        iRes = Math.Min(iRes, 4096 * 72 / iPageHeightInPoints);
                    }
                }
            }
            else
            {
                // A page with a zero dimension falls back to 72 dpi.
                iRes = 72;
            }
            // Example: prefix "out", page 3 and ".png" give "out0003.png".
            sPageFile = sPagePrefix + iPage.ToString("d4") + sExt;

            // A stale file is deleted first because callers decide success with File.Exists.
            if (File.Exists(sPageFile))
            {
                File.Delete(sPageFile);
            }

            // Depths from 2 to 23 are raised to 24; 1 and 0 stay as they are.
            if (iBitsPerPixel > 1 && iBitsPerPixel < 24)
                iBitsPerPixel = 24;

            // Ensures the last page is never before the current page.
            if (iLastPage < iPage)
                iLastPage = iPage;
            return sPageFile;
        }

        #region private methods

        /// <summary>
        /// Collect page count, bits per pixel and maximum image dimensions
        /// </summary>
        /// <param name="iPages"></param>
        /// <param name="iBitsPerPixel"></param>
        /// <param name="iMaxWidth"></param>
        /// <param name="iMaxHeight"></param>
        /// <returns></returns>
        public bool GetPdfImageData(out int iPages, out int iBitsPerPixel, out int iMaxWidth, out int iMaxHeight)
        {
            // Outputs start at zero, so an unreadable file leaves zeros for the fallback below to
            // handle.
            iPages = 0; iBitsPerPixel = 0; iMaxWidth = 0; iMaxHeight = 0;

            bool bRet = false;
            try
            {
                if (PDFReader is object)
                {
                    iPages = this.Pages;

                    // Walks the whole cross-reference table, not just page resources, so images
                    // that no page shows also count, and the time taken grows with the object
                    // count.
                    for (int ii = 0; ii < PDFReader.XrefSize; ++ii)
                    {
                        PdfObject obj = PDFReader.GetPdfObject(ii);
                        GetImageBitsPerPixel(obj, ref iBitsPerPixel);
                        GetImageDimensions(obj, ref iMaxWidth, ref iMaxHeight);
                    }

                    bRet = true;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            // A bit depth of 0 means no image with BitsPerComponent was found, so 24-bit RGB is
            // assumed.
            if (iPages == 0 || iBitsPerPixel == 0)
            {
                try
                {
                    if (iBitsPerPixel == 0)
                    {
                        iBitsPerPixel = 24; //RGB image
                    }

                    if (iPages == 0)
                    {
                        // The page count is taken from Aspose only when the reader gave none.
                        using (Aspose.Pdf.Document doc = new Aspose.Pdf.Document(FileName))
                        {
                            AsposePdfCorrections(m_apdInput);
                            iPages = doc.Pages.Count;
                        }
                    }
                    // Returns true once the fallback completes, even when there was no reader.
                    bRet = true;
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e);
                }
            }

            return bRet;
        }

        /// <summary>
        /// Private method
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="iBitsPerPixel"></param>
        /// <returns></returns>
        private void GetImageBitsPerPixel(PdfObject obj, ref int iBitsPerPixel)
        {
            try
            {
                if (obj is object && obj is PdfDictionary)
                {
                    PdfDictionary dic = obj as PdfDictionary;

                    // Subtype is compared as text with the Image name, ignoring case.
                    if (dic.Contains(PdfName.Subtype) &&
                        String.Compare(dic.Get(PdfName.Subtype).ToString(), PdfName.Image.ToString(), true) == 0)
                    {
                        PdfObject objBitsPerComp = dic.Get(PdfName.Bitspercomponent);
                        if (objBitsPerComp != null)
                        {
                            // Parsing goes through the object's text, so a non-numeric value
                            // throws; the throw is traced and the image is skipped.
                            uint iBits = UInt32.Parse(objBitsPerComp.ToString());
                            if (iBits > 1)
                            {
                                // Mapping: 1 bit stays 1, 2 to 8 bits become 8, and deeper values
                                // are kept. Any depth above 1 whose colour space text contains
                                // "RGB" becomes 24, so 8-bit RGB gives 24 and 8-bit gray gives 8.
                                if (iBits <= 8)
                                {
                                    iBits = 8;
                                }

                                PdfObject objColorSpace = dic.Get(PdfName.Colorspace);
                                if (objColorSpace != null && objColorSpace.ToString().IndexOf("RGB") >= 0)
                                {
                                    iBits = 24;
                                }
                            }
                            // Keeps the largest depth seen across all images.
                            if ((int)iBits > iBitsPerPixel)
                                iBitsPerPixel = (int)iBits;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Private method
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="iMaxWidth"></param>
        /// <param name="iMaxHeight"></param>
        /// <returns></returns>
        private void GetImageDimensions(PdfObject obj, ref int iMaxWidth, ref int iMaxHeight)
        {
            try
            {
                if (obj is object && obj is PdfDictionary)
                {
                    PdfDictionary dic = obj as PdfDictionary;
                    if (dic.Contains(PdfName.Subtype) &&
                        String.Compare(dic.Get(PdfName.Subtype).ToString(), PdfName.Image.ToString(), true) == 0)
                    {
                        PdfObject objWidth = dic.Get(PdfName.Width);
                        PdfObject objHeight = dic.Get(PdfName.Height);
                        if ((objWidth is object) && (objHeight is object))
                        {
                            // A value that is not plain numeric text throws; the image is then
                            // skipped and the throw traced.
                            int iWidth = (int)UInt32.Parse(objWidth.ToString());
                            int iHeight = (int)UInt32.Parse(objHeight.ToString());

                            // Width and height maxima are tracked separately, so they can come
                            // from different images.
                            if (iWidth > iMaxWidth)
                                iMaxWidth = iWidth;
                            if (iHeight > iMaxHeight)
                                iMaxHeight = iHeight;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        public void RotatePage(int iPageNumber, int iDegrees, Stream strOutput)
        {
            try
            {
                if (PDFReader is object)
                {
                    // The stamper writes the whole document, with the changed page, to strOutput.
                    PdfStamper stamp = new PdfStamper(PDFReader, strOutput);
                    PdfDictionary pag = PDFReader.GetPageN(iPageNumber);
                    int rotation = iDegrees;
                    PdfNumber rotate = pag.GetAsNumber(PdfName.Rotate);
                    if (rotate is object)
                    {
                        // Adds to an existing rotation modulo 360; for example 270 + 180 gives 90.
                        // Without an existing /Rotate, iDegrees is written unchanged and not
                        // reduced.
                        rotation += rotate.IntValue;
                        rotation %= 360;
                    }

                    // This changes the reader's own page dictionary, so a later call on the same
                    // reader starts from the new rotation.
                    pag.Put(PdfName.Rotate, new PdfNumber(rotation));

                    stamp.Close();
                }

            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// A path that cannot be opened also counts as corrupt.
        /// </summary>
        public static bool IsCorruptPdf(string sPdfFilePath)
        {
            try
            {
                using (var str = File.OpenRead(sPdfFilePath))
                {
                    return IsCorruptPdf(str);
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return true;
        }

        public static bool IsCorruptPdf(Stream pdfStream)
        {
            try
            {
                using (var reader = new PdfReader(pdfStream))
                {
                    // A file that parses but has zero pages counts as corrupt, as does any
                    // exception while parsing.
                    return reader.NumberOfPages == 0;
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return true;
        }
        #endregion

    }
}
