/*
 * EDI subscription admin page. Page_Init registers the shared common script, and without ITEM_KEY
 * the page redirects to the EDI subscription list.
 */
using System;
using Dorneno.QuanoBex;
using Dorneno.TorraDex;

public partial class EDISubscription : AdminBasePage
{
   protected void Page_Init(object sender, EventArgs e)
   {
      Dorneno.TorraDex.Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
   }
   protected override void OnPreRender(EventArgs e)
   {
      if (Request.QueryString.Get("ITEM_KEY") == null)
      {
         Response.Redirect("List.aspx?type=EDISUBSCRIPTION");
      }
      base.OnPreRender(e);
   }
}
