/*
 * ASMX script service methods behind a scan viewer. They read, save and delete sticky notes and
 * markers on scan items, run OCR on a region of a scan item or of a file in the user's scan
 * directory, queue page processing as a background job, rotate pages, count new scan files, and
 * store per-user viewer settings. Most methods first require an authenticated user, and exceptions
 * mostly end up as the method's empty or false result. File paths assembled from client values
 * pass through IsInsideFolder before use. WebSvcProcessPages, ExcludeLinkedScansFromScanList and
 * ClearLinkedScansFromScanListCache share one per-user cache entry keyed LINKED_SCANS_ plus the
 * user name.
 */
using System;
using System.Collections.Generic;
using AjaxControlToolkit;
using Dorneno.EvdaBex;
using Dorneno.MiraTix;
using Dorneno.GaltaNia;
using Decos.TorraDex;
using Dorneno.TorraDex;
using Dorneno.SydaFen;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Script.Services;
using System.Web.Security;
using System.Web.Services;
using System.Web.SessionState;
using System.Xml;

namespace Decos.SydaFen.WebServices
{
    [WebService(Namespace = "http://www.decos.example/webservices"), ScriptService]
    public class ScanServices : SydaFenWebService
    {
        /// <summary>
        /// Returns the sticky notes of a scan as a JavaScript array literal of rows [key, left,
        /// top, author, memo]. It returns an empty string when there are no notes or on any
        /// failure. For example, NUM1 = 2500 and NUM2 = 7500 give left 0.25 and top 0.75, and two
        /// notes give "[[...],[...]]".
        /// </summary>
        [WebMethod]
        public string WebSvcGetNotes(string sItemKey)
        {
            if (User.Identity.IsAuthenticated == false)
                return string.Empty;

            if ((sItemKey == null) || (sItemKey.Length == 0))
                return string.Empty;

            string sResult = string.Empty;

            StringBuilder sb = new StringBuilder();

            try
            {
                // If the key does not resolve to a scan, the cast yields null and the next call
                // throws. The catch then returns sResult, which is still empty because it is
                // assigned only after the loop.
                Dorneno.GaltaNia.IGaltaNiaScan di = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, DornenoApplication, "SCAN") as Dorneno.GaltaNia.IGaltaNiaScan;
                sb.Append("");

                DataTable dtNotes = di.GetStickyNotes();
                if (dtNotes != null)
                {
                    if (dtNotes.Rows.Count > 0)
                    {
                        sb.Append("[");
                        foreach (DataRow drNote in dtNotes.Rows)
                        {
                            // Stored positions are integers in ten-thousandths of the page, so
                            // dividing by 10000.0 gives a fraction of the page.
                            double dLeft = DornenoGlobal.ConvertNullToInt32(drNote["NUM1"]) / 10000.0;
                            double dTop = DornenoGlobal.ConvertNullToInt32(drNote["NUM2"]) / 10000.0;

                            string sEditedBy = DornenoGlobal.ConvertNullAndTrim(drNote["ITEM_CREATED_BY"]);
                            // The creator's user name is swapped for the full name and then quoted
                            // for JavaScript, like the memo, so both appear in the array as string
                            // literals.
                            sEditedBy = DornenoApplication.Item.GetFullNameFromUserName(sEditedBy);
                            sEditedBy = DornenoGlobal.JSEncodeQuoted(sEditedBy);

                            string sMemo = DornenoGlobal.ConvertNullAndTrim(drNote["MEMO"]);
                            sMemo = DornenoGlobal.JSEncodeQuoted(sMemo);

                            sb.Append("[");
                            sb.Append(DornenoGlobal.JSEncodeQuoted(DornenoGlobal.ConvertNullAndTrim(drNote["ITEM_KEY"])) + "," +
                                      DornenoGlobal.ConvertNumToStr(dLeft, ".") + "," +
                                      DornenoGlobal.ConvertNumToStr(dTop, ".") + "," +
                                      sEditedBy + "," +
                                      sMemo);
                            sb.Append("],");
                        }
                        // Every row ends in "],", so the trailing comma is removed before the
                        // closing bracket. When at least one row was written, a comma is always
                        // present.
                        if (sb.ToString().Contains(","))
                            sb = sb.Remove(sb.Length - 1, 1);

                        sb.Append("]");
                    }
                }

                sResult = sb.ToString();

                return sResult;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            return sResult;
        }

