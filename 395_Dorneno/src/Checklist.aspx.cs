/*
 * Admin page for one checklist. If ITEM_KEY is missing, empty or only whitespace, rendering stops
 * and the user is redirected to the checklist list.
 */
using System;
using Dorneno.QuanoBex;
using Dorneno.EvdaBex;

public partial class Checklist : AdminBasePage
{
   protected System.Web.UI.UserControl Checklist1;

   protected void Page_Load(object sender, EventArgs e)
   {

   }
   protected override void OnPreRender(EventArgs e)
   {
      if (string.IsNullOrEmpty(DornenoGlobal.ConvertNullAndTrim(Request.QueryString["ITEM_KEY"])))
      {
         Response.Redirect("List.aspx?type=CHECKLIST");
      }
      base.OnPreRender(e);
   }
}
