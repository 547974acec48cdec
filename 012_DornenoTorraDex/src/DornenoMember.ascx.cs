using System;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.EvdaBex;

namespace Dorneno.TorraDex
{
  /// <summary>
  /// The change-password control of the sites (MideTec's ChangePassword and PersonalSettings pages, QuanoBex's member page):
  /// ASP.NET's ChangePassword on the site's membership provider. Written from the compiled DornenoMember.ascx, which
  /// declares these controls and wires these handlers.
  /// </summary>
  public partial class DornenoMember : System.Web.UI.UserControl
  {
    protected HtmlGenericControl divWeakPwd;
    protected System.Web.UI.WebControls.ChangePassword cpwChange;
    protected Literal lblMustChange;
    protected Button btnHiddenSubmit;
    protected HiddenField hdnAction;
    protected HiddenField hdnReturnUrl;
    protected Panel pnlLogin;

    protected void Page_Load(object sender, EventArgs e)
    {
      if (!Page.IsPostBack)
        hdnReturnUrl.Value = DornenoGlobal.ConvertNullAndTrim(Request.QueryString["ReturnUrl"]);
    }

    /// <summary>A new attempt clears the previous attempt's notice.</summary>
    public void cpwChange_ChangingPassword(object sender, LoginCancelEventArgs e)
    {
      divWeakPwd.Visible = false;
    }

    public void cpwChange_CancelButtonClick(object sender, EventArgs e)
    {
      ReturnToPage();
    }

    public void cpwChange_ContinueButtonClick(object sender, EventArgs e)
    {
      ReturnToPage();
    }

    /// <summary>Back to the page that asked for the change (a local address only), else to the site's start.</summary>
    private void ReturnToPage()
    {
      string sReturnUrl = hdnReturnUrl.Value;
      if (string.IsNullOrEmpty(sReturnUrl) || !sReturnUrl.StartsWith("/") || sReturnUrl.StartsWith("//"))
        sReturnUrl = "~/";
      Response.Redirect(sReturnUrl, false);
      HttpContext.Current.ApplicationInstance.CompleteRequest();
    }
  }
}
