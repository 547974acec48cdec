/*
 * Admin page for a single item profile; without ITEM_KEY it redirects to the profile list for the
 * type given by proftype, or the default book type when that is absent or empty.
 */
namespace Dorneno.QuanoBex
{
  using System;
  using System.Web;
  using System.Web.Security;
  using System.Web.UI;
  using System.Web.UI.WebControls;
  using System.Web.UI.HtmlControls;

  public class Itemprofile : AdminBasePage
  {
    protected ItemprofileControl ItemProfileControl;

    protected override void OnPreRender(EventArgs e)
    {
      if (Request.QueryString.Get("ITEM_KEY") == null)
      {
        string sProfType = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString.Get("proftype"));
        if (sProfType == null || sProfType.Length == 0)
          sProfType = QuanoBexGlobal.DefaultBookType;

        // The type is upper-cased into the list type, so proftype=book gives
        // type=ITEMPROFILES|BOOK.
        Response.Redirect("List.aspx?type=ITEMPROFILES|" + sProfType.ToUpper());
      }

      base.OnPreRender(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }
  }
}
