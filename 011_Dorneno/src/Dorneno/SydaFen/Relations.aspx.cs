/*
 * Adds web fonts to the page head, then binds the related-items web part to the object named by
 * the "I" query value. An empty key leaves the web part unbound, and any error is written to the
 * trace.
 */
using System;
using System.Diagnostics;
using System.Web.UI.HtmlControls;
using Dorneno.GaltaNia;
using Dorneno.TorraDex;
using static Dorneno.TorraDex.Common;

namespace Dorneno.SydaFen
{
	public class Relations : DornenoBasePage
	{
		protected HtmlHead Head1;
		protected HtmlForm form1;
		protected DornenoScriptManager smRelatedListItems;
		protected DornenoRelatedListItems wpRelatedListItems;

		protected void Page_Load(object sender, EventArgs e)
		{
			try
			{
				Common.AddWebFonts(Head1);
				string sKey = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment((string) Request.QueryString["I"]);
				if (sKey.Length > 0)
				{
                    wpRelatedListItems.GaltaNia = GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sKey, DornenoApp);
                }
			}
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
		}
	}
}
