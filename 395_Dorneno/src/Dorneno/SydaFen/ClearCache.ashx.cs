/*
 * Handles an HTTP request that removes one entry from the ASP.NET runtime cache, named by the k
 * query parameter, only when the request comes from the local machine; any exception is traced and
 * nothing is written to the response.
 */
using System;
using System.Diagnostics;
using System.Web;

namespace Dorneno.SydaFen
{
    public class ClearCache : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            try
            {
                if (context.Request.IsLocal)
                {
                    // The key is passed through the HTML fragment sanitizer, so the entry removed
                    // is the one named by the sanitized text; a missing or empty result removes
                    // nothing.
                    string sCache = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(context.Request.QueryString["k"]);
                    if (!string.IsNullOrEmpty(sCache))
                    {
                        HttpRuntime.Cache.Remove(sCache);
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
        }

        /// <summary>
        /// The handler keeps no per-request state, so one instance may serve many requests.
        /// </summary>
        public bool IsReusable
        {
            get { return true; }
        }
    }
}
