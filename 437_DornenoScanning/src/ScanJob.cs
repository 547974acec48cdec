/*
 * Collects scanned page images from bitmaps, image files, an imaging source or an existing batch
 * into one shared page list, and later writes them out as numbered page files plus a DSI index
 * file per batch. Setting ScanningCompleted to true starts the work. It either wakes the monitor's
 * background processing or calls ProcessPages directly. ProcessPages picks a scan number, creates
 * the first DSI file and processes every page. WritePagesToOutput then calls WriteDsiPages
 * repeatedly, opening a new scan number and DSI file each time a batch stops before the end of the
 * list. Configuration flags are read from the monitor once and cached, and performance counters
 * are passed to the monitor on Dispose.
 */
namespace Dorneno.Scanning
{
    /// <summary>
    /// Orders pages ascending by SourcePageNumber; EatDsi uses it to put reloaded pages back into
    /// source order. Any exception during a comparison, such as an item that is not a ScanPage, is
    /// traced and the pair is reported as equal.
    /// </summary>
    class ScanPageComparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            try
            {
                ScanPage s1 = x as ScanPage;
                ScanPage s2 = y as ScanPage;
                int iPage1 = s1.SourcePageNumber;
                int iPage2 = s2.SourcePageNumber;
                // The sign of the difference gives the order: pages 3 and 5 yield -2, so page 3
                // sorts first.
                return iPage1 - iPage2;
            }
            catch(System.Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
            return 0;
        }
    }

    public class ScanJob : System.IDisposable
	{
        /// <summary>
        /// Subscribers of OnCheckProgress receive the job itself; they are invoked only through
        /// CheckProgress.
        /// </summary>
        public delegate void CheckProgressEventHandler(ScanJob sender);
        public event CheckProgressEventHandler OnCheckProgress;

		/// <summary>
		/// The parent monitor supplies configuration, imaging settings and a fallback temp
		/// directory, and receives batch, page and job completion callbacks.
		/// </summary>
		ScanJobMonitor m_sjmParent = null;
		bool m_bScanningCompleted = false;
        private string m_sOutputDirectory = System.String.Empty;
        private string m_sFaxName = System.String.Empty;
        private string m_sStatusFile = System.String.Empty;
       /// <summary>
       /// All pages of the job, in the order they were added; Dispose locks this list while
       /// emptying it.
       /// </summary>
       private System.Collections.ArrayList m_alScanPages = new System.Collections.ArrayList();
        Dorneno.MiraTix.DornenoPDFFile m_PdfFile = null;
        private BarcodeConfig m_oBarcodeWatcherConfig = null;
        int m_iPrevScanNumber = 0;
        /// <summary>
        /// Tri-state cache: -1 means not yet read from configuration, 0 means off, 1 means on.
        /// </summary>
        private int m_iDetectQRSplitterPages = -1;
        /// <summary>
        /// Same tri-state cache as above, for the barcode detection switch.
        /// </summary>
        private int m_iDisableBarcodeDetection = -1;
        private bool m_bSuppressProcessing = false;
        /// <summary>
        /// Counts pages that AddScanPage(Imaging, int) rejected because the page reported a load
        /// error.
        /// </summary>
        private int m_iPageLoadErrors = 0;
        private PerfStat m_PerfStats = null;

		/// <summary>
		/// Only stores the status file path; the monitor, output directory and barcode config are
		/// assigned afterwards through properties.
		/// </summary>
		internal ScanJob(string sStatusFile)
		{
            m_sStatusFile = sStatusFile;
		}

		/// <summary>
		/// Disposes and removes pages from the end of the list backwards, so each RemoveAt leaves
		/// the remaining indices valid. It then disposes the PDF file and hands the accumulated
		/// PerfStats to the monitor. Any exception is traced and swallowed.
		/// </summary>
		public void Dispose()
		{
            try
            {
                lock (m_alScanPages)
                {
                    for (int i = m_alScanPages.Count - 1; i >= 0; i--)
                    {
                        ScanPage page = m_alScanPages[i] as ScanPage;
                        if (page != null)
                        {
                            page.Dispose();
                        }
                        m_alScanPages.RemoveAt(i);
                    }
                    if (m_PdfFile != null)
                    {
                        m_PdfFile.Dispose();
                        m_PdfFile = null;
                    }
                    if (this.ScanJobMonitor != null)
                    {
                        this.ScanJobMonitor.AddPerfStat(this.PerfStats);
                    }
                }
            }
            catch(System.Exception exc)
            {
                System.Diagnostics.Trace.Write(exc);
            }
		}

		~ScanJob()
		{
  			 Dispose();
		}

		/// <summary>
		/// Identifies the job in trace output when a DSI file is written.
		/// </summary>
		public string StatusFile
        {
            get { return m_sStatusFile; }
        }

        public BarcodeConfig BarcodeWatcherConfig
        {
            get { return m_oBarcodeWatcherConfig; }
            set { m_oBarcodeWatcherConfig = value; }
        }
        
        public System.Collections.ArrayList ScanPages
        {
            get { return m_alScanPages; }
            set { m_alScanPages = value; }
        }
        internal int PageLoadErrors
        {
            get { return m_iPageLoadErrors; }
            set { m_iPageLoadErrors = value; }
        }

		public ScanJobMonitor ScanJobMonitor
		{
			get { return m_sjmParent; }
			set { m_sjmParent = value; }
		}

		public string OutputDirectory
		{
            // TrimPath is applied both when storing and when reading, so callers always see the
            // trimmed form.
            get { return System.IO.DornenoFso.TrimPath(m_sOutputDirectory); }
            set { m_sOutputDirectory = System.IO.DornenoFso.TrimPath(value); }
		}

		/// <summary>
		/// Resolution order: the barcode config's WorkPath first, then the monitor's temp
		/// directory, then the system temp path.
		/// </summary>
		public string TempDirectory
		{
			get 
			{
                if (m_oBarcodeWatcherConfig != null)
                {
                    return m_oBarcodeWatcherConfig.WorkPath;
                }
                if (m_sjmParent != null)
                {
                    return m_sjmParent.TempDirectory;
                }
                return System.IO.Path.GetTempPath();
			}
		}

        /// <summary>
        /// Creates a uniquely named ".dstmp" file in TempDirectory; WriteDsiPages stages page
        /// images there before moving them to a remote output directory.
        /// </summary>
        internal string GetTempFileName()
        {
            return System.IO.EvtaDorFile.GetTempFileName(this.TempDirectory, ".dstmp");
        }

        /// <summary>
        /// True when the monitor's "DetectQRSplitterPages" setting is "1" or the barcode config has
        /// ScanForQrCodes set. Both checks run only when a monitor is attached, so without one the
        /// result is false. The value is computed on first read and cached, so later changes to
        /// BarcodeWatcherConfig are not picked up.
        /// </summary>
        internal bool DetectQRSplitterPages
        {
            get 
            {
                if (m_iDetectQRSplitterPages == -1)
                {
                    m_iDetectQRSplitterPages = 0;
                    if (this.ScanJobMonitor != null)
                    {
                        if (this.ScanJobMonitor.Configuration["DetectQRSplitterPages"] == "1")
                        {
                            m_iDetectQRSplitterPages = 1;
                        }
                        if (m_oBarcodeWatcherConfig != null && m_oBarcodeWatcherConfig.ScanForQrCodes)
                        {
                            m_iDetectQRSplitterPages = 1;
                        }
                    }
                }
                return (m_iDetectQRSplitterPages > 0);
            }
        }

        /// <summary>
        /// True only when a monitor is attached and its "DisableBarcodeDetection" setting is
        /// exactly "1"; cached after the first read like DetectQRSplitterPages.
        /// </summary>
        internal bool DisableBarcodeDetection
        {
            get
            {
                if (m_iDisableBarcodeDetection < 0)
                {
                    m_iDisableBarcodeDetection = 0;
                    if (this.ScanJobMonitor != null && this.ScanJobMonitor.Configuration["DisableBarcodeDetection"] == "1")
                    {
                        // disable barcode detection
                        m_iDisableBarcodeDetection = 1;
                    }
                }
                return (m_iDisableBarcodeDetection > 0);
            }
        }

        /// <summary>
        /// Created on first access, so PerfStats never returns null.
        /// </summary>
        public PerfStat PerfStats
        {
            get 
            {
                if (m_PerfStats == null)
                {
                    m_PerfStats = new PerfStat();
                }
                return m_PerfStats; 
            }
        }

       public string FaxName
		{
			get { return m_sFaxName; }
			set { m_sFaxName = value; }
		}

		/// <summary>
		/// Setting false only stores the flag. Setting true starts processing. With a
		/// multi-threaded monitor the work is signalled to its background processing. Without a
		/// monitor, or with a single-threaded one, ProcessPages runs synchronously on the caller's
		/// thread.
		/// </summary>
		public bool ScanningCompleted
		{
            get { return m_bScanningCompleted; }
			set 
			{ 
				m_bScanningCompleted = value; 
				if (value)
				{
                    if (this.ScanJobMonitor != null && this.ScanJobMonitor.SingleThreaded == false)
					{
						this.ScanJobMonitor.ActiveBackGroundProcessing();
					}
					else
					{
						ProcessPages();
					}
				}
			}
		}

		public bool SuppressProcessing
		{
			get { return m_bSuppressProcessing; }
			set { m_bSuppressProcessing = value; }
		}

        /// <summary>
        /// Raises OnCheckProgress. It returns false only when a handler throws, and true when there
        /// are no subscribers.
        /// </summary>
        public bool CheckProgress()
        {
            try
            {
                if (OnCheckProgress != null)
                {
                    OnCheckProgress(this);
                }
                return true;
            }
            catch (System.Exception exc)
            {
                System.Diagnostics.Trace.Write(exc);
            }
            return false;
        }

		/// <summary>
		/// Uses -1 as the source page number, meaning the page position is unknown.
		/// </summary>
		public bool AddImage(System.Drawing.Bitmap bmpPage)
		{
            return AddImage(bmpPage, -1);
        }

        /// <summary>
        /// Ownership: a non-empty bitmap is handed to a new page and is not disposed here. A bitmap
        /// that fails to open or tests as a blank page is disposed here. Returns true only when a
        /// page was actually added, and false for a null bitmap or any exception.
        /// </summary>
        public bool AddImage(System.Drawing.Bitmap bmpPage, int iSourcePageNumber)
        {
            bool bRet = false;
            try
            {
                if (bmpPage != null)
                {
                    bool bDispose = true;
                    Dorneno.MiraTix.Imaging img = new Dorneno.MiraTix.Imaging();
                    if (this.ScanJobMonitor != null)
                    {
                        // Lets the monitor apply its imaging settings before the blank-page test
                        // below.
                        this.ScanJobMonitor.SetImagingConfiguration(ref img);
                    }
                    if (img.BitmapOpen(bmpPage))
                    {
                        if (!img.BitmapIsEmptyPage)
                        {
                            bRet = this.AddScanPage(bmpPage, iSourcePageNumber);
                            bDispose = false;
                        }
                        img.BitmapClose();
                    }
                    if (bDispose)
                    {
                        bmpPage.Dispose();
                    }
                }
            }
            catch (System.Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
            return bRet;
        }

        /// <summary>
        /// Keeps the page only when the file loaded, an image is present and it is not blank;
        /// otherwise the page is disposed. Unlike the bitmap path, no Flush is done here.
        /// </summary>
        public bool AddPageImageFile(string sImageFile, int iBitsPerPixel, int iSourcePageNumber)
        {
            try
            {
                ScanPage page = new ScanPage();
                page.ScanJob = this;
                if (page.AddPageImageFile(sImageFile, iBitsPerPixel))
                {
                    page.SourcePageNumber = iSourcePageNumber;
                    if (page.HasImage == true && page.IsEmptyPage == false)
                    {
                        this.ScanPages.Add(page);
                        return true;
                    }
                }
                page.Dispose();
            }
            catch(System.Exception exc)
            {
                System.Diagnostics.Trace.Write(exc);
            }
            return false;
        }

        /// <summary>
        /// iPage is the zero-based index in the imaging source; the stored SourcePageNumber becomes
        /// iPage + 1.
        /// </summary>
        public bool AddImage(Dorneno.MiraTix.Imaging img, int iPage)
        {
            return this.AddScanPage(img, iPage);
        }

        private bool AddScanPage(System.Drawing.Bitmap bmp)
        {
            return this.AddScanPage(bmp, -1);
        }

        /// <summary>
        /// The page takes over the bitmap. It is added only when it has an image and Flush(true)
        /// succeeds; otherwise the page is disposed.
        /// </summary>
        private bool AddScanPage(System.Drawing.Bitmap bmp, int iSourcePageNumber)
        {
            ScanPage page = new ScanPage();
            page.ScanJob = this;
            page.Image = bmp;
            page.SourcePageNumber = iSourcePageNumber;
            if (page.HasImage == true && page.Flush(true))
            {
                this.ScanPages.Add(page);
                return true;
            }
            page.Dispose();
            return false;
        }

        /// <summary>
        /// On failure, a page that reports PageLoadError raises the job's PageLoadErrors count
        /// before being disposed. Example: iPage 0 is stored as source page 1.
        /// </summary>
        private bool AddScanPage(Dorneno.MiraTix.Imaging img, int iPage)
        {
            ScanPage page = new ScanPage();
            page.ScanJob = this;
            if (page.AddImage(img, iPage))
            {
                page.SourcePageNumber = iPage + 1;
                this.ScanPages.Add(page);
                return true;
            }
            if (page.PageLoadError)
            {
                m_iPageLoadErrors++;
            }
            page.Dispose();
            return false;
        }

	 	/// <summary>
	 	/// Always returns true; the work itself is done by the ScanningCompleted setter.
	 	/// </summary>
	 	public bool EndScanJob()
		{
			ScanningCompleted = true;
			return true;
		}

		/// <summary>
		/// Splits the page list into consecutive batches. Each WriteDsiPages call reports the index
		/// where it stopped, and the next call resumes one past it. Example with 10 pages and a
		/// splitter at index 3: the first call writes pages 0-2 and stops at 3, so a new scan
		/// number and DSI file are made and the second call starts at 4. It runs to the end and
		/// leaves the index at 10, which ends the loop.
		/// </summary>
		public bool WritePagesToOutput(int iScanNumber, string sDsiFilePath, string sDsiFileName)
		{
			bool bContinue = false;
			int iLastPageProcessed = -1;
			while (iLastPageProcessed < (ScanPages.Count - 1))
			{
				if (WriteDsiPages(iLastPageProcessed + 1, out iLastPageProcessed, iScanNumber, sDsiFilePath, sDsiFileName) == false)
				{
					// A failed batch ends all further output for the job; bContinue reports
					// whether at least one batch call succeeded.
					break;
				}
				bContinue = true;
				if (iLastPageProcessed < (ScanPages.Count - 1))
				{
					// Deze scan zit vol, maak een volgende mappen aan....
					iScanNumber = GetScanNumber();
                    // The "F" prefix marks fax scans, matching the names GetMaxScanNumber looks
                    // for.
                    string sScanPrefix = (FaxName.Length > 0) ? "F" : System.String.Empty;
                    sDsiFileName = System.String.Empty;
                    sDsiFilePath = WriteDsiFile(sScanPrefix, iScanNumber, out sDsiFileName);
				}
			}
            if (this.ScanJobMonitor != null)
            {
                // The monitor is told the job is complete even when no batch was written, with
                // bContinue telling whether anything succeeded.
                this.ScanJobMonitor.ScanJobCompleted(this, bContinue);
            }
            return bContinue;
		}

		/// <summary>
		/// Writes pages from iFirstPage on to numbered files and builds the DSI sections.
		/// iPageCount counts only image pages actually written and numbers their files. Split and
		/// subsplit entries record iPageCount at that moment, which is the number of the next
		/// written page. Example: after two image pages, a subsplit page adds "002=1".
		/// </summary>
		public bool WriteDsiPages(int iFirstPage, out int iLastPageProcessed, int iScanNumber, string sDsiFilePath, string sDsiFileName)
		{
            iLastPageProcessed = -1;
			try
			{
                int iPageCount = 0;
                System.Text.StringBuilder sbDsi = new System.Text.StringBuilder("[INFO]\r\nVersion=1.0\r\nFormat=TIFFG4\r\n");
                System.Text.StringBuilder sbSplit = new System.Text.StringBuilder("[SPLIT]\r\n");
                System.Text.StringBuilder sbSubSplit = new System.Text.StringBuilder("[SUBSPLIT]\r\n");
                System.Text.StringBuilder sbColorType = new System.Text.StringBuilder("[COLORTYPE]\r\n");
                System.Text.StringBuilder sbBarcodes = new System.Text.StringBuilder("[BARCODES]\r\n");

                bool bHasQRS = false;
				// WriteDsiFile may have skipped creating the directory, so page writing ensures it
				// exists too.
				if (System.IO.DornenoFso.DirectoryExists(this.OutputDirectory) == false)
				{
					System.IO.DornenoFso.CreateDirectory(this.OutputDirectory);
				}
                string sScanPrefix = (FaxName.Length > 0) ? "F" : System.String.Empty;
                int iBarcodeCount = 0;
                System.Diagnostics.Trace.WriteLine("Writing pages to scanbatch " + sScanPrefix + iScanNumber.ToString());
				// The loop counter doubles as the out parameter, so the caller learns where this
				// batch stopped.
				for (iLastPageProcessed = iFirstPage; iLastPageProcessed < ScanPages.Count; iLastPageProcessed++)
				{
					ScanPage page = ScanPages[iLastPageProcessed] as ScanPage;
					if (page != null)
					{
                        // Pages already written by an earlier batch are not written again but
                        // still go through the clear step below.
                        if (page.PageIsWritten == false)
                        {
                            // A splitter page is recorded but produces no image file, and it ends
                            // this batch. The caller resumes after it.
                            if (page.IsSplitterBarcode)
                            {
                                System.Diagnostics.Trace.WriteLine("Page " + iLastPageProcessed.ToString() + " is a splitter page");
                                sbSplit.Append(iPageCount.ToString("000") + "=1" + "\r\n");
                                page.PageIsWritten = true;
                                page.ClearPage();
                                break;
                            }
                            else if (page.IsEmptyPage)
                            {
                                // Blank pages are not written to the DSI.....
                                System.Diagnostics.Trace.WriteLine("Page " + iLastPageProcessed.ToString() + " is empty");
                                page.PageIsWritten = true;
                                page.ClearPage();
                            }
                            else if (page.IsSubSplitterBarcode)
                            {
                                System.Diagnostics.Trace.WriteLine("Page " + iLastPageProcessed.ToString() + " is a subsplitter page");
                                sbSubSplit.Append(iPageCount.ToString("000") + "=1" + "\r\n");
                                page.PageIsWritten = true;
                                page.ClearPage();
                            }
                            else if (page.HasImage)
                            {
                                // A key ending in "|QR" or "|QRS" marks the batch for QR output
                                // processing. "|QR" pages are dropped from the image output, while
                                // "|QRS" pages are still written as images. iBarcodeCount comes
                                // from this first page only.
                                if (page.Barcodes != null && page.Barcodes.Length > 0)
                                {
                                    // page has barcodes
                                    // pages containing barcodes MUST be the first page 
                                    // of an output DSI
                                    if (iLastPageProcessed == iFirstPage)
                                    {
                                        System.Diagnostics.Trace.WriteLine("Page " + iLastPageProcessed.ToString() + " is a barcode page (barcode: " + page.Barcodes[0] + ")");
                                        iBarcodeCount = page.Barcodes.Length;
                                        for (int iBarcode = 0; iBarcode < iBarcodeCount; iBarcode++)
                                        {
                                            sbBarcodes.Append((iBarcode + 1).ToString() + "=" + page.Barcodes[iBarcode] + "\r\n");
                                            if (page.QRCodeKey.EndsWith("|QR") || page.QRCodeKey.EndsWith("|QRS"))
                                            {
                                                bHasQRS = true;
                                                if (page.QRCodeKey.EndsWith("|QR"))
                                                {
                                                    // don't write QR pages to the DSI, because they will be processed by the convertor
                                                    page.PageIsWritten = true;
                                                    page.ClearPage();
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // barcode pages must be the first page of an output DSI
                                        // this page (and any following pages) will be written to the next output DSI
                                        iLastPageProcessed--;
                                        break;
                                    }
                                }
                                if (page.PageIsWritten == false)
                                {
                                    // page contains no barcodes, or "generic" barcodes that should be processed like any other image
                                    string sPageFilePath = System.IO.Path.Combine(this.OutputDirectory, GetScanPageFileName(sScanPrefix + iScanNumber.ToString(), iPageCount));
                                    sbColorType.Append(iPageCount.ToString("000") + "=" + ColorTypeForDsi(page.ColorType) + "\r\n");
                                    // For a remote output directory the page is written to a local
                                    // temp file first. Any existing target is deleted, then the
                                    // temp file is moved into place.
                                    if (System.IO.DornenoFso.IsRemote(this.OutputDirectory))
                                    {
                                        string sTempFilePath = this.GetTempFileName();
                                        page.WritePage(sTempFilePath);
                                        if (System.IO.DornenoFso.FileExists(sPageFilePath))
                                        {
                                            System.IO.DornenoFso.DeleteFile(sPageFilePath);
                                            System.Diagnostics.Trace.WriteLine("Overwrite existing " + sPageFilePath);
                                        }
                                        System.IO.DornenoFso.MoveFile(sTempFilePath, sPageFilePath);
                                    }
                                    else
                                    {
                                        page.WritePage(sPageFilePath);
                                    }
                                    System.Diagnostics.Trace.WriteLine("Page " + iLastPageProcessed.ToString() + " has been written to " + System.IO.Path.GetFileName(sPageFilePath) + " (Color type " + page.ColorType.ToString() + ")");
                                    iPageCount++;
                                }
                            }
                            else
                            {
                                System.Diagnostics.Trace.WriteLine("No image available for page " + iLastPageProcessed.ToString());
                            }
                        }
 
                        // Written pages release their image data. Pages left unwritten, such as
                        // ones without an image, are flushed with false instead.
                        if (page.PageIsWritten)
                        {
                            page.ClearPage();
                        }
                        else
                        {
                            page.Flush(false);
                        }
					}
				}
                // A DSI is written only when the scan number is positive, at least one image page
                // was written and a monitor is attached. Otherwise an existing DSI placeholder for
                // this batch is deleted.
                if (iScanNumber > 0 && iPageCount > 0 && this.ScanJobMonitor != null)
                {
                    sbDsi.Append("Pages=" + iPageCount.ToString() + "\r\n");
                    sbDsi.Append("Split=1\r\n");
                    sbDsi.Append("Barcodes=" + iBarcodeCount.ToString() + "\r\n");
                    if (this.FaxName != null && this.FaxName.Length > 0)
                    {
                        sbDsi.Append("FaxName=" + this.FaxName + "\r\nFAX-----\r\n");
                    }
                    else
                    {
                        sbDsi.Append("HP5-----\r\n");
                    }
                    if (bHasQRS)
                    {
                        // convertor has to process QR output, so write a .QRDSI result file
                        System.IO.DornenoFso.DeleteFile(sDsiFilePath);
                        sbDsi.Append("ProcessQROutput=1\r\n");
                        sDsiFilePath = System.IO.Path.ChangeExtension(sDsiFilePath, ".QRDSI");
                    }
                    using (System.IO.FileStream fs = new System.IO.FileStream(sDsiFilePath, System.IO.FileMode.Create,
                                                                            System.IO.FileAccess.Write, System.IO.FileShare.None))
                    {
                        // The DSI text is encoded with the Windows-1252 code page.
                        using (System.IO.StreamWriter sw = new System.IO.StreamWriter(fs, System.Text.Encoding.GetEncoding(1252)))
                        {
                            // Sections are written in the order INFO, SPLIT, SUBSPLIT, BARCODES.
                            sw.Write(sbDsi.ToString());
                            sw.Write(sbSplit.ToString());
                            sw.Write(sbSubSplit.ToString());
                            sw.Write(sbBarcodes.ToString());
                            sw.Flush();
                        }
                    }
                    System.Diagnostics.Trace.WriteLine("Written " + sDsiFileName + " for scanjob " + this.StatusFile);

                    // The monitor receives the final path, which is the .QRDSI name when QR output
                    // is involved.
                    this.ScanJobMonitor.ScanBatchCompleted(sDsiFilePath, this.BarcodeWatcherConfig);
                }
                else if (System.IO.File.Exists(sDsiFilePath))
                {
                    // delete empty scan batch
                    System.IO.File.Delete(sDsiFilePath);
                    System.Diagnostics.Trace.WriteLine("Removed empty scan batch " + sDsiFilePath);
                }
				// Success includes the case where nothing was written; false comes only from an
				// exception, which stops WritePagesToOutput.
				return true;
			}
			catch(System.Exception exc)
			{
                System.Diagnostics.Trace.WriteLine(exc);
			}
            return false;
		}

        /// <summary>
        /// Builds the DSI file name and ensures a fax job's name starts with "F". It creates an
        /// empty placeholder file only when the output path is not remote. The placeholder makes
        /// the number visible to GetMaxScanNumber for later batches. Example: prefix "" and number
        /// 7 give "7.DSI", or "F7.DSI" when a fax name is set.
        /// </summary>
        private string WriteDsiFile(string sScanPrefix, int iScanNumber, out string sDSIFileName)
        {
            sDSIFileName = sScanPrefix + iScanNumber.ToString() + ".DSI";
            if (FaxName != null && (FaxName.Length > 0) && !sDSIFileName.StartsWith("F"))
            {
                sDSIFileName = "F" + sDSIFileName;
            }
            if (System.IO.DornenoFso.DirectoryExists(this.OutputDirectory) == false)
            {
                System.IO.DornenoFso.CreateDirectory(this.OutputDirectory);
            }
            string sDSIFilePathTmp = System.IO.Path.Combine(this.OutputDirectory, sDSIFileName);
            if (!System.IO.DornenoFso.IsRemote(sDSIFilePathTmp))
            {
                using (System.IO.File.Create(sDSIFilePathTmp))
                {
                }
            }
            // Each call counts as one scan batch in the performance statistics.
            this.PerfStats.Scans++;
            return sDSIFilePathTmp;
        }

        /// <summary>
        /// Color maps to "C", GrayScale to "J", and any other color type to "P".
        /// </summary>
        private string ColorTypeForDsi(Dorneno.MiraTix.ColorType ctColor)
        {
            string ret = "P";
            switch(ctColor)
            {
                case Dorneno.MiraTix.ColorType.Color:
                    ret = "C";
                    break;
                case Dorneno.MiraTix.ColorType.GrayScale:
                    ret = "J";
                    break;
            }
            return ret;
        }

		/// <summary>
		/// Example: the directory maximum is 41 and the previous number was 45. With a barcode
		/// config the result is 46; without one it is 42. The result is remembered for the next
		/// call.
		/// </summary>
		private int GetScanNumber()
		{
			int iRet = ScanJob.GetMaxScanNumber(this.OutputDirectory, this.FaxName);
            if (this.BarcodeWatcherConfig != null)
            {
                // To reduce the risk of overwriting scanbatches with a new number, predict the next scan number 
                // based on the previous result.
                // (Copying files from a remote machine may take some time, so it is not visible yet in this machine)
                iRet = System.Math.Max(m_iPrevScanNumber, iRet);
            }
			iRet ++;
			m_iPrevScanNumber = iRet;
			return iRet;
		}

		/// <summary>
		/// Returns the highest numeric DSI name in the directory, or 0 when there is none or
		/// listing fails. Names starting with "U" are skipped. "F" names are skipped when no fax
		/// name is given, and a leading "F" is stripped otherwise. Non-numeric names are ignored.
		/// Example: 12.DSI, F30.DSI and U99.DSI give 12 without a fax name and 30 with one.
		/// </summary>
		public static int GetMaxScanNumber(string sScanSourceDirectory, string sFaxName)
		{
			int iRet = 0;
			try
			{
                string[] files = System.IO.DornenoFso.GetFiles(sScanSourceDirectory, ((sFaxName != null) && (sFaxName.Length > 0)) ? "F*.DSI" : "*.DSI");
                System.Array.Sort(files);
				for (int iFile = files.Length - 1; iFile >= 0; iFile--)
				{
					string sDsiName = System.IO.Path.GetFileNameWithoutExtension(files[iFile]).ToUpper();
					if (sDsiName.StartsWith ("U"))
					{
						// Deze doen we niet mee!
						continue;
					}
					if (sDsiName.StartsWith ("F") && (sFaxName == null || sFaxName.Length == 0))
					{
						// Inkomende fax scans doen we nu nog niet mee
						continue;
					}
					try
					{
						if (sDsiName.StartsWith("F"))
						{
							sDsiName = sDsiName.Substring(1);
						}
						int iValue = System.Convert.ToInt32(sDsiName);
						if (iValue > iRet)
						{
							iRet = iValue;
						}
					}
					catch
					{
					}
				}
			}
			catch
			{
			}
			return iRet;
		}

		/// <summary>
		/// Example: base "12" and page 3 give "12.003".
		/// </summary>
		public static string GetScanPageFileName(string sBaseName, int iPage)
		{
			return sBaseName + "." + iPage.ToString("000");
		}

        /// <summary>
        /// Disposes the page before removing it from the list; returns false if either step throws,
        /// for example on a null argument.
        /// </summary>
        public bool RemovePageFromJob(ScanPage spScanPage)
        {
            try
            {
                spScanPage.Dispose();
                this.ScanPages.Remove(spScanPage);
                return true;
            }
            catch (System.Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
            return false;
        }

        /// <summary>
        /// Runs only when there is at least one unwritten, non-blank page with an image. The first
        /// DSI file is created before page processing, which reserves its number. Every page is
        /// processed with its list index, and its invalid barcode count is added to the monitor.
        /// Any PDF file is then closed and deleted whether or not pages were processed. The elapsed
        /// time is added in finally, so failed runs are counted too.
        /// </summary>
        public bool ProcessPages()
        {
            System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
            stopWatch.Start();
            try
            {
                int iCount  = CountNotProcessedPages();
                if (iCount > 0)
                {
                    System.Diagnostics.Trace.WriteLine("Start processing " + this.ScanPages.Count.ToString() + " pages ...");
                    int iScanNumber = GetScanNumber();
                    string sDSIFileName = string.Empty;
                    string sScanPrefix = (FaxName.Length > 0) ? "F" : System.String.Empty;
                    string sDSIFilePath = WriteDsiFile(sScanPrefix, iScanNumber, out sDSIFileName);
                    for (int iPage = 0; iPage < this.ScanPages.Count; iPage++)
                    {
                        ScanPage page = (ScanPage)this.ScanPages[iPage];
                        page.ProcessPage(iPage);
                        page.Flush(false);
                        if (this.ScanJobMonitor != null)
                        {
                            this.ScanJobMonitor.InvalidBarcodes += page.InvalidBarcodes;
                            this.ScanJobMonitor.ScanPageCompleted(page, iPage,this.ScanPages.Count);
                        }
                        this.PerfStats.Pages++;
                    }
                    System.Diagnostics.Trace.WriteLine("Finished processing " + this.ScanPages.Count.ToString() + " pages. Writing to output ...");
                    WritePagesToOutput(iScanNumber, sDSIFilePath, sDSIFileName);
                }
                if (m_PdfFile != null)
                {
                    m_PdfFile.ClosePdf();
                    try
                    {
                        System.IO.DornenoFso.DeleteFile(m_PdfFile.FileName);
                    }
                    catch
                    {
                    }
                    m_PdfFile = null;
                }
                return true;
            }
            catch (System.Exception exc)
            {
                System.Diagnostics.Trace.Write(exc);
                return false;
            }
            finally
            {
                stopWatch.Stop();
                this.PerfStats.TotalTimeMs += System.Convert.ToInt32(stopWatch.ElapsedMilliseconds);
            }
        }

		/// <summary>
		/// Counts pages that still need output: not yet written, with an image, and not blank.
		/// </summary>
		private int CountNotProcessedPages()
		{
			int iRet = 0;
			for (int iPage = 0; iPage < this.ScanPages.Count; iPage++)
			{
				ScanPage page = (ScanPage)this.ScanPages[iPage];
				if (page.PageIsWritten == false && page.HasImage && page.IsEmptyPage == false)
				{
					iRet ++;
				}
			}
			return iRet;
		}

        /// <summary>
        /// Lists only output files that still exist on disk; pages with an empty OutputFile are
        /// skipped.
        /// </summary>
        internal string[] PageOutputFiles
        {
            get 
            {
                System.Collections.ArrayList outputFiles = new System.Collections.ArrayList(this.ScanPages.Count);
                foreach (ScanPage page in this.ScanPages)
                {
                    if (page != null && page.OutputFile.Length > 0)
                    {
                        if (System.IO.DornenoFso.FileExists(page.OutputFile))
                        {
                            outputFiles.Add(page.OutputFile);
                        }
                    }
                }
                return (string[]) outputFiles.ToArray(typeof(string));
            }
        }

        internal Dorneno.MiraTix.DornenoPDFFile PdfFile
        {
            get { return m_PdfFile; }
            set { m_PdfFile = value; }
        }
        /// <summary>
        /// Reloads the page files of an existing batch into this job, then deletes that batch and
        /// sorts the pages by source page number. The page number comes from the file extension:
        /// ".004" gives 4. When parsing fails, TryParse leaves 0 rather than -1. Pages that fail to
        /// load are traced and left out.
        /// </summary>
        public void EatDsi(string sDsiFile)
        {
            ScanBatch scanBatch = new ScanBatch(sDsiFile);
            foreach (string sPage in scanBatch.ScanPages)
            {
                System.Drawing.Bitmap bmpPage = new System.Drawing.Bitmap(sPage);
                int bmp_id = -1;
                int.TryParse(System.IO.Path.GetExtension(sPage).Substring(1), out bmp_id);
                
                bool bSuccess = this.AddScanPage(bmpPage, bmp_id);
                if (bSuccess == false)
                {
                    System.Diagnostics.Trace.WriteLine("Failed to load " + sPage);
                }
            }
            scanBatch.Delete();
            ScanPages.Sort(new ScanPageComparer());
        }
	}
}
