/*
 * Streams a stored blob to the response. Page_PreInit clears the theme and clears
 * NeedsAuthentication. Page_Load passes query values I (blob key), R (token) and IL (inline) to
 * StreamAuthenticatedBlob. That method admits an authenticated user, or a verified token whose
 * login name is non-empty or where anonymous RSS access is allowed. For token callers it builds an
 * RSS application object. It may then redirect to WebDAV, check view rights, convert scans to PDF,
 * record usage and an open-file audit, and stream from database storage or from a local or
 * temporary copy.
 */
using System;
using System.IO;
using System.Data;
using System.Web;
using System.Diagnostics;
using System.Web.Security;

using Dorneno.ADFS;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using Dorneno.TorraDex;
using Dorneno.EldeTra.Interfaces;

public partial class StreamFile : DornenoBasePage
{
   protected void Page_PreInit(object sender, EventArgs e)
   {
      this.Page.Theme = string.Empty;
      this.NeedsAuthentication = false;
   }

   protected void Page_Load(object sender, EventArgs e)
   {
      string sBlobKey = Common.GetSafeHtmlQueryString("I");
      string sToken = Common.GetSafeHtmlQueryString("R");
      // No extension filter, directory or file name is passed, and the boolean result is ignored.
      bool bInline = DornenoGlobal.ConvertNullToBool(this.Request.QueryString["IL"]);
      StreamAuthenticatedBlob(sBlobKey, sToken, null, bInline, null, null);
   }

