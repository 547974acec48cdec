/*
 * Shows one page of a document inside a user control, either as an SVG document in an iframe or as
 * a PNG image, and picks the source from the query string: a scan item key ("k"), a file key ("f")
 * or a scan page path ("page"). Page_Init sets up the button bar's client hook and MRU list.
 * Page_Load then reads and sanitizes the query values, writes the open-file audit, checks access,
 * builds the SVGHandler or PNGHandler URL, fills hidden fields for client script, and finally adds
 * the toolbar buttons. DornenoApp and BlobItem are looked up lazily and cached in fields.
 * GetPageCount caches its result in m_iPageCount, which the "TSP" query value can preset.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Caching;
using System.IO;

using Dorneno.TorraDex.EditFormControls;

using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using Dorneno.EldeTra.Interfaces;
using Microsoft.Security.Application;
using static Dorneno.EvdaBex.DornenoGlobal;

namespace Dorneno.TorraDex
{
    public class FullImageView : System.Web.UI.UserControl
    {
        /// <summary>
        /// Scan item key from query "k"; when non-empty it selects the scan branch in Page_Load and
        /// adds the notes, markings and OCR buttons.
        /// </summary>
        private string m_sItemKey = string.Empty;
        /// <summary>
        /// Key from query "B"; it fills hdnBlobKey and hdnMainItemKey and is the key BlobItem uses
        /// when there is no file key or the file is unlinked.
        /// </summary>
        private string m_sBlobKey = string.Empty;
        /// <summary>
        /// From query "f"; for linked files it is a blob key, and for unlinked files it is a path
        /// relative to the file queuing folder.
        /// </summary>
        private string m_sFileKey = string.Empty;
        private string m_sScanBatch = string.Empty;
        /// <summary>
        /// Path from query "page", relative to the current user's scan source directory.
        /// </summary>
        private string m_sScanPage = string.Empty;
        /// <summary>
        /// Page from "p", or from "SPN" when "p" is missing or not positive; 0 means no "&amp;p="
        /// is added to handler URLs.
        /// </summary>
        private int m_iPageNumber = 0;
        /// <summary>
        /// A negative value means the count is not known yet; GetPageCount only computes it while
        /// it is still negative.
        /// </summary>
        private int m_iPageCount = -1; 

        // cached properties
        private Dorneno.DornenoApp.App m_App = null;
        /// <summary>
        /// Filled by the BlobItem getter; it stays null when there is no key or the lookup fails,
        /// so later reads try the lookup again.
        /// </summary>
        private IGaltaNiaBlob m_diBlob = null;
        /// <summary>
        /// From query "UnlinkedFile"; when true, m_sFileKey is treated as a file path and BlobItem
        /// falls back to m_sBlobKey.
        /// </summary>
        private bool m_bUnlinkedFile = false;

        /// <summary>
        /// Hidden fields pass server-side values to the client scripts included in Page_Init and
        /// Page_Load.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdnItemKey;
        protected System.Web.UI.WebControls.HiddenField hdnBlobKey;
        protected System.Web.UI.WebControls.HiddenField hdnMainItemKey;
        protected System.Web.UI.WebControls.HiddenField hdnPageCount;
        protected System.Web.UI.WebControls.HiddenField hdnFileType;
        /// <summary>
        /// Copy of the "HandlerUI" query value; "1" hides the button bar and pager and skips
        /// InitButtonBar.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdnHandlerUI;
        /// <summary>
        /// Filled from the scan item's NUM3 column, only on the scan-item path.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdnRotation;
        protected DornenoButtonBar dbbScan;
        protected DornenoPaginationControl dpcFileView;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divMessage;
        protected System.Web.UI.HtmlControls.HtmlGenericControl scan;
        /// <summary>
        /// Shown with display block only on the SVG path; made invisible whenever a PNG handler URL
        /// is built.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlIframe scansvgframe;
        /// <summary>
        /// Gets the PNG URL and the preload handlers on IE 11 and later; otherwise it is hidden and
        /// scanimage gets the URL directly.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlImage preloadimage;
        protected System.Web.UI.HtmlControls.HtmlImage scanimage;
        protected System.Web.UI.HtmlControls.HtmlGenericControl loadingmsg;

        // Publicly accessible of FullImageView's ItemKey.
        public string ItemKey => m_sItemKey;

        /// <summary>
        /// Localized labels read from the "SydaFen" global resources, with null turned into a
        /// trimmed string; InitButtonBar uses them as button texts.
        /// </summary>
        public string sZoomIn => DornenoGlobal.ConvertNullAndTrim(GetGlobalResourceObject("SydaFen", "PNGViewer_ZOOMIN"));
        public string sZoomOut => DornenoGlobal.ConvertNullAndTrim(GetGlobalResourceObject("SydaFen", "PNGViewer_ZOOMOUT"));
        public string sFitToWidth => DornenoGlobal.ConvertNullAndTrim(GetGlobalResourceObject("SydaFen", "PNGViewer_FITTOWIDTH"));
        public string sFitPage => DornenoGlobal.ConvertNullAndTrim(GetGlobalResourceObject("SydaFen", "PNGViewer_FITPAGE"));
        public string sActualSize => DornenoGlobal.ConvertNullAndTrim(GetGlobalResourceObject("SydaFen", "PNGViewer_ACTUALSIZE"));
        /// <summary>
        /// JS-encoded error text for a page that is too large to show; reading it resolves
        /// BlobItem.
        /// </summary>
        public string LoadingFailedText => JSEncode(CommonShared.FileErrorMessage(BlobItem, "FILEVIEWER_PAGETOOLARGE", DornenoApp));
        public string sRotateLeft => DornenoGlobal.ConvertNullAndTrim(GetGlobalResourceObject("SydaFen", "PNGViewer_ROTATELEFT"));
        public string sRotateRight => DornenoGlobal.ConvertNullAndTrim(GetGlobalResourceObject("SydaFen", "PNGViewer_ROTATERIGHT"));
        public string sShowNotes => DornenoGlobal.ConvertNullAndTrim(GetGlobalResourceObject("SydaFen", "PNGViewer_SHOWNOTES"));
        public string sNewNotes => DornenoGlobal.ConvertNullAndTrim(GetGlobalResourceObject("SydaFen", "PNGViewer_NEWNOTES"));
        public string sShowMarkings => DornenoGlobal.ConvertNullAndTrim(GetGlobalResourceObject("SydaFen", "PNGViewer_SHOWMARKINGS"));
        public string sNewMarking => DornenoGlobal.ConvertNullAndTrim(GetGlobalResourceObject("SydaFen", "PNGViewer_NEWMARKING"));
        public string sDeleteMarkings => DornenoGlobal.ConvertNullAndTrim(GetGlobalResourceObject("SydaFen", "PNGViewer_DELETEMARKING"));
        public string sLoadingMsg => DornenoGlobal.ConvertNullAndTrim(GetGlobalResourceObject("SydaFen", "PNGViewer_LOADINGMSG"));
        public string sToolTipDeleteNote => DornenoGlobal.ConvertNullAndTrim(GetGlobalResourceObject("SydaFen", "PNGViewer_DeleteNoteToolTip"));
        public string OcrToolTip => DornenoGlobal.ConvertNullAndTrim(GetGlobalResourceObject("SydaFen", "PNGViewer_OcrToolTip"));

        /// <summary>
        /// Lazily caches CommonShared.DornenoApp in m_App for the rest of the request.
        /// </summary>
        private Dorneno.DornenoApp.App DornenoApp
        {
            get
            {
                if (m_App == null)
                    m_App = CommonShared.DornenoApp;
                return m_App;
            }
        }

        /// <summary>
        /// Chooses the file key unless the file is unlinked, then the "B" key. Example: f="X" gives
        /// X; f="X" with UnlinkedFile=1 gives the "B" value. Found blobs get
        /// DisplayContext["FileViewer"] set to true.
        /// </summary>
        private IGaltaNiaBlob BlobItem
        {
            get
            {
                if (m_diBlob == null)
                {
                    string sBlobKey = ((m_sFileKey.Length > 0) && !m_bUnlinkedFile)? m_sFileKey : m_sBlobKey;
                    if (sBlobKey.Length > 0)
                    {
                        m_diBlob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobKey, DornenoApp, "BLOB") as IGaltaNiaBlob;
                        if (m_diBlob != null)
                            ((IGaltaNia)m_diBlob).DisplayContext["FileViewer"] = true;
                    }
                }
                return m_diBlob;
            }
        }

        /// <summary>
        /// False for IE6–IE8 and for Android; CanConvertToSvg requires it to be true.
        /// </summary>
        public bool SupportsSvg => !CommonShared.BrowserTypeStartsWith("ie6|ie7|ie8") && !Config.IsAndroid;

        /// <summary>
        /// True only when GetPageCount reports more than one page; an exception is traced and gives
        /// false.
        /// </summary>
        public bool SupportsPageNavigation()
        {
            try
            {
                return GetPageCount() > 1;
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
            return false;
        }
        
        /// <summary>
        /// Computes the count once, only when a file key exists and BlobItem resolves; otherwise it
        /// returns the cached or preset value, which is -1 when nothing set it. With database
        /// storage the count comes from the current version's stream; without it, the image
        /// processing service counts pages by file name. Any exception is traced and gives -1.
        /// </summary>
        public int GetPageCount()
        {
            try
            {
                if (m_iPageCount < 0 && m_sFileKey != null && m_sFileKey.Length > 0)
                {
                    if (BlobItem != null)
                    {
                        if (DornenoApp.Config.DatabaseFileStorageEnabled)
                        {
                            // The stream is disposed right after counting; the fonts path is
                            // passed to the page counter.
                            using (Stream originalStream = BlobItem.DatabaseBlob.CurrentFileVersion.DefaultFileRepresentation.DBinary.GetStream(VersioningType.SpecifiedVersion, true))
                            {
                                m_iPageCount = DornenoThumbnail.GetPageCount(originalStream, BlobItem.Extension, BlobItem.Application.Config.FontsPath);                                
                            }
                        }
                        else
                        {
                            using (ImageProcessingServiceClient ipsc = new ImageProcessingServiceClient(BlobItem.Application))
                            {
                                m_iPageCount = ipsc.GetPageCount(BlobItem.FileName);                                
                            }
                        }
                    }
                }
                return m_iPageCount;
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
            return -1;
        }
        
        /// <summary>
        /// Runs before Page_Load, so the MRU list and the button limit are set before InitButtonBar
        /// adds buttons.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            Common.IncludeJSFile(Page, "scanviewer.js");
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.EditForm.js");

            Dorneno.DornenoApp.App app = Common.DornenoApp;
            // Names the client function that runs before each button click.
            dbbScan.OnBeforeClientClick = "UpdateScanViewerButtonMru";
            dbbScan.MaxDefaultButtons = app.User.MobileAppMaxFormButtons;  
            dbbScan.MRUList = AppStatus.GetScanViewerButtonMRU();
        }
        
        protected void Page_Load(object sender, EventArgs e)
        {           
            try
            {               
                Common.IncludeJSFile(Page, "scanviewer.js");
                Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");                                
                ScriptManager.RegisterStartupScript(this, GetType(), "SETNOTES", "SetNotes();", true);
                
                // Query values are sanitized before they are stored, because they are later
                // concatenated into handler URLs and hidden fields.
                m_sItemKey = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["k"]);                    
                m_sBlobKey = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["B"]);
                m_sFileKey = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["f"]);
                m_sScanBatch = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["batch"]);
                m_sScanPage = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["page"]);
                m_iPageNumber = DornenoGlobal.ConvertNullToInt32(Request.QueryString["p"]);
   
                m_bUnlinkedFile = DornenoGlobal.ConvertNullToBool(Request.QueryString["UnlinkedFile"]);

                // A preset count means GetPageCount below returns it without opening the file.
                if (Request.QueryString["TSP"] != null)
                {
                    m_iPageCount = DornenoGlobal.ConvertNullToInt32(Request.QueryString["TSP"]);
                }

                // "SPN" is used only when "p" is absent, zero or negative.
                if (m_iPageNumber <= 0)
                {
                    m_iPageNumber = DornenoGlobal.ConvertNullToInt32(Request.QueryString["SPN"]);
                }

                // The audit is written before any access check. It uses the blob's file name when
                // BlobItem resolves, and the "f" key in preference to "B".
                DornenoApp.Audit.Data.AddOpenFileAudit(BlobItem != null? System.IO.Path.GetFileName(BlobItem.FileName) : string.Empty, "View", (m_sFileKey.Length > 0) ? m_sFileKey : m_sBlobKey);

                if (m_sBlobKey.Length > 0)
                {
                    hdnBlobKey.Value = m_sBlobKey;
                    // hdnMainItemKey gets the parent item of the blob key.
                    hdnMainItemKey.Value = DornenoApp.Item.GetItemParent(m_sBlobKey);
                }
                hdnItemKey.Value = m_sItemKey;

                // Written on every load; "-1" tells the client that the count is unknown.
                hdnPageCount.Value = GetPageCount().ToString();
                hdnHandlerUI.Value = DornenoGlobal.ConvertNullAndTrim(Request.QueryString["HandlerUI"]);

                string sPngHandlerUrl = string.Empty;

                // Only one source applies: scan item first, then file key, then scan page. If none
                // yields a URL, both images are hidden further down.
                if (m_sItemKey.Length > 0)
                {
                    // The scan item must exist and grant view rights, or the access-denied message
                    // is shown instead of an image.
                    IGaltaNia di = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(m_sItemKey, DornenoApp, "SCAN");
                    if (di != null && di.Exists && di.Rights.MayView)
                    {
                        // The "dt" parameter carries the scan page timestamp, so the URL changes
                        // when the page changes.
                        sPngHandlerUrl = "PNGHandler.ashx?scan=" + m_sItemKey + "&dt=" + CommonShared.ScanPageDateTimeQueryParam(DornenoApp, m_sItemKey, null);
                        hdnRotation.Value = DornenoGlobal.ConvertNullAndTrim(di.ItemDataRow["NUM3"]);
                    }
                    else
                    {
                        divMessage.InnerText = DornenoApp.LoadString("ACCESS_DENIED_MESSAGE");
                        divMessage.Visible = true;
                    }
                }
                else if (m_sFileKey.Length > 0)
                {           
                    bool bSupportsSvg = false;
                    DateTime dtFileLastChanged = DateTime.MinValue;

                    // Unlinked files are allowed only when the configured scan source contains
                    // "%USER%"; otherwise access is denied.
                    if(m_bUnlinkedFile)
                    {
                        // This instance of the Dorneno scan tree will also look for unlinked files.
                        // We rely on security & config settings to determine access for our server-side direct file operations.

                        if (DornenoApp.Config.ScanSource.IndexOf("%USER%", StringComparison.InvariantCultureIgnoreCase) < 0)
                        {
                            divMessage.InnerText = DornenoApp.LoadString("ACCESS_DENIED_MESSAGE");
                            divMessage.Visible = true;
                        }
                        else
                        {
                            string sFileQueuingPath = DornenoApp.Config.GetFileQueuingPath(String.Empty);

                            // On this path, SVG support is decided from the file extension alone.
                            bSupportsSvg = DornenoSvgDocument.IsFormatSupported(Path.GetExtension(m_sFileKey));

                            string sFilePath = Path.Combine(sFileQueuingPath, m_sFileKey);
                            // Rejects keys that resolve outside the queuing folder, such as one
                            // that begins with "..\".
                            if (!IsPathInsideFolder(sFileQueuingPath, sFilePath))
                            {
                                divMessage.InnerText = DornenoApp.LoadString("ACCESS_DENIED_MESSAGE");
                                divMessage.Visible = true;
                            }
                            else if (File.Exists(sFilePath))
                            {
                                // The last write time becomes the "dt" URL parameter for the
                                // handler.
                                dtFileLastChanged = File.GetLastWriteTime(sFilePath);
                            }
                            else
                            {
                                // This error text is built from BlobItem, which for unlinked files
                                // comes from the "B" key.
                                divMessage.InnerText = CommonShared.FileErrorMessage(BlobItem, "FILE_NOT_FOUND", null);
                                divMessage.Visible = true;
                            }
                        }
                    }
                    else
                    {
                        // Linked files need an existing blob with view rights; hdnFileType marks
                        // them for the client.
                        IGaltaNia di = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(m_sFileKey, DornenoApp, "BLOB");
                        if (di != null && di.Exists && di.Rights.MayView)
                        {
                            hdnFileType.Value = "LINKEDFILE";
                            // Gets both the SVG decision and the file's modified date, which is
                            // left at MinValue on failure.
                            bSupportsSvg = CanConvertToSvg(m_sFileKey, out dtFileLastChanged);
                        }
                        else
                        {
                            divMessage.InnerText = DornenoApp.LoadString("ACCESS_DENIED_MESSAGE");
                            divMessage.Visible = true;
                        }
                    }

                    // Builds a URL only when no access or not-found message was set above.
                    if (!divMessage.Visible)
                    {
                        if (bSupportsSvg)
                        {
                            // Example: f="a.pdf", p=2 with a known date gives
                            // "SVGHandler.ashx?I=a.pdf&p=2&dt=…", followed by "&UnlinkedFile=1"
                            // for unlinked files.
                            string sUrl = "SVGHandler.ashx?I=" + m_sFileKey;
                            if (Request.QueryString["svgscale"] != null)
                            {
                                sUrl += "&svgscale=" + Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["svgscale"]);
                            }
                            if (m_iPageNumber > 0)
                            {
                                sUrl += "&p=" + m_iPageNumber.ToString();
                            }
                            if (dtFileLastChanged > DateTime.MinValue)
                                sUrl += "&dt=" + CommonShared.ScanPageDateTimeQueryParam(dtFileLastChanged);
                            if (m_bUnlinkedFile)
                                sUrl += "&UnlinkedFile=1";
                            scansvgframe.Attributes["src"] = sUrl;
                            scansvgframe.Style[HtmlTextWriterStyle.Display] = "block";
                        }
                        else
                        {
                            // Same parameters as the SVG URL except svgscale; the URL is stored in
                            // sPngHandlerUrl so the shared image setup below uses it.
                            string sUrl = "PNGHandler.ashx?file=" + m_sFileKey;
                            if (m_iPageNumber > 0)
                            {
                                sUrl += "&p=" + m_iPageNumber.ToString();
                            }
                            if (dtFileLastChanged > DateTime.MinValue)
                                sUrl += "&dt=" + CommonShared.ScanPageDateTimeQueryParam(dtFileLastChanged);
                            if (m_bUnlinkedFile)
                                sUrl += "&UnlinkedFile=1";
                            sPngHandlerUrl = sUrl;
                        }
                    }
                }
                else if (m_sScanPage.Length > 0)
                {
                    // The page path is resolved under the current user's scan directory and must
                    // stay inside it.
                    string sScanUserDir = DornenoApp.Config.ScanSourceUserDir(DornenoApp.User.UserName);
                    string sScanPagePath = System.IO.Path.Combine(sScanUserDir, m_sScanPage);
                    if (!IsPathInsideFolder(sScanUserDir, sScanPagePath))
                    {
                        divMessage.InnerText = DornenoApp.LoadString("ACCESS_DENIED_MESSAGE");
                        divMessage.Visible = true;
                    }
                    else if (DornenoApp.Cache.ExpiringCache["RefreshScanTree_" + DornenoApp.User.UserName] != null || DornenoGlobal.FileSystem.File.Exists(sScanPagePath))
                    {
                        sPngHandlerUrl = "PNGHandler.ashx?scanpage=" + m_sScanPage + "&dt=" + CommonShared.ScanPageDateTimeQueryParam(DornenoApp, null, m_sScanPage); 
                    }
                    else
                    {
                        // When the file is missing, a client event asks the scan tree to refresh,
                        // and a flag is cached with a 30-second TimeSpan. A repeat request in that
                        // window takes the branch above instead of sending the event again.
                        Page.ClientScript.RegisterStartupScript(this.GetType(), "RefreshScanTree","DornenoEventSend(null, 'fileviewer_scantree', 'RefreshScanTree', {});", true);
                        DornenoApp.Cache.ExpiringCache.Insert("RefreshScanTree_" + DornenoApp.User.UserName, true, null, Cache.NoAbsoluteExpiration, new TimeSpan(0, 0, 30));
                    }
                }

                // With no PNG URL, both image elements are hidden; the SVG frame keeps whatever
                // the file branch set.
                if (sPngHandlerUrl.Length == 0)
                {
                    scanimage.Visible = false;
                    preloadimage.Visible = false;
                }
                else
                {
                    scansvgframe.Visible = false;
                    // IE 11 and later load the page in the hidden preload image first; the onload
                    // and onerror handlers report the result.
                    if (Config.IEMajorVersion >= 11)
                    {
                        preloadimage.Src = sPngHandlerUrl;
                        preloadimage.Attributes.Add("onload", "ImagePreloaded(this)");
                        preloadimage.Attributes.Add("onerror", "ImagePreloadError(this)");
                    }
                    else
                    {
                        preloadimage.Visible = false;
                        scanimage.Src = sPngHandlerUrl;
                    }
                }

                // scanimage handlers are attached in every case, even when it is hidden.
                scanimage.Attributes.Add("onload", "ScanImageOnLoad()");
                scanimage.Attributes.Add("onerror", "ScanImageOnError()");

                // HandlerUI=1 hides the toolbar and pager, so no buttons are added.
                if (hdnHandlerUI.Value == "1")
                {
                    dbbScan.Visible = false;
                    dpcFileView.Visible = false;
                }
                else
                {
                    InitButtonBar();
                }
            }
            catch (Exception exc)
            {
                // Any failure is only traced, and the control renders with whatever was set before
                // the exception.
                System.Diagnostics.Trace.WriteLine(exc);
            }
        }

        /// <summary>
        /// Both paths are made absolute, and a trailing separator is added to the base so that a
        /// sibling with the same prefix does not match. Example: base "C:\q" and path "C:\q2\a"
        /// give "C:\q\", which is not a prefix, so the result is false. An empty base means the
        /// current directory; the comparison ignores case.
        /// </summary>
        private static bool IsPathInsideFolder(string sBaseFolder, string sPath)
        {
            string sBase = Path.GetFullPath(string.IsNullOrEmpty(sBaseFolder) ? "." : sBaseFolder);
            if (!sBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
                sBase += Path.DirectorySeparatorChar;
            string sFull = Path.GetFullPath(sPath);
            return sFull.StartsWith(sBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns true only when SVG is enabled in config, the browser supports it, the extension
        /// is supported and the file size is allowed. dtLastChanged is set before the extension and
        /// size checks, and it stays MinValue when a step fails or throws.
        /// </summary>
        private bool CanConvertToSvg(string sItemKey, out DateTime dtLastChanged)
        {
            dtLastChanged = DateTime.MinValue;
            try
            {
                if (!DornenoApp.Config.UseSvg)
                    return false;
                if (!SupportsSvg)
                    return false;

                // A new blob object is built by type and given this key, separate from the cached
                // BlobItem.
                IGaltaNiaBlob diBlob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("BLOB") as IGaltaNiaBlob;
                diBlob.Application = DornenoApp;
                diBlob.ItemKey = sItemKey;
                dtLastChanged = diBlob.GetFileModifiedDate();
                // The extension is upper-cased before the format check.
                return (DornenoSvgDocument.IsFormatSupported(Path.GetExtension(diBlob.FileName).ToUpper()) 
                        && DornenoSvgDocument.AllowedFileSize(DornenoApp, diBlob.GetFileSize()));
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
            return false;
        }

        /// <summary>
        /// Adds the seven view buttons (zoom, sizing and rotation) every time, then the groups that
        /// apply: notes and markings for scan items, OCR for scan items or scan pages, and page
        /// navigation for multi-page files.
        /// </summary>
        private void InitButtonBar()
        {
            dbbScan.DornenoStyle = true;
            dbbScan.AddButton(sZoomIn, "ZOOMIN", "images/scanviewer/btn_zoomin.gif",
                false, string.Empty, "zoomIn(); return false;", true, false);
            dbbScan.AddButton(sZoomOut, "ZOOMOUT", "images/scanviewer/btn_zoomout.gif",
                false, string.Empty, "zoomOut(); return false;", true, false);
            dbbScan.AddButton(sActualSize, "ACTUALSIZE", "images/scanviewer/btn_actualsize.gif",
                false, string.Empty, "resetRotationAndZoom(); return false;", true, false);
            dbbScan.AddButton(sFitPage, "FITPAGE", "images/scanviewer/btn_fitpage.gif",
                false, string.Empty, "fitToHeight(); return false;", true, false);
            dbbScan.AddButton(sFitToWidth, "FITTOWIDTH", "images/scanviewer/btn_fittowidth.gif",
                false, string.Empty, "fitToWidth(); return false;", true, false);
            dbbScan.AddButton(sRotateLeft, "ROTATELEFT", "images/scanviewer/btn_rotleft.gif",
                false, string.Empty, "rotateLeft(); return false;", true, false);
            dbbScan.AddButton(sRotateRight, "ROTATERIGHT", "images/scanviewer/btn_rotright.gif",
                false, string.Empty, "rotateRight(); return false;", true, false);

            // Notes and markings depend on a scan item key, so they appear only on the scan-item
            // path.
            if (m_sItemKey.Length > 0)
            {
                // Add "markingsnotes" group
                dbbScan.AddSeparator();

                dbbScan.AddButton(sNewNotes, "NEWNOTE", "images/scanviewer/btn_newnote.gif",
                    false, string.Empty, "newNote(); return false;", true, false);
                dbbScan.AddButton(sShowNotes, "SHOWNOTES", "images/scanviewer/btn_shownotes.gif",
                    false, string.Empty, "toggleNotes(); showNotes(); return false;", true, false);
                dbbScan.AddSeparator();

                dbbScan.AddButton(sNewMarking, "NEWMARKING", "images/scanviewer/btn_newmarking.gif",
                    false, string.Empty, "startMarking(); return false;", true, false);
                dbbScan.AddButton(sDeleteMarkings, "DELETEMARKINGS", "images/scanviewer/btn_deletemarkings.gif",
                    false, string.Empty, "deleteAllMarkings(); return false;", true, false);
                dbbScan.AddButton(sShowMarkings, "SHOWMARKINGS", "images/scanviewer/btn_showmarkings.gif",
                    false, string.Empty, "toggleMarkings(); showMarkings(); return false;", true, false);
            }

            // OCR selection is offered for scan items and scan pages but not for file keys.
            if (m_sItemKey.Length > 0 || m_sScanPage.Length > 0)
            {
                dbbScan.AddSeparator();
                dbbScan.AddButton(OcrToolTip, "DOOCRSELECT", "images/scanviewer/btn_ocr.gif",    
                    false, string.Empty, "doOCRSelection(); return false;", true, false);
            }

            // GetPageCount is cached by now, so these calls do not count the pages again.
            if (SupportsPageNavigation())
            {  
                dpcFileView.PageCount = GetPageCount();                 
                dpcFileView.PageNumber = m_iPageNumber;
                dpcFileView.Visible = dpcFileView.PageCount > 1; 


                // Previous and next buttons call the client's hidden pagination handlers.
                dbbScan.AddButton(EditFormButtonBar.CreateButton("LPREV", "return HiddenPaginationPreviousPage(this)"));
                dbbScan.AddButton(EditFormButtonBar.CreateButton("LNEXT", "return HiddenPaginationNextPage(this)"));
            }
        }
    }
}
