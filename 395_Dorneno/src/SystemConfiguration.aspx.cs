/*
 * System configuration admin page that redirects to the system configuration list when ITEM_KEY is
 * absent.
 */
using System;
using Dorneno.QuanoBex;

public partial class SystemConfiguration : AdminBasePage
{
   protected SystemConfigurationControl SCControl1;

   protected override void OnPreRender(EventArgs e)
   {
      if (Request.QueryString.Get("ITEM_KEY") == null)
      {
         Response.Redirect("List.aspx?type=SYSTEMCONFIGURATION");
      }
      base.OnPreRender(e);
   }
}