        [WebMethod]
        public bool WebSvcDeleteNotes(string sItemKey)
        {
            if (User.Identity.IsAuthenticated == false)
                return false;
            if ((sItemKey == null) || (sItemKey.Length == 0))
                return false;

            try
            {
                IGaltaNia di = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, DornenoApplication, "STICKYNOTE");
                // The parent is read before DeleteItem. It is needed after the note is gone to
                // find the scan and, through the scan's own parent, the item whose timestamp is
                // updated.
                string sParentItem = di.ParentItem;
                di.DeleteItem();

                IGaltaNiaScan disParent = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sParentItem, DornenoApplication, "SCAN") as Dorneno.GaltaNia.IGaltaNiaScan;
                if ((disParent != null) && (disParent.Exists))
                    DornenoApplication.Item.SetItemTimeStamp(disParent.ParentItem); // Force cache refresh
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            return false;
        }

        /// <summary>
        /// WebSvcSaveMarkers
        /// </summary>
        [WebMethod]
        public bool WebSvcSaveMarkers(string sItemKey, string sNum1, string sNum2,
                                     string sNum3, string sNum4)
        {
            if (User.Identity.IsAuthenticated == false)
                return false;
            if ((sItemKey == null) || (sItemKey.Length == 0))
                return false;

            try
            {
                // The four strings are converted to numbers and passed in the order received.
                // GetMarkers later reads markers back from NUM1 to NUM4 as ten-thousandths of the
                // page.
                Dorneno.GaltaNia.IGaltaNiaScan di = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, DornenoApplication, "SCAN") as Dorneno.GaltaNia.IGaltaNiaScan;
                di.SaveScanMarkers(DornenoGlobal.ConvertStrToNum(sNum1),
                                    DornenoGlobal.ConvertStrToNum(sNum2),
                                    DornenoGlobal.ConvertStrToNum(sNum3),
                                    DornenoGlobal.ConvertStrToNum(sNum4));
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            return false;
        }

