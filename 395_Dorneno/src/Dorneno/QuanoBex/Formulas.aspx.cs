/*
 * Admin page for a single formula item that sends requests lacking ITEM_KEY to the formula list.
 */
namespace Dorneno.QuanoBex
{
  using System;
  using System.Web;
  using System.Web.Security;
  using System.Web.UI;
  using System.Web.UI.WebControls;
  using System.Web.UI.HtmlControls;

  public class Formulas : AdminBasePage
  {
    protected FormulaControl Formula1;

    protected override void OnPreRender(EventArgs e)
    {
      // Only a missing key redirects; ITEM_KEY= with an empty value is not null and stays here.
      if (Request.QueryString.Get("ITEM_KEY") == null)
      {
        Response.Redirect("List.aspx?type=FORMULAS");
      }
      base.OnPreRender(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }
  }
}
