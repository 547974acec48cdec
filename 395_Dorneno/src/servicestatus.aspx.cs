/*
 * Admin service status page. Before rendering, it checks the database connection and the current
 * user. It then writes the user's key and name into a client script block and syncs the UI
 * language with the user language cookie. A database connection error redirects to Error.aspx with
 * the error message URL-encoded. An unapproved membership user gets a 401 with a Basic
 * authenticate header, and the response ends.
 */
using Dorneno.QuanoBex;
using Dorneno.DornenoApp;
using Dorneno.TorraDex;
using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

public partial class ServiceStatus : AdminBasePage
{
	protected HtmlHead Head1;
	protected HtmlForm form1;
	protected ScriptManager ScriptManager;

	protected override void OnPreInit(EventArgs e)
	{
		base.OnPreInit(e);
		Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
		Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
	}



	protected void Page_Init(object sender, EventArgs e)
	{
	}

	protected override void OnPreRender(EventArgs e)
	{
		// Reset on every request, so the flag is true only when this request switches the language
		// further down.
		Resources.LanguageChanged = false;

		App app = QuanoBexGlobal.Application;

		if (app.DataConn.DatabaseConnectionError)
		{
			Response.Redirect("Error.aspx?id=NODATABASECONNECTION&replace1=" + Server.UrlEncode(app.DataConn.DatabaseConnectionErrorMessage));
		}

		if (!System.Web.Security.Membership.GetUser().IsApproved)
		{
			Response.StatusCode = 401; //unauthorized
			Response.StatusDescription = "Unauthorized";
			Response.AddHeader("WWW-Authenticate", "Basic Realm=\"Dorneno Document - admin tool\"");

			Response.End();
			return;
		}

		StringBuilder script = new StringBuilder();
		script.AppendLine(@"<script language=""javascript"" type=""text/javascript"">");
		script.AppendLine("    var CurrentUserKey = '" + app.User.UserItemKey + "';");
		script.AppendLine("    var CurrentUserName = '" + HttpUtility.JavaScriptStringEncode(app.User.FullName) + "';");
		script.AppendLine("</script>");

		this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "CurrentUser", script.ToString());

		// The cookie value wins. When it differs from the user's stored language, ignoring case,
		// it overwrites that language and also becomes the resource language.
		HttpCookie cookie = QuanoBexGlobal.GetUserLanguageCookie(app.User.Language);
		if (String.Compare(cookie.Value, app.User.Language, true) != 0)
		{
			app.User.Language = cookie.Value;
		}
		if (String.Compare(Resources.Language, cookie.Value, true) != 0)
		{
			Resources.LanguageChanged = true;
		}
		Resources.Language = cookie.Value;

		base.OnPreRender(e);
	}


	protected void Page_Load(object sender, EventArgs e)
	{
	}
}
