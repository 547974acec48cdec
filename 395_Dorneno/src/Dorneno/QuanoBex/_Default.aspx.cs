/*
 * Master page for the admin application. On each load it takes the logged-in membership user's
 * application object and sends database errors and expired passwords to other pages. It applies
 * the language from the user's language cookie to the user, the resources and the thread cultures.
 * It registers client script with the logged-in message and the current user, and calls
 * WriteAppActive with host and browser. It also stores the page cache in
 * QuanoBexGlobal.ASPNETCache, which the welcome control reads. Failures redirect to the error page
 * with an id and message, except ThreadAbortException, which is rethrown.
 */
namespace Dorneno.QuanoBex
{
  using System;
  using System.Xml;
  using System.Web;
  using System.Web.UI;
  using System.Web.UI.WebControls;
  using System.Web.UI.HtmlControls;
  using System.Web.Security;
  using System.Text;
  using Dorneno.EvdaBex;
  using Dorneno.DornenoApp;
  using System.Globalization;
  using static Dorneno.TorraDex.CommonShared;
  using System.Threading;
  
  public class _Default : MasterPage
  {
    Dorneno.DornenoApp.App m_App;
    protected HtmlForm form1;
    protected Dorneno.TorraDex.DornenoScriptManager ScriptManager;
    protected LanguageSwitch LanguageSwitch;
    protected ContentPlaceHolder ToolBarButtons;
    protected MenuControl Menu;
    protected ContentPlaceHolder MainContent;

    protected override void OnInit(EventArgs e)
    {
      base.OnInit(e);
      Dorneno.TorraDex.Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
      Dorneno.TorraDex.Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Event.js");
    }

