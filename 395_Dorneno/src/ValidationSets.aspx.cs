/*
 * Validation sets admin page that redirects to the validation sets list when ITEM_KEY is absent.
 */
using System;
using Dorneno.QuanoBex;

public partial class ValidationSets : AdminBasePage
{
   protected override void OnPreRender(EventArgs e)
   {
      if (Request.QueryString.Get("ITEM_KEY") == null)
      {
         Response.Redirect("List.aspx?type=VALIDATIONSETS");
      }
      base.OnPreRender(e);
   }
}
