/*
 * Serves a generated stylesheet that gives editor content classes the configured default font,
 * size and table cell border, then has CK5 append text styles from the configured custom styles
 * path. If no app is found, an empty response is flushed.
 */
using System;
using System.Web;
using System.Diagnostics;
using System.Text;
using CKEditor.NET;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.SydaFen
{
	public class CKEditorCss : IHttpHandler
	{
		private App m_App = null;

		public void ProcessRequest(HttpContext context)
		{
			App app = GetDornenoApp(context);
			if (app != null)
			{
				context.Response.ContentType = "text/css";

                StringBuilder sbCss = new StringBuilder(".join-dm *, .join-memo *");

				// With the flag on, email content also gets the default font, e.g. ".join-dm *,
				// .join-memo *, .join-email * { font-family: Arial; font-size:10pt;}".
				if (app.Config.CKEditorUseDefaultFontStyle == true)
				    sbCss.Append(", .join-email *");

                sbCss.Append(" { font-family: " + app.Config.CKEditorDefaultFont + "; font-size:" + app.Config.CKEditorDefaultFontSize + ";}");

				sbCss.AppendLine(".join-dm td, .join-memo td, .join-email td { border: "+ app.Config.CKEditorTableGridlineStyle + " !important; padding: 4pt !important;}");
				CK5.AppendCKTextStylesToCss(sbCss, app.Config.CustomCKTextStylesCssFilePath);

				context.Response.Write(sbCss.ToString());
			}
			context.Response.Flush();
		}

		private App GetDornenoApp(HttpContext context)
		{
			// The app is cached on this reused handler; a failed lookup is only traced and stays
			// null, so the next request retries it.
			if (m_App == null)
			{
				try
				{
					m_App = CommonWeb.GetDornenoApp(context);
				}
				catch (Exception x)
				{
					Trace.Write(x);
				}
			}
			return m_App;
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
