/*
 * Sends a template document to an authorized client after attaching an editor customization and
 * cached settings to it. ProcessRequest authorizes the caller through a token derived from the
 * remote IP. It removes any existing customization from the file at the request's physical path
 * and attaches the TemplateEditor assembly, with a manifest URL built from the request's base URL.
 * It then reopens the file and writes cached strings into the ThisDocument host item: service URL,
 * token, auth cookie value, language, and template key, name and type. OpenTemplateInWord sends
 * the resulting document bytes as an application/msword attachment. Failures surface as
 * HttpExceptions with status 403 or 404.
 */
using System;
using System.IO;
using System.Web;
using System.Diagnostics;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using System.Web.Security;
using Microsoft.Security.Application;

namespace Dorneno.QuanoBex.HttpHandlers
{
    /// <summary>
    /// Serves document requests under a Templates path and hands out a freshly customized copy of
    /// the document on every request.
    /// </summary>
    public class HttpTemplateEditorHandler : IHttpHandler
    {
        /// <summary>
        /// Guards the process-wide Environment.CurrentDirectory. The relative assembly path is
        /// resolved against it, so setting the directory and calling AddCustomization must happen
        /// as one step when requests run concurrently.
        /// </summary>
        private static readonly object s_currentDirectoryLock = new object();

        #region IHttpHandler Members

        /// <summary>
        /// Processes the request.
        /// </summary>
        /// <param name="context">The context.</param>
        public void ProcessRequest(HttpContext context)
        {
            FileStream documentStream = null;
            ServerDocument serverDocument = null;
            try
            {
                // The token is looked up from the caller's IP. The same token is later cached into
                // the document, so the editor reuses it.
                string token = QuanoBexGlobal.GetTokenFromIP(EvdaBex.DornenoGlobal.GetRemoteIP(context));
                App theApp = null;
                // InitAndAuthorizeApp fills theApp by reference. A false result ends the request
                // with 403 before the file is touched.
                if (!QuanoBexGlobal.InitAndAuthorizeApp(ref theApp, token, context))
                    throw new HttpException(403, "Unauthorized access to file (" + context.Request.FilePath + ").");

                string sDocumentPath = context.Request.PhysicalPath;
                string sBaseURL = context.Request.Url.AbsoluteUri;
                // Keeps everything before the first /Templates in the absolute URL, so a URL
                // ending in /app/Templates/t.docx yields a base ending in /app. If /Templates is
                // absent, IndexOf returns -1, Substring throws, and the general catch turns that
                // into a 404.
                sBaseURL = sBaseURL.Substring(0, sBaseURL.IndexOf("/Templates"));

                if (!File.Exists(sDocumentPath))
                    throw new HttpException(404, "Requested (" + context.Request.FilePath + ") could not be found.  Please check the document path and try again.");

                // An already customized file is stripped first, so AddCustomization always starts
                // from a plain document. An IOException here, for example on a read-only file,
                // becomes a 404.
                if (ServerDocument.IsCustomized(sDocumentPath))
                {
                    try
                    {
                        ServerDocument.RemoveCustomization(sDocumentPath);
                    }
                    catch (IOException ioEx)
                    {
                        Trace.WriteLine(ioEx);
                        throw new HttpException(404, "Unable to Customize document for VSTO. Make sure file is not read-only.");
                    }
                }

                lock (s_currentDirectoryLock)
                {
                    //change to folder where document is located so referenced assembly will be loaded from the folder where document is located
                    Environment.CurrentDirectory = Path.GetDirectoryName(sDocumentPath);

                    // This relative path is resolved against the directory set just above, so the
                    // assembly must sit in a TemplateEditor subfolder next to the requested
                    // document.
                    string sManagedAssemblyPath = "TemplateEditor/TemplateEditor.dll";
                    if (!File.Exists(sManagedAssemblyPath))
                        throw new HttpException(404, "Unable to locate TemplateEditor assembly on Server.");

                    //provide the document a deployment manifest URI
                    string sDocumentManifest = sBaseURL + "/Templates/TemplateEditor.application";
                    string version = "1.0.0.0";

                    // Writes the customization into the file on disk, using the manifest URL under
                    // the same base URL as the request.
                    ServerDocument.AddCustomization(sDocumentPath, sManagedAssemblyPath, sDocumentManifest, version, false);
                }

                // FileShare.ReadWrite lets other requests open the same template while this stream
                // is open.
                documentStream = new FileStream(sDocumentPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                serverDocument = new ServerDocument(documentStream, Path.GetFileName(sDocumentPath));

                CachedDataHostItem hostItem = null;

                // An existing host item is reused, so repeated downloads overwrite the cached
                // values instead of adding a second item.
                if (serverDocument.CachedData.HostItems["Dorneno.TemplateEditor.ThisDocument"] == null)
                    hostItem = serverDocument.CachedData.HostItems.Add("Dorneno.TemplateEditor.ThisDocument");
                else
                    hostItem = serverDocument.CachedData.HostItems["Dorneno.TemplateEditor.ThisDocument"];

                AddItemToCacheData(hostItem, "WebServiceURL", sBaseURL + "/WebServices/TemplateEditorFormService.asmx");
                AddItemToCacheData(hostItem, "Token", token);
                // Stores the value of a newly created, non-persistent forms-authentication cookie
                // for the current member. Membership.GetUser must return a user here, otherwise
                // the general catch reports a 404.
                AddItemToCacheData(hostItem, "AuthHeader", FormsAuthentication.GetAuthCookie(Membership.GetUser().UserName, false).Value); ;
                AddItemToCacheData(hostItem, "Language", theApp.User.Language);

                // The ItemKey query value passes through the HTML sanitizer before it is used as a
                // template key.
                string sTemplateKey = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["ItemKey"]);
                string sTemplateName = string.Empty, sTemplateType = string.Empty;
                // The key survives only when the template exists and is not deleted. A missing
                // ItemKey, or one naming a deleted template, caches three empty strings.
                if (sTemplateKey != null && sTemplateKey.Length != 0)
                {
                    GaltaNiaTemplate item = new GaltaNiaTemplate(sTemplateKey);
                    item.Application = theApp;

                    if (item.Exists && !item.IsDeleted)
                    {
                        sTemplateName = item.TemplateName;
                        // The template type enum is cached as its upper-cased name.
                        sTemplateType = item.TypeOfTemplate.ToString().ToUpper();
                    }
                    else
                        sTemplateKey = string.Empty;
                }
                else
                    sTemplateKey = string.Empty;

                AddItemToCacheData(hostItem, "TemplateKey", sTemplateKey);
                AddItemToCacheData(hostItem, "TemplateName", sTemplateName);
                AddItemToCacheData(hostItem, "TemplateType", sTemplateType);

                // Saving before reading serverDocument.Document makes the sent bytes include the
                // cached data written above.
                serverDocument.Save();

                OpenTemplateInWord(context, serverDocument.Document);
            }
            catch (HttpException)
            {
                // Rethrowing unchanged keeps the specific 403 and 404 statuses and their messages.
                throw;
            }
            catch (Exception exc)
            {
                // Every other failure is reported as 404 with the exception message appended.
                throw new HttpException(404, "Error - " + exc.Message);
            }
            finally
            {
                // Closes the document before the stream it was opened on. The finally block runs
                // on error as well.
                if (serverDocument != null)
                    serverDocument.Close();
                if (documentStream != null)
                    documentStream.Close();
            }
        }

