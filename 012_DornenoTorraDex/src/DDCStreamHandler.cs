/*
 * Serves file streams driven by request headers: a GET streams the newest stored copy of the file
 * named by the path header, and a POST hands the request body to clsFile as an upload. Each
 * request first builds an App for the username header and may require a refreshed nonce. It must
 * then pass ValidateRequest on the id1 to id4 headers and, unless the path starts with dotroot\,
 * ValidateItemAccess for the item header. Rejections become 401 HttpExceptions, and every
 * exception is traced and rethrown.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.TorraDex
{
    public class DDCStreamHandler : HttpTaskAsyncHandler
    {
        public override async Task ProcessRequestAsync(HttpContext context)
        {
            try
            {
                var cancellationToken = new CancellationToken();
                var sRequestedBlobItemKey = context.Request.Headers["item"];
              
                var app = DornenoGlobal.GetWebAppObject(context, "DDC", context.Request.Headers["username"], 1, DornenoGlobal.WebAppCacheProperties.CustomCatchment);

                DornenoNonce nonce = null;
                var sRequestedPath = context.Request.Headers["path"];
                // Tested on the raw path header before it is expanded to a full path; a missing
                // header throws here and reaches the catch below.
                bool isTypeofLabelMerge = (sRequestedPath.StartsWith("dotroot\\", StringComparison.OrdinalIgnoreCase));

                bool bIsUserHawkMergeConfigFile = app.Config.IsLabelMerge(sRequestedPath) && !string.IsNullOrEmpty(context.Request.Headers["nonce"]);
                bool bIsDotMergeUserFile = app.Config.IsDotMergeUserFile(sRequestedPath, sRequestedBlobItemKey);

                if (app != null && !app.Config.DDCDisableNonceSecurity)
                {
                    // With nonce security on, a nonce is skipped only for a path that starts with
                    // dotroot\, is a dot-merge user file and is not the label-merge-with-nonce
                    // case; every other request needs one.
                    if (bIsUserHawkMergeConfigFile || !isTypeofLabelMerge || !bIsDotMergeUserFile)
                    {
                            nonce = DornenoNonce.GetAndRefreshNonce(app, context);
                        if (nonce == null)
                            throw new HttpException(401, "Unauthorized");
                    }
                }
               
                // On failure ValidateRequest has already written a plain-text 401 body, and the
                // exception is thrown on top of it.
                if (!ValidateRequest(app, context, nonce, sRequestedBlobItemKey))
                    throw new HttpException(401, "Unauthorized");

                app.Config.ToFullDornenoPath(ref sRequestedPath, true);

                // Checked on the expanded path so it can be compared with the user's dot-merge
                // directory; POST needs edit rights and any other method needs view rights.
                if (!isTypeofLabelMerge && !ValidateItemAccess(app, sRequestedBlobItemKey, String.Compare(context.Request.HttpMethod, "POST", true) == 0, sRequestedPath))
                    throw new HttpException(401, "Unauthorized");

                if (String.Compare(context.Request.HttpMethod, "GET", true) == 0)
                {
                    // The newest copy's stream length is sent as Content-Length, and the content
                    // type comes from the extension, with application/octet-stream as the
                    // fallback.
                    using (var oTF = new TimestampedFile(app, sRequestedPath))
                    {
                        var oFile = new clsFile(oTF.NewestCopy) { App = app };
                        using (var strFile = oFile.GetBlobDownloadStream())
                        {
                            context.Response.ContentType = DornenoGlobal.GetContentTypeFromExtension(Path.GetExtension(sRequestedPath), "application/octet-stream");
                            context.Response.AddHeader("Content-Length", strFile.Length.ToString());
                            await CommonWeb.CopyStreamToOutputAsync(context, strFile, cancellationToken);
                        }
                    }
                }
                if (String.Compare(context.Request.HttpMethod, "POST", true) == 0)
                {
                    if (context.Request.Files == null)
                        return;

                    var sVersionPath = context.Request.Headers["versionpath"];
                    app.Config.ToFullDornenoPath(ref sVersionPath, true);

                    // The upload runs only when no version path is given or it is an allowed
                    // upload location; otherwise the request returns with no body written.
                    if (string.IsNullOrEmpty(sVersionPath) || app.Config.IsAllowedUploadLocation(sVersionPath))
                    {
                        // Passing true lifts the configured maximum request length for this
                        // unbuffered read.
                        var strmRequest = context.Request.GetBufferlessInputStream(true);
                        var oFile = new clsFile(sRequestedPath) { App = app };
                        oFile.HandleUpload(strmRequest, sVersionPath, sRequestedBlobItemKey, true);
                    } 
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
                throw;
            }
        }

        /// <summary>
        /// Grants access when no item key is given or the path lies under the user's dot-merge
        /// directory, compared case-insensitively. Otherwise it looks the item up in the expiring
        /// cache and returns false if it is absent, its edit right for writes, or its view right
        /// for reads.
        /// </summary>
        private bool ValidateItemAccess(App app, string sRequestedBlobItemKey, bool bWriteAccessRequested, string sRequestedPath)
        {
            if (string.IsNullOrEmpty(sRequestedBlobItemKey))
                return true;

            if (sRequestedPath.StartsWith(app.User.DotMergeUserDirectory, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            var oItem = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sRequestedBlobItemKey, app, "BLOB");
            if (oItem == null)
                return false;
            if (bWriteAccessRequested)
                return oItem.Rights.MayEdit;

            return oItem.Rights.MayView;

        }

        public bool IsReusable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Collects headers id1 to id4, any of which may be null, and checks them against the raw
        /// path header, the possibly null nonce and the item key, tracing and writing a 401 on
        /// failure.
        /// </summary>
        private bool ValidateRequest(App app, HttpContext context, DornenoNonce nonce, string sBlobItemKey)
        {
            var asIds = new string[4];
            for (int i = 1; i <= 4; i++)
            {
                var sIdName = "id" + i;
                var sValue = context.Request.Headers[sIdName];
                asIds[i - 1] = sValue;
            }
            var sPath = context.Request.Headers["path"];
            if (!DornenoDC.ValidateEncryptedIds(app, asIds, sPath, nonce, sBlobItemKey))
            {
                Trace.WriteLine(string.Format("Unauthorized DDC stream request for {0} [{1}]", sPath, String.Join(",", asIds)), "ERROR");
                ReturnHttpError(context, (int)System.Net.HttpStatusCode.Unauthorized, "Unauthorized");
                return false;
            }
            return true;
        }

        private void ReturnHttpError(HttpContext context, int iStatusCode, string sMessage)
        {
            context.Response.ContentType = "text/plain";
            context.Response.Write(sMessage);
            context.Response.StatusCode = iStatusCode;
        }
    }
}
