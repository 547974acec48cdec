/*
 * Registers CKEditor scripts and web fonts at init, then on load discards the page markup and
 * returns only the CKEditor version text, and only to authenticated users.
 */
using System;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using static Dorneno.TorraDex.Common;

namespace Dorneno.SydaFen
{
	public partial class TestCkEditor : TorraDex.DornenoBasePage
	{
		protected void Page_Init(object sender, EventArgs e)
		{
			IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
			IncludeJSFile(Page, "Dorneno.TorraDex.EditForm.js");

			AddWebFonts(Header);

			CKEditor.NET.CK5.RegisterCommonStartupScripts(Page, "ckeditor/", DornenoApp.User.Language);
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			Response.ClearContent();

			if (User.Identity.IsAuthenticated == true)
				Response.Write(CKEditor.NET.CK5.CKEditorVersion(null));
			
			Response.Flush();

		    // Response.End stops the request by throwing, and the exception is swallowed so only
		    // the version text goes out.
		    try
		    {
                Response.End();
		    }
		    catch { }
        }
	}
}
