/*
 * Custom functions admin page that redirects to the custom functions list when ITEM_KEY is absent.
 */
using System;
using Dorneno.QuanoBex;

public partial class CustomFunctions : AdminBasePage
{
   protected override void OnPreRender(EventArgs e)
   {
      if (Request.QueryString.Get("ITEM_KEY") == null)
      {
         Response.Redirect("List.aspx?type=CUSTOMFUNCTIONS");
      }
      base.OnPreRender(e);
   }
}
