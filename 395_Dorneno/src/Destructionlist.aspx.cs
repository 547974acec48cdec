/*
 * Redirects to the disposal-list list when ITEM_KEY is missing or empty after
 * DornenoGlobal.ConvertNullAndTrim; the list type comes from DlType and falls back to TEMPLATE.
 */
using System;
using Dorneno.QuanoBex;
using Dorneno.EvdaBex;
using Microsoft.Security.Application;

public partial class DestructionList : AdminBasePage
{
    protected override void OnPreRender(EventArgs e)
    {
        if (string.IsNullOrEmpty(DornenoGlobal.ConvertNullAndTrim(Request.QueryString["ITEM_KEY"])))
        {
            // Example: no ITEM_KEY and no DlType give List.aspx?type=DISPOSALLIST|TEMPLATE; unlike
            // on the book page, DlType is not upper-cased.
            string sDlType = Sanitizer.GetSafeHtmlFragment(Request.QueryString.Get("DlType"));
            if (string.IsNullOrEmpty(sDlType))
                sDlType = "TEMPLATE";

            Response.Redirect("List.aspx?type=DISPOSALLIST|" + sDlType);
        }

        base.OnPreRender(e);
    }
}
