/*
 * Shows a login form for re-confirming the signed-in user's credentials before an item is handled,
 * then reports the result to client script. Page_PreInit copies the request's query-string values
 * into fields on every request, including postbacks, so both button handlers can echo them back.
 * On the first request Page_Load pre-fills the user name and sends the request to Login.aspx
 * unless the referrer is one of the listed pages. LoginButton_Click and CancelButton_Click each
 * register one script call to SendUserAuthentication, whose arguments GetAuthenticationParameters
 * builds from the outcome and the stored fields.
 */
using System;

using Microsoft.Security.Application;

using Dorneno.EvdaBex;
using Dorneno.TorraDex;
using Dorneno.GaltaNia;

namespace Dorneno.SydaFen
{
	public class Approval : DornenoBasePage
	{
		/// <summary>
		/// These fields are filled in Page_PreInit from the query string and only passed back to
		/// the client by GetAuthenticationParameters.
		/// </summary>
		private string m_sWindowName = string.Empty;
		private string m_sPostbackId = string.Empty;
		private string m_sSignBlobKey = string.Empty;
		private string m_sWFLinkInstanceKey = string.Empty;
		private int    m_iFileCount = 0;
		private int    m_iNewTabIndex = 0;
		private string m_sHandleType = string.Empty;
		private string m_sWaitText = string.Empty;

		protected System.Web.UI.HtmlControls.HtmlHead Head1;
		protected System.Web.UI.HtmlControls.HtmlTitle pageTitle;
		protected System.Web.UI.HtmlControls.HtmlForm frmApproval;
		protected System.Web.UI.WebControls.Label UserNameLabel;
		protected System.Web.UI.WebControls.TextBox UserName;
		protected System.Web.UI.WebControls.RequiredFieldValidator UserNameRequired;
		protected System.Web.UI.WebControls.Label PasswordLabel;
		protected System.Web.UI.WebControls.TextBox Password;
		protected System.Web.UI.WebControls.RequiredFieldValidator PasswordRequired;
		protected System.Web.UI.WebControls.Button LoginButton;
		protected System.Web.UI.WebControls.Label lblInfo;

        /// <summary>
        /// PreInit runs before Load and the click handlers, so the fields are set whenever either
        /// handler reads them; string values pass through Sanitizer.GetSafeHtmlFragment and the two
        /// counts through ConvertNullToInt32.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
		{
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
            // De Window naam.
            m_sWindowName = Sanitizer.GetSafeHtmlFragment(Request.QueryString["W"]);
            // De postback Id.
            m_sPostbackId = Sanitizer.GetSafeHtmlFragment(Request.QueryString["PID"]);
            // De signing blob key.
            m_sSignBlobKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["BLOBKEY"]);
            // De instantie Key.
            m_sWFLinkInstanceKey = Sanitizer.GetSafeHtmlFragment(Request.QueryString["WFLinkInstaceKey"]);
            // Het aantal te behandelen bestanden.
            m_iFileCount = DornenoGlobal.ConvertNullToInt32(Request.QueryString["FileCount"]);
            // De index van de nieuwe tab (degene die in de afhandeling geopend wordt)
            m_iNewTabIndex = DornenoGlobal.ConvertNullToInt32(Request.QueryString["NewTabIndex"]);
            // Het type van afhandeling.
            m_sHandleType = Sanitizer.GetSafeHtmlFragment(Request.QueryString["HandleType"]);            
            // De wait text
            m_sWaitText = Sanitizer.GetSafeHtmlFragment(Request.QueryString["WaitText"]);
        }
		protected void Page_Load(object sender, EventArgs e)
		{
			if (!IsPostBack)
			{
                // The login handler accepts only the current user's name, so the box is pre-filled
                // with it when empty.
                if (UserName.Text.Length == 0)
                {
                    UserName.Text = DornenoApp.User.UserName;
                }
                // The referrer check is a case-sensitive substring test, so
                // ".../ListBody.aspx?x=1" passes and ".../listbody.aspx" does not; a request with
                // no referrer is also transferred.
                if (Request.UrlReferrer != null)
                {
                    string sRequestReferrer = Request.UrlReferrer.ToString();
                    if (!sRequestReferrer.Contains("item.aspx") && !sRequestReferrer.Contains("ListBody.aspx") && !sRequestReferrer.Contains("Approval.aspx") && !sRequestReferrer.Contains("DornenoPendingItem.aspx") && !sRequestReferrer.Contains("PendingItems.aspx"))
                    {
                        Server.Transfer("Login.aspx");
                    }
                }
                else
                {
                    Server.Transfer("Login.aspx");
                }
            }
		}