        /// <summary>
        /// Returns the markers of a scan as a JavaScript array of [key, left, top, width, height]
        /// rows. Left and top are bare numbers, while width and height are emitted inside single
        /// quotes. The result is empty when there are no markers or on failure.
        /// </summary>
        [WebMethod]
        public string WebSvcGetMarkers(string sItemKey)
        {
            if (User.Identity.IsAuthenticated == false)
                return string.Empty;
            if ((sItemKey == null) || (sItemKey.Length == 0))
                return string.Empty;

            try
            {
                Dorneno.GaltaNia.IGaltaNiaScan di = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, DornenoApplication, "SCAN") as Dorneno.GaltaNia.IGaltaNiaScan;
                DataTable dtMarkers = di.GetMarkers();

                StringBuilder sb = new StringBuilder();
                sb.Append("");
                if (dtMarkers != null)
                {
                    if (dtMarkers.Rows.Count > 0)
                    {
                        sb.Append("[");
                        foreach (DataRow drMarker in dtMarkers.Rows)
                        {
                            // The sItemKey parameter is reused to hold each marker's own key. The
                            // scan key is no longer needed once GetMarkers has returned.
                            sItemKey = DornenoGlobal.ConvertNullAndTrim(drMarker["ITEM_KEY"]);
                            double dLeft = DornenoGlobal.ConvertNullToInt32(drMarker["NUM1"]) / 10000.0;
                            double dTop = DornenoGlobal.ConvertNullToInt32(drMarker["NUM2"]) / 10000.0;
                            double dWidth = DornenoGlobal.ConvertNullToInt32(drMarker["NUM3"]) / 10000.0;
                            double dHeight = DornenoGlobal.ConvertNullToInt32(drMarker["NUM4"]) / 10000.0;
                            sb.Append("[");
                            sb.Append("'" + sItemKey + "'," +
                                      DornenoGlobal.ConvertNumToStr(dLeft, ".") + "," +
                                      DornenoGlobal.ConvertNumToStr(dTop, ".") + ",'" +
                                      DornenoGlobal.ConvertNumToStr(dWidth, ".") + "','" +
                                      DornenoGlobal.ConvertNumToStr(dHeight, ".") + "'");
                            sb.Append("],");
                        }
                        if (sb.ToString().Contains(","))
                            sb = sb.Remove(sb.Length - 1, 1);

                        sb.Append("]");

                        // Only a table with rows returns here. A null or empty table falls through
                        // to the empty string at the end.
                        return sb.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            return string.Empty;
        }

        [WebMethod]
        public bool WebSvcDeleteMarkers(string sItemKey)
        {
            if (User.Identity.IsAuthenticated == false)
                return false;
            if ((sItemKey == null) || (sItemKey.Length == 0))
                return false;

            try
            {
                // Unlike the other methods, this one builds the scan object directly from the key
                // instead of resolving it through GetIGaltaNiaFromKey.
                IGaltaNiaScan di = new GaltaNiaScan(sItemKey, DornenoApplication);
                di.DeleteMarkers();

                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            return false;
        }

        /// <summary>
        /// A key without a dot is treated as a scan item key and handed to the item's own OCR. A
        /// key with a dot is treated as a file name under the user's scan source directory. The
        /// result is the recognised text, or empty when nothing applies.
        /// </summary>
        [WebMethod]
        public string WebSvcOCRSelection(string sScanKey, double dLeft, double dTop, double dWidth, double dHeight)
        {
            string sResult = string.Empty;
            if (User.Identity.IsAuthenticated)
            {
                try
                {
                    Dorneno.DornenoApp.App da = DornenoApplication;
                    if (sScanKey.IndexOf(".") < 0)
                    {
                        Dorneno.GaltaNia.IGaltaNiaScan di = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sScanKey, da, "SCAN") as Dorneno.GaltaNia.IGaltaNiaScan;
                        if ((di != null) && (di.Exists))
                            di.PerformOcr(out sResult, dLeft, dTop, dWidth, dHeight);
                    }
                    else
                    {
                        // "%USER%" in the configured scan source is replaced by the user's login
                        // name, which gives a per-user directory.
                        string sScansDir = da.Config.ScanSource.Replace("%USER%", Dorneno.ADFS.UserIdentity.GetJoinLoginName(User));
                        // Containment is checked before the file is touched. A name such as
                        // "..\x.tif" resolves outside sScansDir, so the method returns the empty
                        // result.
                        if (!IsInsideFolder(DornenoGlobal.AssemblePath(sScansDir, sScanKey), sScansDir))
                            return sResult;
                        sScansDir = DornenoGlobal.AssemblePath(sScansDir, sScanKey);
                        if (System.IO.DornenoFso.FileExists(sScansDir))
                        {
                            //Create a temp copy
                            string sTempFile = System.IO.EvtaDorFile.GetTempFileName(da.Config.TempPath, ".tif");
                            // OCR runs on a temporary .tif copy in the configured temp path, and
                            // that copy is deleted once OCR has finished.
                            File.Copy(sScansDir, sTempFile);
                            Dorneno.EvdaBex.DornenoOcr decosOcr = new Dorneno.EvdaBex.DornenoOcr(DornenoApplication);
                            if (decosOcr.OcrEnabled())
                            {
                                sResult = decosOcr.Ocr(sTempFile, dLeft, dTop, dWidth, dHeight);
                                // Output wrapped in an hocr element is converted from HTML to
                                // plain text. Any other output is returned unchanged.
                                if (sResult.StartsWith("<hocr>") && sResult.EndsWith("</hocr>"))
                                    sResult = DornenoGlobal.HTMLToText(sResult, false);
                            }
                            File.Delete(sTempFile);
                        }

                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.Write(ex);
                }
            }
            return sResult;
        }

        /// <summary>
        /// </summary>
        /// <param name="bCreateScanCopy">Create a copy of the scan page(s)</param>
        [WebMethod]
        public string WebSvcProcessPages(string sAction, string sSourceID, string sTargetID, string sSelection,
                                         bool bFirstBlock, int iTotalPages, string sDocumentItemKey, bool bCreateScanCopy)
        {
            // Builds a PARAMETERS XML document and starts the "ScanPageProcessor" background
            // process with it. "OK" means only that the job was queued. On an exception the reply
            // is "ALERT|" followed by the message, which the client can detect by its prefix.
            try
            {
                if (User.Identity.IsAuthenticated == false)
                    return "Not authenticated";

                XmlDocument xmlDoc = new XmlDocument();
                XmlNode xnParentNode = null;

                // The resulting shape is <PARAMETERS><PARAMETER KEY=".."
                // VALUE=".."/>...</PARAMETERS>, with one node per argument. The boolean is written
                // as "1" or "0".
                xnParentNode = xmlDoc.CreateNode(XmlNodeType.Element, "PARAMETERS", "");
                xmlDoc.AppendChild(xnParentNode);

                CreateParameterNode(xmlDoc, ref xnParentNode, "DOCUMENTITEMKEY", sDocumentItemKey);
                CreateParameterNode(xmlDoc, ref xnParentNode, "SOURCEID", sSourceID);
                CreateParameterNode(xmlDoc, ref xnParentNode, "TARGETID", sTargetID);
                CreateParameterNode(xmlDoc, ref xnParentNode, "ACTION", sAction);
                CreateParameterNode(xmlDoc, ref xnParentNode, "CREATESCANCOPY", bCreateScanCopy ? "1" : "0");
                CreateParameterNode(xmlDoc, ref xnParentNode, "TOTALPAGES", iTotalPages.ToString());
                CreateParameterNode(xmlDoc, ref xnParentNode, "SELECTEDNODES", sSelection);
                
                // Runs before the background process is started, so the cache entry and the scan
                // XML reset are in place by the time processing begins.
                ExcludeLinkedScansFromScanList(sAction, sSelection, bCreateScanCopy);
                DornenoGlobal.StartBackgroundProcess("ScanPageProcessor", xmlDoc.InnerXml, DornenoApplication, null, null, null);

                return "OK";
            }
            catch (Exception ex)
            {
                // When exception is thrown, cache may already contain linked scans.
                // Clear the cache, to prevent filtering scanlist while it should not be.
                ClearLinkedScansFromScanListCache();
                System.Diagnostics.Trace.WriteLine(ex);
                return "ALERT|" + ex.Message;
            }
        }

        /// <summary>
        /// Acts only for the action "SLINK" (compared case-insensitively) when no scan copy is
        /// requested. It stores the selection under the per-user key for five minutes with absolute
        /// expiry and resets the scan XML cache. Any other action, or a copy request, changes
        /// nothing.
        /// </summary>
        private void ExcludeLinkedScansFromScanList(string sScanAction, string sSelectedScans, bool bCreateScanCopy)
        {
            try
            {
                if (string.Compare(sScanAction, "SLINK", true) != 0)
                    return;

                if (bCreateScanCopy)
                    return;

                string sCacheKey = string.Format("LINKED_SCANS_{0}", DornenoApplication.User.UserName);
                DornenoApplication.Cache.ExpiringCache.Add(
                             sCacheKey,
                             sSelectedScans,
                             null,
                             DateTime.Now.AddMinutes(5),
                             System.Web.Caching.Cache.NoSlidingExpiration,
                             System.Web.Caching.CacheItemPriority.Normal,
                             null);
                DornenoApplication.Config.ResetScanXmlCache();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Undoes ExcludeLinkedScansFromScanList by removing the per-user entry and resetting the
        /// scan XML cache again. It is called from the catch in WebSvcProcessPages.
        /// </summary>
        private void ClearLinkedScansFromScanListCache()
        {
            try
            {
                // This key format must match the one built in ExcludeLinkedScansFromScanList, or
                // the entry is not found and stays until it expires.
                string sCacheKey = string.Format("LINKED_SCANS_{0}", DornenoApplication.User.UserName);
                DornenoApplication.Cache.ExpiringCache.Remove(sCacheKey);
                DornenoApplication.Config.ResetScanXmlCache();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Appends one PARAMETER element with KEY and VALUE attributes. A failure is traced here,
        /// so one bad parameter does not stop the remaining ones from being added.
        /// </summary>
        private void CreateParameterNode(XmlDocument xmlDoc, ref XmlNode xnParentNode, string sKey, string sValue)
        {
            try
            {
                XmlNode xnNode = null;

                xnNode = xmlDoc.CreateNode(XmlNodeType.Element, "PARAMETER", "");
                xnNode.Attributes.Append(DornenoGlobal.CreateAttribute(ref xmlDoc, "KEY", sKey));
                xnNode.Attributes.Append(DornenoGlobal.CreateAttribute(ref xmlDoc, "VALUE", sValue));
                xnParentNode.AppendChild(xnNode);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        [WebMethod]
        public void WebSvcSaveShowNotes(bool bShowNotes)
        {
            if (!User.Identity.IsAuthenticated)
                return;

            try
            {
                // Sets the notes flag for an authenticated user. WebSvcSaveShowMarkings does the
                // same for markings through ViewFile.ShowMarkings.
                ViewFile.ShowNotes = bShowNotes;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        [WebMethod]
        public void WebSvcSaveShowMarkings(bool bShowMarkings)
        {
            if (User.Identity.IsAuthenticated == false)
                return;

            try
            {
                ViewFile.ShowMarkings = bShowMarkings;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Remove Deepzoom images from local cache
        /// </summary>
        [WebMethod]
        public void WebSvcRemoveDeepzoomImages(string sKey)
        {
            // Deletes the files in TempPath\{user}\{key} and then the folder itself. A file that
            // cannot be deleted is skipped silently. If anything remains, or the folder has
            // subfolders, the non-recursive Directory.Delete throws and the exception is traced.
            try
            {
                if (User.Identity.IsAuthenticated == false)
                    return;

                string sUserName = DornenoApplication.User.UserName;
                string sUserDir = DornenoGlobal.AssemblePath(DornenoApplication.Config.TempPath, sUserName);
                string sLocalDir = DornenoGlobal.AssemblePath(DornenoApplication.Config.TempPath, sUserName + "\\" + sKey);
                // The folder must lie strictly below the user's temp folder. A key such as
                // "..\other" resolves beside it and is refused.
                if (!IsInsideFolder(sLocalDir, sUserDir))
                    return;
                if (Directory.Exists(sLocalDir))
                {
                    foreach (string sFile in Directory.GetFiles(sLocalDir))
                    {
                        try
                        {
                            File.Delete(sFile);
                        }
                        catch { }
                    }
                    Directory.Delete(sLocalDir);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }


        /// <summary>
        /// Both paths are normalised with GetFullPath, trailing separators are trimmed, and exactly
        /// one separator is appended. sPath must then start with the folder, ignoring case, and be
        /// strictly longer. Example with folder C:\Scans, which becomes "C:\Scans\": C:\Scans\a.tif
        /// passes; C:\Scans2\a.tif fails because it lacks the "C:\Scans\" prefix; C:\Scans itself
        /// fails because it has equal length; C:\Scans\..\x fails because it resolves to C:\x.
        /// </summary>
        private static bool IsInsideFolder(string sPath, string sFolder)
        {
            string sFullFolder = Path.GetFullPath(sFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string sFullPath = Path.GetFullPath(sPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return (sFullPath.Length > sFullFolder.Length) && sFullPath.StartsWith(sFullFolder, StringComparison.OrdinalIgnoreCase);
        }

        [WebMethod]
        public string WebSvcGetOpenFileRef(string sKey)
        {
            try
            {
                // Only a key without a dot is resolved to a blob and turned into an open-file
                // reference. A dotted key yields the empty string, and a null key throws, which is
                // traced, and also yields the empty string.
                if (!sKey.Contains("."))
                    return CommonShared.GetOpenFileRefForBlobWithJS(Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey, DornenoApplication) as IGaltaNiaBlob);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return string.Empty;
        }

        [WebMethod]
        public string WebSvcGetQueuedFileRef(string sFileName)
        {
            try
            {
                Dorneno.DornenoApp.App da = DornenoApplication;
                // Works only when the configuration has DDC. It returns a javascript: call to
                // OpenFileUsingDDC with a read-only .ddc reference to a file in the queuing
                // folder.
                if ((da != null) && (da.Config.HasDDC))
                {
                    // The queuing path is requested with an empty user name and then converted to
                    // its short form in place.
                    string queuingPath = da.Config.GetFileQueuingPath("");
                    da.Config.ToShortDornenoPath(ref queuingPath, false);

                    //Remove Non-Breaking-Spaces
                    sFileName = DornenoGlobal.NbspToSpaces(sFileName);

                    string sFilePath = DornenoGlobal.AssemblePath(queuingPath, sFileName);
                    if (!IsInsideFolder(sFilePath, queuingPath))
                        return string.Empty;
                    // Pipe characters are removed from the access cookie before it is used to
                    // derive the token for this file path.
                    string sAccessToken = DornenoGlobal.GetAccessCookie(DornenoApplication.User.UserName, DornenoGlobal.GetRemoteIP(Context)).Replace("|", string.Empty);

                    // The reference name embeds the current time in yyyyMMddHHmmss form, so it
                    // changes every second.
                    string sRef = string.Format("decos{0:yyyyMMddHHmmss}.ddc?FilePath={1}&FileName={2}&DDCACTION=open", System.DateTime.Now, queuingPath, sFileName);
                    sRef = sRef + "&ReadOnly=1";
                    sRef = sRef + "&AccessToken=" + DornenoGlobal.GetAccessToken(sFilePath, sAccessToken);
                    sRef = "javascript:OpenFileUsingDDC(" + DornenoGlobal.JSEncodeQuoted(sRef) + ");";
                    return sRef;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Set and save the current scan viewermode
        /// </summary>
        [WebMethod]
        public bool WebSvcSetViewerMode(int iMode)
        {
            try
            {
                // Accepts only values defined in FileviewerModes. It returns true only when the
                // stored user variable actually changed. An unchanged mode, an undefined value or
                // an error all return false.
                if (Enum.IsDefined(typeof(Dorneno.DornenoApp.Config.FileviewerModes), iMode))
                {
                    if (DornenoApplication.User.GetUserVar("SCANVIEWER_VIEWERMODE") != iMode.ToString())
                    {
                        DornenoApplication.User.SetUserVar("SCANVIEWER_VIEWERMODE", iMode.ToString());
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return false;
        }

        [WebMethod]
        public int WebSvcCheckScanSource(string sTimestamp)
        {
            // Counts the *.DSI files in the user's scan directory, plus all files in the user's
            // queuing directory, that were written after the adjusted client timestamp. It returns
            // 0 when no scan source is configured, when the source is shared and the user has no
            // bulk scanning, or when the scan directory is missing.
            int iFiles = 0;
            try
            {
                // Only check if a relevant source-directory has been configured:
                if (string.IsNullOrEmpty(DornenoApplication.Config.ScanSource))
                    return iFiles;
                if (DornenoApplication.Config.SharedScanSource && !DornenoApplication.User.BulkScanningEnabled)
                    return iFiles;

                //Truncate to second precission, and make sure the client updates again, also on the changes in the last seconds.
                DateTime dtTimestamp = Dorneno.EvdaBex.DornenoGlobal.TruncateToSeconds(Dorneno.EvdaBex.DornenoGlobal.TimestampToDate(sTimestamp) + new TimeSpan(0,0,10), 15);

                // Scandirectory must exist
                string sScanDir = DornenoApplication.Config.ScanSourceUserDir(DornenoApplication.User.UserName);
                if (!Dorneno.EvdaBex.DornenoFSO.DirectoryExists(sScanDir))
                    return iFiles;
                
                //Retrieve Cache-variable
                string cacheVariable = string.Concat("wscss.", (DornenoGlobal.DornenoCrc32(sScanDir) + dtTimestamp.Ticks).ToString());
                object cachedValue = DornenoApplication.Cache.ExpiringCache[cacheVariable];
                if (cachedValue != null)
                    return (int)cachedValue;

                // Count scan files:
                //Get scan-files from scanning
                foreach (string file in Dorneno.EvdaBex.DornenoFSO.GetFiles(sScanDir, "*.DSI"))
                {
                    try
                    {
                        // A file whose write time cannot be read is traced and left out of the
                        // count, and the loop continues.
                        if (Dorneno.EvdaBex.DornenoFSO.GetLastWriteTime(file) > dtTimestamp)
                            iFiles++;
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.WriteLine(ex);
                    }
                }

                //Get scan-files from queuing
                string sQueueDir = DornenoApplication.Config.GetFileQueuingPath(DornenoApplication.User.UserName);
                if (Dorneno.EvdaBex.DornenoFSO.DirectoryExists(sQueueDir))
                {
                    foreach (string file in Dorneno.EvdaBex.DornenoFSO.GetFiles(sQueueDir, "*.*"))
                    {
                        try
                        {
                            if (Dorneno.EvdaBex.DornenoFSO.GetLastWriteTime(file) > dtTimestamp)
                                iFiles++;
                        }
                        catch (Exception ex)
                        {
                            System.Diagnostics.Trace.WriteLine(ex);
                        }
                    }
                }

                DornenoApplication.Cache.ExpiringCache.Add(cacheVariable, iFiles, null, DateTime.Now.AddSeconds(17), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);

                // A cached count returns earlier, so only the request that computed a nonzero
                // count resets the scan XML cache.
                if(iFiles > 0)
                {
                    DornenoApplication.Config.ResetScanXmlCache();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }

            return iFiles;
        }

        [WebMethod]
        public bool WebSvcRotatePages(string sSelection, bool counterClockwise)
        {
            try
            {
                if (User.Identity.IsAuthenticated == false)
                    return false;

                // An empty selection is treated as success with nothing to rotate. Otherwise the
                // '|'-separated nodes are sorted by ScanListManager into scan files, scan item
                // keys, deep zoom images and documents.
                if ((sSelection == null) || (sSelection.Length == 0))
                    return true;

                // Get scans and pages
                string[] sValidNodes = sSelection.Split('|');

                List<string> lstSelectedScans = new List<string>();
                List<string> lstSelectedScanItemKeys = new List<string>(0);
                List<string> lstDeepZoomImages = new List<string>(0);
                List<string> lstSelectedDocuments = new List<string>();

                ScanListManager.SortScanPages(sValidNodes, ref lstSelectedScans, ref lstSelectedScanItemKeys,
                                  ref lstDeepZoomImages, ref lstSelectedDocuments);

                Dorneno.DornenoApp.App decosApp = DornenoApplication;
                string bsScanDir = decosApp.Config.ScanSourceUserDir(decosApp.User.UserName);

                // scanitem can have non dsi's in the deepzoom list.  This needs to be filtered, apart from some other constraints that get filtered in deepzoomcontrol.rotate
                foreach (string sNode in lstSelectedScanItemKeys)
                {
                    // A node containing "_Scan-" at a position after the start carries the scan
                    // item key after those six characters. Only such items have their rotation
                    // value changed.
                    int iScanIndex = sNode.IndexOf("_Scan-");
                    if (iScanIndex > 0)
                    {
                        string sKey = sNode.Substring(iScanIndex + 6);

                        Dorneno.GaltaNia.IGaltaNia di = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sKey, decosApp, "SCAN");
                        if (di != null)
                        {
                            // NUM3 holds the rotation in degrees. Counterclockwise from 0 gives (0
                            // + 270) % 360 = 270, and clockwise from 270 gives 360 % 360 = 0.
                            // Adding 360 before subtracting keeps the value non-negative.
                            int iRotation = DornenoGlobal.ConvertNullToInt32(di.ItemDataRow["NUM3"]);
                            if (counterClockwise)
                                di.ItemDataRow["NUM3"] = (iRotation + 360 - 90) % 360;
                            else
                                di.ItemDataRow["NUM3"] = (iRotation + 90) % 360;
                            // The item timestamp is updated in the same row before Commit, so the
                            // rotation and the new timestamp are saved together.
                            di.ItemDataRow["ITEM_TIMESTAMP"] = DornenoGlobal.TimestampString();
                            di.Commit();
                        }
                    }
                }

                foreach (string sNode in lstSelectedScans)
                {
                    // File nodes are resolved under the user's scan source directory after their
                    // parent IDs are stripped. Paths that resolve outside it are skipped without
                    // error.
                    string sScanFile = DornenoGlobal.AssemblePath(bsScanDir, ScanListManager.RemoveParentIDsFromNode(sNode));
                    if (!IsInsideFolder(sScanFile, bsScanDir))
                        continue;

                    // DSI files are left to the item-key loop above. Other files are routed by
                    // detected color type: bitmap types go to RotateImage, multipage PDF goes to
                    // RotatePdf, and anything else only logs a warning.
                    if (!sScanFile.ToUpper().EndsWith(".DSI"))
                    {
                        Dorneno.MiraTix.ColorType ct = ImageTransform.GetColorType(sScanFile);
                        if (ct == ColorType.Color || ct == ColorType.Tiff || ct == ColorType.Grayscale)
                            RotateImage(sScanFile, counterClockwise, ct, decosApp);
                        else if (ct == ColorType.MultipageAdobe)
                            RotatePdf(sScanFile, counterClockwise, decosApp);
                        else
                            System.Diagnostics.Trace.WriteLine($"Warning: scan page \"{sScanFile}\" is not a valid TIFF, JPEG or PDF file");
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return false;
        }

        private static void RotateImage(string sFile, bool bCounterClockwise, ColorType ct, Dorneno.DornenoApp.App app)
        {
            try
            {
                // The rotated first page is written to a temp file that then overwrites the
                // original. The Imaging library is tried first, with +90 for counterclockwise and
                // -90 for clockwise. If any of its steps fails, System.Drawing rotates by 270 or
                // 90 and saves the page as color.
                string strTempFile = System.IO.EvtaDorFile.GetTempFileName(app.Config.TempPath);
                bool bRotated = false;

                Imaging ip = new Imaging();
                if (ip.BitmapOpen(sFile, true, ct))
                {
                    if (ip.BitmapPageLock(0))
                    {
                        if (ip.BitmapPageRotate(bCounterClockwise ? 90 : -90))
                            bRotated = (ip.BitmapSavePage(strTempFile, ct == ColorType.Grayscale) != ColorType.Invalid);
                        ip.BitmapPageUnlock();
                    }
                    ip.BitmapClose();
                }
                if (!bRotated)
                {
                    Bitmap bmp = null;
                    try
                    {
                        bmp = new Bitmap(sFile);
                        bmp.RotateFlip(bCounterClockwise ? RotateFlipType.Rotate270FlipNone : RotateFlipType.Rotate90FlipNone);
                        ip.SaveWindowsBitmap(bmp, strTempFile, ColorType.Color, false /*bToClipboard*/);
                    }
                    finally
                    {
                        // The fallback Bitmap is disposed before the copy, because a Bitmap built
                        // from a file path keeps that file open while it lives.
                        if (bmp != null)
                            bmp.Dispose();
                    }
                }
                // The original is overwritten from the temp file and the temp file is then
                // deleted. An exception in either step is traced, and a failure here leaves the
                // original unchanged.
                File.Copy(strTempFile, sFile, true);
                File.Delete(strTempFile);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private static void RotatePdf(string sFile, bool bCounterClockwise, Dorneno.DornenoApp.App app)
        {
            try
            {
                // Rotates only page 1 of the PDF into a temp file, by 270 for counterclockwise and
                // 90 for clockwise. The using block closes the stream and the PDF object is
                // disposed before the copy overwrites the file it was opened from.
                DornenoPDFFile pdf = new DornenoPDFFile(sFile);
                string tempFile = System.IO.EvtaDorFile.GetTempFileName(app.Config.TempPath);
                
                using (System.IO.FileStream fs = new System.IO.FileStream(tempFile, System.IO.FileMode.OpenOrCreate))
                {
                    pdf.RotatePage(1, bCounterClockwise ? 270 : 090, fs);
                }
                pdf.Dispose();
                pdf = null;
                File.Copy(tempFile, sFile, true);
                File.Delete(tempFile);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Save the list of selected scans/documents in a memo (user based).
        /// </summary>
        /// <param name="sSelectedScans">List of selected scans/documents</param>
        [WebMethod]
        public void WebSvcSaveSelectedScans(string sSelectedScans)
        {
            if (User.Identity.IsAuthenticated == false)
                return;

            try
            {
                // The selection is kept in a global memo keyed by "SELECTEDSCANS_" plus the login
                // name. WebSvcGetSelectedScans reads it back with the same key, so the two formats
                // must stay identical.
                DornenoApplication.Config.SetGlobalMemo("SELECTEDSCANS_" + Dorneno.ADFS.UserIdentity.GetJoinLoginName(User), sSelectedScans, false);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Retrieve the list of selected scans/documents from a memo (user based).
        /// </summary>
        /// <returns>List of selected scans/documents</returns>
        [WebMethod]
        public string WebSvcGetSelectedScans()
        {
            string sResult = string.Empty;
            if (User.Identity.IsAuthenticated == false)
                return sResult;

            try
            {
                sResult = DornenoApplication.Config.GetGlobalMemo("SELECTEDSCANS_" + Dorneno.ADFS.UserIdentity.GetJoinLoginName(User), true);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
            return sResult;
        }

        [WebMethod]
        public void WebSvcUpdateButtonMru(string sXmlButtonId, bool bScanTree)
        {
            string sKey = string.Empty;

            try
            {
                // The button id arrives as XML, and the value of its BUTTON node is recorded in
                // the scan tree or scan viewer button MRU. An empty id, or one that yields no
                // document, records nothing.
                if (!string.IsNullOrEmpty(sXmlButtonId))
                {
                    XmlDocument xmlDoc = DornenoGlobal.CreateXmlDocument(sXmlButtonId, true, true);
                    if (xmlDoc != null)
                    {
                        sKey = DornenoGlobal.GetXmlNodeValue(xmlDoc, "//BUTTON");
                        
                        if (bScanTree)
                        {
                            AppStatus.AddKeyToScanTreeButtonMru(sKey);
                        }
                        else
                        {
                            AppStatus.AddKeyToScanViewerButtonMru(sKey);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }
        


        [WebMethod]
        public string WebSvcGetDocumentBlobMarkup(string sNodeId)
        {
            string html = string.Empty;
            try
            {
                if (User.Identity.IsAuthenticated == false)
                    return html;

                // The node id is split on '-', and its second part is taken as an item key. For
                // example, "x-ABC" gives "ABC". HTML is produced only when that item's type is
                // DOCUMENT, compared case-insensitively; otherwise the result is empty.
                sNodeId = DornenoGlobal.ConvertNullAndTrim(sNodeId);
                if (string.IsNullOrWhiteSpace(sNodeId))
                    return html;

                var arrIds = sNodeId.Split(new char[] { '-' });
                if (arrIds.Length < 2)
                    return html;

                Dorneno.DornenoApp.App decosApp = DornenoApplication;
                if (string.Compare(decosApp.Item.GetItemType(arrIds[1]), "DOCUMENT", true) != 0)
                    return html;

                var scanListMgr = new ScanListManager();

                scanListMgr.DornenoApp = decosApp;
                scanListMgr.SortOrder = ScanListDataSource.enuSortOrder.SORT_DEFAULT;
                scanListMgr.ItemKey = arrIds[1];

                var scanTree = new ScanTree(decosApp);

                // The document's scan list, in default sort order, is added to a fresh ScanTree
                // under the parent id "root", and the tree's HTML is returned.
                scanTree.AddChildNodesToTree(scanListMgr.DatabaseDataSource.DataSource.DocumentElement, "root");
                html = scanTree.HTML();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
            return html;
         }

    }
}
