/*
 * Sends the file at the request's physical path as image/jpeg to authenticated users; others, and
 * paths with no file, get an empty response, and errors are only traced.
 */
using System;
using System.Web;
using System.Web.SessionState;
using Dorneno.TorraDex;

namespace Dorneno.SydaFen
{
    /// <summary>
    /// Summary description for JpgHandler
    /// </summary>
    public class JpgHandler : System.Web.IHttpHandler
	{
		public void ProcessRequest(HttpContext context)
		{
			try
			{
				// only for authenticated users
				if (context.User.Identity.IsAuthenticated)
				{
					string sLocalPath = context.Request.PhysicalPath;
					if (System.IO.File.Exists(sLocalPath))
					{
						context.Response.Clear();
						context.Response.ContentType = "image/jpeg";
						// The first Flush sends the cleared headers and the content type before
						// the file body is written.
						context.Response.Flush();
						context.Response.WriteFile(sLocalPath);
						context.Response.Flush();
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
		}

		public bool IsReusable
		{
			get { return true; }
		}
	}
}
