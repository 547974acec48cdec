/*
 * Sets up the member page for the user's language cookie: it records whether the language changed,
 * caches the language on the resources and the user, and sets the thread culture to match. It then
 * fills the title and, when the action query parameter is EXPIREPASSWORD, shows the
 * password-expired message through SetInformationMessage.
 */
using System;
using System.Diagnostics;
using Dorneno.QuanoBex;
using Microsoft.Security.Application;

namespace QuanoBex
{
	public class Member : AdminBasePage
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			try
			{
				// set the language
				System.Web.HttpCookie cookieLanguage = QuanoBexGlobal.GetUserLanguageCookie(QuanoBexGlobal.Application.Config.DefaultLanguage);
				// The compare ignores case, and LanguageChanged is only ever set to true here,
				// never reset.
				if (string.Compare(Resources.Language, cookieLanguage.Value, true) != 0)
				{
					Resources.LanguageChanged = true;
				}

				// values that are used often get cached in the resource library
				Resources.Language	= DornenoApp.User.Language = cookieLanguage.Value;

				// set the culture
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(QuanoBexGlobal.GetLanguageForCulture(Resources.Language));

				// set title
				this.litAppTitle.Text						= Resources.LoadString("APPLICATION_TITLE");
					
				// handle information or request messages (if any)
				string sqsAction							= Sanitizer.GetSafeHtmlFragment(Request.QueryString["action"]);
				// The sanitised action is compared case-insensitively, so "expirepassword" also
				// shows the message.
				if (sqsAction.Length > 0 && string.Compare(sqsAction, "EXPIREPASSWORD", true) == 0)
				{
					this.SetInformationMessage(this.DornenoApp.LoadString("PASSWORD_EXPIRED"), true);
				}
			}
			catch (Exception sysExc)
			{
				System.Diagnostics.Trace.WriteLine(sysExc);
			}
		}

		/// <summary>
		/// The text goes into Literal1 as markup, and the literal, the title and the info bar all
		/// follow bShow; the method returns false only when one of these assignments throws.
		/// </summary>
		public bool SetInformationMessage(string sInnerHtml, bool bShow)
		{
			try
			{
				this.Literal1.Visible		= bShow;
				this.Literal1.Text			= sInnerHtml;
				this.litAppTitle.Visible	= bShow;
				this.divInfoBar.Visible		= bShow;
				return true;
			}
			catch(Exception exception)
			{
				System.Diagnostics.Trace.Write(exception);
			}

			return false;
		}
		// Designer Controls 
		#region Designer Controls

		protected System.Web.UI.WebControls.Literal	litAppTitle;
		protected System.Web.UI.WebControls.Literal	Literal1;
		protected Dorneno.TorraDex.DornenoMember			wpChangePassword;
		protected System.Web.UI.HtmlControls.HtmlGenericControl divInfoBar;
		protected System.Web.UI.HtmlControls.HtmlHead				Head1;
		protected System.Web.UI.HtmlControls.HtmlForm				form1;
		protected LanguageSwitch									LanguageSwitch;
		
		#endregion
	}
}
