/*
 * Serves script resources to the browser without requiring a login. OnPreInit sets a JavaScript
 * content type, using application/x-javascript when Config.IsWebkit is set. OnPreRender then
 * writes one of two things. For file=stringjs it writes the generated string table and the item
 * type names. Otherwise it copies the named resource stream through in 1 KB chunks.
 */
using Dorneno.QuanoBex;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Microsoft.Security.Application;
using System;
using System.IO;
using System.Web;

public partial class Resource : AdminBasePage
{
	protected override void OnPreInit(EventArgs e)
	{
		NeedsAuthentication = false;

		Response.ContentType = (Dorneno.DornenoApp.Config.IsWebkit) ? "application/x-javascript" : "text/javascript";
	}

	protected override void OnPreRender(EventArgs e)
	{
		if (Request.QueryString.Get("file") != null && Request.QueryString.Get("file") == "stringjs")
		{
			Resources.StringJS(Page.Response.OutputStream);
			QuanoBexGlobal.GetItemTypeNameJS(Page.Response.OutputStream, Context);
			// Returning here skips the stream copy below.
			return;
		}

		using (Stream strm = Resources.GetStream(Sanitizer.GetSafeHtmlFragment(Request.QueryString.Get("file"))))
		{
			byte[] b = new byte[1024];
			// Read returns 0 only at the end of the stream, which ends the loop. Each write sends
			// just the bytes actually read.
			int bytesRead = strm.Read(b, 0, 1024);
			while (bytesRead > 0)
			{
				Page.Response.OutputStream.Write(b, 0, bytesRead);
				bytesRead = strm.Read(b, 0, 1024);
			}
		}
	}

	protected void Page_Init(object sender, EventArgs e)
	{
		DornenoGlobal.WriteStandardHtmlHeaderTags(System.Web.HttpContext.Current);
	}
}
