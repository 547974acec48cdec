/*
 * Admin page for a single Excel overview item; a request with no ITEM_KEY query value is
 * redirected to the Excel overviews list at pre-render.
 */
namespace Dorneno.QuanoBex
{
  using System;

  public class ExcelOverviews : AdminBasePage
  {
    protected ExcelOverviewControl AuditRecord1;

    protected override void OnPreRender(EventArgs e)
    {
      if (Request.QueryString.Get("ITEM_KEY") == null)
      {
        Response.Redirect("List.aspx?type=EXCELOVERVIEWS");
      }
      base.OnPreRender(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }
  }
}
