/*
 * Streams report content to authenticated users, based on the query values key (file name), type
 * (extension) and usr. Depending on configuration, the content comes from a per-user variable (for
 * txt), from a binary object store, or from a file in a per-user folder under the report root.
 * Failures go through ReturnHttpError as a plain-text message with a 401, 404 or 500 status. Any
 * exception becomes a 500 whose message has path information removed.
 */
using System;
using System.Web;
using System.IO;
using System.Web.SessionState;

using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Microsoft.Security.Application;

namespace Dorneno.TorraDex
{
    public class RptContent : IHttpHandler
    {
        /// <summary>
        /// Returning true lets one instance serve many requests; ProcessRequest keeps no
        /// per-request state in fields.
        /// </summary>
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            try
            {
                if (context.User.Identity.IsAuthenticated)
                {
                    App app = Common.DornenoApp;
                    string rptPath = app.Config.ReportRoot;
                    // All three query values pass through Sanitizer.GetSafeHtmlFragment before
                    // use; empty results for key or type fail the check below and end in a 404.
                    string sFileName = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["key"]);
                    string sExtension = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["type"]);
                    string usr=Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["usr"]);


                    string sUserName = app.User.UserName;

                    // A usr value of mgmnt (case-insensitive) switches the owner from the current
                    // user to the configured management-report user, so lookups use that user's
                    // folder or store keys.
                    if (!string.IsNullOrEmpty(usr) && string.Compare(usr, "mgmnt", true) == 0)
                    {
                        sUserName = app.Config.WebPart_ManagementReportUser;
                    }

                    if (!string.IsNullOrEmpty(sFileName) && !string.IsNullOrEmpty(sExtension) && app.Config.IsAllowedSubPath(sFileName))
                    {
                        // Everything from the first '?' on is cut off, so type 'pdf?x=1' becomes
                        // 'pdf'; a '?' at position 0 is left in place.
                        int iQmarkPos = sExtension.IndexOf("?");
                        if (iQmarkPos > 0)
                        {
                            sExtension = sExtension.Substring(0, iQmarkPos);
                        }
                        // The extension is joined into a path and a store key, so any directory or
                        // volume separator, or '..', is refused with a 404.
                        if (sExtension.IndexOfAny(new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar, Path.VolumeSeparatorChar }) >= 0 || sExtension.Contains(".."))
                        {
                            System.Diagnostics.Trace.WriteLine("Invalid report content path requested");
                            ReturnHttpError(context, 404, "Not found");
                            return;
                        }
                        // With database storage on, txt requests are served from user variables,
                        // and the browser is told not to cache them.
                        bool useUserVar = string.Compare(sExtension, "txt", true) == 0;

                        if (useUserVar)
                        {
                            // Prevent the browser from caching (as we are using session vars, and only the task list links should be used)
                            CommonWeb.DontCache(context.Response);
                        }

                        if (app.Config.DatabaseFileStorageEnabled)
                        {
                            if (useUserVar)
                            {
                                // The variable is named by the file key. When its HTML contains
                                // CLOSEME=1 it is deleted after this read, so a later request
                                // finds nothing and writes an empty response.
                                string sHTML = app.User.GetUserVar(sUserName, sFileName, null, false);
                                if (!string.IsNullOrEmpty(sHTML))
                                {
                                    if (sHTML.Contains("CLOSEME=1"))
                                    {
                                        app.User.DeleteUserVar(sUserName, sFileName);
                                    }
                                    context.Response.Write(sHTML);
                                }
                            }
                            else
                            {
                                // The store key is user_key.type under 'reports'; user 'ann', key
                                // 'r1' and type 'pdf' give 'ann_r1.pdf'. The async download runs
                                // synchronously, and a false result becomes a 500.
                                if (!AsyncHelper.RunSync(async () => await app.BinaryObjectStore.Download("reports", sUserName + "_" + sFileName + "." + sExtension, context.Response.OutputStream, true)))
                                {
                                    ReturnHttpError(context, 500, "Unable to download report content");
                                }
                            }
                        }
                        else
                        {
                            // The path is ReportRoot, then the user name, then key.type; the key
                            // was checked with IsAllowedSubPath above.
                            string reportPath = Path.Combine(
                            rptPath,
                            sUserName,
                            sFileName + "." + sExtension
                                );

                            if (!System.IO.File.Exists(reportPath))
                            {
                                // A missing txt file whose key has its first '-' at index 32 gets
                                // a fallback. The first 32 characters name a .doc file in the
                                // user's merge directory, which is copied to the report path only
                                // if it was written less than 60 seconds ago.
                                if (string.Compare(sExtension, "txt", true) == 0 && sFileName.IndexOf('-') == 32)
                                {
                                    // Handle a bookmarkless (Word) document
                                    string refID = sFileName.Substring(0, 32);
                                    string rtfFile = DornenoGlobal.AssemblePath(app.User.DotMergeUserDirectory, refID + ".doc");
                                    if (System.IO.File.Exists(rtfFile))
                                    {
                                        if (DateTime.Now.Subtract(System.IO.File.GetLastWriteTime(rtfFile)).TotalSeconds < 60)
                                        {
                                            System.IO.File.Copy(rtfFile, reportPath);
                                        }
                                    }
                                }
                            }
                            if (System.IO.File.Exists(reportPath))
                            {
                                // Unless nonce security is disabled, a nonce user variable derived
                                // from the report path is set before the file is sent.
                                if (!app.Config.DDCDisableNonceSecurity)
                                {
                                    DornenoNonce.SetNonceUserVar(app, DornenoNonce.GetNonceItemKeyFromReportPath(reportPath), 86400);
                                }

                                // FileShare.ReadWrite lets the file be read while another process
                                // still has it open for writing.
                                using (FileStream fs = new System.IO.FileStream(reportPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                                {
                                    DornenoGlobal.CopyStream(fs, context.Response.OutputStream, true, false);
                                }
                            }
                            else
                            {
                                System.Diagnostics.Trace.WriteLine(string.Format("Requested report content {0} does not exist",reportPath));
                                ReturnHttpError(context, 404, "Not found");
                            }
                        }
                    }
                    else
                    {
                        System.Diagnostics.Trace.WriteLine("Invalid report content path requested");
                        ReturnHttpError(context, 404, "Not found");
                    }
                }
                else
                {
                    System.Diagnostics.Trace.WriteLine("Unauthenticated request for report content");
                    ReturnHttpError(context, 401, "Not authenticated");
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
                ReturnHttpError(context, 500, "Unexpected error: "+DornenoGlobal.RemovePathInfo(ex.Message));
            }
        }

        /// <summary>
        /// Sets the content type, body and status on the current response; callers return right
        /// after, since nothing here ends the response.
        /// </summary>
        private void ReturnHttpError(HttpContext context, int iStatusCode, string sMessage)
        {
            context.Response.ContentType = "text/plain";
            context.Response.Write(sMessage);
            context.Response.StatusCode = iStatusCode;
        }
    }
}
