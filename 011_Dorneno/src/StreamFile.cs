using System;
using System.Web;

using Dorneno.EvdaBex;
using Dorneno.TorraDex;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex.Orm;
using Dorneno.SydaFen;

/// <summary>
/// Summary description for StreamFile
/// </summary>
public class StreamFile : DornenoBasePage
{
    /// <summary>
    /// Kind of a hack to remove the theme in the PreInit event.
    /// Since we are sending pre-themed documents (HTML) we need to
    /// ensure the page does not add a request for a CSS file.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        Page.Theme = "";

        if (DornenoGlobal.ConvertNullToBool(Common.GetSafeHtmlQueryString("REQUESTFROMRSS")))
        {
            NeedsAuthentication = false;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        string sIkey = Common.GetSafeHtmlQueryString("I");
        string sDoc = Common.GetSafeHtmlQueryString("D");
        string sF = Request.QueryString["F"];

        if (String.IsNullOrEmpty(sIkey) && HttpContext.Current.User.Identity.IsAuthenticated)
        {
            string sTemplateItemKey = Common.GetSafeHtmlQueryString("T");
            if (!String.IsNullOrEmpty(sTemplateItemKey) && !String.IsNullOrEmpty(sF))
            {
                IGaltaNiaHtmlTemplate template = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sTemplateItemKey, DornenoApp, "HTMLMAIL") as IGaltaNiaHtmlTemplate;
                if (template != null && string.Compare(template.ParentItem, "HTMLMAILTEMPLATEMENU") == 0)
                {
                    sIkey = template.GetImageItemKey(sF);
                }
            }
        }


        string sUserId = null;
        if (String.IsNullOrEmpty(sIkey))
        {
            sUserId = Common.GetSafeHtmlQueryString("UP");
            if (sUserId != null && sUserId.IndexOfAny(new char[] { '\\', '/', ':' }) != -1)
            {
                // so not allow to stream local files
                sUserId = null;
            }
        }

        string sLoc = String.Empty;
        if (!String.IsNullOrEmpty(sUserId))
        {
            sLoc = Common.GetSafeHtmlQueryString("UT");
            DornenoCommon.StreamAuthenticatedUserPhoto(sUserId, sLoc);
        }
        else
        {

            sLoc = Common.GetSafeHtmlQueryString("R");
            bool isLast = DornenoGlobal.ConvertNullToBool(Request.QueryString["IL"]);

            DornenoCommon.StreamAuthenticatedBlob(sIkey, sLoc, null, isLast, sDoc, sF);
        }
    }
}
