/*
 * Removes one entry, named by the k query value, from the ASP.NET application cache, and only for
 * requests from the local machine; other requests, and a missing or empty k, leave the cache as it
 * is.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;

namespace Dorneno.SydaFen
{
    /// <summary>
    /// Summary description for ClearCache
    /// </summary>
    public class ClearCache : System.Web.IHttpHandler
	{
		public void ProcessRequest (HttpContext context)
		{
			try
			{
				if (context.Request.IsLocal)
				{
          string key = context.Request.QueryString["k"];
          if (!string.IsNullOrEmpty(key))
						HttpRuntime.Cache.Remove(key);
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.Write(ex);
			}
		}

		public bool IsReusable
		{
			get
			{
				return true;
			}
		}
	}
}
