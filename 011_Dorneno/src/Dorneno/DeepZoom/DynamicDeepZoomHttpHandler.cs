/*
 * Serves one Deep Zoom image tile per request. The tile level and X/Y position come from the query
 * string, the image name from the request path, and an optional target from the "file" parameter.
 * The image processing service client receives these and returns a path to the tile file, which is
 * written back as a private JPEG response. A null path ends the response with no body. Any other
 * failure is traced and turned into an uncached 500.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.TorraDex;
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Web;

namespace Dorneno.DeepZoom
{
    /// <summary>
    /// Produces Deep Zoom tiles.
    /// </summary>
    public class DynamicDeepZoomHttpHandler : IHttpHandler
    {
        #region IHttpHandler Members

        /// <summary>
        /// Enables processing of HTTP Web requests to produce Deep Zoom tiles.
        /// </summary>
        public bool IsReusable
        {
            // Reuse across requests works because the handler has no instance fields; every value
            // lives in locals of ProcessRequest.
            get { return true; }
        }

        /// <summary>
        /// Gen the Deep Zoom tile and sends it to the client.
        /// </summary>
        /// <param name="context"></param>
        public void ProcessRequest(HttpContext context)
        {
            try
            {
                App app = Common.DornenoApp;
                NameValueCollection queryString = context.Request.QueryString;

                // A missing coordinate defaults to 0, while a non-numeric one makes int.Parse
                // throw and lands in the 500 branch below.
                int tileLevel = 0;
                if (queryString["tileLevel"] != null)
                {
                    tileLevel = int.Parse(queryString["tileLevel"]);
                }

                int tilePositionX = 0;
                if (queryString["tilePositionX"] != null)
                {
                    tilePositionX = int.Parse(queryString["tilePositionX"]);
                }

                int tilePositionY = 0;
                if (queryString["tilePositionY"] != null)
                {
                    tilePositionY = int.Parse(queryString["tilePositionY"]);
                }

                // The image name is the last path segment without its extension, so /tiles/abc.jpg
                // gives abc.
                string file = Path.GetFileNameWithoutExtension(context.Request.Url.LocalPath);

                string target = DornenoGlobal.ConvertNullAndTrim(queryString["file"]);
                string response;
                using (ImageProcessingServiceClient client = new ImageProcessingServiceClient(app))
                {
                    response = client.GetDeepZoomTile(app.Config.TempPath, app.User.UserName, file, target, tileLevel, tilePositionX, tilePositionY);
                }

                if (response == null)
                {
                    // Response.End aborts the thread, which is why the catch below leaves the
                    // status alone for ThreadAbortException.
                    context.Response.End();
                    return;
                }

                context.Response.Cache.SetCacheability(HttpCacheability.Private);
                context.Response.ContentType = "image/jpeg";
                context.Response.WriteFile(response);
                context.Response.Flush();
            }
            catch (Exception e)
            {
                Trace.Write(e);
                // A ThreadAbortException is rethrown by the runtime at the end of this catch, so
                // the line after it is skipped in that case.
                if (!(e is ThreadAbortException))
                {
                    context.Response.StatusCode = 500;
                    context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
                }
            }

            // Runs after success and after any caught non-abort error.
            context.Response.Cache.SetCacheability(HttpCacheability.Private);
        }

        #endregion IHttpHandler Members
    }
}
