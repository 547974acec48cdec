// The web helpers (CommonWeb) that the object model (304) and the web parts use, declared nowhere in the first commit;
// the members are those the object model calls.
using System;
using System.IO;
using System.Web;

namespace Dorneno.EvdaBex
{
	public static partial class CommonWeb
	{
		/// <summary>The file name of the page the current request asks for, in lower case ("viewfile.aspx"); "" outside a request.</summary>
		public static string WebPageName
		{
			get
			{
				HttpContext ctx = HttpContext.Current;
				return ctx == null ? String.Empty : Path.GetFileName(ctx.Request.Path ?? String.Empty).ToLowerInvariant();
			}
		}
	}
}
