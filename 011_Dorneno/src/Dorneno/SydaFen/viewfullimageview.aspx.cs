/*
 * Renders a full-size file viewer for a stored item, an unlinked queued file or a scan page.
 * Depending on the request it shows an error panel, inline plain text or an embedded email frame,
 * redirects to a WOPI frame URL, adds an image or map control, or starts a tiled deep-zoom viewer.
 * Page_Init checks the request, the file's size, format and password protection, then picks a
 * display mode through GetDisplayMode. When deep zoom is active, Page_Load turns the source into a
 * local image, converting non-images to PNG through ConvertToImage, and emits script that opens
 * the viewer. Page_Init sets m_bFileViewerInHandlerUI and m_bMap, which Page_Load and
 * GetDisplayMode read later, so the ASP.NET order of Init before Load matters.
 */
using Dorneno.DeepZoom;
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Caching;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Dorneno.GaltaNia;
using Dorneno.WOPI.Library;
using Microsoft.Security.Application;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.TorraDex;

namespace Dorneno.SydaFen
{
    /// <summary>
    /// Everything the page renders goes into fullcontainer, and temporary images are written under
    /// a per-user tiles directory that Page_Load clears before each deep-zoom request.
    /// </summary>
    public class ViewFileFullImageView : DornenoBasePage
    {
        private string m_sItemKey = string.Empty;
        /// <summary>
        /// Relative page path from query value page, or from f for unlinked files; it is only
        /// combined with a base folder after IsAllowedSubPath accepts it.
        /// </summary>
        private string m_sFileName = string.Empty;
        /// <summary>
        /// Set in Page_Init from the HandlerUI query flag. When true, Page_Load skips deep zoom
        /// entirely, and GetDisplayMode returns Image once the user has a viewer mode variable set.
        /// </summary>
        private bool m_bFileViewerInHandlerUI;

        /// <summary>
        /// True only when the f key is the literal "Map"; GetDisplayMode then returns Map before
        /// checking anything else.
        /// </summary>
        private bool m_bMap;

        /// <summary>
        /// Chunk size in bytes for the copy loops in WriteStreamToFile and CopyStream, which is 256
        /// KiB.
        /// </summary>
        const int BUFFER_SIZE = 262144;

        protected HtmlForm form1;
        protected DornenoScriptManager ScriptManager1;
        /// <summary>
        /// These hidden inputs pass the ViewFile note and marking visibility to client script as
        /// "1" or "0".
        /// </summary>
        protected HtmlInputHidden inpShowNotes;
        protected HtmlInputHidden inpShowMarkings;
        /// <summary>
        /// This is the single host for all output: error panels, text, the email frame, the image
        /// or map control, and the deep-zoom viewer, whose constructor receives this control's
        /// ClientID.
        /// </summary>
        protected HtmlGenericControl fullcontainer;

