/*
 * Turns stored attachment (blob) files into PDFs: it copies each file into a SOURCE work folder,
 * lets a file printer convert everything in that folder into a DEST folder, and handles the
 * printer's per-file events to store the result. Files reach SOURCE in two ways. The scheduled
 * crawl goes FetchUnProccessedBlobs, LoopThroughAllBooks, LoopThroughAllDocuments,
 * LoopThroughAllFiles and then PrepareBlob, and converts in batches. On-demand requests go through
 * ProcessConversionRequest. Each staged path is mapped to its blob key in m_htFiles (convert in
 * place) or m_htCopyOfficeFiles (store as a copy, with a sign flag). The event handler uses these
 * maps to decide what to do with each finished PDF. Stop() sets a one-way flag that the loops and
 * the handler check. The crawl saves a timestamp so the next run can resume from it.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using Dorneno.EvdaBex;
using Dorneno.Pdf;
using Microsoft.Win32;
using System.Data;
using Dorneno.DornenoApp;
using DFPPDF;
using Dorneno.GaltaNia;
using Dorneno.MiraTix;

namespace Dorneno.TorbeLio
{
	/// <summary>
	/// Holds all state for one converter: the cached folder paths, the lazily built file printer,
	/// the two path-to-key maps and the stop flag. Only PrepareBlob (locking this) and the settings
	/// reset in ConvertToPDF (locking the printer) take a TimedLock.
	/// </summary>
	public class PDFConvertor
	{

		
		
		/// <summary>
		/// Cached on first read of SourcePath; an empty string means the folder has not been
		/// resolved or created yet.
		/// </summary>
		private string m_sSourcePath = string.Empty;
		/// <summary>
		/// Cached on first read of DestinationPath; it stays empty until then.
		/// </summary>
		private string m_sDestPath = string.Empty;
		/// <summary>
		/// Cached by TempPath; if the configured folder cannot be made, it falls back to the system
		/// temp folder.
		/// </summary>
		private string m_sTempPath = string.Empty;
		private string m_sAdminSection = string.Empty;
		/// <summary>
		/// Read from the ORIGINALEXTENSIONSEPARATOR global variable in Initialize, before the
		/// printer exists, so SetFilePrinterSettings always passes the configured value on.
		/// </summary>
		private string m_sOriginalExtensionSeparator = ".";
		/// <summary>
		/// Start of the schedule window; ShouldStopExecution passes it with m_EndTime to
		/// DornenoDate.IsBetweenTimes. The string format is whatever that method accepts.
		/// </summary>
		private string m_StartTime;
		private string m_EndTime;
		/// <summary>
		/// Set per copy request by CopyOfficeDocsAsPDF and read later by the print-event handler
		/// when it calls CopyBlob. It is reset to empty at the start of each request so a failed
		/// request leaves no old description behind.
		/// </summary>
		private string m_sNewDescription = string.Empty;
		/// <summary>
		/// Set together with m_sNewDescription from the request. When it is not empty, CopyBlob
		/// writes it to ITEM_CREATED_BY of the new blob.
		/// </summary>
		private string m_sUserName = string.Empty;
		private string m_sTracePath = string.Empty;
		
		/// <summary>
		/// Read and written only through TotalFiles.
		/// </summary>
		private long  m_lTotalFiles;

		/// <summary>
		/// Read and written only through FailedFile.
		/// </summary>
		private int m_iFailedFiles;
		/// <summary>
		/// Read and written only through ConvertedFiles.
		/// </summary>
		private int m_iSuccessedFiles;

		/// <summary>
		/// Set only by Stop() and never cleared here. Once it is true, ValidConnection returns
		/// false, the crawl loops exit, and the event handler returns early after adding the header
		/// and footer.
		/// </summary>
		private bool m_bStopping;

		/// <summary>
		/// The application context used for configuration, data connections and item lookups; every
		/// constructor sets it before Initialize runs.
		/// </summary>
		internal Dorneno.DornenoApp.App m_App;
		/// <summary>
		/// Stays null until the FilePrinter property first builds it. CloseWordObjects tests it
		/// directly so that it does not build a printer just to tear it down.
		/// </summary>
		internal DFPPDF.DornenoFilePrinter m_FilePrinter;
		/// <summary>
		/// Created in Initialize and exposed only through the BlobQueue property.
		/// </summary>
		private System.Collections.Queue m_BlobQueue;
		/// <summary>
		/// Cleared at the start of each ConvertToPDF run and set by every OnFilePrintFail event.
		/// ConvertToPDF returns its negation, so one failed file makes the whole batch report
		/// false.
		/// </summary>
		private bool m_bFailed;
		/// <summary>
		/// Maps each staged source path to its blob key for in-place conversion.
		/// LoopThroughAllDocuments replaces it for each container, PrepareBlobForPDF creates it on
		/// demand, and GetBlobItem removes an entry once its PDF is handled.
		/// </summary>
		private Hashtable m_htFiles;
		/// <summary>
		/// Maps staged source paths to "blobkey|0" or "blobkey|1" for copy requests. The digit is
		/// the sign flag that GetBlobItem parses. It is created once and then reused across
		/// requests.
		/// </summary>
		private Hashtable m_htCopyOfficeFiles;
		/// <summary>
		/// Each extension is wrapped in pipes, so the lookup for "|.EXT|" can only match a whole
		/// entry. For example, ".DOC" is looked up as "|.DOC|" and does not match inside "|.DOCX|".
		/// A file with no extension gives "||", which does not occur in the list, so it is
		/// rejected.
		/// </summary>
		private const string VALIDOFFICEFILEEXTS = "|.XPS|.JPG|.JPEG|.GIF|.PNG|.BMP|.TIF|.TIFF|.TXT|.LOG" +
            "|.ODS|.ODT|.XML|.HTML|.HTM|.MHT|.MHTML" +
            "|.DOC|.DOCX|.DOCM|.RTF|.XLS|.XLSX|.XLSB|.XLSM|.PPT|.PPTX|.PPTM|.PPS|.PPSM|.PPSX|.MSG|.PDF" +
            "|.VSD|.VSDX|.VDX|.VSS|.VSX" +
            "|.EML|";

		/// <summary>
		/// Conversion status per blob key. UpdatePDFConversionStatus only changes entries that
		/// already exist, and GetPdfConversionStatusXML removes an entry once it reports Done or
		/// Error.
		/// </summary>
		private Hashtable m_htPdfConversionStatus = new Hashtable();
		private bool m_bCopyFileThreadIsRunning;
		private Queue m_qCopyFileQueue;
		/// <summary>
		/// Base path under HKEY_LOCAL_MACHINE. ServiceRegistryKey adds the admin section to it and
		/// maps it through GetMachineWow6432RegistryKey.
		/// </summary>
		public const string SERVICEREGISTRYKEY = @"Software\Decos\TorbeLio";
		private EvdaBex.PdfConversionRequest m_ItemInformation;
		/// <summary>
		/// True after a failed check. While it is true, ValidConnection queries the database on
		/// every call instead of reusing a recent result.
		/// </summary>
		private bool m_bDatabaseConnectionDown;
		/// <summary>
		/// MinValue means no check has run yet, which forces the first call to query.
		/// </summary>
		private DateTime m_dtLastDBConnectionCheck = DateTime.MinValue;
		/// <summary>
		/// How long, in minutes, a successful connection check is reused before ValidConnection
		/// queries again.
		/// </summary>
		private const int DATABASECONNECTIONCHECKMINUTES = 2;

		#region Private-Class-PDFConversionInfo
		/// <summary>
		/// Status record for one blob, stored in m_htPdfConversionStatus and turned into XML for
		/// status queries.
		/// </summary>
		private class PDFConversionInfo
		{
			public string BlobKey
			{
				get{return m_sBlobKey;}
				set{m_sBlobKey = value;}
			}

			public PdfConversionStatus Status
			{
				get{ return m_pdfConversionStatus;}
				set{ m_pdfConversionStatus = value;}
			}

			public string StatusMsg
			{
				get{ return m_sStatusMsg;}
				set{ m_sStatusMsg = value;}
			}

			/// <summary>
			/// Null key or message becomes an empty element. For example, key "K1" with status Done
			/// and no message gives
			/// &lt;PDFCONVERSIONSTATUS&gt;&lt;ITEMKEY&gt;K1&lt;/ITEMKEY&gt;&lt;STATUS&gt;Done&lt;/STATUS&gt;&lt;STATUSMSG&gt;&lt;/STATUSMSG&gt;&lt;/PDFCONVERSIONSTATUS&gt;.
			/// </summary>
			public string StatusXML
			{
				get { return string.Format(PDFCONVERSIONSTATUSTEMPLATEXML, BlobKey != null ? BlobKey : string.Empty,
					Status.ToString(), StatusMsg != null ? StatusMsg : string.Empty); }
			}
			
			private string m_sBlobKey = string.Empty;
			private string m_sStatus = string.Empty;
			private string m_sStatusMsg = string.Empty;
			private PdfConversionStatus m_pdfConversionStatus = PdfConversionStatus.None;
			
			private const string PDFCONVERSIONSTATUSTEMPLATEXML = "<PDFCONVERSIONSTATUS>"+
				"<ITEMKEY>{0}</ITEMKEY>"+
				"<STATUS>{1}</STATUS>"+
				"<STATUSMSG>{2}</STATUSMSG>"+
				"</PDFCONVERSIONSTATUS>";
		}
		#endregion

		/// <summary>
		/// The names go into the STATUS element through ToString, so renaming a member changes the
		/// XML that status callers receive.
		/// </summary>
		public enum PdfConversionStatus
		{
			None = 0,
			AddedToQueue = 1,
			Converting = 2,
			Done = 3,
			Error = 4,
		}

		/// <summary>
		/// Uses an App the caller already built; the admin section stays empty, so registry access
		/// uses the base key.
		/// </summary>
		public PDFConvertor(App app)
		{
			m_App = app;
			Initialize();
		}//Ctor

		/// <summary>
		/// The "env" command-line parameter chooses the admin section for the App and also the
		/// registry subkey used by ServiceRegistryKey.
		/// </summary>
		public PDFConvertor(string sCommandLineArgs)
		{
			m_sAdminSection = App.ExtractParam(sCommandLineArgs,"env");
			m_App = new App(App.GetQuanoBexIniPath(), m_sAdminSection);
			Initialize();
		}//Ctor
		
		/// <summary>
		/// Builds the App from a name/value configuration; with no admin section, registry settings
		/// use the base key.
		/// </summary>
		public PDFConvertor(NameValueCollection config)
		{
            m_sAdminSection = string.Empty;
            m_App = new App(config);
            Initialize(); 
        }//Ctor
		
#region Methods
		
		/// <summary>
		/// The separator must be read before anything builds the printer. CheckFailedConversions
		/// reads DestinationPath and SourcePath, which creates the work folders as a side effect.
		/// </summary>
		private void Initialize()
		{
			m_sOriginalExtensionSeparator = m_App.Config.GetGlobalVar("ORIGINALEXTENSIONSEPARATOR", ".");

			m_BlobQueue = new System.Collections.Queue();
			CheckFailedConversions();
			DornenoAspose.AddAsposeFontFolders(m_App);
		}

		/// <summary>
		/// Cleans up after earlier runs. Each PDF left in DEST that is empty or corrupt is deleted.
		/// The owning item, taken from the file name's vertical-line prefix, gets BOL8 set to "1".
		/// Any staged SOURCE files starting with that prefix and "｜" are also deleted. Errors are
		/// traced one file at a time and the scan goes on.
		/// </summary>
		private void CheckFailedConversions()
		{
			//check destination path for pdf with zero file size or a corrupt pdf
			string[] sFiles = System.IO.Directory.GetFiles(DestinationPath, "*.pdf");
			foreach (string sFile in sFiles)
			{
				if (DornenoFSO.FileLength(sFile) == 0 || DornenoPDFFile.IsCorruptPdf(sFile))
				{
					try
					{
						DornenoFSO.DeleteFile(sFile);
						System.Diagnostics.Trace.WriteLine("Failed conversion detected: " + sFile, "WARNING");
						string sVerticalLinePrefix = DornenoGlobal.GetVerticalLinePrefixFromFileName(sFile);
						if (!string.IsNullOrEmpty(sVerticalLinePrefix))
						{
							// LoopThroughAllFiles skips blobs whose BOL8 is "1", so this mark
							// keeps the crawl from retrying a file whose conversion produced a
							// broken PDF.
							m_App.Item.UpdateItemField(sVerticalLinePrefix, "BOL8", "1");
							// Staged files are named key + "｜" + original name (see PrepareBlob),
							// so this pattern finds every staged copy for the key.
							string[] sSourceFiles = System.IO.Directory.GetFiles(SourcePath, sVerticalLinePrefix + "｜*.*");
							foreach (string sSourceFile in sSourceFiles)
							{
								DornenoFSO.DeleteFile(sSourceFile);
							}

						}
					}
					catch(Exception ex)
					{
						System.Diagnostics.Trace.Write(ex);
					}
				}
			}
		}

		public App App
		{
			get
			{
				return m_App;
			}
		}

		public string DatabaseConnectionErrorMessage
		{
			get { return App.DataConn.DatabaseConnectionErrorMessage; }
		}
		
		public System.Collections.Queue BlobQueue
		{
			get
			{
				return m_BlobQueue;
			}
		}

		public void CloseDatabaseConnection()
		{
			App.DataConn.CloseDatabaseConnection();
		}

		/// <summary>
		/// Builds the printer once, on first use, working from SOURCE to DEST. Settings are copied
		/// from configuration and the default printer type is chosen; if that fails, the error is
		/// traced and the printer is kept. The event handler is attached only here, so it is
		/// subscribed exactly once.
		/// </summary>
		private DornenoFilePrinter FilePrinter
		{
			get
			{
				if(m_FilePrinter == null)
				{
					m_FilePrinter = new DornenoFilePrinter(SourcePath, DestinationPath); 
					SetFilePrinterSettings();
					try
					{
						m_FilePrinter.Printer = DornenoFilePrinter.GetDefaultPrinterType();
					}
					catch (Exception ex)
					{
						System.Diagnostics.Trace.WriteLine(ex);
					}
					m_FilePrinter.OnPrinterEvent += new DFPPDFHandler(OnOffice12SaveAsPDF_OnPrintEvent);
				}
				return m_FilePrinter; 
			}
		}

		/// <summary>
		/// Copies the conversion options from configuration to the printer. ConvertToPDF calls it
		/// at the start of every run, so configuration changes take effect per batch. It also
		/// resets the mail flags that DirectPdfConversion or a convert-all run may have forced to
		/// true.
		/// </summary>
		private void SetFilePrinterSettings()
		{
			m_FilePrinter.ConvertMsgToPdf = App.Config.ConvertMsgToPdf;
			m_FilePrinter.ConvertEmlToPdf = App.Config.ConvertEmlToPdf;
			m_FilePrinter.PdfAConversionErrorAction = (DFPPDF.PdfConvertErrorAction)App.Config.PdfAConversionErrorAction;
			m_FilePrinter.PdfConversionPdfA1bFileExtensions = App.Config.PdfConversionPdfA1bFileExtensions;
			m_FilePrinter.PdfConversionPdfACompliance = (DFPPDF.PdfACompliance)App.Config.PdfConversionPdfACompliance;
			m_FilePrinter.PdfConversionPdfVersion = (DFPPDF.PdfVersion)App.Config.PdfConversionPdfVersion;
			m_FilePrinter.OriginalExtensionSeparator = m_sOriginalExtensionSeparator;
			m_FilePrinter.EmailHeaderStrings = GetEmailHeaderStrings();
			m_FilePrinter.SaveConvertedPdfAsUtf8 = App.Config.SaveConvertedPdfAsUtf8;
			m_FilePrinter.PdfConversionSkipFileExtensions = App.Config.PdfConversionSkipFileExtensions;
			m_FilePrinter.PdfConversionCustomFontsFolder = App.Config.PdfConversionCustomFontsFolder;
			m_FilePrinter.WordCorrectHiddenTableRowHeights = App.Config.WordCorrectHiddenTableRowHeights;
			m_FilePrinter.UseITextSharpForPdfToPdfConversion = App.Config.UseITextSharpForPdfToPdfConversion;
		}

		/// <summary>
		/// Loads a localized label in the default language for each of the seven mail header names,
		/// in this fixed order, and joins them with "|" through AddStringToList.
		/// </summary>
		private string GetEmailHeaderStrings()
		{
			string sHeaderStrings = string.Empty;
			string sHeadersNeeded = "FROM|TO|CC|BCC|SUBJECT|ATTACHMENT|DATE";
			foreach (string sHeader in sHeadersNeeded.Split('|'))
			{
				DornenoGlobal.AddStringToList(ref sHeaderStrings, App.LoadString("CONVERTMAILTOPDF_" + sHeader, App.Config.DefaultLanguage), "|");
			}
			return sHeaderStrings;
		}

		/// <summary>
		/// Connection checks are rate-limited. If the last check succeeded 1.5 minutes ago, this
		/// returns true without a query; after 2.5 minutes it queries again. While the connection
		/// is marked down, every call queries. Only changes between up and down are traced. An
		/// exception returns false, but the check time has already been updated.
		/// </summary>
		public bool ValidConnection()
		{
			bool bValidConnection = false;
			try 
			{
				if (m_bStopping)
				{
					return false;
				}
				// Reuse applies only after at least one check has run and the connection is not
				// marked down.
				if ((m_dtLastDBConnectionCheck != DateTime.MinValue) && !m_bDatabaseConnectionDown)
				{
					if (DateTime.Now.Subtract(m_dtLastDBConnectionCheck).TotalMinutes <= DATABASECONNECTIONCHECKMINUTES)
					{
						return true;
					}
				}
				m_dtLastDBConnectionCheck = DateTime.Now;
				bValidConnection = App.DataConn.ValidConnection();
				if (!bValidConnection && !m_bDatabaseConnectionDown)
				{
					m_bDatabaseConnectionDown = true;
					System.Diagnostics.Trace.WriteLine("Database connection down :" + DatabaseConnectionErrorMessage);
				}
				if (bValidConnection && m_bDatabaseConnectionDown)
				{
					m_bDatabaseConnectionDown = false;
					System.Diagnostics.Trace.WriteLine("Database connection restored");
				}
				
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.WriteLine(e);
			}
			return bValidConnection;
		}

		public int FailedFile
		{
			get
			{
				return m_iFailedFiles;
			}
			set
			{
				m_iFailedFiles = value;
			}
		}

		public int ConvertedFiles
		{
			get
			{
				return m_iSuccessedFiles;
			}
			set
			{
				m_iSuccessedFiles = value;
			}
		}

		public long TotalFiles
		{
			get
			{
				return m_lTotalFiles;
			}
			set
			{
				m_lTotalFiles = value;
			}
		}

		/// <summary>
		/// Entry point for the scheduled crawl. It does nothing when the connection is invalid,
		/// which includes after Stop().
		/// </summary>
		public void FetchUnProccessedBlobs()
		{
			try
			{
				if (ValidConnection())
				{
					LoopThroughAllBooks();
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}

		/// <summary>
		/// Crawls containers oldest first. The start timestamp comes from the
		/// PDFCONVERSIONLASTCRAWL global variable, or from the LastCrawlDate registry value when
		/// that is empty. The query selects CONTAINER rows of DOCUMENT type that have TEXT2 set,
		/// are not deleted, pass the NUM1 bit filter and are not older than that timestamp.
		/// </summary>
		private void LoopThroughAllBooks()
		{
			try
			{
                string sLastCrawlTimeStamp = m_App.Config.GetGlobalVar("PDFCONVERSIONLASTCRAWL");
                if (string.IsNullOrEmpty(sLastCrawlTimeStamp))
                {
                    sLastCrawlTimeStamp = GetRegistrySetting("LastCrawlDate", string.Empty, false);
                }
				//Check for stop
				//-----------------------------
				if (ShouldStopExecution(sLastCrawlTimeStamp)) return;
				//-----------------------------

                const string QUERYTEMPLATE = "SELECT ITEM_KEY, ITEM_TIMESTAMP FROM ITEM "+
                                             "WHERE ITEMTYPE_KEY = 'CONTAINER' AND ITEMTYPE_KEY2 = 'DOCUMENT' AND "+
                                             "TEXT2 IS NOT NULL";
				string sQuery = QUERYTEMPLATE;
                // With MakeHandledReadOnly, containers qualify when NUM1 is null or its bit 16 is
                // clear. Otherwise NUM1 must be set with bit 8 on. The bit expressions come from
                // SqlBit, so their SQL matches the database.
                if (m_App.Config.MakeHandledReadOnly)
                {
                    sQuery += " AND (NUM1 IS NULL OR " + m_App.DataConn.SqlBit("NUM1", 16) + "=0)";
                }
                else
                {
                    sQuery += " AND NUM1 IS NOT NULL AND " + m_App.DataConn.SqlBit("NUM1", 8) + "<>0";
                }
				if (!string.IsNullOrEmpty(sLastCrawlTimeStamp))
				{
					// The timestamp is added through SqlEncode; the filter uses >=, so the
					// container carrying that exact timestamp is read again.
					sQuery += " AND ITEM_TIMESTAMP >= " + m_App.DataConn.SqlEncode(sLastCrawlTimeStamp);
				}
				sQuery += " AND ITEM_DELETED IS NULL ORDER BY ITEM_TIMESTAMP ASC";
				DataSet dsBooks = new DataSet();

				m_App.ReadOnlyDataConn.SqlQuery(sQuery,
					dsBooks, "CONTAINER", Dorneno.DornenoApp.Db.Index.ItEM_QUERY_4);

				//Check whether any results returned
				if (dsBooks.Tables.Count > 0 && dsBooks.Tables[0].Rows.Count > 0)
				{
                    // Taken before any work is done, so a container changed during the crawl has a
                    // timestamp no earlier than this and is picked up again next time.
                    DateTime dtStartCrawl = DateTime.Now;

					//Loop through all the books to fetch their information.
					for(int i = 0; i < dsBooks.Tables[0].Rows.Count; i++)
					{
						DataRow oBook = dsBooks.Tables[0].Rows[i];
						
						//Check if there are any documents under this books
						LoopThroughAllDocuments(DornenoGlobal.ConvertNullAndTrim(oBook[0]), sLastCrawlTimeStamp);

						// On connection loss or out-of-memory, the current container's timestamp
						// is saved instead of the crawl start. Because the filter uses >=, the
						// next crawl begins again at this container.
						if (!ValidConnection() || Pdf.Global.Error.OutOfMemory)
						{
                            string sFailedCrawlTimeStamp = DornenoGlobal.ConvertNullAndTrim(oBook[1]);
                            System.Diagnostics.Trace.WriteLine("Out of memory error, stopping pdf converstion with timestamp " + sFailedCrawlTimeStamp);
                            m_App.Config.SetGlobalVar("PDFCONVERSIONLASTCRAWL", sFailedCrawlTimeStamp);
							return;
						}

						//Check for stop
						//-----------------------------
						if (ShouldStopExecution(sLastCrawlTimeStamp)) return;
						//-----------------------------
					}
                    // Moves the crawl mark forward only after every container has been processed
                    // without an early return.
                    m_App.Config.SetGlobalVar("PDFCONVERSIONLASTCRAWL", DornenoGlobal.TimestampString(dtStartCrawl));

				}
				else if (App.Config.IsProfiling)
				{
					System.Diagnostics.Trace.WriteLine("No records found to be converted to pdf @ " + sLastCrawlTimeStamp);
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
		}

        /// <summary>
        /// Handles one container, and only when its handled items are read-only. It lists document
        /// keys filtered on PROCESSED and, if a timestamp is given, on ITEM_TIMESTAMP, stages their
        /// blobs into a fresh m_htFiles, and converts in batches.
        /// </summary>
        private void LoopThroughAllDocuments(string sBookKey, string sLastCrawlTimeStamp)
		{
			try
			{
				Dorneno.GaltaNias.OGaltaNiaContainer dic = new Dorneno.GaltaNias.OGaltaNiaContainer(sBookKey, m_App);
				dic.DisplayContext["ReadOnly"] = true;
                if (dic.AreHandledItemsReadOnly())
                {
                    // The value is passed unquoted apart from the literals it contains, so the
                    // filter accepts any of the three values.
                    dic.Filter.AddFilter("PROCESSED", "'J' OR 'Y' OR '1'");
                    if (!string.IsNullOrEmpty(sLastCrawlTimeStamp))
                    {
                        dic.Filter.AddFilter("ITEM_TIMESTAMP", ">= '" + sLastCrawlTimeStamp + "'");
                    }
                    dic.KeysOnly = true;
                    dic.SetItemFromParent("DOCUMENT");
                    DataSet dsDocs = dic.ItemDataSet;

                    //Check whether any results returned
                    if (dsDocs.Tables.Count > 0 && dsDocs.Tables[0].Rows.Count > 0)
                    {
                        int iLoopCounter = dsDocs.Tables[0].Rows.Count;
                        m_htFiles = new Hashtable(dsDocs.Tables[0].Rows.Count);
                        //Loop through all the documents to fetch their information.
                        for(int i = 0; i < iLoopCounter; i++)
                        {
                            DataRow oDoc = dsDocs.Tables[0].Rows[i];
						
                            //Check if there are any files under this document
                            LoopThroughAllFiles(DornenoGlobal.ConvertNullAndTrim(oDoc[0]));

                            // Converts after index i when i is a multiple of
                            // NumberOfPDFDocumentsToConvert or i is the last index. For example,
                            // with a setting of 10 and 25 documents, it converts after i=10, 20
                            // and 24, giving batches of 11, 10 and 4 documents. A setting of 0
                            // throws DivideByZeroException at i=1, which the outer catch traces
                            // before ending this container.
                            if ((i > 0 && i % m_App.Config.NumberOfPDFDocumentsToConvert == 0) || (i + 1 == iLoopCounter))
                            {
                                // The stop check comes before converting, so already staged files
                                // are not printed after Stop().
                                if (m_bStopping)
                                {
                                    break;
                                }
                                if (m_htFiles.Count > 0)
                                {
                                    ConvertToPDF(false);
                                }
                                //Check for stop
                                //-----------------------------
                                if (ShouldStopExecution(sLastCrawlTimeStamp)) return;
                                //-----------------------------
                            }
                            // On connection loss or out-of-memory, the source paths and blob keys
                            // still pending are traced and the container is abandoned; their
                            // staged files stay in SOURCE.
                            if (!ValidConnection() || Pdf.Global.Error.OutOfMemory)
                            {
                                System.Text.StringBuilder s = new System.Text.StringBuilder();

                                foreach (string sKey in m_htFiles.Keys)
                                {
                                    // Writes the blob key first and then the source path.
                                    s.Append(string.Format("{1} : {0} \r\n", sKey, m_htFiles[sKey]));
                                }
                                System.Diagnostics.Trace.WriteLine("PDF conversion failed for files :\r\n" + s.ToString());
								return;
                            }
                        }
                    }
                }
            }
			catch(Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
		}

        /// <summary>
        /// Returns true only when a crawl timestamp exists and the current time is outside the
        /// StartTime to EndTime window.
        /// </summary>
        private bool ShouldStopExecution(string sLastCrawlTimeStamp)
        {
            if (!string.IsNullOrEmpty(sLastCrawlTimeStamp) && !DornenoDate.IsBetweenTimes(m_StartTime, m_EndTime))
            {
                System.Diagnostics.Trace.WriteLine("Pdf converter will stop running as it is out side scheduled time");
                return true;
            }
            return false;
        }

		/// <summary>
		/// Stages every blob of one document that is not yet marked converted (BOL8 "1") and
		/// records staged path to key in m_htFiles. Hashtable.Add throws on a duplicate path, which
		/// the catch traces, ending this document.
		/// </summary>
		private void LoopThroughAllFiles(string sDocumentKey)
		{
			try
			{
				int itemKeyColumnIndex = 0, bol8ColumnIndex = 0;
				DataSet dsBlobs = GetBlobItems(sDocumentKey, out itemKeyColumnIndex, out bol8ColumnIndex);

				// Both indexes are -1 when the document has no blob rows or a column is missing,
				// so the loop runs only when there is data.
				if (itemKeyColumnIndex >= 0 && bol8ColumnIndex >=0)
				{
					//Loop through all the blobs to fetch their information.
					for(int i = 0; i < dsBlobs.Tables[0].Rows.Count; i++)
					{
						if (m_bStopping)
						{
							//Do not proceed after getting stop notification
							return;
						}

                        DataRow docBlobs = dsBlobs.Tables[0].Rows[i];
                        if (DornenoGlobal.ConvertNullAndTrim(docBlobs[bol8ColumnIndex]) == "1")
                        { //converted to pdf
                            continue;
                        }

                        string sItemKey = DornenoGlobal.ConvertNullAndTrim(docBlobs[itemKeyColumnIndex]);
                        string sSourceFileName = PrepareBlob(sItemKey);

						if (sSourceFileName.Length > 0)
						{
							// Logs the staged file path first and then the item key.
							System.Diagnostics.Trace.WriteLine(string.Format("Added key {0} file {1}", sSourceFileName, sItemKey));
							m_htFiles.Add(sSourceFileName, sItemKey);
						}
					}
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
		}

		/// <summary>
		/// Returns the blob rows of a document, with sBlobKeys passed straight to
		/// OGaltaNiaDocument.GetBlobItems. Both out indexes start at -1 and are set only when rows
		/// exist. If the lookup throws, the result is null and the indexes stay -1.
		/// </summary>
		private DataSet GetBlobItems(string sDocumentKey, out int iItemKeyColumnIndex, out int iBol8ColumnIndex, string sBlobKeys = null)
		{
			iItemKeyColumnIndex = iBol8ColumnIndex = -1;
			DataSet dsBlobs = null;
			try
			{
				Dorneno.GaltaNias.OGaltaNiaDocument document = new Dorneno.GaltaNias.OGaltaNiaDocument(sDocumentKey);
				document.DisplayContext["ReadOnly"] = true;
				document.Application = m_App;

                dsBlobs = document.GetBlobItems(false, sBlobKeys);
				if (dsBlobs.Tables.Count > 0 && dsBlobs.Tables[0].Rows.Count > 0)
				{
					iItemKeyColumnIndex = dsBlobs.Tables[0].Columns.IndexOf("ITEM_KEY");
					iBol8ColumnIndex = dsBlobs.Tables[0].Columns.IndexOf("BOL8");
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return dsBlobs;
		}

		/// <summary>
		/// Same as PrepareBlob with no copy of the original, no signing and no user name.
		/// </summary>
		public string PrepareBlob(string sBlobKey)
		{
            return PrepareBlob(sBlobKey, false);
        }

        /// <summary>
        /// Adds signing off to the four-argument overload below.
        /// </summary>
        public string PrepareBlob(string sBlobKey, bool bCreateCopyOfOriginalFile)
        {
            return PrepareBlob(sBlobKey, bCreateCopyOfOriginalFile, false);
        }

        /// <summary>
        /// Adds an empty user name, so the "CONNECT-" rule for mail files does not apply.
        /// </summary>
        public string PrepareBlob(string sBlobKey, bool bCreateCopyOfOriginalFile, bool bSignPdf)
		{
            return PrepareBlob(sBlobKey, bCreateCopyOfOriginalFile, bSignPdf, string.Empty);
        }
        
        public string PrepareBlob(string sBlobKey, bool bCreateCopyOfOriginalFile, bool bSignPdf, string sUserName, bool bScanPdf = false)
        {
            string sOriginalFileName = string.Empty;
			string sBlobKeyAndFileToPrint = string.Empty;
			string sDestination = string.Empty;
			try
			{
                using (TimedLock.Lock(this))
                {
                    IGaltaNiaBlob dib = (IGaltaNiaBlob)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobKey, m_App, "BLOB");
                    string sOriginalFilePath = dib.OriginalFilePath;
                    
                    sOriginalFileName = System.IO.Path.GetFileName(sOriginalFilePath);

                    bool bConvertToPdf = false;
                    // For a scan, the PDF form (dib.FileName) is created if it is missing. After
                    // that, the scan PDF's name drives the extension check, so it is handled as a
                    // PDF.
                    if (dib.IsScan)
                    {
                        bool scanPdfExists = DornenoFSO.FileExists(dib.FileName);
                        if (!scanPdfExists)
                        {
                            System.Diagnostics.Trace.WriteLine("Item Key [" + sBlobKey + "] : creating scan pdf [" + dib.FileName + "]");
                            dib.ToPDF(string.Empty);
                            scanPdfExists = DornenoFSO.FileExists(dib.FileName);

                            // When signing, a newly created scan PDF is returned as it is, without
                            // staging, so it never goes through the printer queue.
                            if (bSignPdf & scanPdfExists)
                            {
                                return dib.FileName;
                            }
                        }
                        if (scanPdfExists)
                        {
                            sOriginalFileName = System.IO.Path.GetFileName(dib.FileName);
                        }
                    }
                    // For example, "Report.docx" gives "|.DOCX|", which is in the list and reaches
                    // the default case, so it is converted. "archive.zip" gives "|.ZIP|", which is
                    // not in the list, so bConvertToPdf stays false and the "due to settings"
                    // trace is written.
                    string sOriginalFileExtension = ("|" + System.IO.Path.GetExtension(sOriginalFileName) + "|").ToUpper();
                    if (VALIDOFFICEFILEEXTS.IndexOf(sOriginalFileExtension) >= 0)
                    {
                        switch (sOriginalFileExtension)
                        {
                            case "|.PDF|":
                                // A PDF is converted again only when the printer allows PDF-to-PDF
                                // conversion and no signing is requested. The printer's bScanPdf
                                // flag is set here and stays set until the next PDF. The event
                                // handler reads it to copy the result to the scan root.
                                bConvertToPdf = FilePrinter.ConvertPdfToPdf && !bSignPdf;
                                FilePrinter.bScanPdf = bScanPdf;
                                break;
                            case "|.MSG|":
                            case "|.EML|":
                                // Mail files are always converted when a copy or signing is
                                // requested, or for user names starting with "CONNECT-" in any
                                // case. Otherwise the printer's MSG or EML setting decides.
                                if (bCreateCopyOfOriginalFile || bSignPdf || (!string.IsNullOrEmpty(sUserName) && sUserName.ToUpper().StartsWith("CONNECT-")))
                                {
                                    bConvertToPdf = true;
                                }
                                else if (sOriginalFileExtension == "|.MSG|")
                                {
                                    bConvertToPdf = FilePrinter.ConvertMsgToPdf;
                                }
                                else if (sOriginalFileExtension == "|.EML|")
                                {
                                    bConvertToPdf = FilePrinter.ConvertEmlToPdf;
                                }
                                break;
                            default:
                                bConvertToPdf = true;
                                break;
                        }
                    }

                    if (bConvertToPdf)
                    {
                        // With database file storage, the file need not exist on disk because it
                        // is written out from the database below.
                        if (App.Config.DatabaseFileStorageEnabled || DornenoFSO.FileExists(sOriginalFilePath))
                        {
                            // Builds a separate original next to the stored file, only for
                            // file-system storage. When signing, an existing file at the name with
                            // a "pdf" extension is deleted and the original itself is staged.
                            // Without signing, the original is copied to the path given by
                            // CorrectTargetFile and that copy is staged.
                            if (bCreateCopyOfOriginalFile && !App.Config.DatabaseFileStorageEnabled)
                            {
                                //recreate original.
                                string sPath = System.IO.Path.GetDirectoryName(sOriginalFilePath);

                                if (bSignPdf)
                                { //remove extension and append .pdf
                                    string sTargetFile = sOriginalFileName;
                                    sTargetFile = DornenoGlobal.AppendExtension(sOriginalFileName, "pdf", App.Config.OriginalExtensionSeparator);
                                    if (sTargetFile.StartsWith(@"\"))
                                    {
                                        // Removes every backslash in the name, not only the
                                        // leading one.
                                        sTargetFile = sTargetFile.Replace(@"\", "");
                                    }
                                    string sOldFile = string.Empty;

                                    sOldFile = sOriginalFilePath.Replace(sOriginalFileName, sTargetFile);
                                    if(DornenoFSO.FileExists(sOldFile))
                                    {
                                        DornenoFSO.DeleteFile(sOldFile);
                                    }

									sPath = DornenoGlobal.AssemblePath(sPath, sOriginalFileName);
                                }
                                else
                                {
									sPath = DornenoGlobal.CorrectTargetFile(sPath, sOriginalFileName, false, null);
                                    DornenoFSO.CopyFile(sOriginalFilePath, sPath);
                                }
                                sOriginalFilePath = sPath;
                                sOriginalFileName = System.IO.Path.GetFileName(sOriginalFilePath);
                            }
							// The key prefix before "｜" is what CheckFailedConversions and the
							// vertical-line helpers use to find the owning item again.
							sDestination = DornenoGlobal.AssemblePath(SourcePath, sBlobKey + "｜" + sOriginalFileName);
                            if (App.Config.DatabaseFileStorageEnabled)
                            {
                                // The blob content is written straight to the staged path. The
                                // result only changes the trace, and the staged path is returned
                                // either way.
                                if (dib.DatabaseBlob.WriteDefaultToDisk(sDestination))
                                {
                                    System.Diagnostics.Trace.WriteLine(sOriginalFilePath + " put in Print Queue as: " + sDestination);
                                }
                                else
                                {
                                    System.Diagnostics.Trace.WriteLine("Could not find file for " + dib.ItemKey, "ERROR");
                                }
                            }
                            else
                            {
                                // A file whose content is a PDF despite another extension is
                                // staged with ".pdf". For example, "KEY｜scan.tif" holding PDF data
                                // becomes "KEY｜scan.pdf".
                                if (sOriginalFileExtension != "|.PDF|" && DornenoGlobal.IsPDF(sOriginalFilePath))
                                {
                                    System.Diagnostics.Trace.WriteLine(string.Format("{0} is a PDF file with wrong extension", System.IO.Path.GetFileName(sOriginalFilePath)), "WARNING");
                                    sDestination = System.IO.Path.ChangeExtension(sDestination, ".pdf");
                                }
                                System.Diagnostics.Trace.WriteLine(sOriginalFilePath + " put in Print Queue as: " + sDestination);
                                // Skips the copy when source and destination are the same path,
                                // ignoring case, so a file is never copied onto itself.
                                if (string.Compare(sOriginalFilePath, sDestination, true) != 0)
                                {
                                    DornenoFSO.CopyFile(sOriginalFilePath, sDestination, true);
                                }
                            }
                            return sDestination;
                        }
                        else
                        {
                            System.Diagnostics.Trace.WriteLine("Item Key [" + sBlobKey + "] : [" + sOriginalFilePath + "] file not found.");
                        }
                    }
                    else
                    {
                        System.Diagnostics.Trace.WriteLine("Item Key [" + sBlobKey + "] : [" + sOriginalFilePath + "] does not have to be converted, due to settings.");
                    }
                }
            }
            catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return string.Empty;
		}

		/// <summary>
		/// Runs one print job over whatever is currently in SOURCE. Settings are reset under a lock
		/// on the printer, then the printer is polled every 2.5 seconds until it stops, then it is
		/// torn down. The call blocks for the whole batch. With bConvertAllInputFormats, MSG and
		/// EML are forced on for this job and restored afterwards.
		/// </summary>
		public bool ConvertToPDF(bool bConvertAllInputFormats)
		{
            using (TimedLock.Lock(FilePrinter))
            {
                System.Diagnostics.Trace.WriteLine("Starting Print job");
                m_bFailed = false;
                SetFilePrinterSettings();
            }
			// Captured after SetFilePrinterSettings, so the restore at the end puts back the
			// configured values, not values left by an earlier override.
			bool bInitialConvertMsgToPdf = FilePrinter.ConvertMsgToPdf;
            bool bInitialConvertEmlToPdf = FilePrinter.ConvertEmlToPdf;
            if (bConvertAllInputFormats)
            {
                FilePrinter.ConvertMsgToPdf = true;
                FilePrinter.ConvertEmlToPdf = true;
            }
            // Labels are reloaded for every job, so a change to the language strings applies
            // without rebuilding the printer.
            FilePrinter.EmailHeaderStrings = GetEmailHeaderStrings();
            FilePrinter.CreatPrintingJob();
			FilePrinter.StartPrinting();
			while(FilePrinter.IsRunning()){
				System.Threading.Thread.Sleep(2500);
			}
			FilePrinter.TearDown();
            if (bConvertAllInputFormats)
            {
                FilePrinter.ConvertMsgToPdf = bInitialConvertMsgToPdf;
                FilePrinter.ConvertEmlToPdf = bInitialConvertEmlToPdf;
            }
            System.Diagnostics.Trace.WriteLine("Printjob done");
            return !m_bFailed;
		}
															
		/// <summary>
		/// All events thrown from Print-Thread, must be handled here.
		/// </summary>
		/// <param name="eType">Type of event</param>
		/// <param name="eArgs">Arguments containing Filename, Outputfile, etc</param>
		private void OnOffice12SaveAsPDF_OnPrintEvent(PDFEventType eType, PrintEventArgs eArgs)
		{
			string sBlobKey = string.Empty;
			try
			{
				// For start and failure events, finds the blob key from the full source path in
				// either map. Copy-map values carry a "|flag" suffix, which is cut off here.
				// eArgs.IsScan is set so the printer knows whether the file belongs to a scan.
				if (eType == PDFEventType.OnFilePrint || eType == PDFEventType.OnFilePrintFail)
				{
                    string sSourceFile = DornenoGlobal.AssemblePath(eArgs.CurrentDirectory, eArgs.Filename);
                    if (m_htFiles != null && m_htFiles.ContainsKey(sSourceFile))
                    {
                        sBlobKey = DornenoGlobal.ConvertNullAndTrim(m_htFiles[sSourceFile]);
                    }
                    else if (m_htCopyOfficeFiles != null && m_htCopyOfficeFiles.ContainsKey(sSourceFile))
                    {
                        sBlobKey = DornenoGlobal.ConvertNullAndTrim(m_htCopyOfficeFiles[sSourceFile]);
                        int iPos = sBlobKey.IndexOf("|");
                        if (iPos >= 0)
                        {
                            sBlobKey = sBlobKey.Substring(0, iPos);
                        }
                    }
                    eArgs.IsScan = m_App != null && m_App.Item.IsScanItemKey(sBlobKey);
                }
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
			if (eType == PDFEventType.OnFilePrintedSuccessfully)
			{
				System.Diagnostics.Trace.WriteLine(string.Format("Converted {0} to {1}", eArgs.Filename, eArgs.OutputFile));
				string sSourceFile		= eArgs.Filename;
				string sDestinationFile	= eArgs.OutputFile;
                bool bSignPdf = false;
                if (DornenoFSO.FileExists(sDestinationFile))
				{
                    // In-place result: add header and footer, sign on the server unless the blob
                    // was queued for signing, copy to the scan root when the printer's scan flag
                    // is set, then hand the PDF to the blob. GetBlobItem removes the map entry, so
                    // a repeated event finds nothing.
                    if (m_htFiles != null && m_htFiles.ContainsKey(sSourceFile))
                    {
                        System.Diagnostics.Trace.WriteLine(string.Format("Converted file found key {0} file {1}", m_htFiles[sSourceFile].ToString(), sSourceFile));
                        Dorneno.GaltaNias.OGaltaNiaBlob dib = GetBlobItem(m_htFiles, sSourceFile, out bSignPdf);

                        if ((object)dib != null)
                        {
                            AddHeaderFooterToPdf(dib, sDestinationFile);
                            if (m_bStopping)
                            {
                                // Returning here on stop also skips the status update and the
                                // deletion of the staged input and output below.
                                return;
                            }
                            if (!bSignPdf)
                            {
                                ServerSignFile(sDestinationFile);
                            }
                            if (FilePrinter.bScanPdf)
                            {
                                DornenoFSO.CopyFile(sDestinationFile, DornenoGlobal.AssemblePath(m_App.Config.ScanRoot, DornenoGlobal.GetFileNameWithoutVerticalLinePrefix(sDestinationFile)), true);
                            }
                            dib.ProcessConvertedPdf(sDestinationFile);
                            sBlobKey = dib.ItemKey;
                        }
                        else
                        {
                            System.Diagnostics.Trace.WriteLine(string.Format("Cannot load item belonging to: {0}", sSourceFile));
                        }
                    }
                    else if (m_htCopyOfficeFiles != null && m_htCopyOfficeFiles.ContainsKey(sSourceFile))
                    {
                        Dorneno.GaltaNias.OGaltaNiaBlob dib = GetBlobItem(m_htCopyOfficeFiles, sSourceFile, out bSignPdf);
                        if ((object)dib != null)
                        {
                            AddHeaderFooterToPdf(dib, sDestinationFile);
                            if (m_bStopping)
                            {
                                return;
                            }
                            if (!bSignPdf)
                            {
                                ServerSignFile(sDestinationFile);
                            }
                            //Create as attachment
                            CopyBlob(dib, sDestinationFile, DornenoGlobal.GetFileNameWithoutVerticalLinePrefix(sDestinationFile), m_sNewDescription, m_sUserName, bSignPdf);
                            sBlobKey = dib.ItemKey;
                        }
                    }
                    else
                    {
                        System.Diagnostics.Trace.WriteLine(string.Format("Cannot find item key belonging to: {0}", sSourceFile));
                    }
                    // sBlobKey is set only when a blob was loaded and processed, so Done is
                    // recorded only for handled files.
                    if (sBlobKey.Length > 0)
					{
						UpdatePDFConversionStatus(sBlobKey, PdfConversionStatus.Done, string.Empty);
					}
				}
				else
				{
					System.Diagnostics.Trace.WriteLine(string.Format("Converted file not found on disk: {0}", sSourceFile));
				}
				
			}
			else if (eType == PDFEventType.OnFilePrint)
			{
				if(sBlobKey.Length > 0)
				{
					UpdatePDFConversionStatus(sBlobKey, PdfConversionStatus.Converting, string.Empty);
				}
			}
			else if (eType == PDFEventType.OnFilePrintFail)
			{
				// Any failed file marks the whole job as failed. An out-of-memory failure stops
				// the converter and returns before the staged files are deleted.
				m_bFailed = true;
				if (Pdf.Global.Error.OutOfMemory)
				{
					string sFileName = DornenoGlobal.ConvertNullAndTrim(eArgs.Filename);
					System.Diagnostics.Trace.WriteLine("\t\tFile ["+sFileName+"] is not converted into PDF due to out of memory exception.");
					Stop();
					return;
				}
				else
				{
					System.Diagnostics.Trace.WriteLine("\t\tFile ["+eArgs.Filename+"] is not converted into PDF.");
					if(sBlobKey.Length > 0)
					{
						UpdatePDFConversionStatus(sBlobKey, PdfConversionStatus.Error, "File " + eArgs.Filename  + " is not converted to pdf");
					}
				}
			}
			// For each event that reaches this point, the files named in eArgs.Filename and
			// eArgs.OutputFile are deleted, whatever the event type.
			if (!string.IsNullOrEmpty(eArgs.Filename))
			{
				DornenoFSO.DeleteFile(eArgs.Filename);
			}
			if (!string.IsNullOrEmpty(eArgs.OutputFile))
			{
				DornenoFSO.DeleteFile(eArgs.OutputFile);
			}
			
		}

		/// <summary>
		/// The header comes from the blob's scan header and the footer from configuration unless it
		/// is empty. The document returned by DornenoPdfHeaderFooter is saved over the same file
		/// through the printer, and disposed afterwards. An out-of-memory condition after this step
		/// stops the converter.
		/// </summary>
		private void AddHeaderFooterToPdf(IGaltaNiaBlob dib, string sPdfFile)
		{
			try
			{
				if (ShouldAddHeaderFooterToThisPdf(dib, sPdfFile))
				{
					//Get string from configuration to put in header and footer
					string sHeader = dib.GetScanHeader(true);
					string sFooter = string.Empty;

					if (!m_App.Config.ScanFooterIsEmpty )
					{
						sFooter = m_App.Config.ScanFooter;
					}
				
				
					DornenoPdfHeaderFooter deps = new DornenoPdfHeaderFooter();
					using(Aspose.Pdf.Document doc = deps.AddHeaderFooterToPDF(sPdfFile, sHeader, sFooter))
					{
						if (doc != null)
						{
							FilePrinter.SavePdf(doc, sPdfFile);
						}
					}
					if (Pdf.Global.Error.OutOfMemory)
					{
						Stop();
					}
				}
				
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}

		}

		/// <summary>
		/// Requires the header/footer setting and an existing file. Scans, or setups not using the
		/// alternative PDF-to-PDF route, always get it. Otherwise the producer is checked: a
		/// missing producer gets it, and a producer starting with the fixed prefix (ignoring case)
		/// does not, which stops the header from being added twice.
		/// </summary>
		private static bool ShouldAddHeaderFooterToThisPdf(IGaltaNiaBlob dib, string sPdfFile)
		{
			try
			{
				if (dib != null && dib.Application.Config.PdfConversionAddHeaderFooter && System.IO.File.Exists(sPdfFile))
				{
					if (dib.IsScan || (!dib.Application.Config.UseITextSharpForPdfToPdfConversion))
					{
						return true;
					}
					string sProducer = DornenoPDFFile.GetPdfProducer(sPdfFile);
					return (sProducer == null || !sProducer.StartsWith("Decos JOIN ", StringComparison.OrdinalIgnoreCase));
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
			return false;
		}

		/// <summary>
		/// Sends the PDF to the signing service and disposes the client. Errors are only traced, so
		/// conversion goes on with an unsigned file.
		/// </summary>
		private void ServerSignFile(string sPdfFile)
		{
			try
			{
                using (PDFSigningServiceClient ssClient = new PDFSigningServiceClient(m_App))
					{
                    ssClient.PDFSign(sPdfFile);
					}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
		}

        /// <summary>
        /// Three outcomes. Without signing, a new BLOB with a fresh UID is made under the same
        /// parent, and its new key is returned. When signing a scan, the scan is rebuilt from the
        /// PDF. When signing anything else, the PDF is stored into the source blob. In both signing
        /// cases the result is an empty string.
        /// </summary>
        private string CopyBlob(IGaltaNiaBlob diSrcItem, string sFileToLink, string sTargetFileName, string sDescription, string sUserName, bool bSignPdf)
		{
			string sNewItemKey = string.Empty;
			try
			{
				if (!bSignPdf)
				{
					sNewItemKey = DornenoGlobal.DornenoGetUID();
					Dorneno.GaltaNias.OGaltaNiaBlob diNewItem = new Dorneno.GaltaNias.OGaltaNiaBlob();
					diNewItem.Application = (diSrcItem as IGaltaNia).Application;
					diNewItem.NewItem((diSrcItem as IGaltaNia).ParentItem, "BLOB", sNewItemKey, sFileToLink, sTargetFileName);
					string sOldDescription = DornenoGlobal.ConvertNullAndTrim((diSrcItem as IGaltaNia).ItemDataRow["TEXT1"]);
					(diNewItem as Dorneno.GaltaNia.GaltaNia).ItemDataRow["SUBJECT2"] = sTargetFileName;
				
					// For example, description "Copy" and old TEXT1 "Invoice" give "Copy-Invoice".
					// With no description, the old text is kept as it is.
					if (sDescription != null && sDescription.Length > 0)
					{
						(diNewItem as Dorneno.GaltaNia.GaltaNia).ItemDataRow["TEXT1"] = DornenoGlobal.ConvertNullAndTrim(sDescription + (sOldDescription.Length>0 ? "-" + sOldDescription : string.Empty));
					}
					else if (sOldDescription.Length > 0)
					{
						(diNewItem as Dorneno.GaltaNia.GaltaNia).ItemDataRow["TEXT1"] = sOldDescription;
					}

					//Should not be scanned
					(diNewItem as Dorneno.GaltaNia.GaltaNia).ItemDataRow["BOL8"] = "1";
					// An empty user name keeps whatever creator NewItem recorded.
					if (sUserName.Length>0 )
					{
						(diNewItem as Dorneno.GaltaNia.GaltaNia).ItemDataRow["ITEM_CREATED_BY"] = sUserName;
					}

					(diNewItem as Dorneno.GaltaNia.GaltaNia).Commit();
				}
				else if (diSrcItem.IsScan)
				{
					// Passing an empty name tells ToPDF to use the scan's own file when the result
					// already sits at that path.
					if (string.Compare(sFileToLink, diSrcItem.FileName, true) == 0)
					{
                        sFileToLink = string.Empty;
					}
                    diSrcItem.ToPDF(sFileToLink);
				}
				else
				{
					string sOriginalName = DornenoGlobal.ConvertNullAndTrim(diSrcItem.ItemDataRow["SUBJECT2"]);
					// StoreFile may change SUBJECT2, so the original name is read first and
					// written back afterwards.
					diSrcItem.StoreFile(diSrcItem.ParentItem, sFileToLink, sTargetFileName);
					m_App.Item.UpdateItemField(diSrcItem.ItemKey, "SUBJECT2", sOriginalName);
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return sNewItemKey;
		}

        /// <summary>
        /// Parses a map value such as "ABC|1" into key "ABC" with signing true. A plain key leaves
        /// signing false. iPos must be above 0, so a value starting with "|" is not split. The
        /// entry is removed before loading the item. A missing entry throws inside the try and
        /// gives null.
        /// </summary>
        private Dorneno.GaltaNias.OGaltaNiaBlob GetBlobItem(Hashtable htBlob, string sSourceFileName, out bool bSignPdf)
		{
			Dorneno.GaltaNias.OGaltaNiaBlob oBlobItem = null;
            bSignPdf = false;
			try
			{
				string sBlobKey = htBlob[sSourceFileName].ToString();
                int iPos = sBlobKey.IndexOf("|");
                if (iPos > 0)
                {
                    bSignPdf = sBlobKey.Substring(iPos + 1, 1) == "1";
                    sBlobKey = sBlobKey.Substring(0, iPos);
                }
                htBlob.Remove(sSourceFileName);
                oBlobItem = (Dorneno.GaltaNias.OGaltaNiaBlob)Dorneno.GaltaNia.GaltaNia.GetItemFromKey(sBlobKey, m_App, "BLOB");
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return oBlobItem;
		}

		/// <summary>
		/// Creates a fixed subfolder of TempPath and its SOURCE child on first read, then returns
		/// the cached path. The printer reads its input from here.
		/// </summary>
		public string SourcePath
		{
			get
			{
				if (m_sSourcePath.Length == 0)
				{
					string sPath = DornenoGlobal.AssemblePath(TempPath, @"DecosPDFConv");
					if (!System.IO.Directory.Exists(sPath))
					{
						System.IO.Directory.CreateDirectory(sPath);
					}
					sPath = DornenoGlobal.AssemblePath(sPath, @"SOURCE");
					if (!System.IO.Directory.Exists(sPath))
					{
						System.IO.Directory.CreateDirectory(sPath);
					}
					m_sSourcePath = sPath;
				}
				return m_sSourcePath;

			}
		}

		/// <summary>
		/// Same layout as SourcePath but ends in DEST, where the printer writes its PDFs.
		/// </summary>
		public string DestinationPath
		{
			get
			{
				if (m_sDestPath.Length == 0)
				{
					string sPath = DornenoGlobal.AssemblePath(TempPath, "DecosPDFConv");
					if (!System.IO.Directory.Exists(sPath))
					{
						System.IO.Directory.CreateDirectory(sPath);
					}
					sPath = DornenoGlobal.AssemblePath(sPath, @"DEST");
					if (!System.IO.Directory.Exists(sPath))
					{
						System.IO.Directory.CreateDirectory(sPath);
					}
					m_sDestPath = sPath;
				}
				return m_sDestPath;
			}
		}

		/// <summary>
		/// Uses the configured temp folder and creates it if needed. If it still does not exist,
		/// for example because creation threw, the system temp folder is used.
		/// </summary>
		private string TempPath
		{
			get
			{
				if (m_sTempPath.Length == 0)
				{
					try
					{
						m_sTempPath = m_App.Config.TempPath;
						if (!System.IO.Directory.Exists(m_sTempPath))
						{
							System.IO.Directory.CreateDirectory(m_sTempPath);
						}
					}
					catch(Exception ex)
					{
						System.Diagnostics.Trace.Write(ex);
					}

					if (!System.IO.Directory.Exists(m_sTempPath))
					{
						m_sTempPath = System.IO.Path.GetTempPath();
					}
				}
				return m_sTempPath;
			}
		}

		/// <summary>
		/// Deletes both work folders recursively and ignores all errors. The cached paths are not
		/// cleared, so later reads of SourcePath and DestinationPath return them without recreating
		/// the folders.
		/// </summary>
		public void CleanDirectory()
		{
			try
			{
				System.IO.Directory.Delete(SourcePath, true);
				System.IO.Directory.Delete(DestinationPath, true);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Tears down the printer only if one was built; it never builds one.
		/// </summary>
		public void CloseWordObjects()
		{
			if (m_FilePrinter != null)
			{
				m_FilePrinter.TearDown();
			}
		}

		/// <summary>
		/// Passes straight through to DornenoGlobal.NewPerformanceCounter.
		/// </summary>
		public static System.Diagnostics.PerformanceCounter NewPeformanceCounter(string _categoryName, string _counterName, string _instanceName)
		{
			return DornenoGlobal.NewPerformanceCounter(_categoryName, _counterName, _instanceName);
		}

		/// <summary>
		/// Handles a copy request. SourceKey is a "|"-separated list of keys. A main-file item has
		/// its qualifying blobs selected; a BLOB key is handled directly. Each selected blob is
		/// converted directly or staged in m_htCopyOfficeFiles, and the staged files are printed by
		/// a later ConvertToPDF run.
		/// </summary>
		private void CopyOfficeDocsAsPDF(EvdaBex.PdfConversionRequest oItemInfo)
		{
            m_sNewDescription = string.Empty;
            m_sUserName = string.Empty;

            try
			{
				if (oItemInfo.SourceKey.Length <= 0 || !ValidConnection())
                {
                    return;
                }
				
				m_sNewDescription = oItemInfo.TargetFileDesc;
                m_sUserName = oItemInfo.UserName;

				string[] sBooks = oItemInfo.SourceKey.Split('|');

				foreach(string sBook in sBooks) 
				{
                    IGaltaNia di = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBook, m_App);
                    System.Diagnostics.Trace.WriteLine("Preparing Item [" + di.ItemKey + "] of Type [" + di.ItemType + "].");

                    // IndexOf on FileMainItemTypes with the upper-cased type decides whether the
                    // item holds blobs.
                    if (m_App.FileMainItemTypes.IndexOf(di.ItemType.ToUpper()) >= 0)
                    {
                        int itemKeyIndex = 0, bol8Index = 0;
                        DataSet dsBlobs = GetBlobItems(sBook, out itemKeyIndex, out bol8Index, oItemInfo.BlobKeys);

                        if (itemKeyIndex >= 0 && bol8Index >= 0)
                        {
                            //Handle only container of supported items
                            if (m_htCopyOfficeFiles == null)
                            {
                                // Created only once; later requests add to the same table, so
                                // entries left from earlier requests remain.
                                m_htCopyOfficeFiles = new Hashtable(dsBlobs.Tables[0].Rows.Count);
                            }

                            //Check whether any results returned
                            //Loop through all the blobs to fetch their information.
                            foreach (DataRow oRow in dsBlobs.Tables[0].Rows)
                            {
                                string sItemKey = DornenoGlobal.ConvertNullAndTrim(oRow[itemKeyIndex]);
                                bool bHasPdf = DornenoGlobal.ConvertNullToBool(oRow[bol8Index]);
                                // The local named for signing starts as BOL1 and becomes the
                                // decision to include the blob. A blob with BOL1 set is always
                                // included; otherwise its SUBJECT2 extension must be in the list,
                                // with MSG and EML also depending on configuration.
                                bool bSignPdf = DornenoGlobal.ConvertNullToBool(oRow["BOL1"]);

                                if (!bSignPdf)
                                {
                                    string sOriginalFileExtension = ("|" + System.IO.Path.GetExtension(DornenoGlobal.ConvertNullAndTrim(oRow["SUBJECT2"])) + "|").ToUpper();
                                    bSignPdf = VALIDOFFICEFILEEXTS.IndexOf(sOriginalFileExtension) >= 0;
                                    if (bSignPdf && "|.MSG|.EML|".IndexOf(sOriginalFileExtension) >= 0)
                                    {
                                        if (sOriginalFileExtension == "|.MSG|")
                                        {
                                            bSignPdf = App.Config.ConvertMsgToPdf;
                                        }
                                        else if (sOriginalFileExtension == "|.EML|")
                                        {
                                            bSignPdf = App.Config.ConvertEmlToPdf;
                                        }
                                    }
                                }

                                if (bSignPdf)
                                {
                                    IGaltaNiaBlob dib = (IGaltaNiaBlob)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_App, "BLOB");
                                    ProcessBlobItemForPdfConversion(dib, oItemInfo);
                                }
                            }
                        }
                        else
                        {
                            System.Diagnostics.Trace.WriteLine("ITEM_KEY and BOL8 Column Index not found.");
                        }
                    }
                    else if (string.Compare(di.ItemType, "BLOB", true) == 0)
                    {
                        if (m_htCopyOfficeFiles == null)
                        {
                            m_htCopyOfficeFiles = new Hashtable(1);
                        }
                        ProcessBlobItemForPdfConversion((IGaltaNiaBlob)di, oItemInfo);
                    }
                }
            }
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}

        /// <summary>
        /// Scans always qualify; other blobs qualify by the extension in SUBJECT2. A qualifying
        /// blob with a PDF that already exists is skipped. Direct conversion is tried first when
        /// configured and the blob is not a scan. Staging is the fallback when direct conversion
        /// fails or is not used.
        /// </summary>
        private void ProcessBlobItemForPdfConversion(IGaltaNiaBlob dib, EvdaBex.PdfConversionRequest oItemInfo)
        {
            if ((dib as IGaltaNiaBlob) != null)
            {
                bool bValidOffice = dib.IsScan;

                if (!bValidOffice)
                {
                    string sOriginalFileExtension = ("|" + System.IO.Path.GetExtension(DornenoGlobal.ConvertNullAndTrim((dib as IGaltaNia).ItemDataRow["SUBJECT2"])) + "|").ToUpper();
                    bValidOffice = VALIDOFFICEFILEEXTS.IndexOf(sOriginalFileExtension) >= 0;
                }

                if (bValidOffice)
                {
                    bool bPrepareBlob = true;
                    if (BlobHasPdf((dib as IGaltaNia).ItemKey, DornenoGlobal.ConvertNullToBool((dib as IGaltaNia).ItemDataRow["BOL8"])))
                    {
                        bPrepareBlob = false;
                        System.Diagnostics.Trace.WriteLine("Not converting BLOB " + (dib as IGaltaNia).ItemKey + " because it already has a PDF.");
                    }
                    else if (m_App.Config.UseDirectPdfConversion)
                    {
                        if (!dib.IsScan)
                        {
                            bPrepareBlob = !DirectPdfConversion(dib, oItemInfo);
                            System.Diagnostics.Trace.WriteLine("Direct PDF conversion of BLOB " + (dib as IGaltaNia).ItemKey + (bPrepareBlob ? " failed." : " succeeded."));
                        }
                    }

                    if (bPrepareBlob)
                    {
                        if (PrepareBlobForPdfConversion((dib as IGaltaNia).ItemKey, oItemInfo.SignPdf))
                        {
                            System.Diagnostics.Trace.WriteLine("BLOB " + (dib as IGaltaNia).ItemKey + " prepared for PDF conversion.");
                        }
                        else
                        {
                            System.Diagnostics.Trace.WriteLine("Failed to prepare BLOB " + (dib as IGaltaNia).ItemKey + "for PDF conversion.");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Converts one file straight into a temp PDF, with MSG and EML forced on until the next
        /// SetFilePrinterSettings. On success it adds header and footer, signs on the server if
        /// needed, then copies or updates the blob, and marks the status Done. The temp file is
        /// always deleted and a garbage collection is forced.
        /// </summary>
        private bool DirectPdfConversion(IGaltaNia di, PdfConversionRequest pdfConversionRequest)
        {
            string sDestination = null;
            try
            {
                IGaltaNiaBlob dib = di as IGaltaNiaBlob;
                if ((object)dib != null && !dib.IsScan)
                {
                    FilePrinter.ConvertMsgToPdf = true;
                    FilePrinter.ConvertEmlToPdf = true;
                    // The leading "｜" gives an empty vertical-line prefix, so
                    // GetFileNameWithoutVerticalLinePrefix turns the temp file back into
                    // "<original>.pdf".
                    string sTargetFileName = "｜" + System.IO.Path.GetFileName(dib.OriginalFilePath) + ".pdf";
                    sDestination = System.IO.EvtaDorFile.GetTempFileName(m_App.Config.TempPath, sTargetFileName);
                    if (FilePrinter.SaveAsPDF(dib.OriginalFilePath, sDestination))
                    {
                        AddHeaderFooterToPdf(dib, sDestination);
                        if (!pdfConversionRequest.SignPdf)
                        {
                            ServerSignFile(sDestination);
                        }
                        if (pdfConversionRequest.CreateNewCopy)
                        {
                            CopyBlob(dib, sDestination, DornenoGlobal.GetFileNameWithoutVerticalLinePrefix(sDestination), m_sNewDescription, m_sUserName, pdfConversionRequest.SignPdf);
                        }
                        else
                        {
                            dib.ProcessConvertedPdf(sDestination);
                        }
                        UpdatePDFConversionStatus(dib.ItemKey, PdfConversionStatus.Done, string.Empty);
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
            finally
            {
                if (!string.IsNullOrEmpty(sDestination))
                {
                    DornenoFSO.DeleteFile(sDestination);
                }
                GC.Collect();
            }
            return false;
        }

        /// <summary>
        /// True only when BOL8 says a PDF exists and the PDF is really there: the file named by
        /// PDFFileName in the blob's folder exists and is remote or has PDF content. A checked-out
        /// blob also counts as having one. For example, BOL8 true with the file missing and no
        /// checkout gives false, so the blob is converted.
        /// </summary>
        private bool BlobHasPdf(string sItemKey, bool bHasPDF)
		{
			bool bBlobHasPdf = false;
			try
			{
				if (bHasPDF)
				{
					IGaltaNiaBlob dib = (IGaltaNiaBlob)Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_App, "BLOB");
					string sPdfFile = dib.PDFFileName;
					sPdfFile = DornenoGlobal.AssemblePath(DornenoFSO.GetDirectoryName(dib.FileName), sPdfFile);

					bHasPDF = sPdfFile.Length > 0 //we get any physical file, everything okay, no need to convert
						&& DornenoFSO.FileExists(sPdfFile) //physical file exists
						&& (DornenoFSO.IsRemote(sPdfFile) || DornenoGlobal.IsPDF(sPdfFile)); //remote file or a physical does have the format

					if (!bHasPDF)
					{
						if (dib.CheckedOutBy.Length > 0)
						{ //checked out
							bHasPDF = true;	//no viewer will open the pdf
						}
						
					}
					bBlobHasPdf = bHasPDF;
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
			return bBlobHasPdf;
		}

		/// <summary>
		/// Stages a blob for copying without signing.
		/// </summary>
		private void PrepareBlobForCopy(string sBlobKey)
		{
            PrepareBlobForPdfConversion(sBlobKey, false);
		}

        /// <summary>
        /// Passes bSignPdf as both the copy-original and sign flags of PrepareBlob. It records the
        /// staged path with suffix "|1" or "|0". Add throws on a path already present, which the
        /// catch traces, returning false. An empty staging result records an Error status.
        /// </summary>
        private bool PrepareBlobForPdfConversion(string sBlobKey, bool bSignPdf)
		{
            bool bConversionStarted = false;
            try
			{
                string sSrcFileName = PrepareBlob(sBlobKey, bSignPdf, bSignPdf);
				if (sSrcFileName.Length > 0)
				{
                    if (bSignPdf)
                    {
                        m_htCopyOfficeFiles.Add(sSrcFileName, sBlobKey + "|1");
                    }
                    else
                    {
                        m_htCopyOfficeFiles.Add(sSrcFileName, sBlobKey + "|0");
                    }
                    bConversionStarted = true;
				}
                else
                {
                    UpdatePDFConversionStatus(sBlobKey, PdfConversionStatus.Error, "File is not converted to pdf, Pdf conversion for file is not possible.");
                }
            }
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return bConversionStarted;
		}

		/// <summary>
		/// Changes status only for keys already in the table; unknown or empty keys are ignored.
		/// </summary>
		private void UpdatePDFConversionStatus(string sBlobKey, PdfConversionStatus Status, string sStatusMsg)
		{
			try
			{
				if (sBlobKey != null && sBlobKey.Length > 0 && m_htPdfConversionStatus.ContainsKey(sBlobKey))
				{
					PDFConversionInfo oPDFConversionInfo = (PDFConversionInfo)m_htPdfConversionStatus[sBlobKey];
						
					oPDFConversionInfo.Status = Status;
					oPDFConversionInfo.StatusMsg = sStatusMsg;
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
		}

		/// <summary>
		/// Returns an empty string for unknown keys. A final status (Done or Error) is reported
		/// once and then removed, so a second query returns an empty string.
		/// </summary>
		public string GetPdfConversionStatusXML(string sBlobKey)
		{
			string sPdfConversionInfoXML = string.Empty;
			try
			{
				if (sBlobKey != null && sBlobKey.Length > 0 && m_htPdfConversionStatus.ContainsKey(sBlobKey))
				{
					PDFConversionInfo oPDFConversionInfo = (PDFConversionInfo)m_htPdfConversionStatus[sBlobKey];
					sPdfConversionInfoXML = oPDFConversionInfo.StatusXML;
					if (oPDFConversionInfo.Status == PdfConversionStatus.Done || oPDFConversionInfo.Status == PdfConversionStatus.Error)
					{
						m_htPdfConversionStatus.Remove(sBlobKey);
					}
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
			return sPdfConversionInfoXML;
		}

		/// <summary>
		/// For copy requests, it collects files through CopyOfficeDocsAsPDF and runs a convert-all
		/// job right away only on an online server. Otherwise it stages the container's blobs, or a
		/// single BLOB, into m_htFiles for a later ConvertToPDF run. Other item types are rejected
		/// with a warning.
		/// </summary>
		public void ProcessConversionRequest(PdfConversionRequest oItemInfo)
		{
			if (oItemInfo.CreateNewCopy)
			{
				CopyOfficeDocsAsPDF(oItemInfo);
                if(ConfigDornenoOnline.IsDornenoOnlineServer)
                {
                    ConvertToPDF(true);
                }				
			}
			else
			{
				IGaltaNia diItem = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(oItemInfo.SourceKey, m_App);
				if((object)diItem != null)
				{
					if (m_App.FileMainItemTypes.IndexOf(diItem.ItemType.ToUpper()) >= 0)
					{

						int itemKeyColumnIndex = 0, bol8ColumnIndex = 0;
                        DataSet dsBlobs = GetBlobItems(oItemInfo.SourceKey, out itemKeyColumnIndex, out bol8ColumnIndex, oItemInfo.BlobKeys);

						// Only the ITEM_KEY index is checked and BOL8 is not read here, so blobs
						// already marked converted are staged again.
						if (itemKeyColumnIndex >= 0)
						{
							//Check whether any results returned
							//Loop through all the blobs to fetch their information.
							for(int i = 0; i < dsBlobs.Tables[0].Rows.Count; i++)
							{
								DataRow oRow = dsBlobs.Tables[0].Rows[i];
								string sItemKey = DornenoGlobal.ConvertNullAndTrim(oRow[itemKeyColumnIndex]);
                                PrepareBlobForPDF(oItemInfo, sItemKey);
							}
						}
						else
						{
							System.Diagnostics.Trace.WriteLine("ITEM_KEY Column Index not found.");
						}
					}
					else if (string.Compare(diItem.ItemType, "BLOB", true) == 0)
					{
						PrepareBlobForPDF(oItemInfo);
					}
					else
					{
						System.Diagnostics.Trace.WriteLine("Item type [" + diItem.ItemType + "] can not be converted.", "WARNING");
					}

				}
			}
		}

        /// <summary>
        /// With no key given, the request's SourceKey is used. A staged path already in the map
        /// gets its key replaced instead of throwing. Staging failure records an Error status.
        /// </summary>
        private void PrepareBlobForPDF(EvdaBex.PdfConversionRequest oItemInfo, string sItemKey = "")
        {
            try
            {
                sItemKey = string.IsNullOrEmpty(sItemKey) ? oItemInfo.SourceKey : sItemKey;
                string sSrcFileName = PrepareBlob(sItemKey, false, oItemInfo.SignPdf, oItemInfo.UserName, oItemInfo.IsScanPdf);
                if (sSrcFileName.Length > 0)
                {
                    if (m_htFiles == null)
                    {
                        m_htFiles = new Hashtable();
                    }
                    if (!m_htFiles.ContainsKey(sSrcFileName))
                    {
                        m_htFiles.Add(sSrcFileName, sItemKey);
                    }
                    else
                    {
                        m_htFiles[sSrcFileName] = sItemKey;
                    }
                }
                else
                {
                    UpdatePDFConversionStatus(sItemKey, PdfConversionStatus.Error, "File is not converted to pdf, Pdf conversion for file is not possible.");
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

		/// <summary>
		/// Reads a value from HKEY_LOCAL_MACHINE after making sure the key path exists. A missing
		/// key or value yields the default. With bWriteBack, a result equal to the default is
		/// written to the registry.
		/// </summary>
		internal string GetRegistrySetting(string sSetting, string sDefaultValue, bool bWriteBack)
		{
			string s = sDefaultValue;
			try
			{
				DornenoGlobal.CheckRegistryPath(Registry.LocalMachine, ServiceRegistryKey);
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ServiceRegistryKey, false))
				{
					if (key != null)
					{
						s = key.GetValue(sSetting, sDefaultValue).ToString();
						key.Close();
					}
				}
				if ((bWriteBack) && string.Compare(s,sDefaultValue)==0)
				{
					PutRegistrySetting(sSetting, sDefaultValue);
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
			return s;
		}

		/// <summary>
		/// Writes the value only if the key can be opened for writing; errors are traced.
		/// </summary>
		private void PutRegistrySetting(string sSetting, string sValue)
		{
			try
			{
				DornenoGlobal.CheckRegistryPath(Registry.LocalMachine, ServiceRegistryKey);
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ServiceRegistryKey, true))
				{
					if (key != null)
					{
						key.SetValue(sSetting, sValue);
						key.Close();
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
		}

		private string ServiceRegistryKey
		{
			get { 
				string sServiceRegistryKey = SERVICEREGISTRYKEY;
				// A named admin section other than "QuanoBex" gets its own subkey, so settings
				// stay separate per environment.
				if (!string.IsNullOrEmpty(m_sAdminSection) && string.Compare(m_sAdminSection, "QuanoBex", true) != 0)
				{
					sServiceRegistryKey += @"\" + m_sAdminSection;
				}
				// Reads and writes both use the path returned here, so settings follow the admin
				// section.
				return DornenoGlobal.GetMachineWow6432RegistryKey(sServiceRegistryKey);
			}
		}

		/// <summary>
		/// One-way: nothing in this class clears the flag, so a stopped converter stays stopped.
		/// </summary>
		public void Stop()
		{
			m_bStopping = true;
		}

		/// <summary>
		/// Compared as text by DornenoDate.IsBetweenTimes; it only takes effect once a crawl
		/// timestamp exists.
		/// </summary>
		public string StartTime{
			get{
				return m_StartTime;
			}
			set{
				m_StartTime = value;
			}
		}
		/// <summary>
		/// End of the schedule window, used together with StartTime in ShouldStopExecution.
		/// </summary>
		public string EndTime{
			get{
				return m_EndTime;
			}
			set{
				m_EndTime = value;
			}
		}
        #endregion

        
    }
}
