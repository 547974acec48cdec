/*
 * Serves a thumbnail JPEG for a blob key taken from the query string. ProcessRequest normalises
 * the key and the type, GetThumbnail fetches the bytes from the application item layer, and
 * ResponseWriteData writes them as an attachment named after the key. Exceptions are traced and
 * swallowed, so a failing request ends without an image and without an error page.
 */
using System;
using Microsoft.Security.Application;
using System.Diagnostics;
using System.Web;
using static Dorneno.TorraDex.Common;
using Dorneno.GaltaNia;
using Dorneno.DornenoApp;

namespace Decos.SydaFen.HttpHandlers
{
    public class HttpThumbnailHandler : IHttpHandler
    {
        #region IHttpHandler Members

        /// <summary>
        /// Make dynamic thumb image available for media implementations
        /// </summary>
        public bool IsReusable
        {
            get { return false; }
        }

        public void ProcessRequest(HttpContext context)
        {
            try
            {
                string sBlobKey = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["B"]);
                string sType = Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["T"]);
                // Any type other than "2" or "3", including a missing one, falls back to "1", so
                // GetThumbnail receives only one of those three values.
                if((sType != "2") && (sType != "3"))
                    sType = "1";
                // An empty key, or one longer than 32 characters, is replaced by the fixed key
                // "NOTAVAILABLE", which then also names the downloaded file.
                if ((sBlobKey.Length > 32) || (sBlobKey.Length == 0))
                    sBlobKey = "NOTAVAILABLE";

                byte[] btData = GetThumbnail(sBlobKey, sType);

                ResponseWriteData(sBlobKey + ".jpg", btData, context);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }

        }


        private byte[] GetThumbnail(string sBlobKey, string sType )
        {
            return Dorneno.TorraDex.Common.DecosApp.Item.GetThumbnail(sBlobKey, sType);
        }

        private void ResponseWriteData(string sFilename, byte[] btData, HttpContext context)
        {
            try
            {
                // With no data the method returns before clearing the response, so no headers or
                // image bytes are written.
                if ((btData == null) || (btData.Length == 0))
                    return;

                context.Response.Clear();
                context.Response.ContentType = "image/jpeg";
                context.Response.AddHeader("Content-Disposition", "attachment; filename=\"" + sFilename + "\"");
                context.Response.Flush();
                context.Response.OutputStream.Write(btData, 0, btData.Length);
                context.Response.OutputStream.Flush();
                context.Response.Flush();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        #endregion
    }
}
