// The WOPI endpoints at <site>/wopi/files/<id> that the online office editor calls with the links of WOPILink
// (WOPISrc and access token), declared nowhere in the first commit: CheckFileInfo, GetFile, PutFile and the lock
// operations, on the blob item of the id (its key, with "!version" for a read-only version) as the token's user.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Web;
using System.Web.Script.Serialization;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.WOPI.Library
{
    public class WOPIRequest : IHttpHandler
    {
        private const string WOPIFILES = "/wopi/files/";
        private const string CONTENTS = "/contents";

        public bool IsReusable => false;

        public void ProcessRequest(HttpContext context)
        {
            HttpRequest request = context.Request;
            HttpResponse response = context.Response;
            try
            {
                string sPath = request.Path;
                int iFiles = sPath.IndexOf(WOPIFILES, StringComparison.OrdinalIgnoreCase);
                if (iFiles < 0)
                {
                    response.StatusCode = 404;
                    return;
                }

                string sId = sPath.Substring(iFiles + WOPIFILES.Length);
                bool bContents = sId.EndsWith(CONTENTS, StringComparison.OrdinalIgnoreCase);
                if (bContents)
                {
                    sId = sId.Substring(0, sId.Length - CONTENTS.Length);
                }
                sId = HttpUtility.UrlDecode(sId);

                string sUserName;
                if (AccessToken.Validate(request.QueryString["access_token"], sId, out sUserName) == false)
                {
                    response.StatusCode = 401;
                    return;
                }

                int iVersion = sId.IndexOf(WOPILink.VersionSeparator);
                string sItemKey = iVersion < 0 ? sId : sId.Substring(0, iVersion);
                bool bReadOnly = iVersion >= 0;

                App app = WOPILink.TryGetDornenoAppFromCache(sItemKey);
                if (app == null || string.Compare(app.User.UserName, sUserName, true) != 0)
                {
                    app = DornenoGlobal.GetWebAppObject(context, "WOPI", sUserName, 0, DornenoGlobal.WebAppCacheProperties.userAuthenticated);
                }

                IGaltaNiaBlob dib = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, app, "BLOB") as IGaltaNiaBlob;
                if (dib == null || dib.FileExists == false)
                {
                    response.StatusCode = 404;
                    return;
                }

                bool bMayWrite = bReadOnly == false && dib.IsScan == false && dib.Rights.MayEdit;
                string sOverride = request.Headers["X-WOPI-Override"];
                if (bContents)
                {
                    if (request.HttpMethod == "GET")
                    {
                        GetFile(dib, response);
                    }
                    else if (request.HttpMethod == "POST" && sOverride == "PUT")
                    {
                        PutFile(dib, bMayWrite, request, response);
                    }
                    else
                    {
                        response.StatusCode = 501;
                    }
                }
                else if (request.HttpMethod == "GET")
                {
                    CheckFileInfo(dib, bMayWrite, response);
                }
                else if (request.HttpMethod == "POST" && (sOverride == "LOCK" || sOverride == "UNLOCK" || sOverride == "REFRESH_LOCK" || sOverride == "GET_LOCK"))
                {
                    DoLock(dib, sOverride, request, response);
                }
                else
                {
                    response.StatusCode = 501;
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
                response.StatusCode = 500;
            }
        }

        private static void CheckFileInfo(IGaltaNiaBlob dib, bool bMayWrite, HttpResponse response)
        {
            Dictionary<string, object> info = new Dictionary<string, object>
            {
                ["BaseFileName"] = Path.GetFileName(dib.FileName),
                ["OwnerId"] = dib.Application.User.UserName,
                ["Size"] = dib.GetFileSize(),
                ["UserId"] = dib.Application.User.UserName,
                ["UserFriendlyName"] = dib.Application.User.UserName,
                ["Version"] = dib.Timestamp,
                ["LastModifiedTime"] = dib.GetFileModifiedDate(true).ToString("o"),
                ["BreadcrumbFolderName"] = WOPIGlobal.GetBreadcrumbPath(dib, " / ") ?? string.Empty,
                ["ReadOnly"] = bMayWrite == false,
                ["UserCanWrite"] = bMayWrite,
                ["SupportsUpdate"] = true,
                ["SupportsLocks"] = true,
                ["SupportsGetLock"] = true
            };
            response.ContentType = "application/json";
            response.Write(new JavaScriptSerializer().Serialize(info));
        }

        private static void GetFile(IGaltaNiaBlob dib, HttpResponse response)
        {
            response.ContentType = "application/octet-stream";
            response.AddHeader("X-WOPI-ItemVersion", dib.Timestamp);
            response.WriteFile(dib.FileName);
        }

        /// <summary>
        /// Stores the posted file as the blob's new file (a new version where the blob keeps versions), when the
        /// caller holds the item's lock, or the item is unlocked and its file is empty; otherwise 409 with the lock.
        /// </summary>
        private static void PutFile(IGaltaNiaBlob dib, bool bMayWrite, HttpRequest request, HttpResponse response)
        {
            if (bMayWrite == false)
            {
                response.StatusCode = 401;
                return;
            }

            using (WOPILock wopiLock = new WOPILock(dib.Application, dib.ItemKey))
            {
                LockInfo info;
                bool bLocked = wopiLock.TryGet(out info) && info.Expired == false;
                if (bLocked ? info.Matches(request.Headers["X-WOPI-Lock"]) == false : dib.GetFileSize() > 0)
                {
                    response.StatusCode = 409;
                    response.AddHeader("X-WOPI-Lock", bLocked ? info.Lock : string.Empty);
                    return;
                }
            }

            string sTempFile = EvtaDorFile.GetTempFileName(dib.Application.Config.TempPath, dib.Extension);
            try
            {
                using (FileStream fs = new FileStream(sTempFile, FileMode.Create, FileAccess.Write))
                {
                    request.InputStream.CopyTo(fs);
                }

                if (dib.Update(sTempFile, dib.UseVersionManagement) == false)
                {
                    response.StatusCode = 500;
                    return;
                }
                dib.SetTimestamp(DornenoGlobal.TimestampString());
                response.AddHeader("X-WOPI-ItemVersion", dib.Timestamp);
            }
            finally
            {
                DornenoFSO.DeleteFile(sTempFile);
            }
        }

        /// <summary>
        /// LOCK takes or renews the lock, UNLOCK and REFRESH_LOCK need the lock held, GET_LOCK tells it; a lock held
        /// by another is answered 409 with that lock.
        /// </summary>
        private static void DoLock(IGaltaNiaBlob dib, string sOverride, HttpRequest request, HttpResponse response)
        {
            string sLock = request.Headers["X-WOPI-Lock"];
            using (WOPILock wopiLock = new WOPILock(dib.Application, dib.ItemKey))
            {
                LockInfo info;
                bool bLocked = wopiLock.TryGet(out info) && info.Expired == false;
                string sCurrentLock = bLocked ? info.Lock : string.Empty;
                bool bOk;
                switch (sOverride)
                {
                    case "GET_LOCK":
                        response.AddHeader("X-WOPI-Lock", sCurrentLock);
                        return;

                    case "LOCK":
                        bOk = (bLocked == false || info.Matches(sLock)) && wopiLock.TryPut(sLock);
                        break;

                    case "UNLOCK":
                        bOk = bLocked && info.Matches(sLock) && wopiLock.TryRemove();
                        break;

                    default:
                        bOk = bLocked && info.Matches(sLock) && wopiLock.TryExtend();
                        break;
                }

                if (bOk == false)
                {
                    response.StatusCode = 409;
                    response.AddHeader("X-WOPI-Lock", sCurrentLock);
                }
            }
        }
    }
}