        /// <summary>
        /// Runs the validation chain. Each early return leaves only what was added so far, usually
        /// an error panel, and skips the display-mode setup at the end. Exceptions are only traced,
        /// so a failure midway leaves a partly built page rather than producing an error response.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            try
            {
                inpShowNotes.Value = ViewFile.ShowNotes ? "1" : "0";
                inpShowMarkings.Value = ViewFile.ShowMarkings ? "1" : "0";
                Common.AddWebFonts(Header);
                Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
                Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
                Common.IncludeJSFile(Page, "scanviewer.js");
                // The full-page background classes are applied only in the no-navigation frameset
                // mode.
                if (DornenoApp.User.CurrentFramesetMode == DornenoUser.FrameSetMode.NoNavigation)
                {
                    fullcontainer.Attributes.Add("class", "page whitebackground scanmainContainer");
                }
                m_bFileViewerInHandlerUI = DornenoGlobal.ConvertNullToBool(Request.QueryString["HandlerUI"]);
                // f is the primary key. For scan pages (SPN > 0) without f, the key comes from B
                // instead; for example ?SPN=3&B=abc gives sKey from B and iScanPage 3.
                string sKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["f"]);
                int iScanPage = DornenoGlobal.ConvertNullToInt32(Request.QueryString["SPN"]);
                if(iScanPage > 0 && String.IsNullOrEmpty(sKey))
                    sKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["B"]);
                bool bUnlinkedFile = DornenoGlobal.ConvertNullToBool(Request.QueryString["UnlinkedFile"]);
                // Unlinked files never go through item lookup; they are checked by the path-based
                // branch further down.
                if (sKey != null && !bUnlinkedFile)
                {
                    if (sKey == "Map")
                    {
                        m_bMap = true;
                        m_sItemKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["I"]);
                    }
                    else
                    {
                        // If the key does not resolve to a blob, the cast yields null, none of the
                        // item checks run, and control reaches the display-mode switch.
                        var dib = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey, DornenoApp, "BLOB") as IGaltaNiaBlob;
                        if (dib != null)
                        {
                            if (!dib.IsScan && DornenoAspose.TryToCorrectHtmlFileSavedAsPdf(dib.FileName) && dib.UseVersionManagement)
                            {
                                //save html transformed to pdf. Otherwise it is found not converted below and it will by converted by aspose another time.
                                dib.CreateFirstVersionFile(null);
                            }
                            dib.DisplayContext["FileViewer"] = true;

                            // When the user views files through the online office server and a
                            // frame URL comes back, the request is redirected there and nothing
                            // else is rendered. An empty URL falls back to the local viewer.
                            if (dib.Application.User.OOSViewFiles)
                            {
                                using (WOPILink wopiLink = new WOPILink(dib.Application))
                                {
                                    string wopiSrc = wopiLink.GetFrameUrl(dib, null, true);
                                    if (!String.IsNullOrEmpty(wopiSrc))
                                    {
                                        // Redirect with endResponse false plus CompleteRequest
                                        // ends the request without the thread abort that
                                        // Redirect(url) would raise inside this try block.
                                        Response.Redirect(wopiSrc, false);
                                        HttpContext.Current.ApplicationInstance.CompleteRequest(); ;
                                        return;
                                    }
                                }
                            }

                            // pc=-1 asks the page to compute the page count. The count is computed
                            // and the same URL is reloaded with it, e.g. ...&pc=-1 becomes
                            // ...&pc=12. A count of 0 or less causes no redirect, and rendering
                            // goes on without page navigation.
                            int iPageCount = DornenoGlobal.ConvertNullToInt32(Request.QueryString["pc"]);
                            if (iPageCount == -1)
                            {
                                iPageCount = CommonShared.GetPageCount(sKey, dib, false);
                                if (iPageCount > 0)
                                {
                                    Response.Redirect(Request.RawUrl.Replace("&pc=-1", "&pc=" + iPageCount), false);
                                    HttpContext.Current.ApplicationInstance.CompleteRequest(); ;
                                    return;
                                }
                            }
                            else if (iPageCount > 0)
                            {
                                int iPage = DornenoGlobal.ConvertNullToInt32(Request.QueryString["p"]);
                                // With a known count, the parent window is told the current page
                                // and the total, e.g. initializePageNavigationVisibility(2,12).
                                System.Web.UI.ScriptManager.RegisterStartupScript(Page, GetType(), "initPageNavigation", "window.parent.initializePageNavigationVisibility(" + iPage + "," + iPageCount + ");", true);
                            }
                            // Set to true once text or email content has been placed in
                            // fullcontainer. In that case the client gets NonImageLoaded and the
                            // image viewer setup is skipped.
                            bool bNonImageLoaded = false;
                            if (dib.FileExists)
                            {
                                // The case labels are upper-case literals, so the match is
                                // case-sensitive against dib.Extension.
                                switch (dib.Extension)
                                {
                                    case ".MSG":
                                    case ".EML":
                                    case ".822":
                                        // An email with a PDF rendition takes the PDF path through
                                        // goto case, so the password and page-size checks apply to
                                        // it. Otherwise the email is shown in an iframe.
                                        if (dib.HasPDF)
                                            goto case ".PDF";
                                        bNonImageLoaded = InitEmail(dib);
                                        break;
                                    case ".CSV":
                                    case ".TXT":
                                        // The limit is SvgConversionMaxSize in megabytes converted
                                        // to bytes; a setting of 5 allows files under 5,242,880
                                        // bytes.
                                        if (dib.GetFileSize() < dib.Application.Config.SvgConversionMaxSize * 1048576L)
                                        {
                                            bNonImageLoaded = InitPlainText(dib);
                                        }
                                        else
                                        {
                                            DisplayError("FILEVIEWER_PAGETOOLARGE");
                                            return;
                                        }
                                        break;
                                    case ".PDF":
                                        string sPath = dib.FileName;
                                        // The password test result for each file path is cached
                                        // for five minutes with absolute expiry, so repeated
                                        // requests do not reopen the PDF. True makes later
                                        // requests show the error at once; false lets them
                                        // through.
                                        string sKeyCache = "PDFENCRYPTEDCACHE" + sPath;
                                        if (DornenoApp.Cache.ExpiringCache[sKeyCache] == null)
                                        {
                                            if (dib.IsPasswordProtected)
                                            {
                                                DornenoApp.Cache.ExpiringCache.Add(sKeyCache, true, null, DateTime.Now.AddMinutes(5), Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
                                                DisplayError("PASSWORD_PROTECTED_FILE", dib);
                                                return;
                                            }
                                            else DornenoApp.Cache.ExpiringCache.Add(sKeyCache, false, null, DateTime.Now.AddMinutes(5), Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
                                        }
                                        else
                                        {
                                            if (DornenoGlobal.ConvertNullToBool(DornenoApp.Cache.ExpiringCache[sKeyCache]))
                                            {
                                                DisplayError("PASSWORD_PROTECTED_FILE", dib);
                                                return;
                                            }
                                        }
                                        // A second cache, keyed by local path plus page number
                                        // (e.g. the path followed by "3"), records that this page
                                        // passed the thumbnail size check. It uses a five-minute
                                        // sliding expiry, so CanGenerateThumbnail is not repeated
                                        // while the page keeps being viewed.
                                        int iItemPage = DornenoGlobal.ConvertNullToInt32(Request.QueryString["p"]);
                                        string sCacheKey = dib.LocalPath + iItemPage;
                                        if (!DornenoGlobal.ConvertNullToBool(DornenoApp.Cache.ExpiringCache[sCacheKey]))
                                        {
                                            var dt = new DornenoThumbnail(dib.Application);
                                            // For a scan, the SPN page replaces the item page only
                                            // when it exists and its format code is 'P'. In that
                                            // case the local PDF is produced if missing before the
                                            // size check. An out-of-range or non-'P' page skips
                                            // the size check but is still cached as checked.
                                            if (dib.IsScan && iScanPage > 0)
                                            {
                                                var scanPages = dib.GetScanPages(iScanPage == 1);
                                                if (scanPages.Length >= iScanPage && scanPages[iScanPage - 1].PageFileFormat() == 'P')
                                                {
                                                    iItemPage = iScanPage;
                                                    if (!File.Exists(dib.LocalPath))
                                                        dib.ToPDF();
                                                    if (!dt.CanGenerateThumbnail(dib.LocalPath, iItemPage))
                                                    {
                                                        DisplayError("FILEVIEWER_PAGETOOLARGE", dt: dt);
                                                        return;
                                                    }
                                                }
                                            }
                                            else if (!dt.CanGenerateThumbnail(dib.LocalPath, iItemPage))
                                            {
                                                DisplayError("FILEVIEWER_PAGETOOLARGE", dt: dt);
                                                return;
                                            }
                                            // This uses the possibly replaced iItemPage, so for a
                                            // scan the entry records the SPN page rather than p.
                                            DornenoApp.Cache.ExpiringCache.Add(dib.LocalPath + iItemPage, true, null, Cache.NoAbsoluteExpiration, new TimeSpan(0, 5, 0), CacheItemPriority.Normal, null);
                                        }
                                        break;
                                    default:
                                        // Any other extension must be in the thumbnail formats or
                                        // the common raster formats, and must not be password
                                        // protected.
                                        if (!FileFormatSupported(dib.Extension))
                                        {
                                            DisplayError("SCANVIEWER_FORMATNOTSUPPORTED");
                                            return;
                                        }
                                        else if (dib.IsPasswordProtected)
                                        {
                                            DisplayError("PASSWORD_PROTECTED_FILE", dib);
                                            return;
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                // For a missing local file, an item waiting on an external merge
                                // gets its own message. With database storage enabled, a missing
                                // local file is not treated as an error and rendering continues.
                                if (dib.DCRMergePending)
                                {
                                    DisplayError("EXTERNAL_MERGE_PENDING", dib);
                                    return;
                                }
                                if (!DornenoApp.Config.DatabaseFileStorageEnabled)
                                {
                                    DisplayError("FILE_NOT_FOUND", dib);
                                    return;
                                }
                            }
                            // Text or email output replaces the image viewer, so the client is
                            // notified and the display-mode setup below is skipped.
                            if (bNonImageLoaded)
                            {
                                System.Web.UI.ScriptManager.RegisterStartupScript(Page, GetType(), "NonImageLoaded", "DornenoEventSend(null, 'fileviewer_scantree', 'NonImageLoaded', null);", true);
                                return;
                            }
                        }
                    }
                }
                if (iScanPage > 0 && string.IsNullOrEmpty(sKey))
                {
                    // a file that should not be rendered in its original form: prevent DoS on page generator by checking size
                    string batch = Sanitizer.GetSafeHtmlFragment(Request.QueryString["batch"]);
                    // The page path is resolved inside the user's scan source directory. The check
                    // runs only when the scan source path is per user (contains %USER%), and only
                    // PDFs are tested, on page 1.
                    string page = Sanitizer.GetSafeHtmlFragment(Request.QueryString["page"]);

                    // this check is only needed for unlinked files
                    // but is done for all scanpages for additional security
                    if (batch != null && page != null && DornenoApp.Config.IsAllowedSubPath(page) && DornenoApp.Config.ScanSource.IndexOf("%USER%", StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {
                        // The relative page was checked with IsAllowedSubPath before being joined
                        // to the user directory.
                        page = Path.Combine(DornenoApp.Config.ScanSourceUserDir(DornenoApp.User.UserName), page);

                        if (File.Exists(page) && DornenoGlobal.IsPDF(page))
                        {
                            DornenoThumbnail dt = new DornenoThumbnail(DornenoApp);
                            if (!dt.CanGenerateThumbnail(page, 1))
                            {
                                DisplayError("FILEVIEWER_UNLINKEDPAGETOOLARGE", dt: dt);
                                return;
                            }
                        }
                    }
                }

                // For an unlinked file, sKey is a path relative to the file queuing folder and is
                // validated before use. Text files are shown inline within the size limit. Other
                // files must be a supported format, not encrypted, and have a first page small
                // enough to thumbnail; a file that passes falls through to the display-mode
                // switch.
                if (bUnlinkedFile && sKey.Length > 0)
                {
                    if (!DornenoApp.Config.IsAllowedSubPath(sKey))
                    {
                        // The message shows only the file name part of the key, not its folders.
                        DisplayError("FILE_NOT_FOUND", null, Path.GetFileName(sKey));
                        return;
                    }
                    string sScanFilePath = DornenoGlobal.AssemblePath(DornenoApp.Config.GetFileQueuingPath(""), sKey);
                    string ext = Path.GetExtension(sScanFilePath);
                    // This is a pipe-delimited list lookup: ext ".CSV" becomes "|.CSV|" and is
                    // matched case-insensitively.
                    if (("|.csv|.txt|".IndexOf("|" + ext + "|", StringComparison.InvariantCultureIgnoreCase) > -1))
                    {
                        if (DornenoFSO.FileLength(sScanFilePath) < DornenoApp.Config.SvgConversionMaxSize * 1048576L)
                        {
                            ShowPlainTextInViewer(DornenoFSO.ReadAllText(sScanFilePath));
                            System.Web.UI.ScriptManager.RegisterStartupScript(Page, GetType(), "NonImageLoaded", "DornenoEventSend(null, 'fileviewer_scantree', 'NonImageLoaded', null);", true);
                        }
                        else
                            DisplayError("FILEVIEWER_PAGETOOLARGE");
                        // Both the text path and its size error return here, so unlinked text
                        // files never reach the viewer mode switch.
                        return;
                    }
                    else if (!FileFormatSupported(Path.GetExtension(sKey)))
                    {
                        DisplayError("SCANVIEWER_FORMATNOTSUPPORTED");
                        return;
                    }
                    else if (DornenoFSO.FileExists(sScanFilePath) && Config.IsFileEncrypted(sScanFilePath))
                    {
                        DisplayError("PASSWORD_PROTECTED_FILE", null, Path.GetFileName(sKey));
                        return;
                    }
                    else
                    {
                        DornenoThumbnail dt = new DornenoThumbnail(DornenoApp);
                        if (!dt.CanGenerateThumbnail(sScanFilePath, 1))
                        {
                            DisplayError("FILEVIEWER_PAGETOOLARGE", dt: dt);
                            return;
                        }
                    }
                }
                // Image adds the image user control. Deepzoom and Seadragon only register viewer
                // scripts here, and Page_Load opens the image. Map adds the map control for the
                // item key taken from I.
                switch (GetDisplayMode())
                {
                    case Config.FileviewerModes.Image:
                        FullImageView fullImage = CommonShared.InitWaplUserControl<FullImageView>(Page);
                        fullcontainer.Controls.Add(fullImage);
                        break;
                    case Config.FileviewerModes.Deepzoom:
                    case Config.FileviewerModes.Seadragon:
                        InitDeepzoom();
                        break;
                    case Config.FileviewerModes.Map:
                        MapView mapView = CommonShared.InitWaplUserControl<MapView>(Page);
                        mapView.ItemKey = m_sItemKey;
                        mapView.ItemType = DornenoApp.Item.GetItemType(m_sItemKey);
                        mapView.HandlerUI = m_bFileViewerInHandlerUI;
                        fullcontainer.Controls.Add(mapView);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // The error is only traced, and the user sees whatever had been added to the page
                // before the failure.
                System.Diagnostics.Trace.Write(ex);
            }
        }

        /// <summary>
        /// Joins the thumbnail generator's format list with common raster extensions into one
        /// pipe-delimited string and searches it for "|ext|" case-insensitively; for example ".tif"
        /// matches "|.TIF|".
        /// </summary>
        private static bool FileFormatSupported(string sExt)
        {
            return ((DornenoThumbnail.SupportedFileFormats + "|.JPG|.JPEG|.PNG|.BMP|.GIF|.TIFF|.TIF|").IndexOf("|" + sExt + "|", StringComparison.InvariantCultureIgnoreCase) > -1);
        }

        /// <summary>
        /// Adds a centred icon and message to fullcontainer and sends a PngImageOpenFailed event to
        /// the parent scan tree. With a blob, the text comes from FileErrorMessage. Otherwise it is
        /// the string resource with %1 replaced by sFileName or by an empty string. A thumbnail
        /// object adds page-size overrun details.
        /// </summary>
        private void DisplayError(string sStringID, IGaltaNiaBlob dib = null, string sFileName = null, DornenoThumbnail dt = null)
        {
            try
            {
                string sError;
                if (dib != null)
                {
                    // htmlEncoding is handled by CommonShared.FileErrorMessage(). Notice that CommonShared.FileErrorMessage(...) may return HTML.
                    sError = CommonShared.FileErrorMessage(dib, sStringID, null);
                }
                else
                {
                    sError = DornenoApp.LoadString(sStringID).Replace("%1", sFileName ?? string.Empty);
                }
                var container = new HtmlGenericControl("div");
                container.Style["margin-top"] = "30%";
                container.Style["text-align"] = "center";
                var al = new HtmlImage();
                al.Style["margin"] = "20px";
                al.Src = "images/na.gif";
                container.Controls.Add(al);
                container.Controls.Add(new LiteralControl("<br>"));
                var span = new HtmlGenericControl("span");
                span.Style["margin"] = "20px";
                span.Style["font"] = "bold 1em Proxima Nova Rg, Open Sans, sans-serif";

                if (dt != null)
                {
                    // Only the dimensions over their configured maximum are appended; for example,
                    // width 500 against a limit of 420 adds the width sentence only.
                    if (dt.PageWidthMm > DornenoApp.Config.MaxPreviewPageWidth)
                        sError += " " + string.Format(DornenoApp.LoadString("FILEVIEWER_PAGEWIDTHEXCEEDED"), dt.PageWidthMm, DornenoApp.Config.MaxPreviewPageWidth);
                    if (dt.PageHeightMm > DornenoApp.Config.MaxPreviewPageHeight)
                        sError += " " + string.Format(DornenoApp.LoadString("FILEVIEWER_PAGEHEIGHTEXCEEDED"), dt.PageHeightMm, DornenoApp.Config.MaxPreviewPageHeight);
                }
                if (sError.Contains(Environment.NewLine))
                    span.InnerHtml = DornenoGlobal.HtmlEncode(sError);
                else
                    span.InnerText = sError;
                container.Controls.Add(span);
                fullcontainer.Controls.Add(container);
                // The client event prefers a short resource variant (ID plus "_SHORT") and uses
                // the full message when that variant is empty.
                var js = DornenoApp.LoadString(sStringID + "_SHORT");
                if (string.IsNullOrEmpty(js))
                    js = sError;
                else
                {
                    // For the short variant with a blob, %1 becomes the blob's file name without
                    // its folders, replacing any sFileName the caller passed.
                    if (dib != null)
                        sFileName = Path.GetFileName(dib.FileName);
                    js = js.Replace("%1", sFileName ?? string.Empty);
                }
                // JSEncodeQuoted supplies the quoted string literal passed as the event argument.
                System.Web.UI.ScriptManager.RegisterStartupScript(Page, GetType(), "NotifyError", "DornenoEventSend(null, 'fileviewer_scantree', 'PngImageOpenFailed', " + DornenoGlobal.JSEncodeQuoted(js) + ");", true);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Reads the blob's text line by line. With database storage, it first writes the default
        /// representation to a temp file named after the blob and deletes that file afterwards.
        /// AppendLine ends every line, the last included, with Environment.NewLine. On an
        /// exception, the text read so far is returned.
        /// </summary>
        private static StringBuilder GetText(IGaltaNiaBlob dib)
        {
            StringBuilder strBuilder = new StringBuilder();
            try
            {
                string sTempFile = dib.GetFileName();
                if (dib.Application.Config.DatabaseFileStorageEnabled)
                {
                    sTempFile = Path.Combine(dib.Application.Config.TempPath, Path.GetFileName(sTempFile));
                    dib.DatabaseBlob.WriteDefaultToDisk(sTempFile);
                }
                using (var reader = new StreamReader(sTempFile))
                {
                    string sLine;
                    sLine = reader.ReadLine();
                    while (sLine != null)
                    {
                        strBuilder.AppendLine(sLine);
                        sLine = reader.ReadLine();
                    }
                }
                if (dib.Application.Config.DatabaseFileStorageEnabled)
                    DornenoFSO.DeleteFile(sTempFile);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return strBuilder;
        }

        /// <summary>
        /// Always returns true, because ShowPlainTextInViewer always does; an unreadable file
        /// therefore shows an empty text panel.
        /// </summary>
        private bool InitPlainText(IGaltaNiaBlob dib)
        {
            var strBuilder = GetText(dib);
            return ShowPlainTextInViewer(strBuilder.ToString());
        }

        /// <summary>
        /// Shows the text in a wrapping pre block formatted by FormatPlainTextAsMemoHtml in a
        /// 10-point monospace font. fullcontainer gets overflow auto so long text scrolls inside
        /// it.
        /// </summary>
        private bool ShowPlainTextInViewer(string sText)
        {
            var sHtmlEncoded = DornenoGlobal.FormatPlainTextAsMemoHtml(sText, "Consolas, monospace", 10);
            var container = new HtmlGenericControl("pre");
            container.Style["margin"] = "8px";
            container.Style["white-space"] = "pre-wrap";
            container.Style["word-wrap"] = "break-word";
            container.InnerHtml = sHtmlEncoded;
            fullcontainer.Style["overflow"] = "auto";
            fullcontainer.Controls.Add(container);
            return true;
        }

        /// <summary>
        /// Embeds ViewEmail.aspx for the item in a borderless full-width iframe; it always returns
        /// true.
        /// </summary>
        private bool InitEmail(IGaltaNiaBlob dib)
        {
            var frame = new HtmlGenericControl("iframe");
            frame.Attributes.Add("id", "frameViewEmail");
            frame.Style.Add("width", "100%");
            frame.Style.Add("border", "none");
            frame.Attributes.Add("src", "ViewEmail.aspx?I=" + dib.ItemKey);
            fullcontainer.Controls.Add(frame);
            return true;
        }
        /// <summary>
        /// Each name gets the prefix again, so "Seadragon.Core.js" is included as
        /// "Seadragon.Seadragon.Core.js".
        /// </summary>
        private void InitDeepzoomJS()
        {
            string[] lstJSFiles = new string[] {"Seadragon.Core.js", "Seadragon.Config.js", "Seadragon.Strings.js", "Seadragon.Debug.js", "Seadragon.Profiler.js", "Seadragon.Point.js", 
                                                "Seadragon.Rect.js", "Seadragon.Spring.js", "Seadragon.Utils.js", "Seadragon.MouseTracker.js", "Seadragon.EventManager.js", "Seadragon.ImageLoader.js"
                                              , "Seadragon.Buttons.js", "Seadragon.TileSource.js", "Seadragon.DisplayRect.js", "Seadragon.DeepZoom.js", "Seadragon.DynamicTileSource.js"
                                              , "Seadragon.Viewport.js", "Seadragon.Drawer.js", "Seadragon.Viewer.js"};

            foreach (string sJS in lstJSFiles)
                Common.IncludeJSFile(Page, "Seadragon." + sJS);
        }

        /// <summary>
        /// At init, deep zoom only loads scripts; Page_Load opens the image.
        /// </summary>
        private void InitDeepzoom()
        {
            InitDeepzoomJS();
        }

        /// <summary>
        /// Runs only for deep zoom outside handler UI. The image source is a page path (query value
        /// page, or f for unlinked files) under the queuing or scan source folder, or else an item
        /// key from k or f resolved by GetImageFromKey. If no file exists, a client error variable
        /// is defined; otherwise startup script opens the viewer with the image size.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            string sSeeAdragonKey = string.Empty;
            string sTempFile = string.Empty;
            m_sFileName = Sanitizer.GetSafeHtmlFragment(Request.QueryString["page"]);
            bool bUnlinkedFile = DornenoGlobal.ConvertNullToBool(Request.QueryString["UnlinkedFile"]);
            if (Common.IsUsingDeepZoom && !m_bFileViewerInHandlerUI)
            {
                DeleteDeepZoomTemporaryFiles();
                if (bUnlinkedFile)
                {
                    m_sFileName = Sanitizer.GetSafeHtmlFragment(Request.QueryString["f"]);
                }
                if (m_sFileName != null && m_sFileName.Length > 0)
                {
                    // A disallowed path empties sTempFile, so File.Exists below fails and the
                    // not-found message is sent with an empty file name.
                    if (!DornenoApp.Config.IsAllowedSubPath(m_sFileName))
                    {
                        sTempFile = string.Empty;
                    }
                    else if (bUnlinkedFile)
                    {
                        sTempFile = DornenoGlobal.AssemblePath(DornenoApp.Config.GetFileQueuingPath(DornenoApp.User.UserName), m_sFileName);
                        sSeeAdragonKey = m_sFileName;

                        // Unlinked files are always converted, images included. ConvertToImage
                        // receives a null extension here, so no PDF render size applies.
                        sTempFile = ConvertToImage(m_sFileName, sTempFile, null);
                    }
                    else
                    {
                        sTempFile = DornenoGlobal.AssemblePath(DornenoApp.Config.ScanSourceUserDir(DornenoApp.User.UserName), m_sFileName);
                        sSeeAdragonKey = m_sFileName;
                        // Scan source pages are converted only when they are PDFs; other files are
                        // opened as they are.
                        if (DornenoGlobal.IsPDF(sTempFile))
                        {
                            sTempFile = ConvertToImage(m_sFileName, sTempFile, null);
                        }
                    }
                }
                else
                {
                    // k takes precedence over f.
                    m_sItemKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["k"]);
                    if (m_sItemKey == null || m_sItemKey.Length == 0)
                        m_sItemKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["f"]);
                    sTempFile = GetImageFromKey(m_sItemKey);
                    sSeeAdragonKey = m_sItemKey;
                }

                // GetImageFromKey and ConvertToImage return an empty string on failure, and that
                // also ends here.
                if (!File.Exists(sTempFile))
                {
                    string sError = "var m_sCustomError = '" + DornenoGlobal.JSEncode(DornenoApp.LoadString("FILE_NOT_FOUND").Replace("%1", Path.GetFileName(sTempFile))) + "';\r\n";
                    Page.ClientScript.RegisterClientScriptBlock(GetType(), "NotifyDeepZoomFileNotFound", sError, true);
                    return;
                }
                if (sTempFile != null && sTempFile.Length > 0)
                {
                    int iWidth = 0;
                    int iHeight = 0;
                    // The image size comes from the file itself; it is 0 x 0 if the file cannot be
                    // loaded as a bitmap.
                    GetImageSize(sTempFile, out iWidth, out iHeight);

                    string jsDeepZoomSeadragon = "var viewer = new Seadragon.Viewer('" + fullcontainer.ClientID + "');\r\n"
                            + "viewer.addEventListener('open', DeepZoomImageOpenSucceeded);\r\n"
                            + "viewer.addEventListener('error', DeepZoomImageOpenFailed);\r\n"
                            + "viewer.openImage('{0}', '{1}', {2}, {3});";
                    // The arguments are the JS-encoded key, the URL-encoded local path, the width
                    // and the height; a 2000 x 1500 PNG gives openImage('key', '<path>', 2000,
                    // 1500).
                    jsDeepZoomSeadragon = string.Format(jsDeepZoomSeadragon, DornenoGlobal.JSEncode(sSeeAdragonKey), Server.UrlEncode(sTempFile), iWidth.ToString(), iHeight.ToString());
                    Page.ClientScript.RegisterStartupScript(GetType(), "loadjsdeepzoom", jsDeepZoomSeadragon, true);
                }
            }
        }

        /// <summary>
        /// Removes every subdirectory of the user's tiles root, which deletes all of this user's
        /// earlier rendered images. Errors are swallowed, so cleanup never stops the viewer from
        /// loading.
        /// </summary>
        private void DeleteDeepZoomTemporaryFiles()
        {
            try
            {
                // the directory that contains all pre rendered tiles ordened by deepzoom image key.
                string sScnDir = DynamicDeepZoomHandler.GetTilesPath(DornenoApp.Config.TempPath, DornenoApp.User.UserName, null);
                if (DornenoFSO.DirectoryExists(sScnDir))
                {
                    foreach (string sDir in DornenoFSO.GetDirectories(sScnDir))
                    {
                        DornenoFSO.DeleteDirectory(sDir);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads the image with System.Drawing to read its pixel size. Disposing the Bitmap
        /// releases the file, and both out values stay 0 if loading fails.
        /// </summary>
        public static void GetImageSize(string sPath, out int iWidth, out int iHeight)
        {
            iWidth = 0;
            iHeight = 0;
            try
            {
                using (Bitmap objHelpBMP = new Bitmap(sPath))
                {
                    iWidth = objHelpBMP.Width;
                    iHeight = objHelpBMP.Height;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Checks run in this order: the map flag, then disabled deep zoom (Image), then an empty
        /// user variable (configured default), then handler UI (Image). After that the user value
        /// is lower-cased: "1", "2", "seadragon" and "silverlight" give Seadragon; "0" and "image"
        /// give Image; anything else is traced and gives Image. Deepzoom is returned only when it
        /// is the configured default.
        /// </summary>
        public Config.FileviewerModes GetDisplayMode()
        {
            if (m_bMap)
                return Config.FileviewerModes.Map;
            if (!DornenoApp.Config.EnableDeepZoom)
                return Config.FileviewerModes.Image;
            string sViewerMode = DornenoApp.User.GetUserVar("SCANVIEWER_VIEWERMODE", null);
            if (sViewerMode == null || sViewerMode.Length == 0)
                return DornenoApp.Config.FileviewerDefaultMode;
            if (m_bFileViewerInHandlerUI)
                // FileViewer specified in config, but deepzoom requested from FileViewer
                // deepzoom images open the scanviewer page, which breaks FileViewer in Handler UI (external edit etc.)
                // So always fall back to image viewer
                return Config.FileviewerModes.Image;

            switch (sViewerMode.ToLower())
            {
                case "2":
                case "silverlight":
                case "1":
                case "seadragon":
                    return Config.FileviewerModes.Seadragon;
                case "0":
                case "image":
                    return Config.FileviewerModes.Image;
                default:
                    System.Diagnostics.Trace.WriteLine("Uservar SCANVIEWER_VIEWERMODE has an invalid value: '" + sViewerMode + "'. Expected: 0, 1 or 2");
                    return Config.FileviewerModes.Image;
            }
        }

        /// <summary>
        /// Resolves an item the user may view to a local image path. Blobs give a path or a
        /// database stream, and scans are extracted to a TIFF or PDF. Non-raster sources go through
        /// ConvertToImage. The result is empty when the item is missing, not viewable, of another
        /// type, or fails.
        /// </summary>
        private string GetImageFromKey(string sItemKey)
        {
            object oSource = null;
            string sTempFile = string.Empty;
            string sExtension = string.Empty;
            try
            {
                IGaltaNia di = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, DornenoApp);
                if (di != null && di.Rights.MayView)
                {
                    switch (di.ItemType)
                    {
                        case "BLOB":
                            IGaltaNiaBlob dib = di as IGaltaNiaBlob;
                            sExtension = dib.Extension;
                            oSource = GetFileFromBlob(dib);
                            break;
                        case "SCAN":
                            oSource = GetImageFromScan(di as IGaltaNiaScan, out sExtension);
                            break;
                        default:
                            break;
                    }
                }
                // A database scan reports an empty extension, which is not in this list, so it is
                // always sent to ConvertToImage.
                if (oSource != null && Array.IndexOf<string>(new string[] { ".bmp", ".gif", ".jpg", ".jpeg", ".png", ".tiff", ".tif" }, sExtension.ToLower()) < 0)
                {
                    // if sExtension is not a tiff or picture, it should be converted to an image first.
                    sTempFile = ConvertToImage(sItemKey, oSource, sExtension);
                }
                // This is reached for raster sources, and also when conversion failed, in which
                // case the unconverted source is used as it is.
                if (sTempFile.Length == 0 && oSource != null)
                {
                    /* if ConvertToImage was successfull, the oSource must be converted to a image, already.
                     * Now, if the oSource is a string, this is an absolute path to the converted file.
                     * In case of oSource being a memorystream (or something else), the sTempFile must be created first.
                     */
                    if (oSource.GetType() == typeof(string))
                    {
                        sTempFile = (string)oSource;
                    }
                    else if (oSource is Stream stream)
                    {
                        // Stream sources are written under the item's own tiles folder, named with
                        // the key plus the original extension.
                        sTempFile = DornenoGlobal.AssemblePath(
                            DynamicDeepZoomHandler.GetTilesPath(DornenoApp.Config.TempPath, DornenoApp.User.UserName, sItemKey), sItemKey + sExtension);
                        if (!DornenoFSO.DirectoryExists(Path.GetDirectoryName(sTempFile)))
                            DornenoFSO.CreateDirectory(Path.GetDirectoryName(sTempFile));
                        WriteStreamToFile(stream, sTempFile);
                        stream.Dispose();
                        stream = null;
                    }
                }
                if (oSource != null)
                    oSource = null;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sTempFile;
        }

        /// <summary>
        /// The returned object's type tells the caller how to use it. With database storage it is a
        /// readable stream of the current version's default representation; otherwise it is the
        /// blob's local path string. It is null on error.
        /// </summary>
        private object GetFileFromBlob(IGaltaNiaBlob dib)
        {
            try
            {
                if (DornenoApp.Config.DatabaseFileStorageEnabled)
                {
                    return dib.DatabaseBlob.CurrentFileVersion.DefaultFileRepresentation.DBinary.GetStream(Dorneno.EldeTra.Interfaces.IDBinaryAccess.Read, true);
                }
                else
                {
                    dib.DisplayContext["FileViewer"] = true;
                    return dib.LocalPath;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return null;
        }

        /// <summary>
        /// With database storage, returns a stream of the scan page (or null when there is none)
        /// and an empty extension. Otherwise extracts the scan to &lt;tiles&gt;/&lt;key&gt;.tif and
        /// renames it to .pdf when its content is PDF, setting the extension to match. Any error
        /// yields null and an empty extension.
        /// </summary>
        private object GetImageFromScan(IGaltaNiaScan dis, out string sExtension)
        {
            object oSource;
            try
            {
                if (DornenoApp.Config.DatabaseFileStorageEnabled)
                {
                    if (dis.DatabaseScanPage != null)
                    {
                        sExtension = string.Empty;
                        oSource = dis.DatabaseScanPage.DBinary.GetStream(Dorneno.EldeTra.Interfaces.IDBinaryAccess.Read, true);
                    }
                    else
                    {
                        sExtension = string.Empty;
                        oSource = null;
                    }
                }
                else
                {
                    string sScanKey = dis.ItemKey;

                    string sScanTempFile = DynamicDeepZoomHandler.GetTilesPath(DornenoApp.Config.TempPath, DornenoApp.User.UserName, sScanKey);
                    if (!Directory.Exists(sScanTempFile))
                        Directory.CreateDirectory(sScanTempFile);
                    sScanTempFile = DornenoGlobal.AssemblePath(sScanTempFile, sScanKey + ".tif");
                    dis.ExtractTiff(sScanTempFile);

                    if (DornenoGlobal.IsPDF(sScanTempFile))
                    {
                        sExtension = ".pdf";
                        string newFileName = Path.ChangeExtension(sScanTempFile, ".pdf");
                        File.Move(sScanTempFile, newFileName);
                        sScanTempFile = newFileName;
                    }
                    else
                        sExtension = ".tif";
                    oSource = sScanTempFile;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                sExtension = string.Empty;
                return null;
            }
            return oSource;
        }

        /// <summary>
        /// Creates a PNG at &lt;tiles&gt;/&lt;key&gt;.png through the image processing service and
        /// returns that path. Path sources that are PDFs get a fixed render size; other paths and
        /// all streams pass Size.Empty. On any error, the partial PNG is deleted and an empty
        /// string is returned.
        /// </summary>
        public string ConvertToImage(string sItemKey, object oSource, string sExtension)
        {
            string sTempFile = string.Empty;
            try
            {
                sTempFile = DornenoGlobal.AssemblePath(
                    DynamicDeepZoomHandler.GetTilesPath(DornenoApp.Config.TempPath, DornenoApp.User.UserName, sItemKey), sItemKey + ".png");
                if (!DornenoFSO.DirectoryExists(Path.GetDirectoryName(sTempFile)))
                    DornenoFSO.CreateDirectory(Path.GetDirectoryName(sTempFile));

                MemoryStream msPng = null;
                if (oSource.GetType() == typeof(string))
                {
                    string sMyTempFile = (string)oSource;
                    Size rset = Size.Empty;
                    // The comparison ignores case, so ".pdf" from GetImageFromScan also matches.
                    if (string.Compare(sExtension, ".PDF", true) == 0)
                    {
                        rset = new Size(2560, 2048);
                    }
                    using (var service = new ImageProcessingServiceClient(DornenoApp))
                    {
                        msPng = service.CreatePngThumbnailStream(sMyTempFile, rset, 1);
                    }
                }
                else if (oSource is Stream stream)
                {
                    // A stream source is copied into memory first, and the service reads from that
                    // copy.
                    using (MemoryStream memStream = new MemoryStream())
                    {
                        DornenoGlobal.CopyStream(stream, memStream, true, false);
                        using (var service = new ImageProcessingServiceClient(DornenoApp))
                        {
                            msPng = service.CreatePngThumbnailStream((Stream)memStream, sExtension, Size.Empty, 1);
                        }
                        memStream.Dispose();
                    }
                }

                if (msPng != null)
                {
                    WriteStreamToFile(msPng, sTempFile);
                    msPng.Dispose();
                    msPng = null;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                try
                {
                    if (DornenoFSO.FileExists(sTempFile))
                        DornenoFSO.DeleteFile(sTempFile);
                }
                catch
                {
                }
                sTempFile = string.Empty;
            }
            return sTempFile;
        }

        /// <summary>
        /// Rewinds the input, so the stream must be seekable. It then copies it in BUFFER_SIZE
        /// chunks into a newly created or truncated file opened without sharing, and closes the
        /// input. A null stream writes nothing and creates no file.
        /// </summary>
        private static void WriteStreamToFile(Stream strInput, string sTarget)
        {
            if (strInput != null)
            {
                strInput.Position = 0;
                using (FileStream fs = new FileStream(sTarget, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                {
                    byte[] buf = new byte[BUFFER_SIZE];
                    int byteRead = strInput.Read(buf, 0, buf.Length);
                    while (byteRead > 0)
                    {
                        fs.Write(buf, 0, byteRead);
                        fs.Flush();
                        byteRead = strInput.Read(buf, 0, buf.Length);
                    }
                    fs.Close();
                }
                strInput.Close();
            }
        }

        /// <summary>
        /// Copies from the input's current position to its end in BUFFER_SIZE chunks and flushes
        /// the output. Neither stream is rewound or closed, and errors are only traced.
        /// </summary>
        private static void CopyStream(Stream strInput, Stream strOutput)
        {
            try
            {
                byte[] bytBuff = new byte[BUFFER_SIZE];

                int iRead = strInput.Read(bytBuff, 0, BUFFER_SIZE);
                while (iRead > 0)
                {
                    strOutput.Write(bytBuff, 0, iRead);
                    iRead = strInput.Read(bytBuff, 0, BUFFER_SIZE);
                }
                strOutput.Flush();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }
    }
}