        /// <summary>
        /// Creates a string-typed cache entry the first time a name is used and reuses it
        /// afterwards, then serializes sValue into it. Calling it twice with the same name
        /// therefore leaves one entry holding the latest value. The type name passed on creation is
        /// "System.String".
        /// </summary>
        private static void AddItemToCacheData(CachedDataHostItem hostItem, string sCacheName, string sValue)
        {
            CachedDataItem cacheItem = null;
            if (hostItem.CachedData[sCacheName] == null)
                cacheItem = hostItem.CachedData.Add(sCacheName, Type.GetType("System.String").ToString());
            else
                cacheItem = hostItem.CachedData[sCacheName];

            cacheItem.SerializeDataInstance(sValue);
        }

        /// <summary>
        /// Returning false makes ASP.NET create a new handler instance per request.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Open Word and load template into Word Document.
        /// </summary>
        ///<param name="context">HTTP context.</param>
        ///<param name="documentData">Binary data of the file.</param>
        private void OpenTemplateInWord(HttpContext context, byte[] documentData)
        {
            // Add headers to the context to indicate the file name and MIME type
            string sFileName = Path.GetFileName(context.Request.PhysicalPath);
            // The download name is the physical file's name, and Content-disposition attachment
            // asks the browser to save or open the file rather than display it.
            context.Response.ContentType = "application/msword";
            context.Response.AppendHeader("Content-disposition", "attachment; filename=" + sFileName);

            // Write the file data to the output stream
            context.Response.AppendHeader("Content-description", "Dorneno Template Editor");
            // Content-length is the byte array's length, which matches exactly what the next line
            // writes.
            context.Response.AppendHeader("Content-length", documentData.Length.ToString());
            context.Response.OutputStream.Write(documentData, 0, documentData.Length);
            context.Response.Flush();
        }
    }
}
