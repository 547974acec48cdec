/*
 * Keeps the book page from opening without an item. With no ITEM_KEY it redirects to the book list
 * for one book type, taken from the proftype query value or, when that is missing or empty, from
 * QuanoBexGlobal.DefaultBookType.
 */
using System;
using Dorneno.QuanoBex;
using Dorneno.DornenoApp;
using Microsoft.Security.Application;

public partial class Book : AdminBasePage
{
    protected override void OnPreRender(EventArgs e)
    {
        if (Request.QueryString.Get("ITEM_KEY") == null)
        {
            // book type specified ? (when creating new book within BAgHoofdreeks)
            string sBookType = Sanitizer.GetSafeHtmlFragment(Request.QueryString.Get("proftype"));
            // Example: proftype=abc gives List.aspx?type=BOOK|ABC because the type is upper-cased;
            // with no proftype, the default book type is used, also upper-cased.
            if (sBookType == null || sBookType.Length == 0)
                sBookType = QuanoBexGlobal.DefaultBookType;

            // Response.Redirect ends the response, so base.OnPreRender runs only for requests that
            // carry an ITEM_KEY.
            Response.Redirect("List.aspx?type=BOOK|" + sBookType.ToUpper());
        }

        base.OnPreRender(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
