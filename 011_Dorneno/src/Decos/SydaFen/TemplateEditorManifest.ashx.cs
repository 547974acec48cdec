/*
 * Serves the site-root XML manifest as a download after filling its placeholders for the current
 * site. %APPDOMAIN% becomes the configured site address without trailing slashes, %ID% a GUID
 * built from an MD5 of that address, and %VERSION% the configured DLL version. A missing file
 * gives a 404 with a short message, and any exception gives a 500 plain-text reply.
 */
using System;
using System.Web;
using System.IO;
using Dorneno.EvdaBex;
using System.Security;
using System.Text;
using System.Diagnostics;

namespace Decos.SydaFen
{
    public class TemplateEditorManifest : IHttpHandler {
        
        public void ProcessRequest (HttpContext context) {
            try
            {
                context.Response.ContentType = "application/xml";
                context.Response.AddHeader("Content-Disposition", "attachment; filename=TemplateEditorManifest.xml");
                string manifestFileName = context.Server.MapPath("~/TemplateEditorManifest.xml");
                if (!File.Exists(manifestFileName))
                {
                    context.Response.StatusCode = 404;
                    context.Response.Write("Template Editor manifest file not found.");
                    return;
                }
                var manifestContentBuilder = new StringBuilder(File.ReadAllText(manifestFileName));
                var DecosApp = CommonWeb.GetDecosApp(context);
                var appDomain = DecosApp.Config.AspxSite.TrimEnd('/');
                manifestContentBuilder.Replace("%APPDOMAIN%", appDomain);
                // Hashing the lowercased address plus a fixed suffix gives the same ID for a site
                // on every request, whatever the case of the configured address.
                var id = new Guid(DornenoGlobal.MD5(appDomain.ToLower() + "/template-editor")).ToString();
                manifestContentBuilder.Replace("%ID%", id);
                manifestContentBuilder.Replace("%VERSION%", DecosApp.Config.DllVersion);
                context.Response.Write(manifestContentBuilder.ToString());
            }
            catch (Exception ex)
            {
                // Errors are traced and the buffered response is replaced with a 500 status.
                Trace.WriteLine(ex);
                // Headers and content written before the failure are cleared first, so the error
                // text does not go out as an XML attachment.
                context.Response.ClearHeaders();
                context.Response.ClearContent();
                context.Response.StatusCode = 500;
                context.Response.ContentType = "text/plain";
                context.Response.Write("Template Editor manifest could not be generated.");
            }
        }

        /// <summary>
        /// Not reusable, so each request gets a new handler instance.
        /// </summary>
        public bool IsReusable {
            get {
                return false;
            }
        }

    }
}