    protected void Page_Init(object sender, EventArgs e)
    {
      DornenoGlobal.WriteStandardHtmlHeaderTags(HttpContext.Current);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
      // Cleared first so the error handler below can tell whether the application object was
      // reached.
      m_App = null;

      try
      {
        Resources.LanguageChanged = false;

        MembershipUser oUser = Membership.GetUser();

        // With no membership user the method ends before the cache reference is stored.
        if (oUser == null)
          return;

        m_App = ((WelteRia.DornenoMembershipUser)oUser).DornenoApplication;

        if (m_App.DataConn.DatabaseConnectionError)
        {          
          // replace1 fills %1 of the NODATABASECONNECTION message on Error.aspx; passing false
          // does not end the response, so the rest of the method still runs.
          Response.Redirect("Error.aspx?id=NODATABASECONNECTION&replace1=" + Server.UrlEncode(m_App.DataConn.DatabaseConnectionErrorMessage), false);
        }
        else if (!m_App.User.LoggedIn && m_App.User.PasswordExpired)
        {
          QuanoBexGlobal.Logout();
          // This redirect ends the response by throwing ThreadAbortException, which the catch
          // below rethrows.
          Response.Redirect("Login.aspx");
        }
        else
        {
          bool bAllowLoggedIn = oUser.IsApproved;
        
          Resources.DornenoApp = m_App;
          StringBuilder scriptBuilder = new StringBuilder();
          scriptBuilder.AppendLine("<script language=\"javascript\" type=\"text/javascript\">");
          
          HttpCookie cookie = QuanoBexGlobal.GetUserLanguageCookie(m_App.User.Language); // overwrite the language that is in the session var user object, with the language that the user set in the end user app
          // The cookie language replaces the user's stored language when they differ, ignoring
          // case.
          if (cookie != null && String.Compare(cookie.Value, m_App.User.Language, true) != 0)
            m_App.User.Language = cookie.Value;
          
          // Example message: the LOGGED_IN_AS text and the full name, then the email in brackets,
          // the archive-mode text, and a dash with the password expiration note, each of the last
          // three present only when set.
          string sLoggedInMessage = Resources.LoadString("LOGGED_IN_AS", m_App.User.Language) + " " + m_App.User.FullName;

          if (!string.IsNullOrEmpty(m_App.User.PersonalEmail))
            sLoggedInMessage = sLoggedInMessage + " [" + m_App.User.PersonalEmail + "]";

          if (m_App.User.Mode == DornenoUser.UserMode.Archive)
            sLoggedInMessage = sLoggedInMessage + " " + Resources.LoadString("USER_ARCHIVE_MODE", m_App.User.Language);
         
          string sPasswordExpirationMessage = m_App.User.GetPasswordExpirationMessage();
          if (sPasswordExpirationMessage.Length > 0)
            sLoggedInMessage = sLoggedInMessage + " - " + sPasswordExpirationMessage;

          if (sLoggedInMessage.Length > 0)
            scriptBuilder.AppendLine("  setLoggedInMessage('" + HttpUtility.JavaScriptStringEncode(sLoggedInMessage) + "');");

          scriptBuilder.AppendLine("</script>");
          // The message script is registered before the approval check, so it is queued even for
          // unapproved users.
          this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "LoggedOnAs", scriptBuilder.ToString());

          if (!bAllowLoggedIn)
          {
            Response.StatusCode = 401;
            Response.StatusDescription = "Unauthorized";
            // Response.End throws ThreadAbortException, which the catch below rethrows instead of
            // redirecting to the error page.
            Response.End();
          }
          else // if bAllowLoggedIn
          {
            scriptBuilder = new StringBuilder();
            scriptBuilder.AppendLine("<script language=\"javascript\" type=\"text/javascript\">");
            scriptBuilder.AppendLine("    var CurrentUserKey = '" + m_App.User.UserItemKey + "';");
            scriptBuilder.AppendLine("    var CurrentUserName = '" + HttpUtility.JavaScriptStringEncode(m_App.User.FullName) + "';");
            scriptBuilder.AppendLine("</script>");
            this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "CurrentUser", scriptBuilder.ToString());

            if (String.Compare(cookie.Value, m_App.User.Language, true) != 0)
            {
              m_App.User.Language = cookie.Value;
              DornenoApp.User.Language = cookie.Value;
            }

            // LanguageChanged was reset to false at the start of the load, so it is true only on
            // requests where the resource language switches.
            if (String.Compare(Resources.Language, cookie.Value, true) != 0)
              Resources.LanguageChanged = true;

            Resources.Language = cookie.Value;
            
            //Set the Culture Info, This will take care of Curriencies and Date Formatting
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(QuanoBexGlobal.GetLanguageForCulture(Resources.Language));
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(QuanoBexGlobal.GetLanguageForCulture(Resources.Language));

            if (m_App.User.UserName.Length > 0)
            {
              // Both the static DornenoApp members and this instance are marked as the admin app.
              DornenoApp.AppId = m_App.AppId = "ADMIN.NET";
              DornenoApp.IsAdminApp = m_App.IsAdminApp = true;

              string sBrowserType = Dorneno.DornenoApp.Config.BrowserType.ToUpper();
              if (sBrowserType.Length > 5)
              {
                // Only the first five letters of the browser type are logged, e.g. FIREFOX becomes
                // FIREF.
                sBrowserType = sBrowserType.Substring(0, 5);
              }
              m_App.WriteAppActive(HttpContext.Current.Request.UserHostName + " (" + sBrowserType + ")");
            }
          }
        }

        //To Persist the ASPNET Cache reference globally
        QuanoBexGlobal.ASPNETCache = this.Cache;  
      }
      catch (System.ArgumentNullException)
      {
      }
      catch (ThreadAbortException)
      {
        throw;
      }
      catch (Exception ex)
      {
        // With no application connection and no app settings, the NOAPPSETTINGS page is shown;
        // otherwise LOADERR is shown, with the exception message as replace1.
        if ((m_App == null || m_App.DataConn == null) && !QuanoBexGlobal.IsAppSettingExist)
        {
          Response.Redirect("Error.aspx?id=NOAPPSETTINGS");
        }
        else
        {
          Response.Redirect("Error.aspx?id=LOADERR&replace1=" + Server.UrlEncode(ex.Message));
        }        
      }
    }

    protected void LogoutButton_Click(object sender, ImageClickEventArgs e)
    {
      QuanoBexGlobal.Logout();
      FormsAuthentication.RedirectToLoginPage();
    }

    public string AdminHelpUrl()
    {
      return m_App.Config.GetOnlineHelpUrl();
    }

    public string GetMenuControlStyle()
    {
      string displayType = string.Empty;
      
      // Empty defaults to 1; exactly 1 gives display:'' and any other value gives display:none.
      displayType = DornenoGlobal.ConvertNullAndTrim(m_App.User.GetUserVar("SHOW_MENU_CONTROL"));
      if(displayType.Length == 0 )
          displayType = "1";
      if ( String.Compare(displayType, "1") == 0 )
          displayType = "''";
      else 
          displayType = "none";

      return "display:" + displayType;
    }
  }
}