   /// <summary>
   /// Stream a file if current user is authenticated for specified file or if authenticated by given token
   /// </summary>
   /// <param name="sBlobKey">Blob key to stream</param>
   /// <param name="sToken">Hash token</param>
   /// <param name="sFileExtension">Optional file extension check</param>
   /// <param name="bInline">Inline or attached</param>
   /// <param name="sDirectory">Optional file directory to stream from</param>
   /// <param name="sFileName">Optional file name in combination with sDirectory</param>
   private static bool StreamAuthenticatedBlob(string sBlobKey, string sToken, string sFileExtension, bool bInline, string sDirectory = null, string sFileName = null)
   {
      try
      {
         // For authenticated users this name stays as is. Otherwise VerifyBlobToken replaces it
         // through its out parameter.
         string sLoginName = UserIdentity.JoinLoginName;

         if (!string.IsNullOrEmpty(sBlobKey))
         {
            //
            // If the user is authenticated, or verifying the token from Blobinfo was succesful, and using anonymous access is allowed, or an authenticated user has the rights for the file
            //
            if (HttpContext.Current.User.Identity.IsAuthenticated
               || (!string.IsNullOrEmpty(sToken) && CommonShared.VerifyBlobToken(sBlobKey, sToken, out sLoginName) && (Common.DornenoApp.Config.RSSAllowAnonymousAccess || sLoginName.Length > 0)))
            {
               Dorneno.DornenoApp.App oApp;
               if (HttpContext.Current.User.Identity.IsAuthenticated)
               {
                  oApp = Common.DornenoApp;
               }
               else
               {
                  //Not authenticated, create &  use special appobject with rights of RSS user
                  oApp = DornenoGlobal.GetWebAppObject(HttpContext.Current, "RSS", sLoginName, 1, DornenoGlobal.WebAppCacheProperties.DoNotUseAccind);
               }

               // This is checked again against oApp's configuration, which for token callers is
               // the RSS application object. On failure "No access" is written.
               if (oApp.Config.RSSAllowAnonymousAccess || sLoginName.Length > 0)
               {
                  IGaltaNiaBlob dib = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sBlobKey, oApp, "BLOB") as IGaltaNiaBlob;

                  //make sure WebDAV is only used for documents in libaryitem
                  if (UseWebDAV(dib))
                     return true;

                  // Anonymous access with no login name skips the rights check. Otherwise MayView
                  // is required, and without it the flow falls through to "No access".
                  if ((oApp.Config.RSSAllowAnonymousAccess && sLoginName.Length == 0) || dib.Rights.MayView)
                  {
                     // A scan without its PDF is converted first, so there is a PDF to stream.
                     if (dib.IsScan && !dib.ScanPdfExists)
                     {
                        dib.ToPDF();
                     }

                     if (dib.FileExists)
                     {
                        if (oApp.Config.MeasureDiskUsage)
                        {
                           // Usage is counted by file size before streaming, whether or not
                           // streaming succeeds.
                           oApp.DailyUsage.UpdateDailyUsage(DornenoDailyUsage.UsageAction.DownloadBlob, dib.GetFileSize());
                        }

                        string sPath = dib.LocalPath;
                        // A null extension accepts any file. Otherwise the path must end with the
                        // extension, ignoring case.
                        if (sFileExtension == null || sPath.EndsWith(sFileExtension, StringComparison.InvariantCultureIgnoreCase))
                        {
                           string sTempFile = sPath;

                           // A remote blob is copied to a new temporary file. sCopyFile keeps that
                           // path because the scan branch overwrites sTempFile, so deletion still
                           // targets the real copy.
                           bool bTemporaryFile = dib.IsRemote;
                           if (bTemporaryFile)
                           {
                              sTempFile = Path.GetTempFileName();
                              dib.CopyBlobToFile(sTempFile);
                           }
                           string sCopyFile = sTempFile;

                           bool bForceBinary = false;

                           // The open-file audit is written before streaming, whatever the
                           // outcome.
                           oApp.Audit.Data.AddOpenFileAudit(Path.GetFileName(sPath), "Open", dib.ItemKey);

                           // Support streaming blob from storage
                           if (oApp.Config.DatabaseFileStorageEnabled)
                           {
                              IDbFileStorageFileRepresentation fileRepresentation = null;
                              if (dib.IsScan)
                              {
                                 //For scans also the file name changes and included the '.pdf'
                                 fileRepresentation = dib.DatabaseScan.PDF;
                                 // Example: key ABC becomes ABC.pdf. That value is used as item
                                 // key, path and file argument for the stream, and it changes
                                 // dib.ItemKey on the object.
                                 dib.ItemKey = dib.ItemKey + ".pdf";
                                 sPath = dib.ItemKey;
                                 sTempFile = dib.ItemKey;
                              }
                              else
                              {
                                 fileRepresentation = dib.DatabaseBlob.CurrentFileVersion.DefaultFileRepresentation;
                              }


                              // A null representation skips to the temporary-file cleanup and the
                              // "not accessible" message.
                              if (fileRepresentation != null)
                              {
                                 using (Stream stream = fileRepresentation.DBinary.GetStream(IDBinaryAccess.Read, true))
                                 {
                                    // The database stream is disposed once StreamFile returns.
                                    CommonWeb.StreamFile(HttpContext.Current, sTempFile, dib.ItemKey, sPath, bInline, bForceBinary, stream);
                                 }
                                 if (bTemporaryFile)
                                    DeleteTemporaryFile(sCopyFile);
                                 // In this branch true is returned whatever StreamFile reported.
                                 return true;
                              }
                           }
                           else if (CommonWeb.StreamFile(HttpContext.Current, sTempFile, dib.ItemKey, sPath, bInline, bForceBinary))
                           {
                              if (bTemporaryFile)
                              {
                                 try
                                 {
                                    File.Delete(sTempFile);
                                 }
                                 catch (Exception)
                                 {
                                     //we might get "being used by another process" here
                                 }
                              }
                              return true;
                           }
                           // Reached when the extension matched but streaming did not succeed. The
                           // copy is removed before the message is written.
                           if (bTemporaryFile)
                              DeleteTemporaryFile(sCopyFile);
                        }
                     }
                     // Also reached when the file is missing or its extension does not match.
                     HttpContext.Current.Response.Write("File is not accessible or does not exist");
                     return false;
                  }
               }
               HttpContext.Current.Response.Write("No access");
            }
         }
      }
      catch (Exception Ex)
      {
         // Exceptions, including one thrown when the key does not resolve to a blob and dib is
         // null, are traced, and false is returned.
         System.Diagnostics.Trace.Write(Ex);
      }
      return false;
   }

   /// <summary>
   /// Ignores every failure, such as a file still held open by another process.
   /// </summary>
   private static void DeleteTemporaryFile(string sFile)
   {
      try
      {
         File.Delete(sFile);
      }
      catch (Exception)
      {
         //we might get "being used by another process" here
      }
   }

   /// <summary>
   /// Applies only when an authenticated user has WebDAV enabled and the blob is that user's own
   /// blob item. If a URL comes back, a top-level redirect is written and true is returned. Errors
   /// are traced and give false, so normal streaming continues.
   /// </summary>
   private static bool UseWebDAV(IGaltaNiaBlob dib)
   {
      //Authenticated user so we check if we can use WebDAV
      try
      {
         if (HttpContext.Current.User.Identity.IsAuthenticated && dib.Application.User.UseWebDAV && dib.ItemKey == dib.Application.User.UserBlobItemKey)
         {
            CommonWebDAV.OpenFileMethod openMethod = CommonWebDAV.OpenFileMethod.FileUsingWebDAV;
            string sWebDavUrl = CommonWebDAV.GetWebDavUrl(dib, string.Empty, ref openMethod, string.Empty, true);
            if (!string.IsNullOrEmpty(sWebDavUrl))
            {
               CommonWeb.WriteTopRedirect(sWebDavUrl);
               return true;
            }
         }
      }
      catch (Exception ex)
      {
         System.Diagnostics.Trace.Write(ex);
      }
      return false;
   }
}