        /// <summary>
        /// Every path ends by registering the client call, and sUserName stays non-empty only when
        /// the name matches, the password logs in, and any activity check passes.
        /// </summary>
        protected void LoginButton_Click(Object sender, EventArgs e)
        {
            string sUserName = UserName.Text;
            string sPassword = Password.Text;
            string sErrorMessage = string.Empty;
            
            if (sUserName.Length > 0 && sPassword.Length > 0)
            {
                // Alleen handelingsbevoegden mogen afhandelen.
				if (string.Compare(sUserName, DornenoApp.User.UserName, true) == 0)
				{
					DornenoUser oApproveUser = new DornenoUser(DornenoApp, sUserName);
					if (oApproveUser.Login(sUserName, sPassword, true) == ADFS.LoginResult.User_Authenticated)
                    {
						// Check if the user can handle the Workflow Link Instance
						string sWFLinkInstanceKey = Request.QueryString["I"];
					
						if ((sWFLinkInstanceKey != null && sWFLinkInstanceKey.Length > 0) &&
							!new GaltaNiaActionLinkInstance(sWFLinkInstanceKey, DornenoApp).CanHandleActivity(sUserName))
						{
							sErrorMessage = DornenoApp.LoadString("APPROVAL_NOTALLOWED");
							// An empty user name is how the client learns that approval failed;
							// the message gives the reason.
							sUserName = string.Empty;
						}
					}
					else
					{
                        // Opgegeven user is niet de bevoegde.
                        sErrorMessage = DornenoApp.LoadString("APPROVAL_INVALIDUSER");
                        sUserName = string.Empty;
                    }
                }
                else
                {
                    // A different user name is rejected with an empty error message.
                    sUserName = string.Empty;
                }
            }
            else
            {
                sUserName = string.Empty;
            }
            // Both handlers use the key "UserAuthentication", and the final true makes ASP.NET
            // wrap the call in script tags.
            Page.ClientScript.RegisterClientScriptBlock(GetType(), "UserAuthentication", "SendUserAuthentication(" + GetAuthenticationParameters(sUserName, sErrorMessage, false) + ");", true);
		}

        protected void CancelButton_Click(Object sender, EventArgs e)
        {
            // Cancel sends an empty name and message with the cancel flag set to 1.
            Page.ClientScript.RegisterClientScriptBlock(GetType(), "UserAuthentication", "SendUserAuthentication(" + GetAuthenticationParameters(string.Empty, string.Empty, true) + ");", true);
        }


        /// <summary>
        /// The arguments are positional: ten values and then an options object. Strings go through
        /// JSEncodeQuoted and numbers are written bare. A cancel with FileCount=2 and NewTabIndex=3
        /// ends in ",2,&lt;type&gt;,3,1,{ WaitText : &lt;text&gt;}".
        /// </summary>
        private string GetAuthenticationParameters(string sUserName, string sErrorMessage, bool bAuthenticationCancelled)
        {
        	return
        		DornenoGlobal.JSEncodeQuoted(sUserName) + "," +
        		DornenoGlobal.JSEncodeQuoted(m_sWindowName) + "," +
        		DornenoGlobal.JSEncodeQuoted(sErrorMessage) + "," +
        		DornenoGlobal.JSEncodeQuoted(m_sPostbackId) + "," +
        		DornenoGlobal.JSEncodeQuoted(m_sSignBlobKey) + "," +
        		DornenoGlobal.JSEncodeQuoted(m_sWFLinkInstanceKey) + "," +
				m_iFileCount.ToString() + "," +
				DornenoGlobal.JSEncodeQuoted(m_sHandleType) + "," +
				m_iNewTabIndex.ToString() + "," +
				(bAuthenticationCancelled ? "1" : "0") +
				",{ WaitText : " + DornenoGlobal.JSEncodeQuoted(m_sWaitText) + "}";
		}
    }
}
