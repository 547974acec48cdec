// What the management site's logout (357's QuanoBexGlobal.Logout) calls on CommonWeb and the first commit declares
// nowhere; written from that caller.
using System;
using System.Web;

namespace Dorneno.EvdaBex
{
	public static partial class CommonWeb
	{
		/// <summary>Ends the request's session and makes the browser drop its session cookie.</summary>
		public static void ClearSession()
		{
			HttpContext ctx = HttpContext.Current;
			if (ctx == null)
				return;
			if (ctx.Session != null)
			{
				ctx.Session.Clear();
				ctx.Session.Abandon();
			}
			ctx.Response.Cookies.Add(new HttpCookie("ASP.NET_SessionId", string.Empty) { Expires = DateTime.Now.AddYears(-1) });
		}
	}
}
