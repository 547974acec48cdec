/*
 * Shows an error message picked by the id query value and fills its numbered placeholders from
 * query values named replace1, replace2 and so on.
 */
namespace Dorneno.QuanoBex
{
  using System;
  using System.Web.UI.HtmlControls;
  using Dorneno.EvdaBex;

  public class Error : AdminBasePage
  {
    protected HtmlForm form1;
    protected Dorneno.TorraDex.DornenoUnexpectedErrorControl errControl;
    protected HtmlTable tdExpectedError;
    protected HtmlGenericControl errormessage;

    protected override void OnPreInit(EventArgs e)
    {
      NeedsAuthentication = false;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
      errControl.Visible = false;
      errormessage.InnerHtml = DornenoGlobal.HtmlEncode(this.GetErrorMessage());
    }

    private string GetErrorMessage()
    {
      string sErrorId = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString.Get("id"));
      // The sanitized id picks the resource, so id=LOADERR loads ERROR_MESSAGE_LOADERR.
      string sErrorMessage = Resources.LoadString("ERROR_MESSAGE_" + sErrorId);
      string[] qsKeys = Request.QueryString.AllKeys;
      for (int i = 0; i < qsKeys.Length; i++)
      {
        if (qsKeys[i].StartsWith("replace")) 
        {
          // The seven-letter prefix is cut off the key, so replace1=abc turns every %1 in the
          // message into the sanitized abc.
          sErrorMessage = sErrorMessage.Replace("%" + qsKeys[i].Substring(7), Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString.Get(qsKeys[i])));
        }
      }
      return sErrorMessage;
    }

  }
}
