/*
 * Serves document-client (DDC) requests over HTTP. Each request first goes through
 * ConcurrentRequest and its rate limit. The caller is then authenticated by the ASP.NET identity,
 * by a tablet blob token, or by a nonce plus access token. The target file is resolved either from
 * a blob key or from explicit path parameters. A DornenoDC object is configured with read-only,
 * versioning, nonce, hash and lock details, and the DDCAction query value picks which of its
 * methods builds the response bytes; OpenFileUsingDDC hands those bytes back through
 * ConcurrentRequest. Stage timings are kept in a tick-keyed dictionary and traced only for slow
 * requests.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Collections.Concurrent;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.TorraDex;
using static Dorneno.TorraDex.Common;
using Microsoft.Security.Application;
using Dorneno.EldeTra.Interfaces;

namespace Dorneno.SydaFen.HttpHandlers
{
    /// <summary>
    /// Returns true from IsReusable, so one instance may serve several requests; the class has no
    /// instance fields, and every per-request value lives in locals of ProcessRequest.
    /// </summary>
    public class HttpDDCHandler : IHttpHandler
    {
        /// <summary>
        /// Name of the user application status that the finally block of ProcessRequest deletes
        /// whenever an app with a user was loaded, including on early returns.
        /// </summary>
        private const string DDCINPROGRESS = "DDCINPROGRESS";
        /// <summary>
        /// Counts in-flight requests per key built by UserDdcRequest (user item key plus a CRC of
        /// the URL). StartDdcRequest increments an entry and CompleteDdcRequest decrements it,
        /// removing it when it reaches zero.
        /// </summary>
        private static ConcurrentDictionary<string, int> m_PendingDdcRequests = new ConcurrentDictionary<string, int>();

        public bool IsReusable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// DDC request handler
        /// </summary>
        /// <param name="context"><see cref="HttpContext"/></param>
        public void ProcessRequest(HttpContext context)
        {
            // The stopwatch only starts after WaitForFirst, so time spent waiting on a concurrent
            // request is not part of the recorded timings or the slow-request check.
            System.Diagnostics.Stopwatch stw = new System.Diagnostics.Stopwatch();
            // Keyed by elapsed ticks at each stage; two stages recorded at the same tick count
            // share one entry, with the later name replacing the earlier.
            Dictionary<long, string> dicTimings = new Dictionary<long, string>();
            App app = null;
            try
            {
                // Passes the "&dt=" marker and the response content type to
                // ConcurrentRequest.Start; UserDdcRequest uses the same marker to cut the varying
                // URL tail.
                var concurrentRequest = ConcurrentRequest.Start(context, "&dt=", "application/DornenoDC");
                // When WaitForFirst reports true, this request ends here without resolving a file,
                // and the finally block sees a stopped stopwatch and skips timing output.
                if (concurrentRequest.WaitForFirst(context))
                    return;
                stw.Start();

                app = CommonWeb.GetDornenoApp(context);
                app.AppId = "MIDETEC";

                // Applies both a per-user limit and an overall limit from configuration under the
                // "DDC" name, with the given message for rejected requests.
                concurrentRequest.RateLimit(context, "DDC", app.Config.DDCUserMaxRequestsPerSecond, app.Config.DDCMaxRequestsPerSecond, "Too many HttpDDCHandler requests");

                string sBlobKey = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["B"]);
                // A missing B parameter becomes an empty string so the later Length checks can
                // decide between blob-based and path-based file lookup.
                if ((sBlobKey == null))
                {
                    sBlobKey = string.Empty;
                }
                string sDdcAction = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["DDCAction"]);
                string sFilePath = string.Empty;
                string sFileName = string.Empty;
                string sFullFilePath = string.Empty;

                string sVersion = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["VERSION"]);
                int iBlobFilePath = DornenoGlobal.ConvertNullToInt32(context.Request.QueryString["VERFILEPATH"]);
                bool bIsVersioning = false;
                string sSubDirectory = string.Empty;
                int iReadOnly = -1;
                bool isScan = false;
                string sLockedBy = string.Empty;
                bool isAllowedToEditDMDAttachment = false;
                string oldHash = string.Empty;
                string newHash = string.Empty;
                int isWVDTemplate = DornenoGlobal.ConvertNullToInt32(context.Request.QueryString["IsWVDDoc"]);
                int iFileVersion = -1;
                int iRecordVersion = -1;
                IDbFileStorageFileVersion fileVersion = null;
                IGaltaNiaBlob blob = null;
                string sDornenoVersion = null;

                DornenoNonce dornenoNonce = DornenoNonce.GetAndRefreshNonce(app, context);
                dicTimings[stw.ElapsedTicks] = "GetAndRefreshNonce";

                // The blob branch needs both an authenticated caller (login or tablet token, which
                // may replace app.User) and a non-empty blob key. Every other request must pass
                // IsTokenValid in the else branch.
                if (IsAuthenticated(context, app) && ((app.User != null) && (sBlobKey.Length > 0)))
                {
                    // A blob key that resolves to a symbolic link is replaced by the key the link
                    // points to before any file information is read.
                    string symlinkKey = CommonShared.GetSymbolicLinkKey(sBlobKey);
                    if (!string.IsNullOrEmpty(symlinkKey))
                    {
                        sBlobKey = symlinkKey;
                    }
                    if (sVersion.Length > 0)
                    {
                        // Splits VERSION on dots, dropping empty parts. For example, "3.7" gives
                        // iFileVersion 3 and iRecordVersion 7, while "3" sets only iFileVersion to
                        // 3 and leaves iRecordVersion at -1.
                        string[] arrVersionInfo = sVersion.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                        if (arrVersionInfo.Length > 1)
                        {
                            iFileVersion = DornenoGlobal.ConvertNullToInt32(arrVersionInfo[0]);
                            iRecordVersion = DornenoGlobal.ConvertNullToInt32(arrVersionInfo[1]);
                        }
                        else
                        {
                            iFileVersion = DornenoGlobal.ConvertNullToInt32(sVersion);
                        }
                        // Versioning is on only when version management is configured, a
                        // non-negative file version was parsed, VERFILEPATH converts to 0, and the
                        // action is not exactly "OPEN" (a case-sensitive comparison, unlike the
                        // later switch).
                        bIsVersioning = (app.Config.UseVersionManagement && ((iFileVersion >= 0) && (0 == iBlobFilePath)) && sDdcAction != "OPEN");
                    }

                    // Fills the file name, paths, read-only flag, subdirectory and blob, and may
                    // adjust the version numbers and the versioning flag passed by ref.
                    DornenoDC.GetFileInfoFromBlobKey(sBlobKey, app, out sFileName, out sFilePath, out sFullFilePath,
                        out iReadOnly, out sSubDirectory, ref iFileVersion, ref iRecordVersion, ref bIsVersioning,
                        out blob, out sDornenoVersion);
                    dicTimings[stw.ElapsedTicks] = "GetFileInfoFromBlobKey";

                    isScan = blob.IsScan;
                    sLockedBy = blob.LockedBy;
                    isAllowedToEditDMDAttachment = blob.AllowedToEditDMDAttachment;
                    // Scan blobs skip version and hash handling entirely, so oldHash and newHash
                    // stay empty for them.
                    if (!blob.IsScan)
                    {
                        if (app.Config.DatabaseFileStorageEnabled)
                        {
                            // With database storage, an explicit file or record version selects
                            // the checked-out version if the blob is checked out, or else that
                            // specific version; without either, the current version is used.
                            if (iFileVersion != -1 || iRecordVersion != -1)
                            {
                                if (blob.DatabaseBlob.IsCheckedOut)
                                {
                                    fileVersion = blob.DatabaseBlob.CheckedOutFileVersion;
                                }
                                else
                                {
                                    fileVersion = blob.DatabaseBlob.GetFileVersion(iFileVersion, iRecordVersion);
                                }
                            }
                            else
                            {
                                fileVersion = blob.DatabaseBlob.CurrentFileVersion;
                            }
                            // The stored hash and a freshly computed hash are both passed on to
                            // DornenoDC, so the two can be compared.
                            oldHash = fileVersion.DefaultFileRepresentation.DBinary.Hash;
                            newHash = new FileHash(fileVersion).GetHash(false);
                        }
                        else
                        {
                            if (bIsVersioning)
                            {
                                // For file storage with versioning, the last version number is
                                // fetched only if GetFileInfoFromBlobKey did not supply one. A
                                // non-empty value then overrides iFileVersion.
                                if (sDornenoVersion == null)
                                {
                                    sDornenoVersion = blob.GetLastVersionNumber();
                                }
                                if (sDornenoVersion.Length > 0)
                                {
                                    iFileVersion = Convert.ToInt32(DornenoGlobal.ConvertStrToNum(sDornenoVersion));
                                }
                            }
                            oldHash = blob.OldHash;
                            newHash = new FileHash(blob).GetHash(false);
                        }
                        // A blob without a stored hash takes the computed one, so both values are
                        // equal rather than one of them being empty.
                        if (oldHash.Length == 0)
                        {
                            oldHash = newHash;
                        }
                    }
                }
                else if (!IsTokenValid(context, app, dornenoNonce))
                {
                    concurrentRequest.Complete(context, 403, "Unauthorized access to file.");
                    return;
                }

                // Without a blob key, the file comes from the FilePath and FileName query values.
                // sFullFilePath is only assembled when the path converts to a full path and the
                // name is an allowed sub path; otherwise it stays empty, and OPEN's disk check
                // then reports the file missing.
                if ((sBlobKey.Length == 0))
                {
                    sFilePath = context.Request.QueryString["FilePath"];
                    sFileName = context.Request.QueryString["FileName"];
                    if (sFilePath != null)
                    {
                        if (app.Config.ToFullDornenoPath(ref sFilePath, false))
                        {
                            if (app.Config.IsAllowedSubPath(sFileName))
                            {
                                sFullFilePath = DornenoGlobal.AssemblePath(sFilePath, sFileName);
                            }
                        }
                    }
                }

                // A requested value of 1 always wins, and any other requested value is used only
                // when no read-only state is known yet. For example, blob 0 with request 1 gives
                // 1, blob 1 with request 0 stays 1, and unknown (-1) with request 0 gives 0.
                if ((context.Request.QueryString["ReadOnly"] != null) && (context.Request.QueryString["ReadOnly"].Length > 0))
                {
                    int iIncomingReadOnly = DornenoGlobal.ConvertNullToInt32(context.Request.QueryString["ReadOnly"]);
                    if ((iIncomingReadOnly == 1) || (iReadOnly == -1))
                    {
                        iReadOnly = iIncomingReadOnly;
                    }
                }

                // The connection counts as secure when configuration forces it or when the request
                // itself arrives over a secure connection.
                var dornenoDc = new DornenoDC(app)
                {
                    DMDAllowedToEdit = isAllowedToEditDMDAttachment,
                    IsSecureConnection = (app.Config.SecureWebServer || DornenoGlobal.IsSecureConnection(context.Request)),
                };

                // Versioned opens pass the file version and subdirectory to the client and default
                // an undecided read-only state to editable (0).
                if (bIsVersioning)
                {
                    dornenoDc.FileVersion = iFileVersion;
                    dornenoDc.SubDirectory = sSubDirectory;
                    if (iReadOnly == -1)
                        iReadOnly = 0;
                }

                string sDataSource = context.Request.QueryString["DataSource"];
                // Every action except UPLOAD (case-insensitive) gets a fresh nonce unless nonce
                // security is disabled. SIGN is the only action that passes 2 instead of 60 to
                // GenerateNonce.
                if ((string.Compare(sDdcAction, "UPLOAD", true) != 0) && !app.Config.DDCDisableNonceSecurity)
                {
                    if (string.IsNullOrEmpty(sBlobKey) && !string.IsNullOrEmpty(sDataSource))
                    {
                        // Without a blob key, the data source file name is used as the nonce key;
                        // for example, a DataSource of "C:\data\abc123.xml" gives "abc123".
                        sBlobKey = System.IO.Path.GetFileNameWithoutExtension(sDataSource);
                    }
                    dornenoDc.Nonce = DornenoNonce.GenerateNonce(app, sBlobKey, (sDdcAction == "SIGN") ? 2 : 60);
                    dornenoDc.NonceTimestamp = DornenoNonce.GetTimestamp(app, dornenoDc.Nonce);
                }

                // Any action not listed falls to the default case, where this handler writes
                // nothing through ConcurrentRequest.
                switch (sDdcAction.ToUpper())
                {
                    case "OPEN":
                        // Check if the original file is there. If not simply give an error back to the user.
                        bool fileExists;
                        // Existence is checked in priority order: the database binary (the scan
                        // PDF or the chosen file version), then the blob's own check when no
                        // VERSION was given, and finally the assembled full path on disk.
                        if (app.Config.DatabaseFileStorageEnabled && (fileVersion != null || isScan))
                        {
                            if (isScan)
                            {
                                fileExists = blob.DatabaseScan.PDF.DBinary.BlobExists;
                            }
                            else
                            {
                                fileExists = fileVersion.DefaultFileRepresentation.DBinary.BlobExists;
                            }
                        }
                        // If the database file storage is not enabled or the blob is only a link, check fullFilePath on disk
                        else if (blob != null && string.IsNullOrEmpty(sVersion))
                        {
                            fileExists = blob.FileExists;
                        }
                        else
                        {
                            fileExists = (sFullFilePath.Length > 0) && DornenoFSO.FileExists(sFullFilePath);
                        }
                        dicTimings[stw.ElapsedTicks] = "FileExists";

                        if (fileExists)
                        {
                            long fileSize = -1;
                            // File size follows the same three-way order as the existence check,
                            // so the size always comes from the same source that confirmed the
                            // file.
                            if (app.Config.DatabaseFileStorageEnabled && (fileVersion != null || isScan))
                            {
                                if (isScan)
                                {
                                    fileSize = blob.DatabaseScan.PDF.DBinary.FileSize;
                                }
                                else
                                {
                                    fileSize = fileVersion.DefaultFileRepresentation.DBinary.FileSize;
                                }
                            }
                            // If the database file storage is not enabled or the blob is only a link, check fullFilePath on disk
                            else if (blob != null && string.IsNullOrEmpty(sVersion))
                            {
                                fileSize = blob.GetFileSize();
                            }
                            else
                            {
                                fileSize = DornenoFSO.FileLength(sFullFilePath);
                            }

                            dicTimings[stw.ElapsedTicks] = "FileLength";

                            // A successful correction of an HTML file saved as PDF forces the
                            // versioning path below, so a version can be created for the corrected
                            // file.
                            if (DornenoAspose.TryToCorrectHtmlFileSavedAsPdf(sFullFilePath))
                                bIsVersioning = true;

                            // Create a version here if the file has no version yet
                            // so we can do blob.GetLatestFileName() afterwards
                            if (bIsVersioning && app.Config.UseVersionManagement && (sBlobKey.Length > 0) && ! app.Config.DatabaseFileStorageEnabled )
                            {
                                var objDornenoBlob = (IGaltaNiaBlob)GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobKey, app, "BLOB");
                                if (sDornenoVersion == null)
                                {
                                    sDornenoVersion = objDornenoBlob.GetLastVersionNumber();
                                }
                                if ((sDornenoVersion.Length > 0) && (sFullFilePath.Length > 0))
                                {
                                    if (string.Compare(sDornenoVersion, "1", true) == 0)
                                    {
                                        objDornenoBlob.CreateFirstVersionFile(sFullFilePath);
                                    }
                                }
                            }

                            // When daily usage does not allow this open for the file size, the
                            // switch is left without completing the response and without writing
                            // an audit entry.
                            if (!app.DailyUsage.IsUsageAllowed(DornenoDailyUsage.UsageAction.Open, fileSize))
                                break;

                            byte[] data = null;

                            // ReadOnly is only passed to the client when some step determined it;
                            // -1 leaves DornenoDC's own default in place.
                            if (iReadOnly != -1)
                                dornenoDc.ReadOnly = iReadOnly;
                            if ((context.Request.QueryString["ExcelReportAction"] != null) && (context.Request.QueryString["ExcelReportAction"].Length > 0))
                                dornenoDc.ExcelReportAction = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["ExcelReportAction"]);

                            // A non-empty result replaces the file name sent to the client and
                            // written to the audit; it is only produced for XPDF files the user
                            // may not edit.
                            string sNewFileName = PrepareXPdfFileName(sBlobKey, app, sFileName, sFullFilePath, dornenoDc);
                            if (sNewFileName.Length > 0)
                                sFileName = sNewFileName;

                            dornenoDc.IsWVDTemplate = DornenoGlobal.ConvertNullToBool(isWVDTemplate);
                            dornenoDc.IsScan = isScan;
                            dornenoDc.FileAction = context.Request.QueryString["FILEACTION"];
                            CommonShared.DornenoApp.Audit.Data.AddOpenFileAudit(sFileName, "Open", sBlobKey);
                            dicTimings[stw.ElapsedTicks] = "AddOpenFileAudit";

                            // Lock messages are checked in order: a document model lock, then a
                            // collaboration lock, then a lock by another user. Being allowed to
                            // edit the DMD attachment suppresses all three, and a lock held by the
                            // current user produces no message.
                            if (sLockedBy.Length > 0)
                            {
                                var sDocumentModelKey = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["DMD_KEY"]);
                                if (blob != null && blob.LockedByDMD(sDocumentModelKey) && !isAllowedToEditDMDAttachment)
                                {
                                    dornenoDc.LockedUserName = "DMD" + "|" + app.User.Language;
                                    dornenoDc.LockedFullName = app.LoadString("DMD_FILE_LOCKED_MESSAGE");
                                }
                                else if (blob != null && blob.LockedByCollaboration() && !isAllowedToEditDMDAttachment)
                                {
                                    dornenoDc.LockedUserName = "COLLABORATION" + "|" + app.User.Language;
                                    dornenoDc.LockedFullName = app.LoadString("COLLABORATION_FILE_LOCKED_MESSAGE");
                                }
                                else if ((string.Compare(sLockedBy, app.User.UserName, true) != 0) && !isAllowedToEditDMDAttachment)
                                {
                                    dornenoDc.LockedUserName = sLockedBy + "|" + app.User.Language;
                                    dornenoDc.LockedFullName = app.LoadString("DDC_LOCKED_POSTFIX") + " " + app.Item.GetFullNameFromUserName(sLockedBy);
                                }
                            }
                            else if (blob != null && WOPI.Library.WOPILock.HasWopiLock(blob, out sLockedBy) && string.Compare(sLockedBy, app.User.UserName, true) != 0)
                            {
                                dornenoDc.LockedUserName = sLockedBy + "|" + app.User.Language;
                                dornenoDc.LockedFullName = app.LoadString("DDC_LOCKED_POSTFIX") + " ";

                                // The "~WOPI" holder is shown as Office Online instead of being
                                // looked up as a user's full name.
                                if (sLockedBy == "~WOPI")
                                {
                                   dornenoDc.LockedFullName += "Office Online";
                                }
                                else
                                {
                                    dornenoDc.LockedFullName += app.Item.GetFullNameFromUserName(sLockedBy);
                                }
                            }
                            dornenoDc.OldHash = oldHash;
                            dornenoDc.NewHash = newHash;

                            if (sBlobKey.Length > 0)
                            {
                                // With database storage, DDCOpen also receives a date: the scan
                                // PDF's creation date for scans, or the chosen file version's
                                // LastModified otherwise.
                                if (app.Config.DatabaseFileStorageEnabled)
                                {
                                    data = dornenoDc.DDCOpen(sFilePath, sFileName, sBlobKey, isScan ? blob.DatabaseScan.PDF.CreationDate : fileVersion.LastModified);
                                }
                                else
                                {
                                    data = dornenoDc.DDCOpen(sFilePath, sFileName, sBlobKey);
                                }
                            }
                            else
                            {
                                // The path-only overload serves requests that came in with
                                // FilePath and FileName instead of a blob key.
                                data = dornenoDc.DDCOpen(sFilePath, sFileName);
                            }
                            dicTimings[stw.ElapsedTicks] = "DDCOpen";
                            OpenFileUsingDDC(context, data, concurrentRequest);
                            dicTimings[stw.ElapsedTicks] = "OpenFileUsingDDC";
                        }
                        else
                        {
                            // The 404 message carries the full path, which is empty for blob-based
                            // lookups.
                            concurrentRequest.Complete(context, 404, "File not found: " + sFullFilePath);
                        }
                        break;
                    case "OPENTE":
                        // Opens a fixed file in the user's own folder under "~Merge" below
                        // DotRoot, always editable.
                        dornenoDc.ReadOnly = 0;
                        string sDataPath = DornenoGlobal.AssemblePath(app.Config.DotRoot, "~Merge\\" + app.User.UserName);
                        OpenFileUsingDDC(context, dornenoDc.DDCOpen(sDataPath, "EvtaDorlateEditor.doc"), concurrentRequest);
                        break;
                    case "UPLOAD":
                        byte[] dataUpload = null;
                        // Upload uses the file name and path already resolved from the blob or
                        // from the query, together with the target ItemKey.
                        string itemKey = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["ItemKey"]);

                        dataUpload = dornenoDc.DDCUpload(itemKey, sFilePath, sFileName);
                        OpenFileUsingDDC(context, dataUpload, concurrentRequest);
                        break;
                    case "MERGE":
                        byte[] dataMerge = null;
                        dornenoDc.ReadOnly = 0;

                        string sTemplatePath = context.Request.QueryString["TemplatePath"];
                        // ToFullDornenoPath always runs first and may rewrite the template path.
                        // Database storage accepts the template even when that conversion fails,
                        // but the data source must always be an allowed sub path; otherwise
                        // nothing is written.
                        if ((app.Config.ToFullDornenoPath(ref sTemplatePath, false) || app.Config.DatabaseFileStorageEnabled)
                            && (app.Config.IsAllowedSubPath(sDataSource)))
                        {
                            dataMerge = dornenoDc.DDCMerge(sTemplatePath, sDataSource, sBlobKey,
                                Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["TemplateKey"]));
                            OpenFileUsingDDC(context, dataMerge, concurrentRequest);
                        }
                        break;
                    case "PRINT":
                        byte[] dataPrint = null;
                        dataPrint = dornenoDc.DDCPrint(sFilePath, sFileName);
                        // The print audit is written after the print data has been built, not
                        // before.
                        CommonShared.DornenoApp.Audit.Data.AddPrintFileAudit(sFileName, sBlobKey);
                        OpenFileUsingDDC(context, dataPrint, concurrentRequest);
                        break;
                    case "SIGN":
                        byte[] dataSign = null;
                        dataSign = dornenoDc.DDCSign(sFilePath, sFileName, sBlobKey, app);
                        // Signing is audited as an open-file entry with the "Sign" action.
                        CommonShared.DornenoApp.Audit.Data.AddOpenFileAudit(sFileName, "Sign", sBlobKey);
                        OpenFileUsingDDC(context, dataSign, concurrentRequest);
                        break;
                    case "BULKPRINT":
                        byte[] dataBulkPrint = null;
                        // Bulk print replaces the blob key with BSK and uses MISK as the main
                        // item. The nonce created earlier was still keyed on the original B value.
                        sBlobKey = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["BSK"]);
                        string mainItemKey = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["MISK"]);
                        dataBulkPrint = dornenoDc.DDCBulkPrint(sBlobKey, mainItemKey);
                        OpenFileUsingDDC(context, dataBulkPrint, concurrentRequest);
                        break;
                    case "SIGNBATCH":

                        byte[] dataSignBatch = null;
                        sBlobKey = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["BSK"]);
                        sFilePath = context.Request.QueryString["DigitalSignFile"];
                        // The signature file must be an allowed full path and exist on disk, and
                        // the batch is always sent read-only (1). Otherwise nothing is written.
                        if (app.Config.IsAllowedFullDornenoPath(sFilePath, false) && DornenoFSO.FileExists(sFilePath))
                        {
                            dornenoDc.ReadOnly = 1;
                            dataSignBatch = dornenoDc.DDCSignBatch(sBlobKey, sFilePath);
                            CommonShared.DornenoApp.Audit.Data.AddOpenFileAudit(sFilePath, "Sign", sBlobKey);
                            OpenFileUsingDDC(context, dataSignBatch, concurrentRequest);
                        }
                        break;
                    case "MULTIPRINT":
                        byte[] dataMultiPrint = null;
                        sBlobKey = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["I"]);
                        mainItemKey = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["MainItemKey"]);
                        if (sBlobKey.Length > 0)
                        {
                            dataMultiPrint = dornenoDc.DDCPrintMultipleFiles(sBlobKey, mainItemKey);
                            OpenFileUsingDDC(context, dataMultiPrint, concurrentRequest);
                        }
                        break;
                    default:
                        break;
                }
            }
            // pass client-error HttpExceptions along
            catch (System.Web.HttpException e)
            {
                System.Diagnostics.Trace.WriteLine(e);
                // Client errors (4xx) are rethrown so ASP.NET returns them. Other HTTP errors and
                // all other exceptions are only traced.
                if ((e.GetHttpCode() >= 400) && (e.GetHttpCode() < 500))
                    throw;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            finally
            {
                // Flag that the request has been completed
                if (app != null && app.User != null)
                    app.User.DeleteAppStatus(DDCINPROGRESS);
                if (stw.IsRunning)
                {
                    stw.Stop();
                    // The stage list is traced only for requests that took more than 9000 ms,
                    // together with the raw URL.
                    if (stw.ElapsedMilliseconds > 9000)
                    {
                        string sTimings = string.Format("HttpDDCHandler.ProcessRequest {0} ms: {1} ", stw.ElapsedMilliseconds, context.Request.RawUrl) + ListTimings(dicTimings);
                        System.Diagnostics.Trace.WriteLine(sTimings);
                    }
                    dicTimings.Clear();
                }
            }
        }

        /// <summary>
        /// Returns the new count for the user and URL key, starting at 1 for a new key. It returns
        /// 0 for an empty user key or when an exception is traced.
        /// </summary>
        private static int StartDdcRequest(HttpContext context, string sUserItemKey)
        {
            try
            {
                if (!string.IsNullOrEmpty(sUserItemKey))
                {
                    string key = UserDdcRequest(context, sUserItemKey);
                    return m_PendingDdcRequests.AddOrUpdate(key, 1, (k, count) => ++count);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }

            return 0;
        }

        private static void CompleteDdcRequest(HttpContext context, string sUserItemKey)
        {
            try
            {
                if (!string.IsNullOrEmpty(sUserItemKey))
                {
                    string key = UserDdcRequest(context, sUserItemKey);
                    // Decrements the count for the key; a key that was not present is added as 0.
                    // A result of 0 removes the entry, so keys of finished requests do not build
                    // up.
                    int count = m_PendingDdcRequests.AddOrUpdate(key, 0, (k, c) => --c);
                    if (count == 0)
                    {
                        m_PendingDdcRequests.TryRemove(key, out count);
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }
        }

        /// <summary>
        /// Builds the pending-request key as the user item key, "|", and a CRC32 of the raw URL
        /// with everything from the last "&amp;dt=" removed. For example, "/x?B=abc&amp;dt=98" and
        /// "/x?B=abc&amp;dt=12" map to the same key.
        /// </summary>
        private static string UserDdcRequest(HttpContext context, string sUserItemKey)
        {
            string member = context.Request.RawUrl;
            int ixPeriods = member.LastIndexOf("&dt=");      // The DDC client browser adds crazy random stuff at the end, no two requests are the same
            // A marker at index 0 is not stripped, because only positions above 0 are cut.
            if (ixPeriods > 0)
                member = member.Substring(0, ixPeriods);

            return sUserItemKey + "|" + DornenoGlobal.DornenoCrc32(member).ToString();
        }

        /// <summary>
        /// Lists each stage on its own line with the elapsed milliseconds in a six-wide column.
        /// Ticks are converted with Stopwatch.Frequency; for example, 25,000,000 ticks at a
        /// frequency of 10,000,000 gives 2500.
        /// </summary>
        private static string ListTimings(Dictionary<long, string> dicTimings)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                foreach (KeyValuePair<long, string> kv in dicTimings)
                {
                    sb.AppendFormat("\r\n{0,6}: {1}", kv.Key * 1000 / System.Diagnostics.Stopwatch.Frequency, kv.Value);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e);
            }

            return sb.ToString();
        }

        /// <summary>
        /// DDC requests do not go through the AuthenticationModule, and in
        /// the case of tablet do not have authentication cookie.
        /// However, it is enough to verify that we have a valid
        /// blob protection token and the encoded username part.
        /// In this case, if the encoded username does not match the logged-in
        /// username (or there is no current logged-in name), the user is switched.
        /// </summary>
        /// <param name="context">Http context</param>
        /// <returns>True if, and only if authenticated user can be assigned to this request</returns>
        bool IsAuthenticated(HttpContext context, App app)
        {
            try
            {
                // A logged-in request is accepted without checking the blob token.
                if (context.Request.IsAuthenticated)
                    return true;

                // Blob tokens are only accepted for tablet access
                if (context.Request.RawUrl.IndexOf("/tablet") > 0)
                {
                    // First access is with /tablet/BlobOpen.aspx
                    // Newly created app does not have any auth cookie
                    string sToken = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["T"]);
                    string sBlobKey = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["B"]);
                    string sUsername;
                    if (!string.IsNullOrEmpty(sToken) && !string.IsNullOrEmpty(sBlobKey) && CommonShared.VerifyBlobToken(sBlobKey, sToken, out sUsername))
                    {
                        // When the token's user name differs from the current user
                        // (case-insensitive), app.User is replaced, so all later work in the
                        // request runs as that user.
                        if (string.Compare(app.User.UserName, sUsername, true) != 0)
                            app.User = new DornenoUser(app, sUsername);
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception during the check counts as not authenticated.
                System.Diagnostics.Trace.Write(e);
            }

            return false;
        }

        /// <summary>
        /// Returns a new file name only for .XPDF files under the FileVersioning license with a
        /// blob key and a true BOL2 value. The result is then the flat PDF created for users who
        /// may not edit the parent item. Users who may edit get the PDF synced from the item, and a
        /// notify file named after the parent item and user is set when the sync succeeds. All
        /// other cases, including a missing IPdfSync plug-in or an exception, return an empty
        /// string.
        /// </summary>
        private string PrepareXPdfFileName(string sBlobKey, App app, string sFileName, string sFullFilePath, DornenoDC objDornenoDC)
        {
            string sRet = string.Empty;
            try
            {
                if (string.Compare(System.IO.Path.GetExtension(sFileName), ".XPDF", true) == 0 &&
                    app.Config.License.LicenseOptionIsEnabled(ConfigLicense.LicenseOption.FileVersioning) &&
                    sBlobKey.Length > 0)
                {
                    var objBlob = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobKey, app, "BLOB") as IGaltaNiaBlob;
                    if (DornenoGlobal.ConvertNullToBool(objBlob.ItemDataRow["BOL2"]))
                    {
                        var objPdfSync = DornenoObjectManager.InstantiatePluggableObject(typeof(IPdfSync)) as IPdfSync;
                        if (objPdfSync != null)
                        {
                            objPdfSync.App = app;
                            if (GaltaNia.GaltaNia.GetIGaltaNiaFromKey(objBlob.ParentItem, app).Rights.MayEdit)
                            {
                                if (objPdfSync.SyncPdfFromItem(objBlob.ParentItem, sFullFilePath))
                                {
                                    objDornenoDC.NotifyFile = DornenoGlobal.AssemblePath(app.Config.NotifyPath, objBlob.ParentItem + "_" + app.User.UserName + ".dorneno");
                                }
                            }
                            else
                            {
                                sRet = objPdfSync.CreateFlatPdfFromXPdf(sBlobKey, sFullFilePath);
                                objDornenoDC.NotifyFile = string.Empty;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }
            return sRet;
        }

        private void OpenFileUsingDDC(HttpContext httpContext, byte[] data, ConcurrentRequest concurrentRequest)
        {
            try
            {
                // The response bytes are set first, because Complete writes whatever
                // ConcurrentRequest holds.
                concurrentRequest.ResponseBytes = data;
                concurrentRequest.Complete(httpContext);
            }
            catch (Exception e)
            {
                /* Client has closed connection, too late to write output. */
                System.Diagnostics.Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Unauthenticated callers need a valid nonce unless nonce security is disabled. Every
        /// caller then needs an AccessToken, checked against a string built from action-specific
        /// query values and an access cookie made from the user name and remote IP, with "|"
        /// removed. A missing token, a missing or unknown action, or an exception yields false.
        /// </summary>
        bool IsTokenValid(HttpContext context, App app, DornenoNonce nonce)
        {
            bool result = false;

            try
            {
                if (!context.Request.IsAuthenticated)
                {
                    if ((nonce == null) || !nonce.IsValid(app))
                    {
                        if (!app.Config.DDCDisableNonceSecurity)
                        {
                            return false;
                        }
                    }
                }

                string encryptedTokenHex = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["AccessToken"]);
                string accessCookie = DornenoGlobal.GetAccessCookie(Dorneno.TorraDex.Common.DornenoApp.User.UserName, DornenoGlobal.GetRemoteIP(context)).Replace("|", string.Empty);

                if (string.IsNullOrEmpty(encryptedTokenHex))
                {
                    result = false;
                }
                else
                {
                    string ddcAction = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["DDCAction"]);
                    string sToken = string.Empty;
                    string filePath = string.Empty;
                    string fileName = string.Empty;

                    if (!string.IsNullOrEmpty(ddcAction))
                    {
                        switch (ddcAction.ToUpper())
                        {
                            case "OPEN":
                            case "OPENTE":
                            case "UPLOAD":
                            case "PRINT":
                                filePath = context.Request.QueryString["FilePath"];
                                fileName = context.Request.QueryString["FileName"];

                                string path = DornenoGlobal.AssemblePath(filePath, fileName);
                                string itemKey = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["ItemKey"]);
                                sToken = path;
                                // Upload tokens cover the item key as well as the assembled path,
                                // so the same token cannot target a different item.
                                if (string.Compare(ddcAction, "UPLOAD", true) == 0)
                                    sToken += itemKey;
                                break;
                            case "MERGE":
                                string templatePath = context.Request.QueryString["TemplatePath"];
                                string dataPath = context.Request.QueryString["DataSource"];

                                // Merge tokens are the raw template path followed by the raw data
                                // source.
                                sToken = templatePath + dataPath;
                                break;
                            case "BULKPRINT":
                                string iks = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["BSK"]);
                                string misk = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["MISK"]);
                                string dataSource = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["DataSource"]);

                                sToken = iks + misk + dataSource;
                                break;
                            case "SIGNBATCH":
                                string bsk = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["BSK"]);
                                string xsl = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["DataSource"]);

                                sToken = bsk + xsl;
                                break;
                            case "MULTIPRINT":
                                string iksTokens = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["I"]);
                                string mikTokens = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["MainItemKey"]);

                                sToken = iksTokens;
                                break;
                            default:
                                break;
                        }

                        if (!string.IsNullOrEmpty(sToken))
                        {
                            result = DornenoGlobal.IsAccessTokenValid(encryptedTokenHex, sToken, accessCookie);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e);
            }

            return result;
        }
    }
}
